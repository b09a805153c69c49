/*
 * Signs an XDocument using a certificate, an RSA provider and caller-chosen signature and digest
 * method strings, and checks a document's signature, returning an X509Certificate2.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;

namespace FM.Common.Framework
{
    public interface IXDocumentSigner
    {
        void SignXml(X509Certificate2 cert, RSACryptoServiceProvider rsa, XDocument document, string signatureMethod, string digestMethod);
        X509Certificate2 AssertSignatureIsValid(XDocument document, bool verifySignatureOnly);
    }
}
