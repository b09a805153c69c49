/*
 * Installs certificate files from a path: RF, root CA, public, and password-protected private
 * certificates. Root CA installation returns only a CertificateServiceResultType.
 */
namespace FM.Client.Model
{
    public interface ICertificateService
    {
        CertificateServiceResult InstallRfCertificateFromWizard(string certificateFilePath);

        CertificateServiceResultType InstallRootCACertificateIfNeeded(string certificateFilePath, string filename);

        CertificateServiceResult InstallPublicCertificate(string certificateFilePath);

        CertificateServiceResult InstallPrivateCertificate(string certificateFilePath, string certificatePassword);
    }
}
