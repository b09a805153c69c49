/*
 * Contract for checking a user name and password and returning AuthenticationData.
 */
namespace FM.DataExporter.Authentication
{
    public interface IUserAuthentication
    {
        AuthenticationData Authenticate(string user, string password);
    }
}
