/*
 * Runs the browser step of a sign-in. The authorize endpoint comes from the options' provider
 * information, or from discovery when that is missing. Each call makes fresh random values, opens
 * the start URL in the options' browser and waits for it. A failed discovery or browser run
 * returns an AuthorizeResult carrying error text. Only a successful run returns the response
 * together with the generated state, which the later code exchange must be given.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using IdentityModel;
using IdentityModel.Client;
using FM.Common.Framework.Logging;

namespace FM.Common.Framework.OpenIdConnect
{
    /// <summary>
    /// The front channel of a sign-in: builds the authorize request (with state, nonce and a PKCE
    /// code challenge), shows it in the options' browser and hands back what the provider answered,
    /// together with the state the code exchange needs.
    /// </summary>
    public class AuthorizeClient
    {
        private readonly HelseIdClientOptions options;

        public AuthorizeClient(HelseIdClientOptions options)
        {
            this.options = options;
        }

        public async Task<AuthorizeResult> AuthorizeAsync(ILog log, object extraParameters = null)
        {
            // The null-conditional lets options without provider information fall through to
            // discovery instead of throwing.
            string authorizeEndpoint = options.ProviderInformation?.AuthorizeEndpoint;
            if (string.IsNullOrEmpty(authorizeEndpoint))
            {
                var disco = await OidcDiscoveryHelper.GetDiscoveryDocument(options.Authority);
                if (disco.IsError) return new AuthorizeResult(disco.Error);
                authorizeEndpoint = disco.AuthorizeEndpoint;
            }

            var state = CreateState(authorizeEndpoint, extraParameters);
            var browserResult = await options.Browser.InvokeAsync(new BrowserOptions { StartUrl = state.StartUrl }, log);

            // Cancel is checked before other failures so callers can tell a user's cancel apart
            // from an error through UserCancelled.
            if (browserResult.ResultType == BrowserResultType.UserCancel)
            {
                return new AuthorizeResult(browserResult.ResultType.ToString()) { UserCancelled = true };
            }
            if (browserResult.ResultType != BrowserResultType.Success)
            {
                // Falls back to the result type's name when the browser gave no error text.
                return new AuthorizeResult(browserResult.Error ?? browserResult.ResultType.ToString());
            }

            return new AuthorizeResult { Data = browserResult.Response, State = state };
        }

        private AuthorizeState CreateState(string authorizeEndpoint, object extraParameters)
        {
            // Each value holds 16 or 32 random bytes in hex, so 32 and 64 characters; a
            // 64-character verifier lies within PKCE's allowed 43 to 128.
            var state = new AuthorizeState
            {
                Nonce = CryptoRandom.CreateUniqueId(16, CryptoRandom.OutputFormat.Hex),
                State = CryptoRandom.CreateUniqueId(16, CryptoRandom.OutputFormat.Hex),
                CodeVerifier = CryptoRandom.CreateUniqueId(32, CryptoRandom.OutputFormat.Hex),
                RedirectUri = options.RedirectUri
            };

            string codeChallenge;
            using (var sha256 = SHA256.Create())
            {
                // S256 challenge: the SHA-256 of the verifier's ASCII bytes in unpadded base64url,
                // 43 characters for the 32-byte hash.
                codeChallenge = Base64Url.Encode(sha256.ComputeHash(Encoding.ASCII.GetBytes(state.CodeVerifier)));
            }

            // Hybrid flow also asks for an id_token here. A null response mode leaves the
            // provider's default in place.
            state.StartUrl = new RequestUrl(authorizeEndpoint).CreateAuthorizeUrl(
                clientId: options.ClientId,
                responseType: options.Flow == HelseIdClientOptions.AuthenticationFlow.Hybrid ? "code id_token" : "code",
                scope: options.Scope,
                redirectUri: options.RedirectUri,
                state: state.State,
                nonce: state.Nonce,
                responseMode: options.ResponseMode == HelseIdClientOptions.AuthorizeResponseMode.FormPost ? "form_post" : null,
                codeChallenge: codeChallenge,
                codeChallengeMethod: "S256",
                extra: extraParameters);
            return state;
        }
    }
}
