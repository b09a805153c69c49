/*
 * Unlike the locator-based proxies, this one derives from WcfServiceClient, so it is built from a
 * server address connection manager and credentials. SendM911 forwards the signed XML and its four
 * flags through Execute and returns the service's LookupResponse.
 */
using System;
using FM.Client.Framework.Wcf;
using FM.Common.Framework.Wcf;
using System.Xml.Linq;
using FM.Common.ClientServerApi;


namespace FM.Client.Model.WcfProxies
{
    public class WcfM911SenderProxy : WcfServiceClient<IWcfM911Sender>, IWcfM911Sender
    {
        public WcfM911SenderProxy(IServerAddressConnectionManager serverAddressConnectionManager, IWcfServiceCredentials credentials)
            : base(serverAddressConnectionManager, credentials)
        {
        }

        public LookupResponse SendM911(XElement signedM911Message, Guid patientId, bool isRegisteringAsLibResponsible, bool handleResponse, bool isAutomaticLookup)
        {
            return Execute(x => x.SendM911(signedM911Message, patientId, isRegisteringAsLibResponsible, handleResponse, isAutomaticLookup));
        }
    }
}
