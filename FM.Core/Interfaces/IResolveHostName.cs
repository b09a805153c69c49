namespace FM.Core.AppServer
{
    /// <summary>
    /// Gives the name this server is known by; ResolveHostName serves it.
    /// </summary>
    public interface IResolveHostName
    {
        string ComputerName { get; }
    }
}
