/*
 * Client wrapper for the staging-mode import service that also implements that service's
 * interface. StartImport hands over a path and GetCurrentImportProgress returns the service's
 * progress tuple, both through ExecuteAsyncAndWaitForReturn.
 */
using System;
using FM.Client.Framework;
using FM.Common.ClientServerApi.StagingModeOnly.Anonymous;

namespace FM.Client.Model
{
    public class ImportService : ModelServiceBase, IImportService, IWcfImportService
    {
        private readonly IWcfImportService service;

        public ImportService(IWcfImportService service)
        {
            this.service = service;
        }

        public void StartImport(string path)
        {
            ExecuteAsyncAndWaitForReturn(() => service.StartImport(path));
        }

        public Tuple<string, bool> GetCurrentImportProgress()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetCurrentImportProgress());
        }
    }
}
