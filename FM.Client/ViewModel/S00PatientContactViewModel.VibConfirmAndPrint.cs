/*
 * Handles the patient screen's VIB printouts, VIB confirmations and the dialogs opened from this
 * screen, with Context and Prescriptions as the shared state. The print actions choose a path
 * based on whether the local organisation is a hospital and on the user's print privilege, then
 * hand off to printing services. Every confirm action follows the same order: optional yes/no
 * questions, then a block while AF items are unhandled (ShouldClearAfBeforeConfirmingVib), then
 * usually the preliminary confirmation screen, and finally ConfirmVib, which sends the
 * confirmation and adds it to Context. The navigation actions pass filtered prescriptions into a
 * child view model and reload the patient when the child reports prescription changes.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.Printing;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S00;
using FM.Client.ViewModel.HelperClasses.S04;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using StructureMap;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    public partial class S00PatientContactViewModel
        : ContextAwareViewModelBase<S00PatientContactViewModel>,
        IHelpContextProvider, IAllUpdateBlockAware, IContainListOfPrescriptions,
        IContextChangeParticipant, IControlSelectedMedicationInContext, IWantToBeNotifiedWhenMainViewHasClosed
    {
        /// <summary>
        /// Bound to Ctrl+B. A hospital user without the print privilege gets a notification instead
        /// of a printout if the VIB changed since its last confirmation, or if no admission,
        /// after-change or other confirmation exists. Otherwise that user prints. A non-hospital
        /// user without the privilege goes through the responsible-doctor check first. Any user
        /// with the privilege prints directly with 'V'.
        /// </summary>
        [KeyGesture(Key.B, ModifierKeys.Control)]
        public void PrintVib()
        {
            var hasAccessToPrintLib = checkUserPrivilege.CanPrintLib(Context.User);

            if (Context.LocalOrganizationIsHospital)
            {

                if (!hasAccessToPrintLib)
                {
                    // The change check comes before the confirmation check, so a changed VIB shows
                    // its own message even when confirmations exist.
                    if (vibChangesProvider.VIBHasChangedSinceLastConfirmation(Context))
                    {
                        messageBoxPresenter.ShowNotification(I18N.S00PrintVibLibNotAvailableVibChangedTitle, I18N.S00PrintVibLibNotAvailableVibChanged);
                    }
                    else if (Context.AdmissionVibConfirmation == null &&
                             Context.AfterChangeConfirmation == null && Context.OtherVibConfirmation == null)
                    {
                        messageBoxPresenter.ShowNotification(I18N.S00PrintVibLibNotAvailableTitle, I18N.S00PrintVibLibNotAvailable);
                    }
                    else
                    {
                        printVib.PrintAll(Context, 'V');
                    }
                }
                else
                {
                    printVib.PrintAll(Context, 'V');
                }
            }
            else
            {
                if (!hasAccessToPrintLib)
                {
                    // The responsible-doctor step is applied only to non-hospital users who lack
                    // the print privilege.
                    printVib.CheckForResponsibleDoctorAndPrintAll(Context);
                }
                else
                {
                    printVib.PrintAll(Context, 'V');
                }
            }
        }

        /// <summary>
        /// Bound to Ctrl+D. The || short-circuits, so hospitals never see the doctor prompt. Other
        /// organisations print only when Check returns true.
        /// </summary>
        [KeyGesture(Key.D, ModifierKeys.Control)]
        public void PrintTodaysERp()
        {
            if (Context.LocalOrganizationIsHospital || checkForResponsibleDoctor.Check(Context, I18N.S00SelectDoctorForPrintoutText))
            {
                printPrescriptionCopies.PrintPrescriptionCopyReportForPrescriptionsSentToday(Context.Patient.Id,
                    Context.ResponsibleDoctorForPrintoutId, Context.ResponsibleWard);
            }
        }

        public void PrintLibOnPloForm()
        {
            // Without a loaded patient the command does nothing and shows no message.
            if (Context.Patient != null)
            {
                printVib.PrintLibOnPloForm(
                    Context.Patient.Id,
                    Context.ResponsibleWard,
                    Context.ResponsibleInstitution.Name,
                    Context.DistrictOrganization, Context.Sone, Context.Delsone);
            }
        }

        public void PrintDosetts()
        {
            // The AF check runs only when a patient is loaded, so its notification never appears
            // without one.
            if (Context.Patient != null && CheckIfAFHasUnhandledItemsBeforePrintingDosett())
            {
                var printParameters = printDosettPresenter.GetPrintParameters();

                // The district and zone fields are always taken from Context, replacing whatever
                // the dialog returned, before IsValid is read.
                printParameters.DistrictOrganizationName = Context.DistrictOrganization;
                printParameters.Delsone = Context.Delsone;
                printParameters.Sone = Context.Sone;

                // When the parameters are not valid, printing is skipped silently.
                if (printParameters.IsValid)
                {
                    printVib.PrintDosetts(Context.Patient.Id, Context.ResponsibleWard, printParameters, Context.ResponsibleInstitution.Name);
                }
            }
        }

        public void PrintLargeMiniDosetts()
        {
            // The large variant passes normalReportSize = false. The normal variant below passes
            // true. Both otherwise share PrintMiniDosetts.
            PrintMiniDosetts(false);
        }

        public void PrintNormalMiniDosetts()
        {
            PrintMiniDosetts(true);
        }

        private void PrintMiniDosetts(bool normalReportSize)
        {
            // This uses the same guard, field overrides and validity check as PrintDosetts, but
            // with the mini-dosett parameter dialog.
            if (Context.Patient != null && CheckIfAFHasUnhandledItemsBeforePrintingDosett())
            {
                var printParameters = printDosettPresenter.GetPrintParametersForMiniDosett();

                printParameters.DistrictOrganizationName = Context.DistrictOrganization;
                printParameters.Delsone = Context.Delsone;
                printParameters.Sone = Context.Sone;

                if (printParameters.IsValid)
                {
                    printVib.PrintMiniDosetts(Context.Patient.Id, Context.ResponsibleWard, printParameters, normalReportSize, Context.ResponsibleInstitution.Name);
                }
            }
        }

        private bool CheckIfAFHasUnhandledItemsBeforePrintingDosett()
        {
            // Dosetts are only printed when all AF items have been handled, since the state of unhandled items
            // may differ from what is later sent, and doses could be included from prescriptions that wouldn't be printed
            // (see AllAfItemsAreHandled for more details).
            var shouldPrintDosetts = AllAfItemsAreHandled(false, false);

            // The caller only gets false after the user has been told why nothing is printed.
            if (!shouldPrintDosetts)
            {
                messageBoxPresenter.ShowNotification(I18N.S00UnhandledAfItemsBeforePrintingDosettTitle, I18N.S00UnhandledAfItemsBeforePrintingDosettMessage);
            }

            return shouldPrintDosetts;
        }

        /// <summary>
        /// Finding the responsible doctor is left to CheckForResponsibleDoctorAndPrintLatestM251,
        /// which receives the whole Context.
        /// </summary>
        public void PrintM251()
        {
            // Find the latest M251 added and print it.
            printVib.CheckForResponsibleDoctorAndPrintLatestM251(Context);
        }

        public void PrintAkJournal()
        {
            // The IsLib test runs before the cast, so non-LIB items are never cast to LibItemInfo.
            // Only the first anticoagulant found is used, and its HistoryGroupId picks the
            // journal. With none found, nothing happens and no message is shown.
            var hasAntiCoagPrescription = Prescriptions.FirstOrDefault(x => x.IsLib && ((LibItemInfo)x).IsAnticoagulant);

            if (hasAntiCoagPrescription != null)
            {
                // The user id goes to the printout only when the privilege check asks for the
                // username. Otherwise null is passed.
                var hasPrintUserName = checkUserPrivilege.ShouldPrintUsernameWhenPrintingAk(Context.User) ? Context.User.Id : (Guid?)null;
                printVib.PrintAkJournal(hasAntiCoagPrescription.HistoryGroupId, hasPrintUserName, null, null, currentOnly: false, patientId: Context.Patient.Id,
                    districtOrganizationName: Context.DistrictOrganization, sone: Context.Sone, delsone: Context.Delsone);
            }
        }

        /// <summary>
        /// The user is asked whether to continue when a discharge confirmation exists and there is
        /// no admission confirmation, or the admission one is older. For example, admission
        /// confirmed at 08:00 and discharge at 12:00 triggers the question. Button index 0 is Yes
        /// because the buttons are created as Yes, No. With a null Context nothing is confirmed.
        /// </summary>
        public void ConfirmAdmissionVib()
        {
            var confirmDischarge = Context != null;

            if (Context != null)
            {
                if (Context.DischargeVibConfirmation != null &&
                    (Context.AdmissionVibConfirmation == null || Context.AdmissionVibConfirmation.ConfirmationTimestamp < Context.DischargeVibConfirmation.ConfirmationTimestamp))
                {
                    var result = messageBoxPresenter.ShowQuestion(I18N.S00ConfirmVibForAdmissionCaption,
                        I18N.S00ConfirmVibForAdmissionMessage, MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo));
                    confirmDischarge = result == 0;
                }
            }

            // The AF check shows its own dialog and aborts here when items are unhandled. That
            // happens before the preliminary screen opens.
            if (confirmDischarge && !ShouldClearAfBeforeConfirmingVib())
            {
                VibConfirmation confirmation = null;

                if (Context != null)
                {
                    // The first argument is true only when LastM95Time is set and Context.Created
                    // is earlier. For example, Created at 10:00 with LastM95Time at 11:00 gives
                    // true. The screen is prefilled with the existing admission confirmation, or
                    // the preliminary admission one when there is none.
                    confirmation =
                        preliminaryVibConfirmationPresenter.ShowPreliminaryVibConfirmationScreen(
                                Context.Patient.LastM95Time.HasValue &&
                        Context.Created < Context.Patient.LastM95Time.Value, 
                        VibConfirmation.VibConfirmationType.Admission, 
                        // If we already confirmed this patient before then ask the user to confirm the vib confirmation again.
                        Context.AdmissionVibConfirmation ?? Context.PreliminaryAdmissionVibConfirmation);

                    // A null result means the screen was cancelled, and no confirmation is sent.
                    confirmDischarge = confirmation != null;
                }

                if (confirmDischarge)
                {
                    ConfirmVib(VibConfirmation.VibConfirmationType.Admission, confirmation, confirmedByPll: false);
                }
            }
        }

        /// <summary>
        /// No yes/no question is asked here. Only the AF check and the preliminary screen,
        /// prefilled with the current after-change confirmation, stand before ConfirmVib.
        /// </summary>
        public void ConfirmAfterChangeLib()
        {
            if (Context != null)
            {
                var confirmAfterChangeLib = true;

                if (!ShouldClearAfBeforeConfirmingVib())
                {
                    VibConfirmation confirmation = null;

                    if (Context != null)
                    {
                        confirmation =
                            preliminaryVibConfirmationPresenter.ShowPreliminaryVibConfirmationScreen(
                                Context.Patient.LastM95Time.HasValue &&
                                Context.Created < Context.Patient.LastM95Time.Value,
                                VibConfirmation.VibConfirmationType.AfterChange,
                                Context.AfterChangeConfirmation);

                        confirmAfterChangeLib = confirmation != null;
                    }

                    if (confirmAfterChangeLib)
                    {
                        ConfirmVib(VibConfirmation.VibConfirmationType.AfterChange, confirmation, confirmedByPll: false);
                    }
                }
            }
        }

        public void ConfirmPreliminaryAdmissionVib()
        {
            var confirmPreliminaryAdmission = Context != null;

            // There are two mutually exclusive questions. The first is asked when the discharge
            // confirmation is newer than the admission one, or there is no admission one. The
            // second is asked when there is no such discharge case but an admission confirmation
            // exists and is newer than the preliminary one, or there is no preliminary one. For
            // example, with no discharge, admission at 09:00 and preliminary at 08:00, the second
            // question is asked.
            if (Context != null && Context.DischargeVibConfirmation != null &&
                (Context.AdmissionVibConfirmation == null ||
                 Context.AdmissionVibConfirmation.ConfirmationTimestamp <
                 Context.DischargeVibConfirmation.ConfirmationTimestamp))
            {
                var result = messageBoxPresenter.ShowQuestion(I18N.S00ConfirmVibForPreliminaryAdmissionCaption,
                    I18N.S00ConfirmVibForPreliminaryAdmissionMessage,
                    MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo));
                confirmPreliminaryAdmission = result == 0;
            }
            else if (Context?.AdmissionVibConfirmation != null && (Context?.PreliminaryAdmissionVibConfirmation == null ||
                                                                   Context.PreliminaryAdmissionVibConfirmation.ConfirmationTimestamp <
                                                                   Context.AdmissionVibConfirmation.ConfirmationTimestamp))
            {
                var result = messageBoxPresenter.ShowQuestion(I18N.S00ConfirmVibForPreliminaryAdmissionCaption,
                    I18N.S00ConfirmVibForPreliminaryPreviousAdmissionMessage,
                    MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo));
                confirmPreliminaryAdmission = result == 0;
            }

            // Context is checked again because confirmPreliminaryAdmission starts as false only
            // for a null Context, and the AF check must not run in that case.
            if (Context != null && confirmPreliminaryAdmission && !ShouldClearAfBeforeConfirmingVib())
            {
                var confirmation = preliminaryVibConfirmationPresenter.ShowPreliminaryVibConfirmationScreen(
                    Context.Patient.LastM95Time.HasValue && Context.Created < Context.Patient.LastM95Time.Value,
                    VibConfirmation.VibConfirmationType.PreliminaryAdmission,
                    Context.PreliminaryAdmissionVibConfirmation
                );

                if (confirmation != null)
                {
                    ConfirmVib(
                        VibConfirmation.VibConfirmationType.PreliminaryAdmission,
                        confirmation,
                        confirmedByPll: false
                    );
                }
            }
        }

        public void ConfirmDischargeVib()
        {
            var confirmDischarge = Context != null;

            // The question is asked only when no admission confirmation exists. Discharge uses no
            // preliminary screen, so ConfirmVib receives null and builds the confirmation itself.
            if (Context != null && Context.AdmissionVibConfirmation == null)
            {
                var result = messageBoxPresenter.ShowQuestion(I18N.S00ConfirmVibForDischargeCaption,
                    I18N.S00ConfirmVibForDischargeMessage, MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo));
                confirmDischarge = result == 0;
            }

            if (confirmDischarge && !ShouldClearAfBeforeConfirmingVib())
            {
                ConfirmVib(VibConfirmation.VibConfirmationType.Discharge, null, confirmedByPll: false);
            }
        }

        /// <summary>
        /// Preventing a VIB confirmation until all AF items has been handled may seem odd in first place, however:
        /// 
        /// The scenario is that the script that disables prescriptions after x-days will then allow VIB to be created because
        /// this script isn't run on every vib confirmation, this means that at the time you would be confirming a VIB the
        /// VIB wouldn't be up-to-date with the prescriptions in FM Online. This vib would then be sent to RIO, and the script
        /// would be run some time later and this would send M25 messages that RIO thinks are outdated and therefore RIO will insert
        /// the statuses "King icons" but reject the status changes of these AF items.
        /// </summary>
        private bool ShouldClearAfBeforeConfirmingVib()
        {
            // If there are any unhandled AF prescriptions and the user available privileges (S223) to send M25 is set to false
            // then another message box will apear saying that the user needs permission to perform the action.
            // Open Samstemming button - Allows the user to go directly to the Samstemming window where the AF items can be handled (Will only be available if the user
            // has the appropriate privilege).
            // Cancel button - Closes this message box without opening the Samstemming dialog.
            if (!AllAfItemsAreHandled(CanSendM25, true))
            {
                // The Samstemming button is enabled only when IsSamstemmingButtonEnabled is true,
                // while Cancel is always enabled.
                var result = messageBoxPresenter.ShowNotification(
                    I18N.S00PreventVibConfirmationUnhandledAFItemsTitle,
                    I18N.S00PreventVibConfirmationUnhandledAFItemsMessage, MessageBoxButtons.Create(
                        new Tuple<string, bool>(I18N.S00OpenSamstemmingOnVibConfirmation, IsSamstemmingButtonEnabled),
                        new Tuple<string, bool>(I18N.UiCancelButton, true)),
                    false);

                if (result == 0) // User clicked Open Samstemming button
                {
                    ShowSamstemming();

                }

                // True is returned whichever button was pressed, so the caller always stops. The
                // user has to start the confirmation again after handling the items.
                return true;
            }

            return false;
        }

        private void ConfirmVib(VibConfirmation.VibConfirmationType confirmationType, VibConfirmation confirmation, bool confirmedByPll)
        {
            // Every public confirm method calls this only after its own Context null check. This
            // guard covers missing user or patient data.
            if (Context.User == null || Context.Patient == null)
            {
                throw new Exception("Context.User and Context.Patient must have values for the VIB to be confirmed for admission or discharge.");
            }

            // An existing confirmation is re-sent as it is, so that its original timestamp and values are kept.
            var newConfirmation = confirmation;

            // Ensure that confirmations get a WardOrganisation by filling this out manually if responsibleWard is not found.
            if ((confirmationType == VibConfirmation.VibConfirmationType.Admission && confirmation == null)
                || confirmationType == VibConfirmation.VibConfirmationType.Discharge
                || confirmationType == VibConfirmation.VibConfirmationType.AfterChange)
            {
                var responsibleWard = Context.ResponsibleWard;

                // Is RW empty for a Discharge vib confirmation, try to fallback on the vib confirmation "Admission" WardOrganisation
                if (confirmationType == VibConfirmation.VibConfirmationType.Discharge && responsibleWard == null && Context.AdmissionVibConfirmation != null)
                {
                    // This fallback applies only to Discharge. For Admission and AfterChange the
                    // ward may stay null.
                    responsibleWard = Context.AdmissionVibConfirmation.ResponsibleOrganisation;
                }

                // Context.AdmissionDateTime wins when it is set. Otherwise the admission
                // confirmation's AdmissionDate is used, but only while that confirmation is newer
                // than any discharge confirmation. For example, admission confirmed at 08:00 and
                // discharge at 12:00 gives null.
                var admissionDate = Context.AdmissionDateTime ?? (Context.AdmissionVibConfirmation != null && (Context.DischargeVibConfirmation == null || Context.AdmissionVibConfirmation.ConfirmationTimestamp > Context.DischargeVibConfirmation.ConfirmationTimestamp) ? Context.AdmissionVibConfirmation.AdmissionDate : null);
                IList<VibConfirmationSource> confirmationSources = null;
                string additionalInfo = string.Empty;
                Guid? institutionId = null;                

                // Only AfterChange copies sources and other information from the screen result and
                // records the user's institution. The other rebuilt types keep null sources, empty
                // text and a null institution.
                if (confirmationType == VibConfirmation.VibConfirmationType.AfterChange)
                {
                    confirmationSources = confirmation?.Sources;
                    additionalInfo = confirmation != null ? confirmation.OtherInformation : string.Empty;
                    institutionId = currentUserInstitution?.InstitutionId;
                }

                newConfirmation = new VibConfirmation(
                Guid.Empty,
                confirmationType,
                Context.User.Id,
                Context.User.FullName,
                Context.Patient.Id,
                // The current time is used instead of Context.Created since that does not set the seconds.
                clock.Now,
                admissionDate,
                responsibleWard,
                confirmationSources,
                otherInformation: additionalInfo,
                confirmedInInstitutionId: institutionId);
            }

            // The empty callback ignores the service result, and Context is updated right after
            // the call is issued.
            patientService.ConfirmVib(newConfirmation, confirmedByPll, result => { });
            Context.AddVibConfirmation(newConfirmation);
        }

        public void CopyVibToClipboard()
        {
            // Without a patient the method returns before anything is copied or any message is
            // shown.
            if (Context == null || Context.Patient == null)
            {
                return;
            }

            // Without a responsible ward an empty string is passed as the ward name.
            var responsibleWard = Context.ResponsibleWard != null ? Context.ResponsibleWard.GetAvdeling().OrganisationName : string.Empty;

            copyToClipboard.CopyVibStatusReportToClipboard(Context.Patient.Id, Context.ResponsibleDoctorId, null, clock.Now, responsibleWard);
            messageBoxPresenter.ShowNotification(I18N.S00VibPlacedOnClipboardTitle, I18N.S00VibPlacedOnClipboardMessage);
        }

        public void ViewApplicationStatus()
        {
            // Lib and vaccine items are cast to LibItemInfo. This assumes every such item is of
            // that type, otherwise the cast throws.
            var currentMeds = Prescriptions.Where(prescription => prescription.IsLib || prescription.IsVaccine).Select(prescription => (LibItemInfo)prescription).ToList();
            var viewAndViewModel = provider.For<S10ViewApplicationStatusViewModel>();
            // Applications are loaded before navigation, so the view opens with its data in place.
            viewAndViewModel.ViewModel.LoadApplications();
            navigator.NavigateTo(viewAndViewModel, (model) => model.CurrentMedications = currentMeds,
                (model) =>
                {
                    // The patient is reloaded only when the child view reports prescription
                    // changes.
                    if (model.HasPerformedPrescriptionChanges)
                    {
                        LoadForPatient(null, false);
                    }
                }, false);
        }

        public void ShowLibHistory()
        {
            // A null Prescriptions list makes the command a no-op.
            if (Prescriptions != null)
            {
                var currentMeds = Prescriptions.Where(prescription => prescription.IsLib || prescription.IsVaccine).Select(prescription => (LibItemInfo)prescription).ToList();
                var viewMandViewModel = provider.For<S06LibHistoryViewModel>();
                navigator.NavigateTo(viewMandViewModel, (s06Vm) => s06Vm.CurrentMedications = currentMeds,
                    (s06Vm) =>
                    {
                        if (s06Vm.HasPerformedPrescriptionChanges)
                        {
                            LoadForPatient(null, false);
                        }

                        // Reset the selected item to prevent accidential prescriptions from being put in the VIB when the screen is reloaded at a later point in time.
                        s06Vm.SelectedItem = null;
                        // This runs after every close of the history view, with or without
                        // changes, so the selected view is told it is active again.
                        NotifySelectedViewThatItIsActive();
                    }, false);
            }
        }

        public void ShowInteractionAnalysis()
        {
            // OfType drops any item that is not a LibItemInfo, with no cast failure.
            var activePrescriptions = Prescriptions.OfType<LibItemInfo>().ToList();
            // Items outside the VIB whose state is RecalledRf are excluded from the analysis.
            // Everything else is passed on.
            var prescriptionsOnRecallRf = activePrescriptions.Where(x => !x.InVib && x.VibItemState == VibItemStates.RecalledRf).ToList();
            var active = activePrescriptions.Except(prescriptionsOnRecallRf).ToList();

            var viewAndViewModel = provider.For<S64InteractionAnalysisViewModel>();
            navigator.NavigateTo(
                viewAndViewModel,
                vm => vm.Prescriptions = active,
                vm => RefreshInteractions());

        }

        public void ShowRfQuery()
        {
            QueryRfWithReferenceNumbers();
        }

        private void QueryRfWithReferenceNumbers()
        {
            navigator.NavigateTo(
                provider.For<S24RfQueryWithReferenceNumbersViewModel>(),
                (s24Model) =>
                {
                    // This runs as the dialog opens and only tells it whether any current
                    // prescription has a non-blank reference number.
                    var hasPrescriptionsWithReferenceNumbers = Prescriptions != null && Prescriptions.ToList().Any(x => !string.IsNullOrWhiteSpace(x.RefNr));
                    s24Model.UpdateLocalPrescriptionsWithRefNrs(hasPrescriptionsWithReferenceNumbers);
                },
                (s24Model) =>
                {
                    if (!s24Model.WasCancelled)
                    {
                        var referenceNumbers = s24Model.ReferenceNumbers;

                        if (referenceNumbers != null && referenceNumbers.Any())
                        {
                            // The numbers the service returns for this patient and list are
                            // reported and removed. For example, entering 1, 2 and 3 when the
                            // service returns 2 leaves 1 and 3 for the lookup.
                            var refNrListForOtherPatient = patientService.GetLocallyKnownReferenceNumbers(Context.Patient.Id, referenceNumbers);

                            if (refNrListForOtherPatient != null && refNrListForOtherPatient.Any())
                            {
                                messageBoxPresenter.ShowNotification(I18N.S00PrescriptionsForAnotherPatientLocallyTitle,
                                    I18N.S00PrescriptionsForAnotherPatientLocally(string.Join(",", refNrListForOtherPatient) + "\n"));
                                referenceNumbers = referenceNumbers.Except(refNrListForOtherPatient).ToList();
                            }
                        }

                        // The lookup runs whenever the dialog was not cancelled, including with a
                        // null or empty list.
                        SignAndSendRfLookup(false, referenceNumbers, true);
                    }
                });
        }

        public void EditTodaysRates()
        {
            navigator.NavigateTo(provider.For<S54EditTodaysRatesViewModel>());
        }

        public void Logout()
        {
            // Without an open main window, logout does nothing.
            if (mainViewProvider.GetCurrentMainWindow() != null)
            {
                mainViewProvider.GetCurrentMainWindow().Close();
            }
        }
    }
}
