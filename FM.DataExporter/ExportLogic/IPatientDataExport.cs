/*
 * Asynchronous patient export into a path with two flags, returning an integer, cancellable
 * through a token source.
 */
using System.Threading;
using System.Threading.Tasks;

namespace FM.DataExporter.ExportLogic
{
    public interface IPatientDataExport
    {
        Task<int> Start(string exportPath, bool exportMessages, bool runWithTests, CancellationTokenSource cancellationSource);
    }
}
