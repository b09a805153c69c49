using System.Xml.Linq;
using Xml.Schema.Linq;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Turns the XML of a prescribable item (Legemiddelpakning, LegemiddelMerkevare, LegemiddelVirkestoff,
    /// Legemiddelblanding, Naringsmiddel, MedForbMatr, Brystprotese) back into its typed class, chosen by
    /// the element's name.
    /// </summary>
    public static class LegemiddelConverter
    {
        /// <summary>The typed item; null for null or for an element that is no prescribable item.</summary>
        public static IPrescribableObject ConvertLegemiddel(XElement legemiddel)
        {
            return XTypedServices.ToXTypedElement(legemiddel, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance) as IPrescribableObject;
        }
    }
}
