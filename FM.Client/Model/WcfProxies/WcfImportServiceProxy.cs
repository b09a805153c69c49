/*
 * Client proxy for the import contract. It is built on WcfServiceClient rather than the
 * locator-based base the other proxies use, so it is constructed from a server address connection
 * manager and credentials, and both calls go through Execute.
 */
using System;
using FM.Common.ClientServerApi.StagingModeOnly.Anonymous;
using FM.Common.Framework.Wcf;
using FM.Client.Framework.Wcf;

namespace FM.Client.Model.WcfProxies
{
    public class WcfImportServiceProxy : WcfServiceClient<IWcfImportService>, IWcfImportService
    {
        public WcfImportServiceProxy(IServerAddressConnectionManager serverAddressConnectionManager, IWcfServiceCredentials credentials) : base(serverAddressConnectionManager, credentials)
        {
        }
        public void StartImport(string path)
        {
            Execute(x => x.StartImport(path));
        }

        public Tuple<string, bool> GetCurrentImportProgress()
        {
            return Execute(x => x.GetCurrentImportProgress());
        }
    }
}
