/*
 * Server settings, read-only except DatabaseConnectionString. IsApiServicePortDefined is a
 * separate flag beside the ApiServicePort string. The RfFolderDropping settings group an on flag,
 * incoming and outgoing folders, and an int timeout. ServerRole fixes Master at 0 and Slave at 1.
 */
namespace FM.Common.Framework
{
    public interface IServerRegistryProvider
    {
        string DatabaseConnectionString { get; set; }
        string ApiServicePort { get; }
        bool IsApiServicePortDefined { get; }
        ServerRole ServerRole { get; }
        string ServerHostName { get; }
        bool RfFolderDroppingEnabled { get; }

        string RfFolderDroppingIncomingFolder { get; }

        string RfFolderDroppingOutgoingFolder { get; }

        int RfFolderDroppingResponseTimeout { get; }
        bool M30LoggingEnabled { get; }
        string M30LogFolder { get; }
        string GetServiceName();
        bool IsTheDefaultServiceInstance { get; }
    }

    public enum ServerRole
    {
        Master = 0,
        Slave = 1
    }
}
