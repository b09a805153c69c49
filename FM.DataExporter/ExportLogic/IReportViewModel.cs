/*
 * Exposes a settable WPF paginated document for a report view.
 */
using System.Windows.Documents;

namespace FM.DataExporter.ExportLogic
{
    public interface IReportViewModel
    {
        IDocumentPaginatorSource Document { get; set; }
    }
}
