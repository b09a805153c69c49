/*
 * Converts a prescribable object XML element into an IPrescribableObject.
 */
using System.Xml.Linq;
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.Medication
{
    public interface IConvertPrescribableItem
    {
        IPrescribableObject Convert(XElement prescribableObject);

    }
}
