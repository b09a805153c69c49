namespace FM.Core.Businesslogic.Medication
{
    using System.Xml.Linq;

    using FM.Common.DataModel;

    /// <summary>
    /// The prescribable item a client sends as XML (WcfMedicationService), as its typed class: FM.Common's
    /// LegemiddelConverter chooses the class by the element's name.
    /// </summary>
    public class ConvertPrescribableItem : IConvertPrescribableItem
    {
        /// <summary>Null for null or for an element that is no prescribable item.</summary>
        public IPrescribableObject Convert(XElement prescribableObject)
        {
            return LegemiddelConverter.ConvertLegemiddel(prescribableObject);
        }
    }
}
