/*
 * Turns a set of X509Certificate2 certificates into a list of SmartCardInfo entries. It also keeps
 * a settable LastUsedCertificateThumb string.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace FM.Client.Model.SmartCard
{
    public interface ISmartCardInfoProvider
    {
        IList<SmartCardInfo> GetSmartCardInfo(IEnumerable<X509Certificate2> certificates);
        string LastUsedCertificateThumb { get; set; }
    }
}
