/*
 * Forwards export start and progress requests to an IWcfExportService and returns their results
 * directly; it also implements that contract itself, so it can be used wherever the contract is
 * expected.
 */
using System;
using FM.Client.Framework;
using FM.Common.ClientServerApi.Admin;

namespace FM.Client.Model
{
    public class ExportService : ModelServiceBase, IExportService, IWcfExportService
    {
        private readonly IWcfExportService service;

        public ExportService(IWcfExportService service)
        {
            this.service = service;
        }

        public void StartExport(string path)
        {
            ExecuteAsyncAndWaitForReturn(() => service.StartExport(path));
        }

        public Tuple<string, bool> GetCurrentExportProgress()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetCurrentExportProgress());
        }
    }

    public interface IExportService
    {
        void StartExport(string path);
        Tuple<string, bool> GetCurrentExportProgress();
    }
}
