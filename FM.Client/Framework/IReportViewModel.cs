/*
 * Report view models hold a settable IDocumentPaginatorSource as their Document.
 */
using System.Windows.Documents;

namespace FM.Client.Framework
{
    public interface IReportViewModel
    {
        IDocumentPaginatorSource Document { get; set; }
    }
}
