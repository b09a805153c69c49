namespace FM.Core.AppServer
{
    using System.Collections.Generic;

    using FM.Common.Framework;

    /// <summary>
    /// A service the application server runs (the client-server API, the TIB message services).
    /// The application server starts the services whose roles hold its own role, lowest Priority
    /// first, and only those that CanRunWithoutConfiguration while the server is not configured.
    /// </summary>
    public interface IService
    {
        IEnumerable<ServerRole> SupportedRoles { get; }

        ServiceState State { get; }

        bool CanRunWithoutConfiguration { get; }

        int Priority { get; }

        string Name { get; }

        string ErrorMessage { get; }

        string PreviousErrorMessage { get; }

        void Start();

        void Stop();
    }

    /// <summary>
    /// Where a service (or the application server) is in its life.
    /// </summary>
    public enum ServiceState
    {
        Stopped,
        Initializing,
        Started,
        Error
    }
}
