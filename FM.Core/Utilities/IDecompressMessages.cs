/*
 * Turns byte payloads into a string, or into XML, inflating where needed.
 */
using System.Xml.Linq;

namespace FM.Core.Utilities
{
    public interface IDecompressMessages
    {
        string Inflate(byte[] bytes);
        XElement DecompressIfNecessary(byte[] bytes);
    }
}
