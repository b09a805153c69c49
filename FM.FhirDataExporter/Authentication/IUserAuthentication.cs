/*
 * Checks a user name and password and returns an AuthenticationData result.
 */
namespace FM.FhirDataExporter.Authentication
{
    public interface IUserAuthentication
    {
        AuthenticationData Authenticate(string user, string password);
    }
}
