namespace FM.Common.ClientServerApi.Anonymous
{
    /// <summary>
    /// The anonymous request service proxy shared outside request scopes.
    /// </summary>
    public interface INonScopedWcfAnonymousRequestService : IWcfAnonymousRequestService
    {
    }
}
