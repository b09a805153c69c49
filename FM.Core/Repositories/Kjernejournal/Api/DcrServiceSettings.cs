/*
 * Holds settings for client registration. DcrService reads DcrApi, and DefaultGrantTypes uses the
 * space-separated form that the string CreateClient overload splits.
 */
namespace FM.Core.Repositories.Kjernejournal.Api
{
    public class DcrServiceSettings
    {
        public const string DefaultGrantTypes = "client_credentials authorization_code";

        public string Authority { get; set; }
        public string DcrApi { get; set; }
        public string Thumbprint { get; set; }
        public string ClientId { get; set; }
        public string RedirectUri { get; set; }
        public string LogoutUri { get; set; }
        public string Scopes { get; set; }
    }
}
