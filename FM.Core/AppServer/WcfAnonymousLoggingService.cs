/*
 * Records an incoming synchronous message with its outgoing reply and a success flag. It passes
 * them to the injected log repository and keeps no other state.
 */
using FM.Common.ClientServerApi.Anonymous;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
    public class WcfAnonymousLoggingService : IWcfAnonymousLoggingService
    {
        private readonly IIncomingSynchronousMessageLogRepository incomingSynchronousMessageLogRepository;

        public WcfAnonymousLoggingService(IIncomingSynchronousMessageLogRepository incomingSynchronousMessageLogRepository)
        {
            this.incomingSynchronousMessageLogRepository = incomingSynchronousMessageLogRepository;
        }

        /// <summary>
        /// The three values go to the repository unchanged, with no validation or null checks here.
        /// </summary>
        public void LogEpjApiInteraction(EpjApiInteractionType interactionType, string incomingMessage, string outgoingMessage, bool isResponseSuccessfull)
        {
            incomingSynchronousMessageLogRepository.LogSynchronousMessagePair(incomingMessage, outgoingMessage, isResponseSuccessfull);
        }
    }
}
