/*
 * Accepts a server certificate only when its thumbprint matches the value from
 * WcfConfiguration.CertificateThumbprintForService, and throws otherwise.
 */
using System;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.Security.Cryptography.X509Certificates;
namespace VALMEBEX.Client.Framework.Wcf
{
/// <summary>
/// Checks if the server certificate thumb print is as expected
/// </summary>
public class WcfCertificateValidator : X509CertificateValidator
{
    public override void Validate(X509Certificate2 certificate)
    {
        if (certificate == null)
        {
            throw new ArgumentNullException("certificate");
        }

        // The comparison ignores case, so upper- and lower-case hex spellings of the same
        // thumbprint match. A mismatch is rejected with SecurityTokenValidationException.
        if (!string.Equals(certificate.Thumbprint, FM.Common.Framework.WcfConfiguration.CertificateThumbprintForService(), StringComparison.InvariantCultureIgnoreCase))
        {
            throw new SecurityTokenValidationException("Server certificate is not correct.");
        }
    }
}
}
