/*
 * Proxy for reading a patient's history item lists, with one method per item kind, each passing
 * the patient id through Execute. Unlike the locator-based proxies, it derives from
 * WcfServiceClient and is built from a server address connection manager and a set of credentials,
 * which the constructor passes straight to its base.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework.Wcf;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.Framework.Wcf;

namespace FM.Client.Model.WcfProxies
{
    public class WcfPatientHistoryServiceProxy : WcfServiceClient<IWcfPatientHistoryService>, IWcfPatientHistoryService
    {
        public WcfPatientHistoryServiceProxy(IServerAddressConnectionManager serverAddressConnectionManager, IWcfServiceCredentials credentials)
            : base(serverAddressConnectionManager, credentials)
        { }

        public IList<LibItemInfo> LoadHistoryLibItemInfoForPatient(Guid patientId)
        {
            return Execute(x => x.LoadHistoryLibItemInfoForPatient(patientId));
        }

        public IList<NibItemInfo> LoadHistoryNibItemInfoForPatient(Guid patientId)
        {
            return Execute(x => x.LoadHistoryNibItemInfoForPatient(patientId));
        }

        public IList<FibItemInfo> LoadHistoryFibItemInfoForPatient(Guid patientId)
        {
            return Execute(x => x.LoadHistoryFibItemInfoForPatient(patientId));
        }
    }
}
