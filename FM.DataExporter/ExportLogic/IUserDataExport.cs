/*
 * Asynchronously exports user data to a path and yields an ExportImport.
 */
using System.Threading;
using System.Threading.Tasks;
using dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13;

namespace FM.DataExporter.ExportLogic
{
    public interface IUserDataExport
    {
        /// <summary>
        /// This takes the whole CancellationTokenSource rather than a token, so an implementation
        /// can trigger cancellation as well as observe it.
        /// </summary>
        Task<ExportImport> Start(string exportPath, CancellationTokenSource cancellationSource);
    }
}
