/*
 * Exchanges MsgHead messages of various M types with an utleverer web service, and none of its
 * members takes a patient Guid. ProcessM10, M252 and M253 return a bare AppRec, while the rest
 * return MsgHeadOrAppRec. Connection uses the same url, DNS id and two-certificate parameters as
 * IReseptformidlerWebService.
 */
using System.Security.Cryptography.X509Certificates;
using FM.Common.DataModel.AppRec.V2004_11_20;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Repositories
{
    public interface IUtlevererWebService
    {
        MsgHeadOrAppRec ProcessM91(MsgHead message);
        MsgHeadOrAppRec ProcessM93(MsgHead message);
        MsgHeadOrAppRec ProcessM911(MsgHead message);
        AppRec ProcessM10(MsgHead message);
        AppRec ProcessM252(MsgHead message);
        AppRec ProcessM253(MsgHead message);
        MsgHeadOrAppRec ProcessM271(MsgHead message);
        MsgHeadOrAppRec ProcessM921(MsgHead message);
        void SetConnectionParameters(string url, string dnsId, X509Certificate2 rfCert, X509Certificate2 localOrgCert);
    }
}
