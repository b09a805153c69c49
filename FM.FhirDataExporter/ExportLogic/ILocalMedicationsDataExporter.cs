/*
 * Runs a local medications export as a task that can be cancelled through the given source, with
 * an exportForGroupK flag.
 */
using System.Threading;
using System.Threading.Tasks;

namespace FM.FhirDataExporter.ExportLogic
{
    public interface ILocalMedicationsDataExporter
    {
        Task Start(CancellationTokenSource cancellationSource, bool exportForGroupK);
    }
}
