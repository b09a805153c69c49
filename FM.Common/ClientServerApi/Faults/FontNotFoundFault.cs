/*
 * Fault contract naming a font that could not be found, with an optional error message; it does
 * not derive from UnexpectedFault.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Faults
{
    [DataContract(Namespace = "http://www.vendor.example/schemas/eResept/forskrivningsmodul/api#1")]
    public class FontNotFoundFault
    {
        [DataMember]
        public string FontName { get; private set; }
        [DataMember]
        public string ErrorMessage { get; private set; }
        /// <summary>
        /// With this constructor, ErrorMessage stays null.
        /// </summary>
        public FontNotFoundFault(string fontName)
        {
            FontName = fontName;
        }
        public FontNotFoundFault(string fontName, string errorMessage)
            : this(fontName)
        {
            ErrorMessage = errorMessage;
        }
    }
}
