/*
 * Token manager that installs SystemSecurityTokenAuthenticator, with the anonymous-access flag and
 * service name, for user-name tokens on incoming messages. Every other token requirement goes to
 * the default ServiceCredentials handling.
 */
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using System.ServiceModel.Security.Tokens;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;

namespace FM.Core.Framework.Wcf
{
    internal class SystemServiceCredentialsSecurityTokenManager : ServiceCredentialsSecurityTokenManager
    {
        private readonly bool allowAnonymousAccess;
        private readonly string serviceName;

        public SystemServiceCredentialsSecurityTokenManager(ServiceCredentials credentials, bool allowAnonymousAccess, string serviceName)
            : base(credentials)
        {
            this.allowAnonymousAccess = allowAnonymousAccess;
            this.serviceName = serviceName;
        }

        public override SecurityTokenAuthenticator CreateSecurityTokenAuthenticator(SecurityTokenRequirement tokenRequirement, out SecurityTokenResolver outOfBandTokenResolver)
        {
            // Both conditions must hold; a user-name requirement for outgoing messages still gets
            // the base authenticator.
            if (tokenRequirement.TokenType == SecurityTokenTypes.UserName &&
                tokenRequirement.GetProperty<MessageDirection>(ServiceModelSecurityTokenRequirement.MessageDirectionProperty) == MessageDirection.Input)
            {
                // The out parameter must be assigned, and no resolver is supplied for this
                // authenticator.
                outOfBandTokenResolver = null;
                return new SystemSecurityTokenAuthenticator(allowAnonymousAccess, serviceName);
            }

            return base.CreateSecurityTokenAuthenticator(tokenRequirement, out outOfBandTokenResolver);
        }
    }
}
