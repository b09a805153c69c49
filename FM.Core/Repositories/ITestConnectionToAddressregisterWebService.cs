/*
 * Extends IAddressregisterWebService with a way to set the url and user credentials.
 */
namespace FM.Core.Repositories
{
    public interface ITestConnectionToAddressregisterWebService : IAddressregisterWebService
    {
        void SetConnectionParameters(string url, string userName, string password);
    }
}
