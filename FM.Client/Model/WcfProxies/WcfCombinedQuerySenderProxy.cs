/*
 * Sends a combined patient medication lookup through a WcfServiceClient base built from a server
 * address connection manager and credentials. LookupPatientMedication passes its options object
 * unchanged via Execute and returns the service's CombinedLookupResponse.
 */
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Framework.Wcf;

namespace FM.Client.Model.WcfProxies
{
    public class WcfCombinedQuerySenderProxy : WcfServiceClient<IWcfCombineQueriesSender>, IWcfCombineQueriesSender
    {
        public WcfCombinedQuerySenderProxy(IServerAddressConnectionManager serverAddressConnectionManager, IWcfServiceCredentials credentials) : base(serverAddressConnectionManager, credentials)
        {
        }

        public CombinedLookupResponse LookupPatientMedication(CombinedLookupOptions options)
        {
            return Execute(x => x.LookupPatientMedication(options));
        }
    }
}
