/*
 * Outcomes of a certificate service call; Success is 0, the enum's default value.
 */
namespace FM.Client.Model
{
    public enum CertificateServiceResultType
    {
        Success,
        InvalidPassword,
        NoAccess,
        BadCertificate,
        PermissionFailed,
        FailedToInstallCaCertificate
    }
}
