/*
 * Declares two members, Verify and SetConnectionParameters, with the same signatures as in
 * IReseptformidlerWebService, without inheriting from it.
 */
using System.Security.Cryptography.X509Certificates;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Repositories
{
    public interface ITestConnectionToReseptformidlerWebService
    {
        MsgHeadOrAppRec Verify(MsgHead message);
        void SetConnectionParameters(string url, string dnsId, X509Certificate2 rfCert, X509Certificate2 localOrgCert);
    }
}
