/*
 * Client-side proxy for the anonymous configuration wizard contract. Each method forwards to the
 * service operation of the same name through the inherited Execute and returns its result
 * unchanged. Unlike the service-locator proxies, it is built from a server address connection
 * manager and credentials passed straight to WcfServiceClient. It also adjusts the binding that
 * base class creates.
 */
using System.Xml.Linq;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi.Anonymous;
using FM.Common.Framework.Wcf;

namespace FM.Client.Model.WcfProxies
{
    public class WcfConfigurationWizardServiceProxy : WcfServiceClient<IWcfConfigurationWizardService>, IWcfConfigurationWizardService
    {
        public WcfConfigurationWizardServiceProxy(IServerAddressConnectionManager serverAddressConnectionManager, IWcfServiceCredentials credentials)
            : base(serverAddressConnectionManager, credentials)
        {
        }

        protected override System.ServiceModel.Channels.Binding CreateBindingForService()
        {
            var binding = base.CreateBindingForService();
            // Raises the send timeout of the base binding to ten minutes. In WCF this limits how
            // long a call on this binding may take, so the limit applies to every operation in
            // this proxy, not just the slow ones.
            binding.SendTimeout = System.TimeSpan.FromMinutes(10);

            return binding;
        }
        
        public void Ping()
        {
            Execute(x => x.Ping());
        }
        
        public VerifyConnectionStringResult VerifyConnectionString(string connectionString)
        {
            return Execute(x => x.VerifyConnectionString(connectionString));
        }

        public System.Tuple<bool, string> InstallDatabaseSchema(string connectionString)
        {
            return Execute(x => x.InstallDatabaseSchema(connectionString));
        }
        public void CreateSuperUser(string username, string password, XElement signedDocument)
        {
            Execute(x => x.CreateSuperUser(username, password, signedDocument));
        }

        public string GetServerInstallationPath()
        {
            return Execute(x => x.GetServerInstallationPath());
        }

        public void SetRfCertificateThumbprint(string connectionString, string certificateThumbprint)
        {
            Execute(x => x.SetRfCertificateThumbprint(connectionString, certificateThumbprint));
        }
    }
}
