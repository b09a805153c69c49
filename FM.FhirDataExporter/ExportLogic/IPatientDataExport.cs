/*
 * Exports patient data as a cancellable task that returns an integer count, optionally running
 * tests.
 */
using System.Threading;
using System.Threading.Tasks;

namespace FM.FhirDataExporter.ExportLogic
{
    public interface IPatientDataExport
    {
        Task<int> Start(CancellationTokenSource cancellationSource, bool runWithTests);
    }
}
