/*
 * String constants naming two kinds of secret: an enterprise certificate and an RSA private key.
 */
namespace FM.Common.Framework.OpenIdConnect.DCR
{
    public static class SecretTypes
    {
        public const string EnterpriseCertificate = "EnterpriseX509CertificateBase64";
        public const string RsaPrivateKey = "private_key_jwt:RsaPrivateKeyJwtSecret";
    }
}
