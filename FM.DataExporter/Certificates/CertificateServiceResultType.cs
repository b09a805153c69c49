/*
 * Outcomes reported by the certificate selection and installation code in EncryptionHandler.
 */
namespace FM.DataExporter.Certificates
{
    public enum CertificateServiceResultType
    {
        Success,
        InvalidPassword,
        NoAccess,
        BadCertificate,
        PermissionFailed,
        FailedToInstallCaCertificate,
        InvalidPath
    }
}
