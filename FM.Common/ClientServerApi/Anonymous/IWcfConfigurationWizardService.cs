/*
 * WCF contract for the configuration wizard. Ping takes and returns nothing. The other operations
 * verify a connection string, install the schema with a success flag and message, create the super
 * user from credentials and a signed XML document, return the server install path and set the RF
 * certificate thumbprint. VerifyConnectionString, InstallDatabaseSchema and
 * SetRfCertificateThumbprint take the connection string on every call.
 */
using System;
using System.ServiceModel;
using System.Xml.Linq;

namespace FM.Common.ClientServerApi.Anonymous
{
    [ServiceContract]
    public interface IWcfConfigurationWizardService
    {
        [OperationContract]
        void Ping();

        [OperationContract]
        VerifyConnectionStringResult VerifyConnectionString(string connectionString);

        [OperationContract]
        Tuple<bool, string> InstallDatabaseSchema(string connectionString);

        [OperationContract]
        void CreateSuperUser(string username, string password, XElement signedDocument);

        [OperationContract]
        string GetServerInstallationPath();

        [OperationContract]
        void SetRfCertificateThumbprint(string connectionString, string certificateThumbprint);

    }
}
