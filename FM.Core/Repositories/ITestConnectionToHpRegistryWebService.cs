/*
 * Extends IHpRegistryWebService with settable url and credentials and a Ping taking a request id.
 */
namespace FM.Core.Repositories
{
    public interface ITestConnectionToHpRegistryWebService : IHpRegistryWebService
    {
        void SetConnectionParameters(string url, string userName, string password);
        string Ping(string requestId);
    }
}
