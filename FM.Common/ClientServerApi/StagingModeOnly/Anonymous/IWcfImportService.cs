/*
 * Staging-mode WCF contract that starts an import from a path and reports progress as a text and
 * flag tuple.
 */
using System;
using System.ServiceModel;

namespace FM.Common.ClientServerApi.StagingModeOnly.Anonymous
{
    [ServiceContract]
    public interface IWcfImportService
    {
        [OperationContract]
        void StartImport(string path);
        [OperationContract]
        Tuple<string, bool> GetCurrentImportProgress();
    }
}
