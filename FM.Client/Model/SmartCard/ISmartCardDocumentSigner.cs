/*
 * Declares the signing step that takes an XDocument, the X509Certificate2 to sign with and the PIN
 * as a string. The signature and digest method names are optional and default to null.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;

namespace FM.Client.Model.SmartCard
{
    public interface ISmartCardDocumentSigner
    {
        void SignDocument(XDocument document, X509Certificate2 certificate, string pin, string signatureMethod = null, string digestMethod = null);
    }
}
