/*
 * Exposes read-only server settings; MaxConcurrentSessions is nullable, so it can be left unset.
 */
using FM.Common.ClientServerApi.Admin;

namespace FM.Core.Repositories
{
    public interface ISingletonServerConfigurationRepository
    {
        bool LoadBalancingEnabled { get; }
        string CompressionAlgorithm { get; }
        int? MaxConcurrentSessions { get; }
    }
}
