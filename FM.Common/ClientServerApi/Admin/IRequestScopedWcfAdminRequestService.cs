namespace FM.Common.ClientServerApi.Admin
{
    /// <summary>
    /// The admin request service proxy made per request scope (its credentials belong to that request).
    /// </summary>
    public interface IRequestScopedWcfAdminRequestService : IWcfAdminRequestService
    {
    }
}
