/*
 * Declares a single yes/no validity check on an X509Certificate2.
 */
using System.Security.Cryptography.X509Certificates;

namespace FM.Client.Model.SmartCard
{
    public interface ISmartCardCertificateValidator
    {
        bool IsCertificateValid(X509Certificate2 cert);
    }
}
