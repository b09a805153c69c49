/*
 * Holds one DosettForm as the single entry of Items, next to the paginated Document. Each setter
 * stores the value and calls RaisePropertyChanged with the property's name, and Report is a typed
 * view over Items.
 */
using System.Collections.ObjectModel;
using System.Windows.Documents;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.DataModel;
using FM.Client.Framework;
using FM.Common.DataModel;

namespace VALMEBEX.Client.ViewModel
{
    public class R21DosettReportViewModel : ViewModelBase<R21DosettReportViewModel>, IReportViewModel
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

        public DosettForm Report
        {
            // Returns null when Items is null or empty, and otherwise Items[0] cast to DosettForm.
            // Setting Report to null still gives Items a Count of 1, holding null.
            get { return (Items != null && Items.Count > 0) ? (DosettForm)Items[0] : null; }
            set { Items = new ObservableCollection<object> { value }; }
        }

    }
}
