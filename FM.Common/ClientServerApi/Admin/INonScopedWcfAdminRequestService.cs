namespace FM.Common.ClientServerApi.Admin
{
    /// <summary>
    /// The admin request service proxy shared outside request scopes.
    /// </summary>
    public interface INonScopedWcfAdminRequestService : IWcfAdminRequestService
    {
    }
}
