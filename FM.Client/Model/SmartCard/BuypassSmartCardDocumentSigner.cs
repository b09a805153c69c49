/*
 * Signs an XML document with the smart-card key behind a certificate. It reopens that key's
 * existing CSP container with the supplied PIN as the key password, then passes the certificate,
 * key and document to the injected XML signer. A cryptographic failure is rethrown as a smart-card
 * exception. The time spent signing is logged whether or not signing succeeds.
 */
using System.Diagnostics;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using FM.Common.Framework;
using FM.Common.Framework.Logging;

namespace FM.Client.Model.SmartCard
{
    public class BuypassSmartCardDocumentSigner : ISmartCardDocumentSigner
    {
        private readonly IXDocumentSigner signer;
        private readonly ILog log;

        public BuypassSmartCardDocumentSigner(IXDocumentSigner signer, ILog log)
        {
            this.signer = signer;
            this.log = log;
        }

        public void SignDocument(XDocument document, X509Certificate2 certificate, string pin, string signatureMethod = null, string digestMethod = null)
        {
            SignUsingBuyPassCert(certificate, ConvertPin(pin), document);
        }

        private XDocument SignUsingBuyPassCert(X509Certificate2 cert, SecureString pin, XDocument document)
        {
            var sw = Stopwatch.StartNew();

            try
            {
                // The cast throws InvalidCastException if the private key is not a CSP-based RSA
                // key. Only CryptographicException is caught below, so that exception reaches the
                // caller unchanged.
                var key = (RSACryptoServiceProvider)cert.PrivateKey;

                // Copies the container name, provider and key number from the certificate's key so
                // the new provider opens the same key, and adds the PIN as KeyPassword. With
                // UseExistingKey, a missing container fails instead of creating a new key.
                var cspParms = new CspParameters
                    {
                        Flags = CspProviderFlags.UseNonExportableKey | CspProviderFlags.UseUserProtectedKey | CspProviderFlags.UseExistingKey,
                        KeyContainerName = key.CspKeyContainerInfo.KeyContainerName,
                        ProviderName = key.CspKeyContainerInfo.ProviderName,
                        ProviderType = key.CspKeyContainerInfo.ProviderType,
                        KeyNumber = (int)key.CspKeyContainerInfo.KeyNumber,
                        KeyPassword = pin
                    };

                var signPrivateKey = new RSACryptoServiceProvider(cspParms);

                signer.SignXml(cert, signPrivateKey, document, null, null);
            }
            catch (CryptographicException ex)
            {
                // ThrowCorrectException always throws, so after a cryptographic failure the return
                // below is never reached.
                BuypassExceptionManager.ThrowCorrectException(ex);
            }
            finally
            {
                sw.Stop();
                // This runs in finally, so a failed attempt is timed and logged too.
                log.Verbose(string.Format("XML document signed in {0} ms", sw.ElapsedMilliseconds));
            }

            return document;
        }

        /// <summary>
        /// A null PIN yields an empty SecureString. Characters are appended in order, so "1234"
        /// becomes a four-character secure string.
        /// </summary>
        public static SecureString ConvertPin(string pin)
        {
            if (pin == null)
            {
                pin = string.Empty;
            }

            var securePin = new SecureString();

            var chars = pin.ToCharArray();
            foreach (var c in chars)
            {
                securePin.AppendChar(c);
            }
            return securePin;
        }
    }
}
