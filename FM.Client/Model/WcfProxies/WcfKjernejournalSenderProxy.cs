/*
 * Forwards medication lookups to a remote IWcfKjernejournalSender, passing the options through the
 * inherited Execute and returning its LookupResponse.
 */
namespace FM.Client.Model.WcfProxies
{
    using System.Diagnostics.CodeAnalysis;
    using System.ServiceModel;
    using System.Windows.Threading;

    using FM.Client.Framework.Wcf;
    using FM.Client.Model;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Common.Framework.Wcf;

    /// <summary>
    /// Unlike the proxies built from an IServiceLocator, this one hands a connection manager and
    /// credentials to its WcfServiceClient base.
    /// </summary>
    public class WcfKjernejournalSenderProxy : WcfServiceClient<IWcfKjernejournalSender>, IWcfKjernejournalSender
    {
        public WcfKjernejournalSenderProxy(IServerAddressConnectionManager serverAddressConnectionManager, IWcfServiceCredentials credentials) : base(serverAddressConnectionManager, credentials)
        {
        }

        public LookupResponse LookupKjPatientMedications(KjLookupOptions options)
        {
            return Execute(x => x.LookupKjPatientMedications(options));
        }
    }
}
