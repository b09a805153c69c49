/*
 * Client-side proxies that send a Request object to a server request service and hand back its
 * untyped result. A generic base class holds the single Invoke method, which passes the call to
 * the inherited Execute as a lambda over the service contract TC. The three concrete classes only
 * fix TC to the general, admin or anonymous contract and pass the connection manager and
 * credentials through. Each class implements both a request-scoped and a non-scoped interface for
 * its contract.
 */
using System.ServiceModel;
using VALMEBEX.Client.Framework.Wcf;
using VALMEBEX.Common.ClientServerApi;
using VALMEBEX.Common.ClientServerApi.Admin;
using FM.Common.ClientServerApi.Anonymous;
using FM.Common.Framework.Wcf;
using FM.Client;
using FM.Common.ClientServerApi;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi.Admin;

namespace FM.Client.Model.WcfProxies
{
    /// <summary>
    /// TC must be a class that extends IWcfRequestService, so the lambda in Invoke can call Invoke
    /// on every contract the subclasses choose.
    /// </summary>
    public abstract class WcfRequestServiceProxyBase<TC> : WcfServiceClient<TC>, 
        IRequestScopedWcfRequestService,
        INonScopedWcfRequestService where TC : class, IWcfRequestService
    {
        protected WcfRequestServiceProxyBase(IServerAddressConnectionManager serverAddressConnectionManager,
            IWcfServiceCredentials credentials) 
            : base(serverAddressConnectionManager, credentials)
        {
        }

        /// <summary>
        /// The result is typed as object, so callers must cast it to whatever the given request
        /// produces.
        /// </summary>
        public object Invoke(Request request)
        {
            return Execute(x => x.Invoke(request));
        }
    }

    public class WcfRequestServiceProxy : WcfRequestServiceProxyBase<IWcfRequestService>
    {
        public WcfRequestServiceProxy(IServerAddressConnectionManager serverAddressConnectionManager, 
            IWcfServiceCredentials credentials) 
            : base(serverAddressConnectionManager, credentials)
        {
        }
    }

    /// <summary>
    /// Adds no members of its own; its admin interfaces are served by the inherited Invoke run
    /// against IWcfAdminRequestService.
    /// </summary>
    public class WcfAdminRequestServiceProxy : WcfRequestServiceProxyBase<IWcfAdminRequestService>,
        IRequestScopedWcfAdminRequestService,
        INonScopedWcfAdminRequestService
    {
        public WcfAdminRequestServiceProxy(IServerAddressConnectionManager serverAddressConnectionManager,
            IWcfServiceCredentials credentials) 
            : base(serverAddressConnectionManager, credentials)
        {
        }
    }

    public class WcfAnonymousRequestServiceProxy : WcfRequestServiceProxyBase<IWcfAnonymousRequestService>,
        IRequestScopedWcfAnonymousRequestService,
        INonScopedWcfAnonymousRequestService
    {
        public WcfAnonymousRequestServiceProxy(IServerAddressConnectionManager serverAddressConnectionManager,
            IWcfServiceCredentials credentials)
            : base(serverAddressConnectionManager, credentials)
        {
        }
    }
}
