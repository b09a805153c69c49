/*
 * Decides whether a certificate is accepted for smart-card use. The certificate must be within its
 * validity period by the injected clock's time, carry a key-usage extension of exactly
 * non-repudiation, and have an issuer name containing one of the listed strings. Accepted
 * thumbprints go into a set, so later calls for the same thumbprint return true at once and skip
 * all three checks. Rejections are not stored and are checked again on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using FM.Common.Framework;

namespace FM.Client.Model.SmartCard
{
    public class SmartCardCertificateValidator : ISmartCardCertificateValidator
    {
        private readonly IClock clock;
        private readonly ISet<string> okCertThumbprints = new HashSet<string>();

        public SmartCardCertificateValidator(IClock clock)
        {
            this.clock = clock;
        }

        public bool IsCertificateValid(X509Certificate2 cert)
        {
            if (okCertThumbprints.Contains(cert.Thumbprint))
            {
                return true;
            }

            if (IsAValidCert(cert) && IsANonRepudiationCert(cert) && IsABuypassOrCommfidesSmartCardCert(cert))
            {
                okCertThumbprints.Add(cert.Thumbprint);
                return true;
            }

            return false;
        }

        /// <summary>
        /// True if <code>NotBefore &lt;= now &lt;= NotAfter</code>.
        /// </summary>
        private bool IsAValidCert(X509Certificate2 cert)
        {
            DateTime now = clock.Now;
            return cert.NotBefore <= now && now <= cert.NotAfter;
        }

        private static bool IsANonRepudiationCert(X509Certificate2 cert)
        {
            // Only an exact flag match counts, so a key usage of DigitalSignature plus
            // NonRepudiation fails this check.
            return cert.Extensions.OfType<X509KeyUsageExtension>()
                .Any(kue => kue.KeyUsages == X509KeyUsageFlags.NonRepudiation);
        }

        private static bool IsABuypassOrCommfidesSmartCardCert(X509Certificate2 cert)
        {
            // Ordinal substring tests, so "CPN Person" also matches any issuer containing
            // "Commfides CPN Person".
            return cert.IssuerName.Name != null && (cert.IssuerName.Name.Contains("Buypass Class 3") || cert.IssuerName.Name.Contains("Commfides CPN Person") || cert.IssuerName.Name.Contains("CPN Person") || cert.IssuerName.Name.Contains("Commfides Natural Person - G3"));
        }
    }
}
