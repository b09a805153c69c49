/*
 * Keeps the data for one medication card report as the only entry of Items, alongside the
 * paginated Document and a Shift vector. Each setter stores its value and then calls
 * RaisePropertyChanged with the property's name, and Report reads and writes through Items.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Documents;
using VALMEBEX.Client.Framework;
using FM.Common.ClientServerApi.Printing;
using FM.Client.Framework;

namespace VALMEBEX.Client.ViewModel
{
    public class R14M251ReportViewModel : ViewModelBase<R14M251ReportViewModel>, IReportViewModel        //show report in report viewer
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
        
        private Vector shift;
        public Vector Shift
        {
            get { return shift; } 
            set { shift = value; RaisePropertyChanged("Shift"); }
        }

        /// <summary>
        /// Reading returns null when Items is null or empty, and otherwise the first entry cast to
        /// M25MedicationCard. Writing replaces Items with a new one-entry collection, so the Items
        /// change is the one that gets raised.
        /// </summary>
        public MedicationCard Report                   // MedicationCard filled with data. This is eventually the report 
        {
            get { return (Items != null && Items.Count > 0) ? (M25MedicationCard)Items[0] : null; }
            set { Items = new ObservableCollection<object> { value }; }
	    }
		
    }
}
