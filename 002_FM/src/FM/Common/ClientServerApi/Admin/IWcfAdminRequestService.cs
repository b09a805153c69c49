using System.ServiceModel;

namespace FM.Common.ClientServerApi.Admin
{
    /// <summary>The request service for administrators: the same Invoke as IWcfRequestService, on its own endpoint.</summary>
    [ServiceContract]
    public interface IWcfAdminRequestService
    {
        [OperationContract]
        object Invoke(Request request);
    }
}
