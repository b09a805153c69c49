/*
 * Defines an export step that takes a path plus an ExportImport and returns an ExportImport.
 */
using dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13;

namespace FM.DataExporter.ExportLogic
{
    public interface IReportsPrintoutExport
    {
        ExportImport Start(string path, ExportImport exportImport);
    }
}
