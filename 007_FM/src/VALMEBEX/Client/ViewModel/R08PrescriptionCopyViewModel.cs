using System.Collections.ObjectModel;
using System.Windows.Documents;
using FM.Client.Framework;
using FM.Common.ClientServerApi.Printing;

namespace VALMEBEX.Client.ViewModel
{
    /// <summary>
    /// Print model of the copy of the prescriptions sent today (R08), which the print service hands
    /// over as a medication card; the card is the single element of Items.
    /// </summary>
    public class R08PrescriptionCopyViewModel : ViewModelBase<R08PrescriptionCopyViewModel>, IReportViewModel
    {
        private IDocumentPaginatorSource document;
        private ObservableCollection<object> items;

        public IDocumentPaginatorSource Document
        {
            get { return document; }
            set
            {
                document = value;
                RaisePropertyChanged("Document");
            }
        }

        public ObservableCollection<object> Items
        {
            get { return items; }
            set
            {
                items = value;
                RaisePropertyChanged("Items");
            }
        }

        public MedicationCard Report
        {
            get { return (Items != null && Items.Count > 0) ? (MedicationCard)Items[0] : null; }
            set { Items = new ObservableCollection<object> { value }; }
        }
    }
}
