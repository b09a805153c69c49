namespace FM.Core.Exceptions
{
    using System;

    /// <summary>
    /// No certificate of the local machine's store has the thumbprint the settings name.
    /// </summary>
    public class CertificateNotFoundException : Exception
    {
        public CertificateNotFoundException(string thumbprint)
            : base($"No certificate with the thumbprint '{thumbprint}' was found in the local machine's personal store.")
        {
            Thumbprint = thumbprint;
        }

        public string Thumbprint { get; }
    }

    /// <summary>
    /// The certificate was found, but its private key (needed to sign or decrypt) is not there.
    /// </summary>
    public class CertificatePrivateKeyNotFoundException : Exception
    {
        public CertificatePrivateKeyNotFoundException(string thumbprint)
            : base($"The private key of the certificate with the thumbprint '{thumbprint}' was not found.")
        {
            Thumbprint = thumbprint;
        }

        public string Thumbprint { get; }
    }
}
