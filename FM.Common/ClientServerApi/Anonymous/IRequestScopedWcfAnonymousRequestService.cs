namespace FM.Common.ClientServerApi.Anonymous
{
    /// <summary>
    /// The anonymous request service proxy made per request scope.
    /// </summary>
    public interface IRequestScopedWcfAnonymousRequestService : IWcfAnonymousRequestService
    {
    }
}
