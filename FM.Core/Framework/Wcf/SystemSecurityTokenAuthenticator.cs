/*
 * Validates WCF user-name tokens for one service. When anonymous access is allowed, any user-name
 * token passes with an empty claim set. Otherwise the token's user string is split into a user
 * name and an institution id, checked through the IUserAuthenticator taken from the StructureMap
 * container, and the claims it returns become the authorization policy. A failure is traced with
 * its reason and the service name, then raised as SecurityTokenValidationException.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IdentityModel.Policy;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Logging;
using StructureMap;

namespace FM.Core.Framework.Wcf
{
    internal class SystemSecurityTokenAuthenticator : SecurityTokenAuthenticator
    {
        private readonly bool allowAnonymousAccess;
        private readonly string serviceName;
        public SystemSecurityTokenAuthenticator(bool allowAnonymousAccess, string serviceName)
        {
            this.allowAnonymousAccess = allowAnonymousAccess;
            this.serviceName = serviceName;
        }

        protected override bool CanValidateTokenCore(SecurityToken token)
        {
            // SystemServiceCredentialsSecurityTokenManager creates this authenticator only for
            // incoming user-name tokens.
            return token is UserNameSecurityToken;
        }

        protected override ReadOnlyCollection<IAuthorizationPolicy> ValidateTokenCore(SecurityToken token)
        {
            var userToken = token as UserNameSecurityToken;
            if (userToken == null)
            {
                throw new ArgumentException("The provided token must be of type UserNameSecurityToken", "token");
            }

            // Neither the user name nor the password is checked in this branch, and the policy
            // carries no claims apart from its System issuer.
            if (allowAnonymousAccess)
            {
                var claims = new List<System.IdentityModel.Claims.Claim>();
                return new List<IAuthorizationPolicy>(new[] { new ClaimSetAuthorizationPolicy(new System.IdentityModel.Claims.DefaultClaimSet(System.IdentityModel.Claims.ClaimSet.System, claims)) }).AsReadOnly();
            }

            // Resolved from the static ObjectFactory container on each validation, not injected.
            var userAuthenticator = ObjectFactory.GetInstance<IUserAuthenticator>();

            // Both the user name and the institution id are parsed from the same combined WCF
            // user-name string.
            var userName = WcfUserNameHelper.ExtractUserNameFromWcfUserString(userToken.UserName);
            var institutionId = WcfUserNameHelper.ExtractInstitutionIdFromWcfUserString(userToken.UserName);

            var authResult = userAuthenticator.AuthenticateUser(userName, userToken.Password, institutionId);
            
            // A null result is treated like a rejection that gave no reason.
            if (authResult == null || !authResult.IsAuthenticated)
            {
                // Falls back to a generic message when the authenticator gave no reason, which
                // includes a null result.
                string reason = authResult?.RejectReason
                            ??
                            "Invalid user name or password";

                // When a service name was supplied, a second line naming it is appended; when it
                // is blank, nothing is added.
                reason += !string.IsNullOrWhiteSpace(serviceName) ? $"\nAuthenticating on service: {serviceName}." : string.Empty;

                ObjectFactory.GetInstance<ILog>().Trace(new UserAuthenticationFailed(reason));

                throw new SecurityTokenValidationException(reason);
            }

            // The claims from the authentication result are issued by ClaimSet.System and wrapped
            // in a single read-only policy.
            var authPolicies = new List<IAuthorizationPolicy>(new[] { new ClaimSetAuthorizationPolicy(new System.IdentityModel.Claims.DefaultClaimSet(System.IdentityModel.Claims.ClaimSet.System, authResult.Claims)) });
            return authPolicies.AsReadOnly();
        }
    }
}
