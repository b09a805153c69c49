/*
 * Exports preparations data as a task that can be cancelled through the given source.
 */
using System.Threading;
using System.Threading.Tasks;

namespace FM.FhirDataExporter.ExportLogic
{
    public interface IPreparationsDataExporter
    {      
        Task Start(CancellationTokenSource cancellationSource);
    }
}
