/*
 * Forwards sends and resends of VibItem records for a patient to IWcfMessageSenderService through
 * the inherited Execute. Unlike the other proxies, it derives from WcfServiceClient, which is
 * built from a server address connection manager and service credentials, not from a service
 * locator.
 */
using System;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework.Wcf;

namespace FM.Client.Model.WcfProxies
{
	public class WcfMessageSenderServiceProxy : WcfServiceClient<IWcfMessageSenderService>, IWcfMessageSenderService
	{
		public WcfMessageSenderServiceProxy(IServerAddressConnectionManager serverAddressConnectionManager, IWcfServiceCredentials credentials)
			: base(serverAddressConnectionManager, credentials)
		{
		}

		public VibItemInfoBase SendM1(VibItem vibItem, Guid patientId)
		{
			return Execute(x => x.SendM1(vibItem, patientId));
		}

		public VibItemInfoBase ReSendM1(Guid vibItemId, Guid patientId)
		{
			return Execute(x=> x.ReSendM1(vibItemId, patientId));
		}

		public VibItemInfoBase SendM5(VibItem vibItem, Guid patientId)
		{
			return Execute(x => x.SendM5(vibItem, patientId));
		}

		public VibItemInfoBase ReSendM5(Guid vibItemId, Guid patientId)
		{
			return Execute(x => x.ReSendM5(vibItemId, patientId));
		}
	}
}
