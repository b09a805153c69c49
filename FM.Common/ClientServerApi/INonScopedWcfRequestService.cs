namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// The request service proxy shared outside request scopes.
    /// </summary>
    public interface INonScopedWcfRequestService : IWcfRequestService
    {
    }
}
