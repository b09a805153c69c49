using System;
using System.ServiceModel;
using Sydanor.Samlepunktet.Library.Test.DirectoryService;

namespace FM.Core.Repositories
{
    /// <summary>
    /// The organisation directory's client: the units of the RESH hierarchy under a RESH id, from the directory
    /// service at the configured address (OrganizationHierarchy.Web.Service.Url), as the configured user when one is
    /// set. A new channel is made for each call, so changed settings take effect on the next one.
    /// </summary>
    public class OrfuWebService : IOrfuWebService
    {
        private readonly IServerConfiguration serverConfiguration;

        public OrfuWebService(IServerConfiguration serverConfiguration)
        {
            this.serverConfiguration = serverConfiguration;
        }

        public UnitData[] GetOrganizationData(string reshId = null)
        {
            var url = serverConfiguration.OrganizationHierarchyWebServiceUrl;
            var binding = new BasicHttpBinding(url != null && url.StartsWith("https", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue
            };
            if (!string.IsNullOrEmpty(serverConfiguration.OrganizationHierarchyWebServiceUsername))
            {
                binding.Security.Mode = binding.Security.Mode == BasicHttpSecurityMode.Transport ? BasicHttpSecurityMode.TransportWithMessageCredential : BasicHttpSecurityMode.TransportCredentialOnly;
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
            }

            var factory = new ChannelFactory<IDirectoryService>(binding, new EndpointAddress(url));
            factory.Credentials.UserName.UserName = serverConfiguration.OrganizationHierarchyWebServiceUsername;
            factory.Credentials.UserName.Password = serverConfiguration.OrganizationHierarchyWebServicePassword;
            try
            {
                var units = factory.CreateChannel().GetUnits(new UnitRequest { ReshId = reshId, HierarchicalView = HierarchicalViewEnum.ReshOrganizationalView });
                factory.Close();
                return units;
            }
            catch
            {
                factory.Abort();
                throw;
            }
        }
    }
}
