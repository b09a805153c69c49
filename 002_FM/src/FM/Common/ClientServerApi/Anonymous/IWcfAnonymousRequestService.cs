using System.ServiceModel;

namespace FM.Common.ClientServerApi.Anonymous
{
    /// <summary>The request service for callers not signed in: the same Invoke as IWcfRequestService, on its own endpoint.</summary>
    [ServiceContract]
    public interface IWcfAnonymousRequestService
    {
        [OperationContract]
        object Invoke(Request request);
    }
}
