/*
 * Authenticates a user name and password within one institution Guid.
 */
using System;

namespace FM.Core.Framework.Wcf
{
    public interface IUserAuthenticator
    {
        UserAuthenticationResults AuthenticateUser(string userName, string password, Guid currentInstitutionId);
    }
}
