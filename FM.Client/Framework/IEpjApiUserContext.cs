namespace FM.Client.Framework
{
    /// <summary>
    /// The user context of one EPJ API request (registered per request scope), so that calls made
    /// for that request carry its own credentials rather than the signed-in user's.
    /// </summary>
    public interface IEpjApiUserContext : IUserContext
    {
    }
}
