using System.Net.Http;
using System.Threading.Tasks;
using IdentityModel.Client;

namespace FM.Common.Framework.OpenIdConnect
{
    /// <summary>
    /// Loads the provider's discovery document (with the default discovery policy).
    /// </summary>
    public static class OidcDiscoveryHelper
    {
        public static async Task<DiscoveryDocumentResponse> GetDiscoveryDocument(string authority)
        {
            using (var client = new HttpClient())
            {
                return await client.GetDiscoveryDocumentAsync(authority);
            }
        }
    }
}
