/*
 * Opens the medication-search-by-indication screen as a blocking dialog and turns the user's
 * choice into a PrescribeProtocolResults. SearchProtocol fills the view model with the search text
 * and current medications, then runs a nested dispatcher loop through Dispatcher.PushFrame that
 * ends once the closing callback clears frame.Continue; the results that callback filled in are
 * then returned.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Client.ViewModel;

namespace FM.Client.View.Presenters
{
    public class S12MedicationSearchByIndicationPresenter : ViewModelPresenterBase, IS12MedicationSearchByIndicationPresenter
    {
        public S12MedicationSearchByIndicationPresenter(IViewNavigator navigator, IViewAndModelProvider provider)
            : base(navigator, provider)
        {
        }

        public PrescribeProtocolResults SearchProtocol(string searchCriteria = null, IList<LibItemInfo> currentMedications = null)
        {
            var results = new PrescribeProtocolResults();
            var frame = new DispatcherFrame();
            var vav = provider.For<S12MedicationSearchByIndicationViewModel>();
            navigator.NavigateTo(vav, vm =>
            {
                // A null criterion becomes an empty search string.
                vm.SearchString = searchCriteria ?? "";
                vm.CurrentMedications = currentMedications;
            }, vm =>
            {
                // With no selected item, Templates stays null, so the returned results report
                // IsEmpty as true.
                if (vm.SelectedItem != null)
                {
                    // Keeps the protocol items that are LibItemInfo and whose id matches a checked
                    // detail; e.g. items A, B and C with only A and C checked yield A and C. The
                    // Where is deferred, so the check states are read when the result is
                    // enumerated, not here.
                    results.Templates = vm.SelectedItem.Protocol.VibItems.OfType<LibItemInfo>().Where(pVib => vm.SelectedItem.LibDetails.Any(ld => ld.IsChecked && ld.VibItemId == pVib.VibItemId));
                    results.PrescriptionType = GetPrescriptionType(vm);
                }

                frame.Continue = false;
            });
            Dispatcher.PushFrame(frame);

            return results;
        }

        /// <summary>
        /// The flags are tested in a fixed order and the first one set wins; with none set the
        /// result is null.
        /// </summary>
        private static CodedString GetPrescriptionType(S12MedicationSearchByIndicationViewModel vm)
        {
            if (vm.PrescriptionTypeIsErpUrp)
            {
                return CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription;
            }
            if (vm.PrescriptionTypeIsFrp)
            {
                return CodingSystems.PrescriptionType.FaxPrescription;
            }
            if (vm.PrescriptionTypeIsLibOnly)
            {
                return CodingSystems.PrescriptionType.RegistrationOnly;
            }
            if (vm.PrescriptionTypeIsTrp)
            {
                return CodingSystems.PrescriptionType.PhonePrescription;
            }

            return null;
        }
    }
}
