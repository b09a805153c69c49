/*
 * Contract to build, preview and print reports, where each generic T must be both a
 * ViewModelBase<T> and an IReportViewModel. Print and PrintDocument default to landscape false and
 * a null duplexing, and they return a bool.
 */
using System.Printing;
using System.Windows.Documents;
using FM.Common.ClientServerApi;

namespace FM.Client.Framework
{
    public interface IReportPresenter
    {
        ViewAndViewModel<T> GetReport<T>() where T : ViewModelBase<T>, IReportViewModel;
        void PrintPreview<T>(ViewAndViewModel<T> reportAndViewModel) where T : ViewModelBase<T>, IReportViewModel;
        bool Print<T>(ViewAndViewModel<T> reportAndViewModel, PrinterConfigurationItem printerConfiguration, bool landscape = false, Duplexing? duplexing = null) where T : ViewModelBase<T>, IReportViewModel;
        bool PrintDocument(FixedDocument document, PrinterConfigurationItem printerConfiguration, bool landscape = false, Duplexing? duplexing = null);
    }
}
