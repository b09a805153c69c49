/*
 * Contract used by the UI to list certificates, select one by thumbprint and install a certificate
 * file.
 */
using System.Collections.Generic;
using System.Windows;

namespace FM.DataExporter.Certificates
{
    public interface IHandleEncryption
    {
        List<CertificateWrapper> GetAllCertificates();

        bool SetCryptographicCertificate(string thumbPrint);

        CertificateServiceResultType InstallCertificate(Window owner);
    }
}
