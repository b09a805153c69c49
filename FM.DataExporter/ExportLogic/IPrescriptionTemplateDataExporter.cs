/*
 * Asynchronous prescription template export step taking a path and an ExportImport, returning an
 * ExportImport, cancellable.
 */
using System.Threading;
using System.Threading.Tasks;
using dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13;

namespace FM.DataExporter.ExportLogic
{
    public interface IPrescriptionTemplateDataExporter
    {
        Task<ExportImport> Start(string exportPath, ExportImport exportImport, CancellationTokenSource cancellationSource);
    }
}
