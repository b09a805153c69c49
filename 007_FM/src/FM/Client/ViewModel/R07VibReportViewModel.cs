using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using FM.Client.Framework;
using FM.Common.ClientServerApi.Printing;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Print model of the medication card (R07, the layout used when the institution does not use
    /// the FENBENOR variant). The card is the single element of Items; the view's converters number
    /// the prescriptions' reference numbers from referenceNumbers.
    /// </summary>
    public class R07VibReportViewModel : ViewModelBase<R07VibReportViewModel>, IReportViewModel
    {
        /// <summary>
        /// Distinct, non-empty reference numbers of the card's LIB, NIB and FIB prescriptions, in that
        /// order; rebuilt each time Report is set.
        /// </summary>
        public readonly IList<string> referenceNumbers = new List<string>();

        private IDocumentPaginatorSource document;
        private ObservableCollection<object> items;
        private Vector shift;

        public MedicationCard Report
        {
            get { return Items != null && Items.Count > 0 ? (MedicationCard)Items[0] : null; }
            set
            {
                var reference = value.Lib.Union(value.Nib).Union(value.Fib)
                    .Where(item => !string.IsNullOrEmpty(item.ReferenceNumber))
                    .Select(item => item.ReferenceNumber)
                    .Distinct();
                referenceNumbers.Clear();
                foreach (var item in reference)
                {
                    referenceNumbers.Add(item);
                }
                Items = new ObservableCollection<object> { value };
            }
        }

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

        public Vector Shift
        {
            get { return shift; }
            set
            {
                shift = value;
                RaisePropertyChanged("Shift");
            }
        }
    }
}
