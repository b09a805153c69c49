using System;
using VALMEBEX.Common.Framework;
using FM.Common.Framework;

namespace VALMEBEX.Client
{
    public class ClientConfiguration : IClientConfiguration
    {
        private readonly IClientRegistryProvider clientRegistryProvider;

        public ClientConfiguration(IClientRegistryProvider clientRegistryProvider)
        {
            this.clientRegistryProvider = clientRegistryProvider;
        }

        public Uri WcfBaseAddress
        {
            // The address is read on every access, so a changed server setting takes effect
            // without restarting; new Uri throws if it is not a valid host. The first configured
            // address (the registry now holds a list; the connection manager fails over among them).
            get { return new Uri("net.tcp://" + clientRegistryProvider.ServerAddresses[0]); }
        }
    }
}
