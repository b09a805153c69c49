using System.Collections.Generic;
using System.Linq;
using System.Windows;
using FM.Common.ClientServerApi.Printing;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Print model of the medication card (R07, the layout used when the institution does not use
    /// the FENBENOR variant). The card is the single element of Items; the view's converters number
    /// the prescriptions' reference numbers from referenceNumbers.
    /// </summary>
    public class R07VibReportViewModel : ReportViewModelBase<R07VibReportViewModel, MedicationCard>
    {
        /// <summary>
        /// Distinct, non-empty reference numbers of the card's LIB, NIB and FIB prescriptions, in that
        /// order; rebuilt each time Report is set.
        /// </summary>
        public readonly IList<string> referenceNumbers = new List<string>();

        private Vector shift;

        public MedicationCard Report
        {
            get { return SingleItem; }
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
                SingleItem = value;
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
