namespace FM.Core
{
    /// <summary>
    /// Tells whether the system is still in staging mode; SystemInStagingMode serves it.
    /// </summary>
    public interface ISystemInStagingMode
    {
        bool Staging { get; }
    }
}
