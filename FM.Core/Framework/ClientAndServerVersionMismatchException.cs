/*
 * WCF fault exception for a client/server version mismatch. Its fault carries both version strings
 * and a newly generated sequential GUID string.
 */
using System.ServiceModel;
using FM.Common.ClientServerApi.Faults;
using FM.Common.Utilities;

namespace FM.Core.Framework
{
    public class ClientAndServerVersionMismatchException : FaultException<ClientAndServerVersionMismatchFault>
    {
        public ClientAndServerVersionMismatchException(string clientVersion, string serverVersion) : base(new ClientAndServerVersionMismatchFault(clientVersion, serverVersion, SequentialGuid.NewGuid().ToString()), "Client and server version mismatch")
        {
        }
    }
}
