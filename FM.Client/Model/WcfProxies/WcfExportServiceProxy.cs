/*
 * Forwards admin export requests through the inherited Execute. StartExport passes the target
 * path, and GetCurrentExportProgress returns the service's string-and-bool tuple as it arrives.
 */
using System;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi.Admin;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    public class WcfExportServiceProxy : WcfServiceProxy<IWcfExportService>, IWcfExportService
    {
        public WcfExportServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        public void StartExport(string path)
        {
            Execute(x => x.StartExport(path));
        }

        public Tuple<string, bool> GetCurrentExportProgress()
        {
            return Execute(x => x.GetCurrentExportProgress());
        }
    }
}
