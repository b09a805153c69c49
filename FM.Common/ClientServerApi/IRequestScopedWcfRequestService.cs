namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// The request service proxy made per request scope (its credentials belong to that request).
    /// </summary>
    public interface IRequestScopedWcfRequestService : IWcfRequestService
    {
    }
}
