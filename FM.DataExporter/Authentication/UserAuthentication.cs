/*
 * Authenticates an export user against the user table of a new data context and hands back the
 * database connection string on success. The user must be enabled, hold the "Admin" role and pass
 * the password hash check. Each failure yields one Norwegian error message and a null connection
 * string.
 */
using System.Linq;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;

namespace FM.DataExporter.Authentication
{
    public class UserAuthentication : IUserAuthentication
    {
        private readonly IDataContextProvider dataContextProvider;

        public UserAuthentication(IDataContextProvider dataContextProvider)
        {
            this.dataContextProvider = dataContextProvider;
        }

        public AuthenticationData Authenticate(string username, string password)
        {
            string error = null;
            string connectionString = null;

            using (var dataContext = dataContextProvider.GetNewDataContext())
            {
                var userEntity = dataContext.UserEntities
                    .Where(user => user.IsEnabled && user.UserName == username)
                    .FirstOrDefault();

                // The checks run in a fixed order: a missing or disabled user, then a missing
                // Admin role, then a wrong password. Only the first failure is reported.
                if (userEntity == null)
                {
                    error = "Bruker finnes ikke";
                }
                else if (!userEntity.UserRoleEntities.Any(x => x.Role == "Admin"))
                {
                    error = "Bruker må være registrert som Admin i FM";
                }
                else if (!PasswordHash.VerifyHash(password, userEntity.Password))
                {
                    error = "Passord er ugyldig";
                }
                else
                {
                    // On success Error stays null, so callers can tell success by Error being
                    // null. ConnectionString can still be null if the context has no Connection.
                    connectionString = dataContext.Connection?.ConnectionString;
                }
            }

            return new AuthenticationData { Error = error, ConnectionString = connectionString };
        }
    }
}
