/*
 * Keeps one LibOnKurve record as the only entry of Items, next to the paginated Document. Both
 * setters store their value and call RaisePropertyChanged with the property's name, and Report
 * reads and writes Items.
 */
using System.Collections.ObjectModel;
using System.Windows.Documents;
using VALMEBEX.Client.Framework;
using FM.Common.ClientServerApi.Printing;
using FM.Client.Framework;

namespace VALMEBEX.Client.ViewModel
{
    public class R29LibOnKurveSyraDexFormReportViewModel : ViewModelBase<R29LibOnKurveSyraDexFormReportViewModel>, IReportViewModel
    {
        private IDocumentPaginatorSource document;
        public IDocumentPaginatorSource Document
        {
            get { return document; }
            set { document = value; RaisePropertyChanged("Document"); }
        }

        private ObservableCollection<object> items;
        public ObservableCollection<object> Items
        {
            get { return items; }
            set { items = value; RaisePropertyChanged("Items"); }
        }

        public LibOnKurve Report
        {
            // Null for a null or empty Items, otherwise the first entry cast to LibOnKurve. The
            // setter always makes a new one-entry collection, so null becomes Count 1.
            get { return (Items != null && Items.Count > 0) ? (LibOnKurve)Items[0] : null; }
            set { Items = new ObservableCollection<object> { value }; }
        }

    }
}
