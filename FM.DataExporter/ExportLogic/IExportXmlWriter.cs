/*
 * Writes export data to a stream: one patient's PasientExport asynchronously, or an ExportImport
 * object synchronously.
 */
using System.IO;
using System.Threading.Tasks;
using dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13;

namespace FM.DataExporter.ExportLogic
{
    public interface IExportXmlWriter
    {
        Task ArchivePatientDataToXmlAsync(Stream writer, PasientExport patient);

        void WriteExportImportToXml(Stream writer, ExportImport exportImport);
    }
}
