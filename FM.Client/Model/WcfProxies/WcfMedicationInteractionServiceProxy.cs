/*
 * Client-side proxy for the medication interaction service contract; it adds no members, so the
 * inherited WCF client must supply the contract, built from the connection manager and
 * credentials.
 */
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;

namespace FM.Client.Model.WcfProxies {
	public class WcfMedicationInteractionServiceProxy : WcfServiceClient<IWcfMedicationInteractionService>, IWcfMedicationInteractionService {
		public WcfMedicationInteractionServiceProxy(IServerAddressConnectionManager serverAddressConnectionManager, FM.Common.Framework.Wcf.IWcfServiceCredentials credentials) : base(serverAddressConnectionManager, credentials) {

		}
	}
}
