/*
 * Declares processing of M9na1 and M9na3 MsgHead messages, each returning a MsgHeadOrAppRec, plus
 * setting the url, DNS id and two certificates for the connection.
 */
using System.Security.Cryptography.X509Certificates;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Repositories
{
	public interface INettapotekWebService
	{
		MsgHeadOrAppRec ProcessM9na1(MsgHead message);
		MsgHeadOrAppRec ProcessM9na3(MsgHead message);
        void SetConnectionParameters(string url, string dnsId, X509Certificate2 rfCert, X509Certificate2 localOrgCert);
	}
}
