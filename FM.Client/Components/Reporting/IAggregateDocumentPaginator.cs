/*
 * Contract for a paginator that gathers reports through AddReport and yields one FixedDocument.
 */
namespace FM.Client.Components.Reporting
{
    public interface IAggregateDocumentPaginator
    {
        void Reset();
        void AddReport(Framework.ViewAndViewModel viewModel);
        System.Windows.Documents.FixedDocument GetFixedDocument();
    }
}
