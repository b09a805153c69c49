using FM.Client.ViewModel;
using FM.Common.ClientServerApi.Printing;

namespace VALMEBEX.Client.ViewModel
{
    /// <summary>
    /// Print model of the copy of the prescriptions sent today (R08), which the print service hands
    /// over as a medication card; the card is the single element of Items.
    /// </summary>
    public class R08PrescriptionCopyViewModel : ReportViewModelBase<R08PrescriptionCopyViewModel, object>
    {
        public MedicationCard Report
        {
            get { return (MedicationCard)SingleItem; }
            set { SingleItem = value; }
        }
    }
}
