/*
 * Anything prescribable exposes its underlying untyped XElement as UnTyped.
 */
using System.Xml.Linq;

namespace FM.Common.DataModel
{
    public interface IPrescribableObject
    {
        XElement UnTyped { get; }
    }
}
