/*
 * Sends a signed M97 message head together with a patient id and returns the service's
 * M97Response. Like the configuration wizard proxy, it is built from a connection manager and
 * credentials rather than the service locator. It keeps the base binding unchanged.
 */
using System;
using System.Xml.Linq;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.Framework.Wcf;

namespace FM.Client.Model.WcfProxies
{
    public class WcfM97SenderProxy : WcfServiceClient<IWcfM97Sender>, IWcfM97Sender
    {
        public WcfM97SenderProxy( IServerAddressConnectionManager serverAddressConnectionManager, IWcfServiceCredentials credentials)
            : base(serverAddressConnectionManager, credentials)
        {
        }

        public M97Response SendM97(XElement signedM97MsgHead, Guid patientId)
        {
            return Execute(x => x.SendM97(signedM97MsgHead, patientId));
        }
    }
}
