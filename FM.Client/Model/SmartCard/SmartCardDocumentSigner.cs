using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml.Linq;
using FM.Common.Framework;
using FM.Common.Framework.Logging;

namespace FM.Client.Model.SmartCard
{
    public class SmartCardDocumentSigner : ISmartCardDocumentSigner
    {
        private readonly IXDocumentSigner signer;
        private readonly ILog log;

        public SmartCardDocumentSigner(IXDocumentSigner signer, ILog log)
        {
            this.signer = signer;
            this.log = log;
        }

        /// <summary>
        /// Signs the provided document with the given certificate and pin-code.
        /// </summary>
        /// <param name="document">The document to sign.</param>
        /// <param name="certificate">The certificate to use for signing.</param>
        /// <param name="pin">The pin-code for the certificate.</param>
        /// <param name="signatureMethod">The algorithm to use for calculating signature.</param>
        /// <param name="digestMethod">The algorithm to use for calculating digest.</param>
        /// <exception cref="SmartCardPinIncorrectException">Thrown if the pin-code is incorrect.</exception>
        /// <exception cref="SmartCardBlockedException">Thrown if the smart-card is blocked, e.g. by repeatedly
        /// supplying incorrect pin-codes.</exception>
        /// <exception cref="SmartCardInaccessibleInRemoteSession">Thrown if the certificate is not accessible
        /// in a terminal session.</exception>
        /// <exception cref="SmartCardFailureException">Thrown upon an unknown error upon signing.</exception>
        public void SignDocument(XDocument document, X509Certificate2 certificate, string pin, string signatureMethod, string digestMethod = null)
        {
            SignUsingSmartCardCert(certificate, ConvertPin(pin), document, signatureMethod, digestMethod);
        }

        /// <summary>
        /// Opens a new CSP handle on the certificate's key container with the PIN supplied as
        /// KeyPassword, so signing uses that PIN. Elapsed time is logged whether signing succeeds
        /// or fails.
        /// </summary>
        private void SignUsingSmartCardCert(X509Certificate2 cert, SecureString pin, XDocument document, string signatureMethod, string digestMethod)
        {
            Stopwatch st = Stopwatch.StartNew();
            try
            {
                try
                {
                    // Assumes the certificate's private key is exposed as an
                    // RSACryptoServiceProvider; any other key type throws InvalidCastException
                    // here.
                    RSACryptoServiceProvider smartCardProvider = (RSACryptoServiceProvider)cert.PrivateKey;
                    CspParameters param = new CspParameters
                    {
                        Flags = CspProviderFlags.UseNonExportableKey | CspProviderFlags.UseUserProtectedKey,
                        KeyContainerName = smartCardProvider.CspKeyContainerInfo.KeyContainerName,
                        ProviderName = smartCardProvider.CspKeyContainerInfo.ProviderName,
                        ProviderType = smartCardProvider.CspKeyContainerInfo.ProviderType,
                        KeyNumber = (int)smartCardProvider.CspKeyContainerInfo.KeyNumber,
                        KeyPassword = pin
                    };

                    RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider(param);

                    // This method makes a call to RSACryptoServiceProvider.SignValue, which throws CryptographicExceptions if
                    // something is wrong. We don't care about catching the CryptographicException, but we need to transform the
                    // exception into something more useful for the UI layer.
                    signer.SignXml(cert, rsaProvider, document, signatureMethod, digestMethod);
                }
                catch (CryptographicException x)
                {
                    // Always throws, so the method never returns normally after a
                    // CryptographicException. Other exception types pass through unchanged.
                    SmartCardExceptionManager.ThrowCorrectException(x);
                }
            }
            finally
            {
                st.Stop();
                log.Verbose($"XML document signed in {st.ElapsedMilliseconds} ms");
            }
        }

        /// <summary>
        /// A null PIN becomes an empty SecureString.
        /// </summary>
        private static SecureString ConvertPin(string pin)
        {
            // The PIN, including the empty string, must be converted to a SecureString for the signing to go smooth.
            if (pin == null)
            {
                pin = string.Empty;
            }

            SecureString securePin = new SecureString();
            foreach (char ch in pin.ToCharArray())
            {
                securePin.AppendChar(ch);
            }

            return securePin;
        }
    }

    /// <summary>
    /// The SmartCardExceptionManager serves the purpose of converting opaque exceptions from the XmlDsig layer into
    /// more useful exceptions for the UI layer. We cannot do a pin-code pre-check because this might lock the smart-card
    /// immediately, hence we must do the pin-code check indirectly, by signing using the faulty pin-code.
    /// </summary>
    internal static class SmartCardExceptionManager
    {
        private const uint CryptoFailure = 0x80090020;
        private const uint SmartCardPinIncorrect = 0x8010006B;
        private const uint SmartCardBlocked = 0x8010006C;

        /// <summary>
        /// Always throws. Unrecognised HRESULTs, non-cryptographic exceptions, and CryptoFailure
        /// outside a remote session all end up as SmartCardFailureException.
        /// </summary>
        internal static void ThrowCorrectException(Exception exception)
        {
            if (exception is CryptographicException)
            {
                int hr = Marshal.GetHRForException(exception);

                // The HRESULT is compared as unsigned so it matches the uint constants.
                switch ((uint)hr)
                {
                    case SmartCardPinIncorrect:
                        throw new SmartCardPinIncorrectException(exception);
                    case SmartCardBlocked:
                        throw new SmartCardBlockedException(exception);
                    case CryptoFailure:
                        if (IsInRemoteSession())
                        {
                            throw new SmartCardInaccessibleInRemoteSession(exception);
                        }
                        break;
                }
            }

            throw new SmartCardFailureException(exception);
        }

        private static bool IsInRemoteSession()
        {
            return SystemInformation.TerminalServerSession;
        }
    }
}
