/*
 * Anonymous WCF contract for four global settings, each read by a parameterless call. Extending
 * IDisposable lets a client dispose the proxy with a using block.
 */
using System;
using System.ServiceModel;

namespace FM.Common.ClientServerApi.Anonymous
{
    [ServiceContract]
    public interface IWcfAnonymousConfigurationService : IDisposable
    {
        [OperationContract]
        int ClientServerSendTimeout();

        [OperationContract]
        bool ReadOnlyUsersCanSkrivCave();

        [OperationContract]
        bool IsStagingMode();

        [OperationContract]
        bool IsPatientXxxIdRequired();
    }
}
