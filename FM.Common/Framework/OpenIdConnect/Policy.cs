using IdentityModel.Client;

namespace FM.Common.Framework.OpenIdConnect
{
    /// <summary>
    /// What a HelseIdClient demands of the provider: signed identity tokens (required for the
    /// hybrid flow) and the rules the discovery document must meet.
    /// </summary>
    public class Policy
    {
        public bool RequireIdentityTokenSignature { get; set; } = true;

        public DiscoveryPolicy Discovery { get; set; } = new DiscoveryPolicy();
    }
}
