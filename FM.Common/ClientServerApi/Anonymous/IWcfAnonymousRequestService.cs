using System.ServiceModel;

namespace FM.Common.ClientServerApi.Anonymous
{
    /// <summary>The request service for callers not signed in: IWcfRequestService's Invoke (inherited, so the operation is one), on its own endpoint.</summary>
    [ServiceContract]
    public interface IWcfAnonymousRequestService : IWcfRequestService
    {
    }
}
