/*
 * Holds the result of an authentication attempt: an error message, or a connection string on
 * success.
 */
namespace FM.DataExporter.Authentication
{
    public class AuthenticationData
    {
        public string Error { get; set; }

        public string ConnectionString { get; set; }
    }
}
