/*
 * Exchanges MsgHead messages of various M types, each answered with an AppRec or a
 * MsgHeadOrAppRec. ProcessM1, M5, M95, M97 and M911 also take a patient Guid, and ProcessM251
 * takes a document Guid. SetConnectionParameters takes the url, a DNS id, an rf certificate and a
 * local organization certificate.
 */
using System;
using FM.Common.DataModel.AppRec.V2004_11_20;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System.Security.Cryptography.X509Certificates;

namespace FM.Core.Repositories
{
    public interface IReseptformidlerWebService
    {
        AppRec ProcessM1(MsgHead message, Guid patientId);
        MsgHeadOrAppRec ProcessM41(MsgHead message);
        MsgHeadOrAppRec ProcessM5(MsgHead message, Guid patientId);
        MsgHeadOrAppRec ProcessM95(MsgHead message, Guid patientId);
        MsgHeadOrAppRec ProcessM97(MsgHead message, Guid patientId);
        MsgHeadOrAppRec ProcessM911(MsgHead message, Guid patientId);
        MsgHeadOrAppRec ProcessM241(MsgHead message);
        MsgHeadOrAppRec ProcessM243(MsgHead message);
        MsgHeadOrAppRec Verify(MsgHead message);
        void SetConnectionParameters(string url, string dnsId, X509Certificate2 rfCert, X509Certificate2 localOrgCert);
        MsgHeadOrAppRec ProcessM271(MsgHead message);
        MsgHeadOrAppRec ProcessM251(MsgHead message, Guid docId);
        MsgHeadOrAppRec ProcessM921(MsgHead message);
    }
}
