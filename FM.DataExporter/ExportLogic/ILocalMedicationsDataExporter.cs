/*
 * Asynchronous local medications export step returning an ExportImport, cancellable, with an extra
 * exportForGroupK flag.
 */
using System.Threading;
using System.Threading.Tasks;
using dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13;

namespace FM.DataExporter.ExportLogic
{
    public interface ILocalMedicationsDataExporter
    {
        Task<ExportImport> Start(string exportPath, ExportImport exportImport, CancellationTokenSource cancellationSource, bool exportForGroupK);
    }
}
