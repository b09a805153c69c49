/*
 * Signs an XML document with an enveloped XML-DSig signature and checks such signatures. SignXml
 * signs an XmlDocument copy of the whole document and appends the resulting Signature element to
 * the original root. AssertSignatureIsValid reloads the document the same way, requires exactly
 * one Signature element, verifies it with the certificate embedded in its KeyInfo and, unless
 * asked to check only the signature, validates that certificate. Every failure ends in an
 * ArgumentException describing what went wrong.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.Xml.Linq;

namespace FM.Common.Framework
{
    public class XDocumentSigner : IXDocumentSigner
    {
        /// <summary>
        /// Used when the caller passes a null or empty method URI: RSA with SHA-512 for the
        /// signature and SHA-512 for the digest.
        /// </summary>
        private const string DefaultSignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha512";
        private const string DefaultDigestMethod = "http://www.w3.org/2001/04/xmlenc#sha512";

        /// <summary>
        /// Only cert is embedded in KeyInfo, so verification against it succeeds only when rsa
        /// holds that certificate's private key.
        /// </summary>
        public void SignXml(X509Certificate2 cert, RSACryptoServiceProvider rsa, XDocument document, 
                            string signatureMethod, string digestMethod)
        {
            if (cert == null)
                throw new ArgumentNullException("cert");
            if (rsa == null)
                throw new ArgumentNullException("rsa");
            if (document == null)
                throw new ArgumentNullException("document");
            if (document.Root == null)
                throw new ArgumentException("Xml document has no root element", "document");

            // The signature is computed over a converted copy, so only the finished Signature
            // element is carried back into the caller's XDocument.
            var signedXml = new SignedXml(GetXmlDocument(document)) { KeyInfo = new KeyInfo() };
            // EndCertOnly embeds just the signing certificate, not its issuers;
            // AssertSignatureIsValid reads the first certificate from this X509Data.
            signedXml.KeyInfo.AddClause(new KeyInfoX509Data(cert, X509IncludeOption.EndCertOnly));
            signedXml.SigningKey = rsa;

            if (!String.IsNullOrEmpty(signatureMethod))
            {
                signedXml.SignedInfo.SignatureMethod = signatureMethod;
            }
            else
            {
                signedXml.SignedInfo.SignatureMethod = DefaultSignatureMethod;
            }
            signedXml.SignedInfo.CanonicalizationMethod = "http://www.w3.org/2001/10/xml-exc-c14n#";
            
            // An empty URI references the whole document.
            var reference = new Reference("");
            if (!String.IsNullOrEmpty(digestMethod))
            {
                reference.DigestMethod = digestMethod;
            }
            else
            {
                reference.DigestMethod = DefaultDigestMethod;
            }
            // The enveloped transform drops the Signature element before digesting, which lets it
            // be appended inside the very root it signs; exclusive canonicalization without
            // comments follows.
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            reference.AddTransform(new XmlDsigExcC14NTransform(false));

            signedXml.AddReference(reference);

            signedXml.ComputeSignature();
            // GetXml yields an XmlElement, so it is reparsed into an XDocument before being added
            // as the last child of the root.
            var xDocumentSignature = GetSignature(signedXml);
// ReSharper disable once PossibleNullReferenceException
            document.Root.Add(xDocumentSignature.Root);
        }

        /// <summary>
        /// Returns the embedded signing certificate on success; with verifySignatureOnly true the
        /// certificate itself is not checked, only the signature value.
        /// </summary>
        public X509Certificate2 AssertSignatureIsValid(XDocument document, bool verifySignatureOnly)
        {
            var xmlDocument = GetXmlDocument(document);

            var signedXml = new SignedXml(xmlDocument);
            // Searches the whole document in the XML-DSig namespace, so a nested signature also
            // counts toward the single-signature rule.
            var nodes = xmlDocument.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
            string message;

            if (nodes.Count == 1)
            {
                signedXml.LoadXml((XmlElement)nodes[0]);
                // Takes the first certificate of the first X509Data clause, or null when KeyInfo
                // has no X509Data.
                var signingCertificate = signedXml.KeyInfo.OfType<KeyInfoX509Data>().FirstOrDefault()?.Certificates?[0] as X509Certificate2;
                // Testing for null first keeps CheckSignature from running without a certificate;
                // passing true checks the signature value only, leaving certificate validation to
                // the steps below.
                if (signingCertificate == null || signedXml.CheckSignature(signingCertificate, true))
                {
                    if (signingCertificate == null)
                    {
                        message = "No certificate found in signature on document";
                    }
                    else if(!verifySignatureOnly)
                    {
                        // Verify checks the chain under the basic policy, so an untrusted root,
                        // expiry or revocation failure all lead to the diagnostic path below.
                        if (signingCertificate.Verify())
                        {
                            return signingCertificate;
                        }

                        // We ended up here most likely because the certificate couldn't be verified because of no access to the RevocationList.
                        var chain = new X509Chain();
                        // The chain is rebuilt here only to describe the failure; its result is
                        // never used to accept the certificate.
                        chain.Build(signingCertificate);
                        var details = String.Empty;
                        details += Environment.NewLine + String.Format("Chain revocation flag: {0}", chain.ChainPolicy.RevocationFlag);
                        details += Environment.NewLine + String.Format("Chain revocation mode: {0}", chain.ChainPolicy.RevocationMode);
                        details += Environment.NewLine + String.Format("Chain verification flag: {0}", chain.ChainPolicy.VerificationFlags);
                        details += Environment.NewLine + String.Format("Chain verification time: {0}", chain.ChainPolicy.VerificationTime);
                        details += Environment.NewLine + String.Format("Chain status length: {0}", chain.ChainStatus.Length);
                        details += Environment.NewLine + String.Format("Chain application policy count: {0}", chain.ChainPolicy.ApplicationPolicy.Count);
                        details += Environment.NewLine + String.Format("Chain certificate policy count: {0} {1}", chain.ChainPolicy.CertificatePolicy.Count, Environment.NewLine);

                        //Output chain element  information.
                        details += Environment.NewLine + "Chain Element Information";
                        details += Environment.NewLine + String.Format("Number of chain elements: {0}", chain.ChainElements.Count);
                        details += Environment.NewLine + String.Format("Chain elements synchronized? {0} {1}", chain.ChainElements.IsSynchronized, Environment.NewLine);

                        var enumerator = chain.ChainElements.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            var element = enumerator.Current;
                            details += Environment.NewLine + String.Format("Element issuer name: {0}", element.Certificate.Issuer);
                            details += Environment.NewLine + String.Format("Element certificate valid until: {0}", element.Certificate.NotAfter);
                            details += Environment.NewLine + String.Format("Element certificate is valid: {0}", element.Certificate.Verify());
                            details += Environment.NewLine + String.Format("Element error status length: {0}", element.ChainElementStatus.Length);
                            details += Environment.NewLine + String.Format("Element information: {0}", element.Information);
                            details += Environment.NewLine + String.Format("Number of element extensions: {0}{1}", element.Certificate.Extensions.Count, Environment.NewLine);

                            // Per-element status codes are appended only when the chain reports
                            // more than one status overall.
                            if (chain.ChainStatus.Length > 1)
                            {
                                for (int index = 0; index < element.ChainElementStatus.Length; index++)
                                {
                                    details += Environment.NewLine + element.ChainElementStatus[index].Status;
                                    details += Environment.NewLine + element.ChainElementStatus[index].StatusInformation;
                                }
                            }
                        }
                        message = String.Format("Certificate could not be verified\n\n{0}\n\nx509Chain information:{1}", signingCertificate, details);
                    }
                    else
                    {
                        return signingCertificate;
                    }
                }
                else
                {
                    // Reached when a certificate is present but its public key does not validate
                    // the signature.
                    message = String.Format("The signature could not be verified using the public key in the signature"); 
                }
            }
            else if (nodes.Count == 0)
            {
                message = "Document does not contain a signature element";
            }
            else
            {
                message = String.Format("Document contains {0} signature elements", nodes.Count);
            }

            throw new ArgumentException(message);
        }

        /// <summary>
        /// Serializing without formatting and loading with whitespace preserved keeps the copy's
        /// text nodes equal to the original, so digests agree between signing and checking.
        /// </summary>
        private static XmlDocument GetXmlDocument(XNode originalDocument)
        {
            // So that the attributes preserve their namespaces
            var xmlDocument = new XmlDocument { PreserveWhitespace = true };
            xmlDocument.LoadXml(originalDocument.ToString(SaveOptions.DisableFormatting));
            return xmlDocument;
        }

        private static XDocument GetSignature(SignedXml signedXml)
        {
            return XDocument.Parse(signedXml.GetXml().OuterXml, LoadOptions.PreserveWhitespace);
        }
    }
}
