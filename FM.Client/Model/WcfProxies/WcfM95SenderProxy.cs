/*
 * Derives from WcfServiceClient and is built with a server address connection manager and
 * credentials rather than a service locator. Both methods forward their arguments through the
 * inherited Execute helper.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Client.Framework.Wcf;
using FM.Common.Framework.Wcf;

namespace FM.Client.Model.WcfProxies
{
    public class WcfM95SenderProxy : WcfServiceClient<IWcfM95Sender>, IWcfM95Sender
    {
        public WcfM95SenderProxy(IServerAddressConnectionManager serverAddressConnectionManager, IWcfServiceCredentials credentials)
            : base(serverAddressConnectionManager,credentials)
        {
        }

        public Guid SendM95(XElement signedM95MsgHead, Guid patientId)
        {
            return Execute(x => x.SendM95(signedM95MsgHead, patientId));
        }

        /// <summary>
        /// The two boolean flags and the reference number list are forwarded unchanged, so any
        /// filtering they imply is done by the service, not here.
        /// </summary>
        public RfResponse GetPrescriptionsForPatient(Guid patientId, Guid sessionId, bool includedM251, bool includedM252, IList<String> referenceNumbers)
        {
            return Execute(x => x.GetPrescriptionsForPatient(patientId, sessionId, includedM251, includedM252, referenceNumbers));
        }
    }
}
