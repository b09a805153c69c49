using System.ServiceModel;
using FM.Common.ClientServerApi.Anonymous;
using FM.Client.Framework.Wcf;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    /// <summary>
    /// Proxy for the anonymous logging contract, used to record integration interactions.
    /// </summary>
    public class WcfAnonymousLoggingServiceProxy : WcfServiceProxy<IWcfAnonymousLoggingService>, IWcfAnonymousLoggingService
    {
        public WcfAnonymousLoggingServiceProxy(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }

        /// <summary>
        /// Both message texts and the success flag are forwarded unchanged; any filtering happens
        /// on the server side.
        /// </summary>
        public void LogEpjApiInteraction(EpjApiInteractionType interactionType, string incomingMessage, string outgoingMessage, bool isResponseSuccessfull)
        {
            Execute(x => x.LogEpjApiInteraction(interactionType, incomingMessage, outgoingMessage, isResponseSuccessfull));
        }
    }
}
