/*
 * Plain holder of per-request authorization values: start URL, nonce, state, code verifier and
 * redirect URI.
 */
namespace FM.Common.Framework.OpenIdConnect
{
    public class AuthorizeState
    {
        public string StartUrl { get; set; }
        public string Nonce { get; set; }
        public string State { get; set; }
        public string CodeVerifier { get; set; }
        public string RedirectUri { get; set; }
    }
}
