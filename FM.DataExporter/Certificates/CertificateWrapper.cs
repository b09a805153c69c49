using FM.Common.ClientServerApi.Admin;

namespace FM.DataExporter.Certificates
{
    /// <summary>
    /// Wrapper class for export certificate
    /// </summary>
    public class CertificateWrapper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CertificateWrapper"/> class.
        /// </summary>
        /// <param name="cert">The cert.</param>
        public CertificateWrapper(CertificateData cert)
        {
            // The certificate may be null. Name then shows a fixed placeholder, and
            // GetAllCertificates sorts on that text.
            Certificate = cert;
        }

        /// <summary>
        /// Gets the name of the certificate.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name => Certificate == null ? "Invalid Certificate" : $"{Certificate.Name} ({Certificate.Thumbprint})";

        /// <summary>
        /// Gets or sets the certificate.
        /// </summary>
        /// <value>
        /// The certificate.
        /// </value>
        public CertificateData Certificate { get; set; }
    }
}
