/*
 * Reads certificates from a personal (My) store, always opened read-only, and closes it in a
 * finally block whether the lookup returns or throws. FindCertificate normalises the thumbprint,
 * searches the local machine's store and returns the first match, or throws
 * CertificateNotFoundException. GetCertificatesFromStore reads the given store location and turns
 * every certificate, or only those with a private key, into a CertificateData row.
 */
namespace FM.Core
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Cryptography.X509Certificates;

    using FM.Common.ClientServerApi.Admin;
    using FM.Core.Exceptions;

    /// <summary>
    /// Finds the server's certificates (RF's organisation certificate, the institutions' encryption
    /// certificates) in the local machine's personal store.
    /// </summary>
    public interface ICertificateLocator
    {
        /// <summary>
        /// Throws CertificateNotFoundException when no certificate (valid, if asked) has the thumbprint.
        /// </summary>
        X509Certificate2 FindCertificate(string thumbprint, bool validOnly);

        IList<CertificateData> GetCertificatesFromStore(StoreLocation storeLocation, bool withPrivateKeyOnly);
    }

    public class CertificateLocator : ICertificateLocator
    {
        public X509Certificate2 FindCertificate(string thumbprint, bool validOnly)
        {
            // Spaces are removed and letters upper-cased, so a thumbprint pasted as "ab 12 cd" is
            // searched as "AB12CD"; null becomes empty.
            var cleanThumbprint = (thumbprint ?? string.Empty).Replace(" ", string.Empty).ToUpperInvariant();
            // An empty thumbprint never opens the store and goes straight to the exception below.
            if (cleanThumbprint.Length > 0)
            {
                var store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                // OpenExistingOnly stops Open from creating the store when it does not exist.
                store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
                try
                {
                    // When validOnly is true, Find returns only certificates that pass validation,
                    // so an expired certificate with this thumbprint counts as not found.
                    var found = store.Certificates.Find(X509FindType.FindByThumbprint, cleanThumbprint, validOnly);
                    if (found.Count > 0)
                    {
                        // If more than one certificate matches, the first is taken.
                        return found[0];
                    }
                }
                finally
                {
                    store.Close();
                }
            }

            // The exception carries the thumbprint as the caller gave it, not the normalised form.
            throw new CertificateNotFoundException(thumbprint);
        }

        public IList<CertificateData> GetCertificatesFromStore(StoreLocation storeLocation, bool withPrivateKeyOnly)
        {
            var store = new X509Store(StoreName.My, storeLocation);
            store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
            try
            {
                // ToList runs inside the try, so the enumeration finishes before the finally block
                // closes the store; the display name is FriendlyName, or Subject when FriendlyName
                // is empty, and Verify validates each certificate's chain.
                return store.Certificates.Cast<X509Certificate2>()
                    .Where(certificate => !withPrivateKeyOnly || certificate.HasPrivateKey)
                    .Select(certificate => new CertificateData(
                        string.IsNullOrEmpty(certificate.FriendlyName) ? certificate.Subject : certificate.FriendlyName,
                        certificate.Thumbprint,
                        certificate.GetNameInfo(X509NameType.SimpleName, false),
                        certificate.GetNameInfo(X509NameType.SimpleName, true),
                        certificate.NotAfter,
                        IntendedPurposes(certificate),
                        certificate.Verify()))
                    .ToList();
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>
        /// Joins the usages of every enhanced key usage extension, naming each OID by its friendly
        /// name or, when it has none, its dotted value, for example "Server Authentication, Client
        /// Authentication"; a certificate with no such extension gives an empty string.
        /// </summary>
        private static string IntendedPurposes(X509Certificate2 certificate)
        {
            var usages = certificate.Extensions.OfType<X509EnhancedKeyUsageExtension>()
                .SelectMany(extension => extension.EnhancedKeyUsages.Cast<System.Security.Cryptography.Oid>())
                .Select(oid => oid.FriendlyName ?? oid.Value);
            return string.Join(", ", usages);
        }
    }
}
