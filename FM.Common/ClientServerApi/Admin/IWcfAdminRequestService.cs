using System.ServiceModel;

namespace FM.Common.ClientServerApi.Admin
{
    /// <summary>The request service for administrators: IWcfRequestService's Invoke (inherited, so the operation is one), on its own endpoint.</summary>
    [ServiceContract]
    public interface IWcfAdminRequestService : IWcfRequestService
    {
    }
}
