/*
 * Shows the medication warnings dialog modally and reports which action the user picked. Each
 * public entry point maps its situation (new prescription, renewal, change, import, update, stop
 * or plain confirmation) to an action type and hands off to DoConfirmMedicationWarningList. That
 * routine wraps and orders the warnings, configures the view model for the action type, and blocks
 * in a nested dispatcher frame until the dialog's close callback stores the chosen action. Button
 * texts and the default action depend on GetAllowedActions, which keeps only the context actions
 * that every shown warning allows. The two import overloads that return
 * ShowMedicationWarningResult also persist new interaction handlings or mark CAVE groups as
 * handled once the user confirms Import.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.ViewModel;
using VALMEBEX.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S50;
using VALMEBEX.Common.DataModel;
using VALMEBEX.Common.DataModel.Warnings;
using VALMEBEX.Common.Framework;
using FM.Common.Framework.I18N;
using VALMEBEX.Client.Model;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.Utilities;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace VALMEBEX.Client.View.Presenters
{
    /// <summary>
    /// The navigator and provider used below are inherited from ViewModelPresenterBase and set
    /// through the base constructor; the fields here are the extra services the dialog logic needs.
    /// </summary>
    public class S50MedicationWarningsPresenter : ViewModelPresenterBase, IS50MedicationWarningsPresenter
    {
        /// <summary>
        /// Passed to each interaction and SLV warning wrapper that PrepareWarnings creates.
        /// </summary>
        private readonly IStartWebBrowser browser;
        /// <summary>
        /// Used only to fetch the signed-in user when UpdateLib falls back to a cancel-only dialog.
        /// </summary>
        private readonly IUserService userService;
        /// <summary>
        /// In that same fallback, decides whether the lone button reads as not updating the library
        /// or as plain close.
        /// </summary>
        private readonly ICheckUserPrivilege checkUserPrivilege;
        /// <summary>
        /// Used only by the two import overloads that return ShowMedicationWarningResult, to
        /// persist new interaction handlings or mark CAVE groups handled.
        /// </summary>
        private readonly IWcfWarningService wcfWarningService;
        /// <summary>
        /// Used only to reload the patient after CAVE handling, so that the id of the newest
        /// handled record can be returned.
        /// </summary>
        private readonly IPatientService patientService;

        public S50MedicationWarningsPresenter(
            IViewNavigator navigator,
            IViewAndModelProvider provider,
            IStartWebBrowser browser,
            IUserService userService,
            ICheckUserPrivilege checkUserPrivilege,
            IWcfWarningService wcfWarningService,
            IPatientService patientService)
            : base(navigator, provider)
        {
            this.browser = browser;
            this.userService = userService;
            this.checkUserPrivilege = checkUserPrivilege;
            this.wcfWarningService = wcfWarningService;
            this.patientService = patientService;
        }

        public void ShowMedicationWarningList(MedicationWarnings warnings, string medicationName, Guid? treatmentId, IList<string> virkestoffList,
            MedicationWarningActionTypeEnum actionType = MedicationWarningActionTypeEnum.ConfirmOnly)
        {
            // Shows the warnings in the chosen mode (plain confirmation by default) and discards
            // the result, so callers learn nothing about the user's choice.
            DoConfirmMedicationWarningList(warnings, medicationName, treatmentId, virkestoffList, warnings.PrescriptionDiff, actionType);
        }

        public MedicationWarningActionResultEnum ShowMedicationWarningListWithPrivilegeWarning(List<Warning> warnings, PrescriptionDiff prescriptionDiff, string medicationName, Guid? treatmentId, IList<string> virkestoffList, MedicationWarningActionTypeEnum action)
        {
            // Takes the warning list and the diff separately rather than from a MedicationWarnings
            // object, so a caller can show any list of warnings with a diff supplied
            // independently.
            return DoConfirmMedicationWarningList(warnings, medicationName, treatmentId, virkestoffList, prescriptionDiff, action);
        }

        public void ShowMedicationWarningList(MedicationWarnings warnings, string foodstuffNodeName)
        {
            // Foodstuff variant: there is no treatment and no substance list, so VirkestoffList
            // stays null, and the NIB mode gives an OK-only dialog with the NIB title.
            DoConfirmMedicationWarningList(warnings, foodstuffNodeName, null, null, null, MedicationWarningActionTypeEnum.ConfirmOnlyForNib);
        }

        public MedicationWarningActionResultEnum ConfirmMedicationWarningsForNewPrescription(MedicationWarnings warnings, string medicationName, IList<string> virkestoffList)
        {
            // ContinueOrCancel has no treatment yet; OK defaults to Renew when every warning
            // allows Cancel or every warning allows RenewWithChange, otherwise only Cancel is
            // offered.
            return DoConfirmMedicationWarningList(warnings, medicationName, null, virkestoffList, warnings.PrescriptionDiff, MedicationWarningActionTypeEnum.ContinueOrCancel);
        }

        public MedicationWarningActionResultEnum ConfirmMedicationWarningsForRenewing(MedicationWarnings warnings, string medicationName, Guid? treatmentId, IList<string> virkestoffList)
        {
            // Renew mode: the buttons depend on whether every warning allows Cancel and/or
            // RenewWithChange; see the Renew case in DoConfirmMedicationWarningList.
            return DoConfirmMedicationWarningList(warnings, medicationName, treatmentId, virkestoffList, warnings.PrescriptionDiff, MedicationWarningActionTypeEnum.Renew);
        }

        public MedicationWarningActionResultEnum ConfirmMedicationWarningsForRenewingWithChange(MedicationWarnings warnings, string medicationName, Guid? treatmentId, IList<string> virkestoffList)
        {
            // RenewWithChange mode skips the allowed-actions check and always offers
            // renew-with-change as the main action.
            return DoConfirmMedicationWarningList(warnings, medicationName, treatmentId, virkestoffList, warnings.PrescriptionDiff, MedicationWarningActionTypeEnum.RenewWithChange);
        }

        public MedicationWarningActionResultEnum ConfirmMedicationWarningsForRenewingWithRecallPermissionWarning(List<Warning> warnings, string medicationName,
            Guid? treatmentId, IList<string> virkestoffList)
        {
            // Same Renew mode as ConfirmMedicationWarningsForRenewing, but for a plain warning
            // list with no prescription diff attached.
            return DoConfirmMedicationWarningList(warnings, medicationName, treatmentId, virkestoffList, null, MedicationWarningActionTypeEnum.Renew);
        }

        public MedicationWarningActionResultEnum ConfirmMedicationWarningsForChange(MedicationWarnings warnings, string medicationName, Guid? treatmentId, IList<string> virkestoffList)
        {
            // Change mode, like RenewWithChange, ignores the warnings' allowed actions and always
            // offers change as the main action.
            return DoConfirmMedicationWarningList(warnings, medicationName, treatmentId, virkestoffList, warnings.PrescriptionDiff, MedicationWarningActionTypeEnum.Change);
        }

        public MedicationWarningActionResultEnum ConfirmMedicationWarningsForChangeWithPrivilegeWarning(List<Warning> warnings, PrescriptionDiff prescriptionDiff,
            string medicationName, Guid? treatmentId, IList<string> virkestoffList)
        {
            // Same as ConfirmMedicationWarningsForChange, but with a caller-built list and a
            // separately supplied diff.
            return DoConfirmMedicationWarningList(warnings, medicationName, treatmentId, virkestoffList, prescriptionDiff, MedicationWarningActionTypeEnum.Change);
        }

        public MedicationWarningActionResultEnum ConfirmMedicationWarningsForImporting(MedicationWarnings warnings, string medicationName, IList<string> virkestoffList)
        {
            // Import mode: the Import default appears only if all warnings allow
            // AcceptOtherClinician or all warnings allow ImportWithChange.
            return DoConfirmMedicationWarningList(warnings, medicationName, null, virkestoffList, warnings.PrescriptionDiff, MedicationWarningActionTypeEnum.Import);
        }

        /// <summary>
        /// Importing with a new handling: on Import every interaction warning shown becomes a new
        /// handling of the treatment (a new id, handled now, with the comment given in the dialog),
        /// stored; the result carries the last stored id.
        /// </summary>
        public ShowMedicationWarningResult ConfirmMedicationWarningsForImporting(MedicationWarnings warnings, Guid treatmentId, Guid? externalId, string medicationName)
        {
            // ImportWithNewHandling always offers Import, whatever the warnings allow; any other
            // outcome, such as cancelling, returns before anything is stored.
            var result = new ShowMedicationWarningResult
            {
                ResultAction = DoConfirmMedicationWarningList(warnings, medicationName, treatmentId, null, warnings.PrescriptionDiff, MedicationWarningActionTypeEnum.ImportWithNewHandling)
            };
            if (result.ResultAction != MedicationWarningActionResultEnum.Import)
            {
                return result;
            }

            // Only interaction warnings among the clinical warnings get a new handling; other
            // types are left untouched. Each warning object is changed in place, so the caller's
            // MedicationWarnings sees the new ids and flags.
            foreach (var warning in warnings.ClinicalWarnings.OfType<InteractionWarningBase>())
            {
                // Id, handled flag, local-time timestamp and the cleared FromPll flag are all set
                // before PersistForForwarding, so the record is complete when it is sent.
                warning.Id = SequentialGuid.NewGuid();
                warning.IsMarkedAsHandled = true;
                warning.HandledTimeStamp = DateTime.Now;
                warning.FromPll = false;
                wcfWarningService.PersistForForwarding(warning);

                // With no interaction warnings the loop never runs, so WarningsWereHandled stays
                // false and WarningId keeps its default.
                result.WarningId = warning.Id.Value;
                result.WarningsWereHandled = true;
            }

            return result;
        }

        /// <summary>
        /// Importing with a new handled-CAVE record: on Import the CAVE is marked handled for the
        /// treatment (not yet active); the result carries the id of the record the patient then has.
        /// </summary>
        public ShowMedicationWarningResult ConfirmMedicationWarningsForImportingWithNewCaveRegistration(MedicationWarnings warnings, Guid treatmentId, Guid? externalId, string medicationName)
        {
            // Same dialog mode as the interaction variant; non-Import outcomes return with nothing
            // handled.
            var result = new ShowMedicationWarningResult
            {
                ResultAction = DoConfirmMedicationWarningList(warnings, medicationName, treatmentId, null, warnings.PrescriptionDiff, MedicationWarningActionTypeEnum.ImportWithNewHandling)
            };
            if (result.ResultAction != MedicationWarningActionResultEnum.Import)
            {
                return result;
            }

            // For each CAVE warning this takes the first non-empty named CAVE group id across its
            // WarningInfos; a warning without one yields Guid.Empty and is dropped. Example: infos
            // with Empty, G1 and G2 give G1. Two warnings naming the same group put that id in the
            // list twice.
            var caveGroupIds = warnings.ClinicalWarnings.OfType<CaveWarning>()
                .Select(x => x.WarningInfos.Select(i => i.FirstNamedCaveGroupId).FirstOrDefault(g => g != Guid.Empty))
                .Where(g => g != Guid.Empty)
                .ToList();
            // Each group id in the list is marked handled on the server for this treatment and
            // medication, one call per id.
            foreach (var caveGroupId in caveGroupIds)
            {
                wcfWarningService.SetCaveWarningHandled(treatmentId, caveGroupId, medicationName, true, null, false);
                result.WarningsWereHandled = true;
            }

            // The patient is reread only if something was handled and the current context has a
            // patient; otherwise WarningId keeps its default.
            var context = navigator.CurrentContext;
            if (result.WarningsWereHandled && context != null && context.Patient != null)
            {
                var patient = patientService.GetPatient(context.Patient.Id);
                // Searches all CAVE records, including discarded ones, for handled treatments in
                // the handled groups that RefersToTreatment matches against treatmentId and
                // externalId and whose medication name matches, and takes the newest by
                // HandledTimeStamp. A patient with no CAVE data gives an empty list instead of a
                // failure.
                var handledCave = (patient?.CaveInfoIncludingDiscarded ?? new List<CaveInfo>())
                    .Where(x => caveGroupIds.Contains(x.CaveGroupId) && x.HandledTreatments != null)
                    .SelectMany(x => x.HandledTreatments)
                    .Where(x => x.Id.HasValue && x.MedicationTreatmentInfo != null && x.MedicationTreatmentInfo.RefersToTreatment(treatmentId, externalId) && x.Medication == medicationName)
                    .OrderByDescending(x => x.HandledTimeStamp)
                    .FirstOrDefault();
                // If no record matches, WarningId stays at its default even though
                // WarningsWereHandled is true.
                if (handledCave != null)
                {
                    result.WarningId = handledCave.Id.Value;
                }
            }

            return result;
        }

        public MedicationWarningActionResultEnum ConfirmMedicationWarningsForImportingWithChange(MedicationWarnings warnings, string medicationName, IList<string> virkestoffList)
        {
            // ImportWithChange mode needs every warning to allow ImportWithChange; otherwise only
            // the cancel button shows.
            return DoConfirmMedicationWarningList(warnings, medicationName, null, virkestoffList, warnings.PrescriptionDiff, MedicationWarningActionTypeEnum.ImportWithChange);
        }

        public MedicationWarningActionResultEnum ShowUpdateInLib(PatientDiffWarning warning, string medicationName, IList<string> virkestoffList)
        {
            // Wraps the single diff warning in a list and uses its own diff; UpdateLib mode offers
            // updating only when the warning allows Update.
            return DoConfirmMedicationWarningList(new List<Warning>() {warning}, medicationName, null, virkestoffList, warning.PrescriptionDiff, MedicationWarningActionTypeEnum.UpdateLib);
        }

        public MedicationWarningActionResultEnum ConfirmStopPrescription(NegativeSlvResponseWarning warning, string medicationName, IList<string> virkestoffList)
        {
            // A single-warning stop dialog with no diff; StopPrescription is offered only when the
            // warning allows it.
            return DoConfirmMedicationWarningList(new List<Warning>() {warning}, medicationName, null, virkestoffList, null, MedicationWarningActionTypeEnum.StopPrescription);
        }

        public MedicationWarningActionResultEnum ConfirmMedicationWarningsForUpdating(MedicationWarnings warnings, string medicationName, Guid? treatmentId, IList<string> virkestoffList)
        {
            // Update mode; see the Update case for how Update and UpdateWithChange shape the
            // buttons.
            return DoConfirmMedicationWarningList(warnings, medicationName, treatmentId, virkestoffList, warnings.PrescriptionDiff, MedicationWarningActionTypeEnum.Update);
        }

        /// <summary>
        /// The central routine behind every public entry point. It returns the ActionTaken the view
        /// model holds when the close callback runs, starting from None.
        /// </summary>
        private MedicationWarningActionResultEnum DoConfirmMedicationWarningList(IEnumerable<Warning> warnings, string medicationName, Guid? treatmentId, IEnumerable<string> virkestoffList, PrescriptionDiff prescriptionDiff, MedicationWarningActionTypeEnum actionType)
        {
            var ret = MedicationWarningActionResultEnum.None;
            // The list is materialised once, so the Any check and the join below read the same
            // items without enumerating the caller's sequence twice.
            virkestoffList = virkestoffList?.ToList();

            // Only warnings is checked; a null medicationName or virkestoffList is passed on as it
            // is.
            if (warnings == null)
            {
                throw new ArgumentNullException(nameof(warnings));
            }

            // A nested dispatcher frame keeps the UI thread pumping messages while this method
            // waits, so the call blocks until the dialog closes without freezing the window.
            var frame = new System.Windows.Threading.DispatcherFrame();
            var viewAndViewModel = provider.For<S50MedicationWarningsViewModel>();
            
            // The first delegate fills and configures the view model. The second reads ActionTaken
            // and ends the frame, which releases PushFrame below; if Continue were never set to
            // false, the method would not return.
            navigator.NavigateTo<S50MedicationWarningsViewModel>(viewAndViewModel,
                vm =>
                {
                    // ToList copies the warnings, so the wrapping and reordering in
                    // PrepareWarnings never touch the caller's collection. The GetAllowedActions
                    // calls below read vm.Warnings, which is the wrapped list.
                    vm.Warnings = PrepareWarnings(warnings.ToList(), browser);
                    vm.MedicationName = medicationName;
                    vm.TreatmentId = treatmentId;
                    // A null list gives null, an empty list gives an empty string, and a list of A
                    // and B gives "A, B".
                    vm.VirkestoffList = virkestoffList != null ? (virkestoffList.Any() ? string.Join(", ", virkestoffList) : string.Empty) : null;
                    vm.PrescriptionDiff = prescriptionDiff;
                    var i18N = I18NProperties.Instance;

                    IList<Warning.Actions> allActionsInContext;
                    switch (actionType)
                    {
                        // If every warning allows Cancel, Cancel wins: it becomes the default
                        // action with the stopped-renewal texts, and the change button appears
                        // only if RenewWithChange is allowed too. Example: warnings allowing
                        // {Cancel, RenewWithChange} and {Cancel} leave {Cancel}, so the change
                        // button is collapsed.
                        case MedicationWarningActionTypeEnum.Renew:
                            {
                                allActionsInContext = new List<Warning.Actions> { Warning.Actions.Cancel, Warning.Actions.RenewWithChange };
                                var allowedActions = GetAllowedActions(vm.Warnings.ToList(), allActionsInContext);
                                if (allowedActions.Contains(Warning.Actions.Cancel))
                                {
                                    vm.DefaultAction = MedicationWarningActionResultEnum.Cancel;

                                    vm.OkButtonText = i18N.S50RenewStoppedContinueButtonText;
                                    vm.CancelButtonText = i18N.S50RenewStoppedCancelButtonText;

                                    vm.ChangeButtonVisibility = SetButtonVisibility(allowedActions, Warning.Actions.RenewWithChange);
                                    vm.ChangeButtonText = i18N.S50RenewWithChangeButtonText;
                                    vm.ChangeAction = MedicationWarningActionResultEnum.RenewWithChange;
                                }
                                else if (allowedActions.Contains(Warning.Actions.RenewWithChange))
                                {
                                    SetRenewWithChange(i18N, vm);
                                }
                                else
                                {
                                    SetCancelOnly(i18N, vm);
                                }
                                break;
                            }
                        case MedicationWarningActionTypeEnum.RenewWithChange:
                            {
                                SetRenewWithChange(i18N, vm);
                                break;
                            }
                        case MedicationWarningActionTypeEnum.Change:
                            {
                                SetChange(i18N, vm);
                                break;
                            }
                        // Import needs at least one of AcceptOtherClinician and ImportWithChange
                        // to be allowed by every warning. Example: if one warning allows only
                        // AcceptOtherClinician and another only ImportWithChange, the intersection
                        // is empty and the dialog offers only cancel.
                        case MedicationWarningActionTypeEnum.Import:
                            {
                                allActionsInContext = GetAllActionsForImport();
                                var allowedActions = GetAllowedActions(vm.Warnings.ToList(), allActionsInContext);
                                if (allowedActions.Any())
                                {
                                    vm.DefaultAction = MedicationWarningActionResultEnum.Import;

                                    vm.OkButtonText = i18N.S50ImportContinueButtonText;
                                    vm.CancelButtonText = i18N.S50ImportCancelButtonText;
                                }
                                else
                                {
                                    SetCancelOnly(i18N, vm, i18N.S50ImportCancelButtonText);
                                }
                                break;
                            }
                        case MedicationWarningActionTypeEnum.ImportWithNewHandling:
                            {
                                // The import registers a new handling of the warnings, so it
                                // does not depend on what the warnings allow.
                                vm.DefaultAction = MedicationWarningActionResultEnum.Import;
                                vm.OkButtonText = i18N.S50ImportContinueButtonText;
                                vm.CancelButtonText = i18N.S50ImportCancelButtonText;
                                break;
                            }
                        case MedicationWarningActionTypeEnum.ImportWithChange:
                            {
                                allActionsInContext = new List<Warning.Actions> { Warning.Actions.ImportWithChange };
                                var allowedActions = GetAllowedActions(vm.Warnings.ToList(), allActionsInContext);
                                if (allowedActions.Any())
                                {
                                    vm.DefaultAction = MedicationWarningActionResultEnum.ImportWithChange;

                                    vm.OkButtonText = i18N.S50ImportWithChangeContinueButtonText;
                                    vm.CancelButtonText = i18N.S50ImportWithChangeCancelButtonText;
                                }
                                else
                                {
                                    SetCancelOnly(i18N, vm, i18N.S50ImportWithChangeCancelButtonText);
                                }
                                break;
                            }
                        // The three confirmation modes share an OK-only dialog with DefaultAction
                        // None; CaveOnly and ConfirmOnlyForNib then replace the title.
                        case MedicationWarningActionTypeEnum.ConfirmOnly:
                            {
                                SetConfirmOnly(i18N, vm);
                                break;
                            }
                        case MedicationWarningActionTypeEnum.CaveOnly:
                            {
                                SetConfirmOnly(i18N, vm);
                                vm.Title = vm.AddMedicationNameToTitle(i18N.S50TitleCave);
                                break;
                            }
                        case MedicationWarningActionTypeEnum.ConfirmOnlyForNib:
                            {
                                SetConfirmOnly(i18N, vm);
                                vm.Title = i18N.S50TitleNib;
                                break;
                            }
                        // UpdateLib offers updating only when every warning allows Update; in the
                        // fallback, the cancel text depends on whether the signed-in user can
                        // handle warnings.
                        case MedicationWarningActionTypeEnum.UpdateLib:
                            {
                                allActionsInContext = new List<Warning.Actions> { Warning.Actions.Update };
                                var allowedActions = GetAllowedActions(vm.Warnings.ToList(), allActionsInContext);
                                if (allowedActions.Contains(Warning.Actions.Update))
                                {
                                    vm.DefaultAction = MedicationWarningActionResultEnum.UpdateLib;

                                    vm.OkButtonText = i18N.S50UpdateLibButtonText;
                                    vm.CancelButtonText = i18N.S50DoNotUpdateLibButtonText;
                                }
                                else
                                {
                                    SetCancelOnly(i18N, vm,
                                        checkUserPrivilege.CanHandleWarnings(this.userService.GetAuthenticatedUser().User, true) ? i18N.S50DoNotUpdateLibButtonText : i18N.S50CloseButtonText);
                                }
                                break;
                            }
                        // Updating the library has priority over changing. The change button shows
                        // next to Update only if UpdateWithChange is also allowed. If only
                        // UpdateWithChange is allowed, update-with-change becomes the main action.
                        case MedicationWarningActionTypeEnum.Update:
                            {
                                allActionsInContext = new List<Warning.Actions> { Warning.Actions.Update, Warning.Actions.UpdateWithChange };
                                var allowedActions = GetAllowedActions(vm.Warnings.ToList(), allActionsInContext);
                                // Example: allowed {Update, UpdateWithChange} shows Update on OK
                                // plus a visible change button; {UpdateWithChange} alone puts
                                // update-with-change on OK; an empty set leaves only the cancel
                                // button.
                                if (allowedActions.Contains(Warning.Actions.Update))
                                {
                                    vm.DefaultAction = MedicationWarningActionResultEnum.Update;

                                    vm.OkButtonText = i18N.S50UpdateButtonText;
                                    vm.CancelButtonText = i18N.S50UpdateCancelButtonText;

                                    vm.ChangeButtonVisibility = SetButtonVisibility(allowedActions, Warning.Actions.UpdateWithChange);
                                    vm.ChangeButtonText = i18N.S50UpdateWithChangeButtonText;
                                    vm.ChangeAction = MedicationWarningActionResultEnum.UpdateWithChange;
                                }
                                else if (allowedActions.Contains(Warning.Actions.UpdateWithChange))
                                {
                                    vm.DefaultAction = MedicationWarningActionResultEnum.UpdateWithChange;
                                    vm.OkButtonText = i18N.S50UpdateWithChangeButtonText;
                                    vm.CancelButtonText = i18N.S50UpdateCancelButtonText;
                                }
                                else
                                {
                                    SetCancelOnly(i18N, vm, i18N.S50UpdateCancelButtonText);
                                }

                                break;
                            }
                        // Stopping requires every warning to allow StopPrescription; otherwise the
                        // dialog keeps only the do-not-stop button.
                        case MedicationWarningActionTypeEnum.StopPrescription:
                            {
                                allActionsInContext = new List<Warning.Actions> { Warning.Actions.StopPrescription };
                                var allowedActions = GetAllowedActions(vm.Warnings.ToList(), allActionsInContext);
                                if (allowedActions.Contains(Warning.Actions.StopPrescription))
                                {
                                    vm.DefaultAction = MedicationWarningActionResultEnum.StopPrescription;

                                    vm.OkButtonText = i18N.S50StopPrescriptionText;
                                    vm.CancelButtonText = i18N.S50DoNotStopPrescriptionText;
                                }
                                else
                                {
                                    SetCancelOnly(i18N, vm, i18N.S50DoNotStopPrescriptionText);
                                }
                                break;
                            }
                        // Defaults to Renew with the generic OK and Cancel texts when every
                        // warning allows Cancel or every warning allows RenewWithChange.
                        case MedicationWarningActionTypeEnum.ContinueOrCancel:
                            {
                                allActionsInContext = new List<Warning.Actions> { Warning.Actions.Cancel, Warning.Actions.RenewWithChange };
                                var allowedActions = GetAllowedActions(vm.Warnings.ToList(), allActionsInContext);
                                if (allowedActions.Intersect(allActionsInContext).Any())
                                {
                                    vm.DefaultAction = MedicationWarningActionResultEnum.Renew;
                                    vm.OkButtonText = i18N.UiOkButton;
                                    vm.CancelButtonText = i18N.UiCancelButton;
                                }
                                else
                                {
                                    SetCancelOnly(i18N, vm);
                                }
                                break;
                            }
                        // Action types without a case keep the view model's own DefaultAction and
                        // only get the generic button texts.
                        default:
                            {
                                vm.OkButtonText = i18N.UiOkButton;
                                vm.CancelButtonText = i18N.UiCancelButton;
                                break;
                            }
                    }
                },
                vm =>
                {
                    ret = vm.ActionTaken;
                    frame.Continue = false;
                },
                preventCloseOnStart: false);

            // Blocks here until the close callback ends the frame; ret then holds the action
            // taken.
            System.Windows.Threading.Dispatcher.PushFrame(frame);
            return ret;
        }

        /// <summary>
        /// The import context actions; a new list is built on each call, so no caller can alter a
        /// shared instance.
        /// </summary>
        private static List<Warning.Actions> GetAllActionsForImport()
        {
            return new List<Warning.Actions>() { Warning.Actions.AcceptOtherClinician, Warning.Actions.ImportWithChange };
        }

        /// <summary>
        /// Replaces each InteractionWarning and SlvWarning with a wrapper that gets the browser,
        /// then builds the display order: CAVE first, then interaction wrappers by severity
        /// (Severe, InsufficientData, Control), then the fixed groups down to
        /// ProductCodeNotFoundInFest, and finally everything not yet placed. Within each group the
        /// input order is kept.
        /// </summary>
        private ObservableCollection<Warning> PrepareWarnings(List<Warning> warnings, IStartWebBrowser webBrowser)
        {
            var interactionWarningWrappers = new List<InteractionWarningWrapper>();
            if (warnings.Any(x => x is InteractionWarning))
            {
                interactionWarningWrappers.AddRange(warnings.OfType<InteractionWarning>().Select(interactionWarning => new InteractionWarningWrapper(interactionWarning, webBrowser)));

                // The wrappers are appended after removal, so they move to the end of the working
                // list; the ordering below makes that position irrelevant.
                warnings.RemoveAll(x => x is InteractionWarning);
                warnings.AddRange(interactionWarningWrappers);
            }

            var slvWrappers = new List<SlvWarningWrapper>();
            if (warnings.Any(x => x is SlvWarning))
            {
                slvWrappers.AddRange(warnings.OfType<SlvWarning>().Select(w => new SlvWarningWrapper(w, webBrowser)));

                warnings.RemoveAll(x => x is SlvWarning);
                warnings.AddRange(slvWrappers);
            }

            var orderedWarnings = new List<Warning>();

            orderedWarnings.AddRange(warnings.OfType<CaveWarning>());
            // Interaction wrappers of any other severity are not lost; they fall through to the
            // final catch-all.
            orderedWarnings.AddRange(warnings.OfType<InteractionWarningWrapper>().Where(x => x.Severity == InteractionWarning.InteractionSeverity.Severe));
            orderedWarnings.AddRange(warnings.OfType<InteractionWarningWrapper>().Where(x => x.Severity == InteractionWarning.InteractionSeverity.InsufficientData));
            orderedWarnings.AddRange(warnings.OfType<InteractionWarningWrapper>().Where(x => x.Severity == InteractionWarning.InteractionSeverity.Control));

            orderedWarnings.AddRange(warnings.OfType<InteractionsUnknownWarning>());

            orderedWarnings.AddRange(warnings.OfType<SlvWarningWrapper>());

            orderedWarnings.AddRange(warnings.OfType<DoubleMedicationWarning>());

            orderedWarnings.AddRange(warnings.OfType<PreviouslyDiscontinuedWarning>());

            orderedWarnings.AddRange(warnings.OfType<InterventionMedicationWarning>());

            orderedWarnings.AddRange(warnings.OfType<InterventionPatientWarning>());

            orderedWarnings.AddRange(warnings.OfType<BloodsugarTestNumbersWarning>());

            orderedWarnings.AddRange(warnings.OfType<MedicationConditionWarning>());

            orderedWarnings.AddRange(warnings.OfType<InconsistentMedicationDataWarning>());

            orderedWarnings.AddRange(warnings.OfType<OutdatedFestRecordWarning>());

            orderedWarnings.AddRange(warnings.OfType<OutdatedRefusjonWarning>());

            orderedWarnings.AddRange(warnings.OfType<MissingDischargeDateWarning>());

            orderedWarnings.AddRange(warnings.OfType<HeadOfHistoryChainInM1PendingWarning>());

            orderedWarnings.AddRange(warnings.OfType<StructuredDosingConversionWarning>());

            orderedWarnings.AddRange(warnings.OfType<PrivilegeWarning>());

            orderedWarnings.AddRange(warnings.OfType<ProductCodeNotFoundInFest>());

            // Except adds every warning not yet placed, in input order; as a set operation it also
            // drops repeated references among them.
            orderedWarnings.AddRange(warnings.Except(orderedWarnings));

            return new ObservableCollection<Warning>(orderedWarnings);
        }

        /// <summary>
        /// Visible only when the given action is in the allowed list; used for the change button.
        /// </summary>
        private static Visibility SetButtonVisibility(
              IList<Warning.Actions> allowedActions,
              Warning.Actions requiredAction)
        {
            return allowedActions.Contains(requiredAction) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Shows only the cancel button, with the given text or the generic cancel text when none
        /// is passed, and clears the default action.
        /// </summary>
        private void SetCancelOnly(
              I18NProperties i18N,
              S50MedicationWarningsViewModel vm,
              string cancelButtonText = null)
        {
            vm.DefaultAction = MedicationWarningActionResultEnum.None;
            vm.CancelButtonText = cancelButtonText ?? i18N.UiCancelButton;
            vm.OkButtonVisibility = Visibility.Collapsed;
            vm.CancelButtonVisibility = Visibility.Visible;
        }

        /// <summary>
        /// The mirror of SetCancelOnly: keeps only the OK button with the generic text, leaving OK
        /// visibility and the cancel text as the view model has them.
        /// </summary>
        private static void SetConfirmOnly(
              I18NProperties i18N,
              S50MedicationWarningsViewModel vm)
        {
            vm.DefaultAction = MedicationWarningActionResultEnum.None;
            vm.OkButtonText = i18N.UiOkButton;
            vm.CancelButtonVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Starts from the context actions and intersects them with each warning's AllowedActions,
        /// so the result holds only actions that every warning permits. Example: context {Update,
        /// UpdateWithChange} with warnings allowing {Update, UpdateWithChange, Cancel} and
        /// {UpdateWithChange} gives {UpdateWithChange}. With no warnings, the context list comes
        /// back unchanged; Intersect also removes duplicates.
        /// </summary>
        private static IList<Warning.Actions> GetAllowedActions(
              IEnumerable<Warning> warnings,
              IEnumerable<Warning.Actions> allowedActionsInContext)
        {
            return warnings.Aggregate(allowedActionsInContext, (current, warning) => current.Intersect(warning.AllowedActions)).ToList();
        }

        /// <summary>
        /// Makes renew-with-change both the default and the change action, with the stopped-renewal
        /// cancel text; used when that is the only way forward.
        /// </summary>
        private static void SetRenewWithChange(
              I18NProperties i18N,
              S50MedicationWarningsViewModel vm)
        {
            vm.DefaultAction = MedicationWarningActionResultEnum.RenewWithChange;
            vm.OkButtonText = i18N.S50RenewWithChangeButtonText;
            vm.CancelButtonText = i18N.S50RenewStoppedCancelButtonText;
            vm.ChangeAction = MedicationWarningActionResultEnum.RenewWithChange;
        }

        /// <summary>
        /// The change counterpart of SetRenewWithChange: change is both the default and the change
        /// action, with change-specific texts.
        /// </summary>
        private static void SetChange(
              I18NProperties i18N,
              S50MedicationWarningsViewModel vm)
        {
            vm.DefaultAction = MedicationWarningActionResultEnum.Change;
            vm.OkButtonText = i18N.S50ChangeButtonText;
            vm.CancelButtonText = i18N.S50ChangeCancelButtonText;
            vm.ChangeAction = MedicationWarningActionResultEnum.Change;
        }
    }
}
