/*
 * Anonymous WCF contract that records one EPJ API exchange: its kind, both message texts and
 * whether the response succeeded.
 */
using System.ServiceModel;

namespace FM.Common.ClientServerApi.Anonymous
{
    [ServiceContract]
    public interface IWcfAnonymousLoggingService
    {
        [OperationContract]
        void LogEpjApiInteraction(EpjApiInteractionType interactionType, string incomingMessage, string outgoingMessage, bool isResponseSuccessfull);
    }
}
