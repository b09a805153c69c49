/*
 * Shows the S27 discontinuation view for a non-empty list of stop items, blocks until the user
 * finishes, and returns the resulting groups of prescription ids. ShowS27 configures a fresh view
 * model from its arguments, the session context, the configuration service and the current
 * institution. It then navigates to the view and runs a nested dispatcher frame. The completion
 * callback copies the view model's result properties into a StoppedPrescriptionIds and stops the
 * frame, which lets the method return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;

namespace FM.Client.View.Presenters
{
    public class S27SpecifyReasonForDiscontinuationPresenter : ViewModelPresenterBase, IS27SpecifyReasonForDiscontinuationPresenter
    {
        /// <summary>
        /// Both services are read inside the initialization callback, so each call picks up the
        /// configuration and institution setting current at that moment.
        /// </summary>
        private readonly IConfigurationService configurationService;
        private readonly IInstitutionService institutionService;

        public S27SpecifyReasonForDiscontinuationPresenter(IViewNavigator navigator, IViewAndModelProvider provider, IConfigurationService configurationService, IInstitutionService institutionService)
            : base(navigator, provider)
        {
            this.configurationService = configurationService;
            this.institutionService = institutionService;
        }

        public StoppedPrescriptionIds ShowS27(List<StopItem> stopItems, bool isCancelEnabled = true, bool updateApprovedBy = false, bool canEditDate = true, bool willRecallExternal = false)
        {
            // An empty list is rejected with the same ArgumentNullException as a null one.
            if (stopItems == null || !stopItems.Any())
            {
                throw new ArgumentNullException("stopItems");
            }

            var keepLooping = new DispatcherFrame();
            StoppedPrescriptionIds ret = null;
            ViewAndViewModel<S27SpecifyReasonForDiscontinuationViewModel> s27 = provider.For<S27SpecifyReasonForDiscontinuationViewModel>();
            navigator.NavigateTo<S27SpecifyReasonForDiscontinuationViewModel>(s27,
                                                                              vm =>
                                                                              {
                                                                                  // True only when there is a context, the local
                                                                                  // organization is a dentist, and the user's best
                                                                                  // role is exactly the string Dentist. A null Context
                                                                                  // makes this flag and IsMultidoseAnsvarlig false
                                                                                  // instead of throwing.
                                                                                  vm.IsDentistInDentalInstallation = vm.Context != null
                                                                                                                     && vm.Context.LocalOrganizationIsDentist
                                                                                                                     && vm.Context.User.GetBestRole() == "Dentist";
                                                                                  vm.IsMultidoseAnsvarlig = vm.Context != null
                                                                                                            && vm.Context.UserIsMultidoseAnsvarligForPatient;
                                                                                  vm.ShouldUpdateApprovedBy = updateApprovedBy;
                                                                                  vm.Items = stopItems;
                                                                                  vm.IsCancelEnabled = isCancelEnabled;
                                                                                  // ForceReason comes from configuration, while
                                                                                  // IsReasonMandatoryWhenStopping below comes from the
                                                                                  // current institution.
                                                                                  vm.ForceReason = configurationService.ForceReasonForStopPrescription();
                                                                                  // canEditDate is used twice: here it hides the date
                                                                                  // picker, and it is passed again to ShowNextItem.
                                                                                  vm.DatePickerVisibility = canEditDate ? Visibility.Visible : Visibility.Collapsed;
                                                                                  vm.IsReasonMandatoryWhenStopping = institutionService.GetCurrentInstitution().IsReasonMandatoryWhenStopping;

                                                                                  // Called last, so it runs with Items and every flag
                                                                                  // already in place.
                                                                                  vm.ShowNextItem(canEditDate, willRecallExternal);
                                                                              },
                                                                              vm =>
                                                                              {
                                                                                  // Maps the view model's five result properties onto
                                                                                  // the return object. ret stays null if the frame
                                                                                  // ends without this callback having run.
                                                                                  ret = new StoppedPrescriptionIds
                                                                                  {
                                                                                      StoppedOrConfirmedStoppedToday = vm.PrescriptionsThatWereStoppedOrConfirmedStoppedToday,
                                                                                      Stopped = vm.PrescriptionsThatWereStopped,
                                                                                      ProposedToStop = vm.PrescriptionsThatWereProposedToBeStopped,
                                                                                      StoppedWithoutRecall = vm.PrescriptionsThatWereStoppedWithoutRecall,
                                                                                      StoppedAndRejectedResult = vm.RejectStopResult,
                                                                                  };
                                                                                  keepLooping.Continue = false;
                                                                              });

            // Blocks here, while still pumping UI messages, until the completion callback sets
            // Continue to false.
            Dispatcher.PushFrame(keepLooping);
            return ret;
        }
    }
}
