/*
 * Checks a login against the user table in a new data context. The user must be enabled, must hold
 * the Admin role and must have a password that matches the stored hash. The checks run in that
 * order, and the first one that fails sets a user-facing error, so later checks are skipped. On
 * success the result carries the data context's connection string and a null Error.
 */
using System.Linq;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;

namespace FM.FhirDataExporter.Authentication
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

            // The data context is disposed after the connection string is read, so only the string
            // leaves this block.
            using (var db = dataContextProvider.GetNewDataContext())
            {
                // Disabled accounts are filtered out here, so they get the same error as a name
                // that does not exist.
                var userEntity =
                    db.UserEntities.Where(user => user.IsEnabled && user.UserName == username).FirstOrDefault();
                if (userEntity == null)
                {
                    error = "Bruker finnes ikke";
                }
                else
                {
                    if (!userEntity.UserRoleEntities.Any(x => x.Role == "Admin"))
                    {
                        error = "Bruker må være registrert som Admin i FM";
                    }
                    else
                    {
                        if (!PasswordHash.VerifyHash(password, userEntity.Password))
                        {
                            error = "Passord er ugyldig";
                        }
                        else
                        {
                            // The null-conditional gives a null string when the context has no
                            // connection object; the result then has neither an error nor a
                            // connection string.
                            connectionString = db.Connection?.ConnectionString;
                        }
                    }
                }
            }

            return new AuthenticationData()
            {
                Error = error,
                ConnectionString = connectionString
            };
        }
    }

    /// <summary>
    /// Result of Authenticate, where a null Error marks success.
    /// </summary>
    public class AuthenticationData
    {
        public string Error { get; set; }
        public string ConnectionString { get; set; }
    }
}
