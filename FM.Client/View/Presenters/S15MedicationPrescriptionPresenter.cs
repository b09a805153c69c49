/*
 * Opens the S15 prescription view model for several tasks: creating new, AK and vaccination
 * prescriptions, renewing or changing existing ones, replacing items that cannot be imported, and
 * creating or editing templates. Each flow gets a view and view model from the provider and hands
 * NavigateTo two callbacks, one to initialize and one to run on close. It then blocks in a nested
 * dispatcher frame that the close callback ends, and reads back the values that callback captured.
 * Renew, change, replace and template-based flows go through InitializeAndOpenS15, which may run
 * an S11 search, a warning dialog and a preparation check before opening S15, and stops on any
 * cancel. After S15 closes, a flow may open the S62 template dialog for the saved prescription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.S11;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Viewer;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using StructureMap;
using I18NProperties = FM.Client.ViewModel.I18NProperties;
using IContext = FM.Client.Framework.IContext;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.DataModel.Viewer;

namespace FM.Client.View.Presenters
{
    public partial class S15MedicationPrescriptionPresenter : ViewModelPresenterBase, IS15MedicationPrescriptionPresenter
    {
        /// <summary>
        /// Runs the view-model initialization of the creation flows inside a progress dialog.
        /// </summary>
        private readonly IS60ProgressPresenter s60ProgressPresenter;
        /// <summary>
        /// Shows medication warning lists (S50) before S15 opens.
        /// </summary>
        private readonly IS50MedicationWarningsPresenter s50Presenter;
        /// <summary>
        /// Opens the template dialogs (S62), either after a prescription is saved with the
        /// create-template option or from CreateTemplate.
        /// </summary>
        private readonly IS62CreateNewPrescriptionTemplatePresenter s62Presenter;
        /// <summary>
        /// Removes interactions that were already handled from the clinical warnings before they
        /// are shown.
        /// </summary>
        private readonly IFilterInteractionPopUpWarnings filterInteractionPopUpWarnings;
        private readonly IPrescriptionProtocolService protocolService;
        /// <summary>
        /// Opens the preparation editor (S14) when a preparation fails ValidPreparation or has no
        /// amount.
        /// </summary>
        private readonly IS14RegisterMedicationPreparationPresenter s14Presenter;
        /// <summary>
        /// Shows the invalid-preparation notifications that come before the S14 editor.
        /// </summary>
        private readonly FM.Client.Framework.IMessageBoxPresenter messageBoxPresenter;
        /// <summary>
        /// Used only by EditTemplate, to show the protocols affected by a copied template.
        /// </summary>
        private readonly IS76LinkTemplateToProtocolsPresenter s76Presenter;
        /// <summary>
        /// Shows the message for the old item when a renewal is opened with viewMsgHead set.
        /// </summary>
        private readonly S77SimpleMessagePresenter messagePresenter;
        /// <summary>
        /// Decides the privilege argument passed to the S62 template dialog.
        /// </summary>
        private readonly ICheckUserPrivilege checkUserPrivilege;
        /// <summary>
        /// Runs the S11 search that replaces an item which is not in FEST or is inactive there.
        /// </summary>
        private readonly S11MedicationSearchPresenter s11MedicationSearchPresenter;
        /// <summary>
        /// Used only by EditTemplate, to store the template name after S15 closes.
        /// </summary>
        private readonly IVibService vibService;

        /// <summary>
        /// Stores the injected collaborators. The navigator and provider go to the base class, and
        /// every flow below uses them to open S15.
        /// </summary>
        public S15MedicationPrescriptionPresenter(IViewNavigator navigator, IViewAndModelProvider provider, IS60ProgressPresenter s60ProgressPresenter, IS50MedicationWarningsPresenter s50Presenter,
            IS62CreateNewPrescriptionTemplatePresenter s62Presenter, IVibService vibService, IFilterInteractionPopUpWarnings filterInteractionPopUpWarnings, IPrescriptionProtocolService protocolService,
            IS14RegisterMedicationPreparationPresenter s14Presenter, FM.Client.Framework.IMessageBoxPresenter messageBoxPresenter, IS76LinkTemplateToProtocolsPresenter s76Presenter, S77SimpleMessagePresenter messagePresenter,
            ICheckUserPrivilege checkUserPrivilege, S11MedicationSearchPresenter s11MedicationSearchPresenter)
            : base(navigator, provider)
        {
            this.s60ProgressPresenter = s60ProgressPresenter;
            this.s50Presenter = s50Presenter;
            this.s62Presenter = s62Presenter;
            this.vibService = vibService;
            this.filterInteractionPopUpWarnings = filterInteractionPopUpWarnings;
            this.protocolService = protocolService;
            this.s14Presenter = s14Presenter;
            this.messageBoxPresenter = messageBoxPresenter;
            this.s76Presenter = s76Presenter;
            this.messagePresenter = messagePresenter;
            this.checkUserPrivilege = checkUserPrivilege;
            this.s11MedicationSearchPresenter = s11MedicationSearchPresenter;
        }

        /// <summary>
        /// Opens S15 for the medication, preparation or other item chosen in the S11 search.
        /// Returns a result even when the user cancels; its prescription is then null. This differs
        /// from the InitializeAndOpenS15 flows, which return null on cancel.
        /// </summary>
        public CreateOrEditItemResults CreateNewPrescription(S11MedicationSearchPresenterResult searchResult, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow,
            bool showDoubleMedicationWarnings, bool userAndConfigAllowsAkMode)
        {
            // A search result with nothing selected is a caller error and throws a plain
            // Exception, not a typed one.
            if (searchResult.IsNothingSelected())
            {
                throw new Exception("no item to prescribe");
            }

            LibItemInfo newPrescription = null;
            bool createMorePrescriptions = false;
            bool shouldCreateTemplate = false;

            // An invalid selected preparation sends the user to the S14 editor first. A null
            // return means editing was cancelled or the edited preparation is still incomplete,
            // and S15 is not opened.
            searchResult = UpdatePreparationIfNeeded(searchResult);
            if (searchResult == null)
            {
                return null;
            }

            // Filled from the view model's context on close. Used only for the privilege check
            // before the template dialog.
            User user = null;

            // PushFrame runs a nested message loop on this frame, so this method waits until the
            // close callback sets Continue to false.
            var frame = new System.Windows.Threading.DispatcherFrame();

            var viewAndViewModel = provider.For<S15MedicationPrescriptionViewModel>();

            navigator.NavigateTo(viewAndViewModel,
                vm =>
                    {
                        // The initialization runs synchronously behind a progress dialog, so the
                        // view model is filled before the rest of the init callback runs.
                        s60ProgressPresenter.ShowProgressDialogAndRunSync(I18NProperties.Instance.S15ProgressDialogLoadingS15, true,
                            () =>
                                {
                                    // AK mode needs both an anticoagulant item and the caller's
                                    // permission. An anticoagulant with userAndConfigAllowsAkMode
                                    // false opens in normal mode.
                                    bool createAkPrescription = searchResult.IsDefinedAsAnticoagulant && userAndConfigAllowsAkMode;
                                    bool createPreparation = searchResult.IsPreparationSelected();
                                    // The search button shows only when neither AK mode nor a
                                    // preparation applies. The edit-preparation button shows only
                                    // for a preparation outside AK mode. Example: an anticoagulant
                                    // in AK mode with a preparation selected collapses both
                                    // buttons.
                                    System.Windows.Visibility visibility = createAkPrescription || createPreparation
                                                                             ? System.Windows.Visibility.Collapsed
                                                                             : System.Windows.Visibility.Visible;
                                    System.Windows.Visibility preparationVisibility = !createAkPrescription && createPreparation
                                                                                        ? System.Windows.Visibility.Visible
                                                                                        : System.Windows.Visibility.Collapsed;
                                    S60ProgressViewModel.ReportProgress(I18NProperties.Instance.S15ProgressDialogLoadingDataForS15);

                                    // The mode is assigned ahead of InitializeFromSearchResult, so
                                    // that call runs with the mode already set.
                                    vm.IsInAKMode = createAkPrescription;

                                    // Hidden keeps the field's layout space in WPF, while
                                    // Collapsed frees it.
                                    vm.ChangeReasonVisibility = System.Windows.Visibility.Hidden;
                                    vm.EditTemplateVisibility = System.Windows.Visibility.Collapsed;

                                    vm.InitializeFromSearchResult(searchResult);
                                    vm.CurrentMedications = currentMedications;

                                    vm.SearchForMedicationBtnVisibility = visibility;
                                    vm.EditPreparationBtnVisibility = preparationVisibility;
                                });

                        // Set after the progress work has returned, outside the progress dialog.
                        vm.ForceDssnConfirmation = false;
                    },

                vm =>
                    {
                        // The template flag and user are read only when a prescription was
                        // produced. On cancel they keep their defaults, so no template dialog
                        // follows.
                        if (vm.NewPrescription != null)
                        {
                            shouldCreateTemplate = vm.CreateTemplateFromPrescription;
                            newPrescription = vm.NewPrescription as LibItemInfo;
                            // With no context or user, the earlier value (null) is kept.
                            user = vm.Context != null && vm.Context.User != null ? vm.Context.User : user;
                        }

                        // Read on every close, including cancel, so the caller learns whether the
                        // user asked for another prescription.
                        createMorePrescriptions = vm.CreateMorePrescriptions;

                        // Ends the nested frame and lets the method continue after PushFrame.
                        frame.Continue = false;
                    }, false);

            // The limited warning set is shown after S15 has been requested and before this method
            // blocks, unless the search step already showed the warnings.
            if (!searchResult.MedicationWarningsHaveBeenShown)
            {
                    DispatcherHelper.AllowUiToUpdate();
                // The active ingredient is empty when the search result has no selected item.
                ShowLimitedWarningSet(searchResult.MedicationWarnings, searchResult.Name, searchResult.SelectedItem != null ? searchResult.SelectedItem.Virkestoff : string.Empty,
                        interactionPopupsToShow, showDoubleMedicationWarnings);
            }

            System.Windows.Threading.Dispatcher.PushFrame(frame);

            // The S62 dialog opens only after the S15 frame has ended. Its flag is true when the
            // closing user lacks the template-management privilege.
            if (shouldCreateTemplate)
            {
                s62Presenter.ShowCreateNewTemplate(newPrescription, !checkUserPrivilege.CanManagePrescriptionTemplates(user));
            }

            return new CreateOrEditItemResults(newPrescription, null, createMorePrescriptions);
        }

        /// <summary>
        /// Opens S15 in forced AK mode for an existing VIB item and a medication. Returns the new
        /// prescription, or null on cancel or when the saved item is not a LibItemInfo.
        /// </summary>
        public VibItemInfoBase CreateNewAKPrescription(VibItem vibItem, ILegemiddel medication, IList<LibItemInfo> currentMedications)
        {
            LibItemInfo newPrescription = null;

            var frame = new System.Windows.Threading.DispatcherFrame();

            var viewAndViewModel = provider.For<S15MedicationPrescriptionViewModel>();

            navigator.NavigateTo(viewAndViewModel,
                vm =>
                {
                    s60ProgressPresenter.ShowProgressDialogAndRunSync(I18NProperties.Instance.S15ProgressDialogLoadingS15, true,
                        () =>
                        {
                            S60ProgressViewModel.ReportProgress(I18NProperties.Instance.S15ProgressDialogLoadingDataForS15);

                            vm.IsInAKMode = true;

                            // Undo points at the item itself, or at its predecessor when the item
                            // has no Id yet. Example: Id = Guid.Empty and PreviousVibItemId = P
                            // gives P.
                            vm.UndoParentVibItemId = vibItem.Id != Guid.Empty
                                                         ? vibItem.Id
                                                         : vibItem.PreviousVibItemId;

                            vm.ChangeReasonVisibility = System.Windows.Visibility.Hidden;
                            vm.EditTemplateVisibility = System.Windows.Visibility.Collapsed;
                            // Wraps the medication with the FEST id taken from the old item; no
                            // free-text id is given.
                            vm.InitializeFromPrescribableItem(new FM.Client.ViewModel.HelperClasses.S15.S15Legemiddel(medication, vibItem.PrescriptionProperties.FestId, null));
                            vm.CurrentMedications = currentMedications;
                            vm.SearchForMedicationBtnVisibility = System.Windows.Visibility.Collapsed;
                            vm.EditPreparationBtnVisibility = System.Windows.Visibility.Collapsed;
                            // Marks the view model as initialized inside the progress work. The
                            // renewal and change flows do not set this flag.
                            vm.InitializationHasCompleted = true;
                        });

                    vm.ForceDssnConfirmation = false;
                },

                vm =>
                {
                    if (vm.NewPrescription != null)
                    {
                        newPrescription = vm.NewPrescription as LibItemInfo;
                    }

                    // Ends the nested frame whether or not a prescription was saved.
                    frame.Continue = false;
                }, false);

            System.Windows.Threading.Dispatcher.PushFrame(frame);

            // The `as` cast yields null when the view model produced some other item type.
            return newPrescription;
        }

        /// <summary>
        /// Free-text variant of the forced AK flow. The item is built from the free text's brand
        /// entry and Id instead of a FEST id.
        /// </summary>
        public VibItemInfoBase CreateNewAkPrescriptionFreeText(VibItem vibItem, FreeTextMedication freeTextMedication, IList<LibItemInfo> currentMedications)
        {
            LibItemInfo newPrescription = null;

            var frame = new System.Windows.Threading.DispatcherFrame();

            var viewAndViewModel = provider.For<S15MedicationPrescriptionViewModel>();

            navigator.NavigateTo(viewAndViewModel,
                vm =>
                {
                    s60ProgressPresenter.ShowProgressDialogAndRunSync(I18NProperties.Instance.S15ProgressDialogLoadingS15, true,
                        () =>
                        {
                            S60ProgressViewModel.ReportProgress(I18NProperties.Instance.S15ProgressDialogLoadingDataForS15);

                            vm.IsInAKMode = true;

                            // Same undo rule as the medication variant: the item's Id, or
                            // PreviousVibItemId when the Id is empty.
                            vm.UndoParentVibItemId = vibItem.Id != Guid.Empty
                                                         ? vibItem.Id
                                                         : vibItem.PreviousVibItemId;

                            vm.ChangeReasonVisibility = System.Windows.Visibility.Hidden;
                            vm.EditTemplateVisibility = System.Windows.Visibility.Collapsed;
                            // S15Legemiddel gets the free text's brand entry, no FEST id and the
                            // free-text Id, so the view model can tie the prescription back to the
                            // free text.
                            vm.InitializeFromPrescribableItem(new S15Legemiddel(freeTextMedication.LegemiddelMerkevare, null, freeTextMedication.Id));
                            // Copies the indication after initialization, so it replaces whatever
                            // InitializeFromPrescribableItem set.
                            vm.Indication = freeTextMedication.Indication;

                            // A blank application is ignored. A new one is put first in the list
                            // and selected. One already in the list is neither moved nor selected.
                            if (!string.IsNullOrWhiteSpace(freeTextMedication.Application))
                            {
                                if (!vm.ApplicationList.Contains(freeTextMedication.Application))
                                {
                                    vm.ApplicationList.Insert(0, freeTextMedication.Application);
                                    vm.Application = freeTextMedication.Application;
                                }
                            }

                            // Set after initialization, together with the button visibilities,
                            // inside the same progress work.
                            vm.CurrentMedications = currentMedications;
                            vm.SearchForMedicationBtnVisibility = System.Windows.Visibility.Collapsed;
                            vm.EditPreparationBtnVisibility = System.Windows.Visibility.Collapsed;
                        });

                    vm.ForceDssnConfirmation = false;
                },

                vm =>
                {
                    // Only a saved prescription is read back. A cancel leaves the result null.
                    if (vm.NewPrescription != null)
                    {
                        newPrescription = vm.NewPrescription as LibItemInfo;
                    }

                    frame.Continue = false;
                }, false);

            System.Windows.Threading.Dispatcher.PushFrame(frame);

            return newPrescription;
        }

        /// <summary>
        /// Checks the rules in order and shows the message for the first rule that fails only:
        /// package size and unit present, a type with a non-blank code, and a full name of at most
        /// 255 characters. Example: a valid size and type with a 256-character name shows the name
        /// message and returns false. A null or blank name passes.
        /// </summary>
        private bool ValidPreparation(Preparation preparation)
        {
            var validPreparation = true;
            if (!preparation.PackageSize.HasValue || string.IsNullOrEmpty(preparation.PackageUnit))
            {
                this.messageBoxPresenter.ShowNotification(I18NProperties.Instance.S15InvalidPreparationTitle,
                        I18NProperties.Instance.S15InvalidPreparationText, true);
                validPreparation = false;
            }
            else if (preparation.PreparationType == null || string.IsNullOrWhiteSpace(preparation.PreparationType.V))
            {
                this.messageBoxPresenter.ShowNotification(I18NProperties.Instance.S15InvalidPreparationType,
                        I18NProperties.Instance.S15InvalidPreparationTypeText, true);
                validPreparation = false;
            }
            else if (!string.IsNullOrWhiteSpace(preparation.FullName) && preparation.FullName.Length > 255)
            {
                this.messageBoxPresenter.ShowNotification(I18NProperties.Instance.S15InvalidPreparationName,
                        I18NProperties.Instance.S15InvalidPreparationNameText, true);
                validPreparation = false;
            }

            return validPreparation;
        }

        /// <summary>
        /// Lets the user repair an invalid preparation in S14, which is loaded by Id. The edited
        /// result is accepted when it is non-null and has a type code; package size, unit and name
        /// length are not checked again here. A null return tells the caller to stop.
        /// </summary>
        private Preparation UpdatePreparationIfNeeded(Preparation preparation)
        {
            if (!ValidPreparation(preparation))
            {
                preparation = this.s14Presenter.EditPreparation(preparation.Id);
                if (preparation == null || preparation.PreparationType == null ||
                    string.IsNullOrWhiteSpace(preparation.PreparationType.V))
                {
                    return null;
                }
            }

            return preparation;
        }

        /// <summary>
        /// Acts only when the search result holds a preparation; other selections return the same
        /// result object. A repaired preparation is returned inside a new result built from the
        /// original's fields.
        /// </summary>
        private S11MedicationSearchPresenterResult UpdatePreparationIfNeeded(S11MedicationSearchPresenterResult searchResult)
        {
            var selectedPreparation = searchResult.SelectedPreparation;
            if (searchResult.IsPreparationSelected())
            {
                if (!ValidPreparation(selectedPreparation))
                {
                    selectedPreparation = this.s14Presenter.EditPreparation(selectedPreparation.Id);
                    // Stops when editing was cancelled or the edited preparation still lacks size,
                    // unit or type code. Name length is not checked again.
                    if ((selectedPreparation == null ||
                        (!(selectedPreparation.PackageSize.HasValue && !string.IsNullOrEmpty(selectedPreparation.PackageUnit))) ||
                        selectedPreparation.PreparationType == null ||
                        string.IsNullOrWhiteSpace(selectedPreparation.PreparationType.V)))
                    {
                        return null;
                    }

                    // The flag before CurrentMedicineSearchResultItem is passed as false instead
                    // of being taken from the original result.
                    return new S11MedicationSearchPresenterResult(searchResult.SelectedVirkestoff, searchResult.SelectedLegemiddelMerkevare,
                        searchResult.SelectedItem, searchResult.SelectedLegemiddel, searchResult.SelectedDose, searchResult.SelectedItemKortdoses,
                        searchResult.MedicationWarnings, searchResult.MedicationWarningsHaveBeenShown, searchResult.ShouldNewFreetextMedicationBePrescribed,
                        selectedPreparation, searchResult.SelectedFreeTextMedication, searchResult.SelectedTemplateId, false, searchResult.CurrentMedicineSearchResultItem);
                }
            }

            return searchResult;
        }

        /// <summary>
        /// Shows a reduced warning set in S50 for confirmation only. It includes the clinical
        /// warnings minus handled interactions, the outdated-FEST warnings whose reasons include
        /// alias-for-another-record, and all SLV warnings. Every other data warning is dropped.
        /// Nothing is shown when the set is empty.
        /// </summary>
        private void ShowLimitedWarningSet(MedicationWarnings warnings, string medicationName, string activeIngredient, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings)
        {
            MedicationWarnings medicationWarnings = new MedicationWarnings();
            medicationWarnings.AddClinicalWarnings(this.filterInteractionPopUpWarnings.FilterOutHandledInteractions(warnings.ClinicalWarnings, interactionPopupsToShow, showDoubleMedicationWarnings));

            // Union also removes duplicates, so a warning that is both kinds is added once.
            var warningsToAdd = warnings.DataWarnings.Warnings.OfType<OutdatedFestRecordWarning>()
                                        .Where(w => w.Reasons.Contains(OutdatedFestRecordWarning.ReasonType.ItemIsAliasForAnotherFestRecord))
                                        .Select(w => (DataWarning)w)
                                        .Union(warnings.DataWarnings.Warnings.OfType<SlvWarning>().Select(w => (DataWarning)w));

            medicationWarnings.AddDataWarnings(warningsToAdd);

            if (medicationWarnings.Any())
            {
                // The active ingredient goes in as a one-item list, and no history group is
                // passed.
                this.s50Presenter.ShowMedicationWarningList(medicationWarnings, medicationName, null, new List<string> { activeIngredient }, MedicationWarningActionTypeEnum.ConfirmOnly);
            }
        }

        /// <summary>
        /// Shows the item's warnings (interactions already handled filtered out) and the privilege
        /// warning, if any, before S15 opens for the item. A cancelled dialog gives LetUserDecide:
        /// the item is left as it is and S15 does not open.
        /// </summary>
        private MedicationWarningActionResultEnum ShowWarnings(VibItem vibItem, MedicationWarnings medicationWarnings, InteractionPopups interactionPopupsToShow,
            bool showDoubleMedicationWarnings, PrivilegeWarning privilegeWarning)
        {
            var warnings = new List<Warning>();
            if (medicationWarnings != null)
            {
                // Unlike ShowLimitedWarningSet, every data warning is kept here; only the clinical
                // warnings are filtered.
                warnings.AddRange(medicationWarnings.DataWarnings.Warnings);
                warnings.AddRange(this.filterInteractionPopUpWarnings.FilterOutHandledInteractions(medicationWarnings.ClinicalWarnings, interactionPopupsToShow, showDoubleMedicationWarnings));
            }
            if (privilegeWarning != null)
            {
                warnings.Add(privilegeWarning);
            }
            if (!warnings.Any())
            {
                return MedicationWarningActionResultEnum.None;
            }

            // The diff is null when there are no medication warnings. An empty history group Guid
            // is passed as null. The ingredient names come from the item's virkestoff list.
            var result = this.s50Presenter.ShowMedicationWarningListWithPrivilegeWarning(warnings, medicationWarnings?.PrescriptionDiff, vibItem.PrescriptionName,
                vibItem.HistoryGroupId != Guid.Empty ? vibItem.HistoryGroupId : (Guid?)null, vibItem.VirkestoffList.Select(x => x.Name).ToList(), MedicationWarningActionTypeEnum.RenewWithChange);
            return result == MedicationWarningActionResultEnum.Cancel ? MedicationWarningActionResultEnum.LetUserDecide : result;
        }

        /// <summary>
        /// Renewal with change for a FEST medication. Unlike the other overloads it returns the
        /// full result, including the replaced prescription id, and it can pass a privilege warning
        /// and linkToLocalBeforePersisting on.
        /// </summary>
        public CreateOrEditItemResults RenewPrescriptionWithChange(VibItem vibItem, ILegemiddel medicine, MedicationWarnings medicationWarnings, bool showWarnings, bool saveDiscontinuationIds, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings,
            bool suggestAlternatives = false, bool viewMsgHead = false, PrivilegeWarning privilegeWarning = null, bool preventRecall = false, bool canRecall = false, bool linkToLocalBeforePersisting = false)
        {
            // The flags used: not being edited, added to the old item's history chain, not
            // creating new, no import info, and IsRenewing true.
            var xmlResult = this.InitializeAndOpenS15(vibItem, medicine, null, null, medicationWarnings, showWarnings, false, saveDiscontinuationIds, true, currentMedications, interactionPopupsToShow, showDoubleMedicationWarnings, false, suggestAlternatives, viewMsgHead, null, privilegeWarning, true, preventRecall, canRecall, linkToLocalBeforePersisting);
            return xmlResult;
        }

        /// <summary>
        /// Free-text renewal. Only the new prescription is returned, or null when any step stops.
        /// </summary>
        public VibItemInfoBase RenewPrescriptionWithChange(VibItem vibItem, FreeTextMedication freeTextMedication, MedicationWarnings medicationWarnings, bool showWarnings, bool saveDiscontinuationIds, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings,
            bool suggestAlternatives = false, bool viewMsgHead = false, bool preventRecall = false, bool canRecall = false)
        {
            var xmlResult = this.InitializeAndOpenS15(vibItem, null, freeTextMedication, null, medicationWarnings, showWarnings, false, saveDiscontinuationIds, true, currentMedications, interactionPopupsToShow, showDoubleMedicationWarnings, false, suggestAlternatives, viewMsgHead, null, null, true, preventRecall, canRecall, false);
            return xmlResult?.Result;
        }

        /// <summary>
        /// Mixture renewal. The mixture is wrapped in a new Preparation so it takes the preparation
        /// path of InitializeAndOpenS15.
        /// </summary>
        public VibItemInfoBase RenewPrescriptionWithChange(VibItem vibItem, Legemiddelblanding legemiddelblanding, MedicationWarnings medicationWarnings, bool showWarnings, bool saveDiscontinuationIds, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings,
            bool suggestAlternatives = false, bool viewMsgHead = false, bool preventRecall = false, bool canRecall = false)
        {
            var preparation = legemiddelblanding != null ? new Preparation { Legemiddelblanding = legemiddelblanding } : null;

            // An item with no medication id whose prescription document has no amount cannot be
            // renewed as is. The user is told and sent to the S14 editor, and a cancel there
            // returns null before S15 opens.
            if (vibItem.MedicationId == null && vibItem.Prescription.ReseptDokLegemiddel.Mengde == null)
            {
                this.messageBoxPresenter.ShowNotification(I18NProperties.Instance.S15InvalidPreparationTitle,
                        I18NProperties.Instance.S15InvalidPreparationText, true);
                // The editor's result replaces the wrapped mixture. Its second argument is true
                // only when the item has no stored preparation id and a mixture was given.
                preparation = this.s14Presenter.EditPreparation(legemiddelblanding, vibItem.PrescriptionProperties.PreparationId == null && (legemiddelblanding != null));
                if (preparation == null)
                {
                    return null;
                }
            }

            var xmlResult = this.InitializeAndOpenS15(vibItem, null, null, preparation, medicationWarnings, showWarnings, false, saveDiscontinuationIds, true, currentMedications, interactionPopupsToShow, showDoubleMedicationWarnings, false, suggestAlternatives, viewMsgHead, null, null, true, preventRecall, canRecall, false);
            return xmlResult?.Result;
        }

        /// <summary>
        /// Preparation renewal. ValidPreparation and the S14 repair run inside InitializeAndOpenS15
        /// before S15 opens.
        /// </summary>
        public VibItemInfoBase RenewPrescriptionWithChange(VibItem vibItem, Preparation preparation, MedicationWarnings medicationWarnings, bool showWarnings, bool saveDiscontinuationIds, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings,
            bool suggestAlternatives = false, bool viewMsgHead = false, bool preventRecall = false, bool canRecall = false)
        {
            var xmlResult = this.InitializeAndOpenS15(vibItem, null, null, preparation, medicationWarnings, showWarnings, false, saveDiscontinuationIds, true, currentMedications, interactionPopupsToShow, showDoubleMedicationWarnings, false, suggestAlternatives, viewMsgHead, null, null, true, preventRecall, canRecall, false);
            return xmlResult?.Result;
        }

        /// <summary>
        /// Opens S15 to replace an item that cannot be imported as it is. importInfo decides
        /// whether an S11 search runs first. No medication warnings are passed, so the warning step
        /// is skipped.
        /// </summary>
        public VibItemInfoBase ReplacePrescriptionThatCannotBeImported(VibItem vibItem, ImportItemInactiveOrInexistentInFest importInfo, ILegemiddel medication, FreeTextMedication freeTextMedication, Preparation preparation, Legemiddelblanding medications, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings, bool canRecall)
        {
            // showWarnings is true here, but with no warnings and no privilege warning that step
            // does not run.
            var xmlResult = this.InitializeAndOpenS15(vibItem, medication, freeTextMedication, preparation, null, true, false, false, true, currentMedications, interactionPopupsToShow, showDoubleMedicationWarnings, false, false, false, importInfo, null, true, false, canRecall, false);
            return xmlResult?.Result;
        }

        /// <summary>
        /// Runs the shared steps before opening S15 for an existing item or template: an optional
        /// replacement search, warnings, and a preparation check. Each step can stop the flow,
        /// which then returns null. Otherwise the view model is set up from the old item, and after
        /// close an optional template dialog opens. Returns null when the user cancels S15.
        /// </summary>
        private CreateOrEditItemResults InitializeAndOpenS15(VibItem vibItem, ILegemiddel medication,
                                              FreeTextMedication freeTextMedication, Preparation preparation,
                                              MedicationWarnings medicationWarnings, bool showWarnings,
                                              bool prescriptionBeingEdited, bool saveDiscontinuationIds,
                                              bool addToHistoryChainOfOldVibItem, IList<LibItemInfo> currentMedications,
                                              InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings, bool isCreatingNewPrescription = false,
                                              bool suggestAlternatives = false, bool viewMsgHead = false,
                                              ImportItemInactiveOrInexistentInFest importInfo = null, PrivilegeWarning privilegeWarning = null, bool IsRenewing = true, bool preventRecall = false, bool canRecall = false, bool linkToLocalBeforePersisting = false)
        {
            if (vibItem == null)
            {
                throw new ArgumentNullException("vibItem");
            }
            
            CreateOrEditItemResults ret = null;
            bool shouldCreateTemplate = false;
            LibItemInfo prescription = null;
            var frame = new System.Windows.Threading.DispatcherFrame();
            // Items flagged as a preparation or free text that have no local id count as imported;
            // these never offer the create-template button.
            var isImportedPreparation = vibItem.IsPreparationPrescription && vibItem.PrescriptionProperties.PreparationId == null;
            var isImportedFreeText = vibItem.IsFreeTextMedicationPrescription && vibItem.PrescriptionProperties.FreeTextMedicationId == null;

            var letUserContinue = true;

            //s11InactiveOrNotInfestResult will only be filled if the the item is either not in FEST or inactive in FEST
            S11MedicationSearchPresenterResult s11InactiveOrNotInfestResult = null;
            // Without import info no search runs. When the item is missing from FEST or inactive
            // there, currentMedications must not be null, because it is filtered here.
            if (importInfo != null)
            {
                if (importInfo.NotInFest)
                {
                    // Free search prefilled with the item's name. The item's own history group is
                    // left out of the current medications, so it does not warn against itself. A
                    // cancelled search (null) stops the flow.
                    s11InactiveOrNotInfestResult = this.s11MedicationSearchPresenter.ShowS11InNormalMode(vibItem.PrescriptionName, true, false, currentMedications.Where(x => x.HistoryGroupId != vibItem.HistoryGroupId).ToList(), true);
                    letUserContinue = s11InactiveOrNotInfestResult != null;
                }
                else if (importInfo.InactiveInFest)
                {
                    // For an inactive item the search is limited to the item's active ingredients,
                    // with the same history-group filter. A cancelled search stops the flow.
                    s11InactiveOrNotInfestResult = this.s11MedicationSearchPresenter.ShowS11ConstrainedByVirkestoffList(vibItem.MedicationId, vibItem.MedicationType, vibItem.PrescriptionName, vibItem.IsVaccine, currentMedications.Where(x => x.HistoryGroupId != vibItem.HistoryGroupId).ToList());
                    letUserContinue = s11InactiveOrNotInfestResult != null;
                }
            }

            // A privilege warning forces the dialog even when showWarnings is false. Medication
            // warnings need showWarnings and at least one entry. Example: showWarnings false,
            // warnings present and no privilege warning skips the dialog.
            if (
                (showWarnings && medicationWarnings != null && medicationWarnings.Any())
                || privilegeWarning != null
                )
            {
                DispatcherHelper.AllowUiToUpdate();
                var dialogResult = this.ShowWarnings(
                    vibItem, medicationWarnings, interactionPopupsToShow, showDoubleMedicationWarnings,
                    privilegeWarning);
                // ShowWarnings maps Cancel to LetUserDecide, so a cancelled warning dialog keeps
                // S15 closed.
                if (dialogResult == MedicationWarningActionResultEnum.LetUserDecide)
                {
                    letUserContinue = false;
                }
            }

            // The preparation check runs only when the search and warning steps let the user
            // continue.
            if (letUserContinue && preparation != null)
            {
                // A preparation that fails ValidPreparation goes to the S14 editor. A null return
                // stops the flow, while a repaired one replaces the preparation passed to the view
                // model.
                preparation = UpdatePreparationIfNeeded(preparation);
                letUserContinue = preparation != null;
            }

            if (letUserContinue)
            {
                // Set only when viewMsgHead is true, and used after navigation both for the
                // message and for the template privilege check.
                IContext context = null;

                // ReSharper disable ImplicitlyCapturedClosure
                /*
                 * 'Access to modified closure' due to the async nature of the NavigateTo.
                 * In this case I do not see this as a problem since we push/pop the dispatcher
                 * anyway.
                 */
                var viewAndViewModel = provider.For<S15MedicationPrescriptionViewModel>();
                navigator.NavigateTo(viewAndViewModel,

                                     vm =>
                                     { 
                                         // Defaults to false when the prescription has no document
                                         // or the flag has no value.
                                         vm.NotToBeCombinedWithOtherMeds = vibItem.Prescription.ReseptDokLegemiddel!=null && vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.IngenKombinasjon.GetValueOrDefault();
                                         // AK mode needs an anticoagulant plus either context
                                         // permission or a non-empty AK journal. Example: an
                                         // anticoagulant whose context disallows AK but has
                                         // journal entries still opens in AK mode.
                                         var createAkPrescription = vibItem.IsAnticoagulant
                                                                 && (vm.Context.AllowS15AKMode ||
                                                                    vibItem.AntiCoagulantJournal != null
                                                                    && vibItem.AntiCoagulantJournal.Any());

                                         // A preparation that survived the check hides the
                                         // medication search button and, outside AK mode, shows
                                         // the edit-preparation button.
                                         var createPreparation = preparation != null;
                                         var visibility = !createAkPrescription && !createPreparation
                                                            ? System.Windows.Visibility.Visible
                                                            : System.Windows.Visibility.Collapsed;
                                         var preparationVisibility = !createAkPrescription && createPreparation
                                                                        ? System.Windows.Visibility.Visible
                                                                        : System.Windows.Visibility.Collapsed;

                                         // Mode and renewal flag are set before
                                         // InitializeByOldVibItem, so that call runs with both
                                         // already assigned.
                                         vm.IsInAKMode = createAkPrescription;
                                         vm.IsRenewing = IsRenewing;

                                         // Only the template flows pass true here, which offers
                                         // save-and-create-new.
                                         if (isCreatingNewPrescription)
                                         {
                                             vm.SaveAndCreateNewPrescriptionVisibility = System.Windows.Visibility.Visible;
                                         }

                                         if (prescriptionBeingEdited)
                                         {
                                             vm.PrescriptionBeingEdited = true;
                                         }

                                         vm.MedicationWarnings = medicationWarnings;

                                         // All three flags are true only for import cases whose
                                         // item did not come from a delivery.
                                         // IsLoadingNonImportableItem is cleared again after
                                         // initialization, and ForceDssnConfirmation is recomputed
                                         // below whenever import info exists.
                                         vm.IsImportingNonImportableItem = vm.ForceDssnConfirmation = vm.IsLoadingNonImportableItem = importInfo != null && !ItemSource.FromDelivery(vibItem.ItemSource);

                                         // Loads the old item together with whichever medication,
                                         // free text or preparation was given. The remaining flags
                                         // control the history chain, recall and local linking.
                                         vm.InitializeByOldVibItem(
                                             vibItem, medication, freeTextMedication, preparation,
                                             addToHistoryChainOfOldVibItem, preventRecall, canRecall, linkToLocalBeforePersisting);
                                         vm.ChangeReasonVisibility = System.Windows.Visibility.Visible;
                                         vm.EditTemplateVisibility = System.Windows.Visibility.Collapsed;
                                         // Overridden to collapsed further down when import info
                                         // is present.
                                         vm.CreateTemplateVisibility = isImportedPreparation || isImportedFreeText ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                                         vm.SaveDiscontinuationIds = saveDiscontinuationIds;
                                         vm.CurrentMedications = currentMedications;

                                         vm.SearchForMedicationBtnVisibility = visibility;
                                         vm.EditPreparationBtnVisibility = preparationVisibility;

                                         // The loading flag covers only the InitializeByOldVibItem
                                         // call above.
                                         vm.IsLoadingNonImportableItem = false;

                                         if (suggestAlternatives)
                                         {
                                             // Opens the S11 search from within S15, scoped to the
                                             // item's history group.
                                             vm.OpenS11(vibItem.HistoryGroupId);
                                         }

                                         if (importInfo != null)
                                         {
                                             //Prescription in prescription chain inactive in FEST
                                             if (importInfo.NotInFest || importInfo.InactiveInFest)
                                             {
                                                 // Applies the replacement chosen in the S11 search
                                                 // before S15 opened.
                                                 vm.ProcessSearchResult(s11InactiveOrNotInfestResult);
                                             }
                                             else
                                             {
                                                 //These are not allowed to change as they become updated with other patient
                                                 vm.PrescriptionTypeIsLibOnly = true;
                                             }
                                             // Confirmation is forced only when the view model's
                                             // DSSN text equals the one on the import info.
                                             vm.ForceDssnConfirmation = vm.DssnText == importInfo.Dssn;
                                             // Import replacements are single prescriptions:
                                             // save-and-create-new and template creation are
                                             // turned off.
                                             vm.DisableSaveAndCreateNewPrescription = true;
                                             vm.SaveAndCreateNewPrescriptionVisibility = System.Windows.Visibility.Collapsed;
                                             vm.CreateTemplateVisibility = System.Windows.Visibility.Collapsed;

                                             // Paper M8 items, or non-paper M8 items in state
                                             // NotInRf, get defaults: quantity and amount 1 for a
                                             // package or preparation, 0 otherwise. The type is
                                             // ERP/URP for a fastlege organization and LIB-only
                                             // for others.
                                             if (ItemSource.FromPaperM8(vibItem.ItemSource) || (ItemSource.FromNonPaperM8(vibItem.ItemSource) && vibItem.CurrentState == VibItemStates.NotInRf))
                                             {
                                                 if (vm.S15PrescribableItem != null)
                                                 {
                                                     vm.AntallSelected = vm.MengdeSelected = (vm.S15PrescribableItem.IsLegemiddelPakning || vm.S15PrescribableItem.IsPreparation) ? 1 : 0;
                                                     vm.PrescriptionTypeIsLibOnly = !vm.Context.LocalOrganizationIsFastlege;
                                                     vm.PrescriptionTypeIsErpUrp = vm.Context.LocalOrganizationIsFastlege;
                                                 }
                                             }
                                         }

                                         if (viewMsgHead)
                                         {
                                             context = vm.Context;
                                         }
                                     },

                                     vm =>
                                     {
                                         // A cancel leaves ret null. A save also carries the
                                         // replaced prescription id back to the caller.
                                         ret = vm.NewPrescription == null
                                             ? null
                                             : new CreateOrEditItemResults(vm.NewPrescription,
                                                                           vm.ReplacedPrescriptionId,
                                                                           vm.CreateMorePrescriptions);
                                         if (vm.NewPrescription != null)
                                         {
                                             shouldCreateTemplate = vm.CreateTemplateFromPrescription;
                                             // The `as` cast yields null for non-LIB items, which
                                             // blocks the template dialog below.
                                             prescription = vm.NewPrescription as LibItemInfo;
                                         }

                                         frame.Continue = false;
                                     }, false);

                // The message is shown after S15 has been requested and before this method blocks
                // on the frame.
                if (context != null && viewMsgHead)
                {
                    this.messagePresenter.ShowMessage(context, vibItem.Id);
                }
                // ReSharper restore ImplicitlyCapturedClosure

                System.Windows.Threading.Dispatcher.PushFrame(frame);

                // Needs both the template option and a LIB prescription.
                if (shouldCreateTemplate && prescription != null)
                {
                    // Without a captured context (viewMsgHead false) the dialog gets true.
                    var canManagePrescriptionTemplates = true;
                    if (context != null)
                    {
                        // With a context, the value comes from the two privilege checks for the
                        // context's user as written here.
                        canManagePrescriptionTemplates = !checkUserPrivilege.CanManagePrescriptionTemplates(context.User, !checkUserPrivilege.CanManagePrescriptionTemplates(context.User));
                    }

                    s62Presenter.ShowCreateNewTemplate(prescription, canManagePrescriptionTemplates);
                }
            }

            // Null when the search, warning or preparation step stopped the flow, or when the user
            // cancelled S15.
            return ret;
        }

        /// <summary>
        /// Picks the display name by item kind in the order LIB, NIB, FIB; the first matching kind
        /// wins. Any other kind gives an empty string.
        /// </summary>
        private static string GetMedicationName(VibItem vibItem)
        {
            if (vibItem.IsLib)
            {
                return new LibViewer(vibItem).NavnFormStyrke;
            }
            if (vibItem.IsNib)
            {
                return new NibViewer(vibItem).NutritionName;
            }
            if (vibItem.IsFib)
            {
                return new FibViewer(vibItem).MedDisposableName;
            }
            return string.Empty;
        }

        /// <summary>
        /// Opens S15 for a vaccine chosen in the S11 search. No progress dialog, preparation check
        /// or AK mode is involved, and a cancel returns null.
        /// </summary>
        public CreateOrEditItemResults CreateNewVaccination(S11MedicationSearchPresenterResult searchResult, List<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings)
        {
            // As in CreateNewPrescription, an empty selection throws a plain Exception.
            if (searchResult.IsNothingSelected())
            {
                throw new Exception("No item to prescribe");
            }

            CreateOrEditItemResults ret = null;

            var frame = new System.Windows.Threading.DispatcherFrame();

            bool shouldCreateTemplate = false;
            LibItemInfo prescription = null;
            User user = null;

            var viewAndViewModel = provider.For<S15MedicationPrescriptionViewModel>();

            navigator.NavigateTo(viewAndViewModel,

                vm =>
                    {
                        vm.MedicationWarnings = searchResult.MedicationWarnings;
                        // The short dose chosen in the search is passed on, so S15 can start from
                        // it.
                        vm.KortDoseSelectedByMedicationSearch = searchResult.SelectedDose;
                        vm.CurrentMedications = currentMedications;

                        vm.SaveAndCreateNewPrescriptionVisibility = System.Windows.Visibility.Visible;
                        vm.ChangeReasonVisibility = System.Windows.Visibility.Hidden;
                        vm.EditTemplateVisibility = System.Windows.Visibility.Collapsed;
                        vm.EditPreparationBtnVisibility = System.Windows.Visibility.Collapsed;
                        vm.ForceDssnConfirmation = false;

                        // A free-text selection initializes from the free text; anything else is
                        // wrapped as a FEST medication.
                        if (searchResult.IsFreeTextMedicationSelected())
                        {
                            vm.InitializeByFreeTextMedication(searchResult.SelectedFreeTextMedication);
                        }
                        else
                        {
                            vm.InitializeFromPrescribableItem(new FM.Client.ViewModel.HelperClasses.S15.S15Legemiddel(searchResult.SelectedLegemiddel));
                        }

                        vm.InitializationHasCompleted = true;
                    },

                vm =>
                    {
                        // Null on cancel. A save returns the prescription with no replaced id.
                        ret = vm.NewPrescription == null
                            ? null
                            : new CreateOrEditItemResults(vm.NewPrescription, null, vm.CreateMorePrescriptions);
                        if (vm.NewPrescription != null)
                        {
                            prescription = vm.NewPrescription as LibItemInfo;
                            shouldCreateTemplate = vm.CreateTemplateFromPrescription;
                            // Unlike CreateNewPrescription, only the context is checked for null
                            // here.
                            user = vm.Context != null ? vm.Context.User : user;
                        }

                        frame.Continue = false;
                    }, false);

            // Shown after S15 has been requested and before blocking, unless the search already
            // showed them.
            if (!searchResult.MedicationWarningsHaveBeenShown)
            {
                    DispatcherHelper.AllowUiToUpdate();
                    // Name and ingredient come from the free text's brand entry when free text is
                    // selected, and otherwise from SelectedItem, which must then be non-null.
                    ShowLimitedWarningSet(searchResult.MedicationWarnings, searchResult.IsFreeTextMedicationSelected() ? searchResult.SelectedFreeTextMedication.LegemiddelMerkevare.NavnFormStyrke : searchResult.SelectedItem.Name,
                        searchResult.IsFreeTextMedicationSelected() ? searchResult.SelectedFreeTextMedication.ActiveIngredientText : searchResult.SelectedItem.Virkestoff, interactionPopupsToShow, showDoubleMedicationWarnings);
            }

            System.Windows.Threading.Dispatcher.PushFrame(frame);

            if (shouldCreateTemplate && prescription != null)
            {
                // Same privilege argument as CreateNewPrescription: true when the user lacks
                // template-management rights.
                s62Presenter.ShowCreateNewTemplate(prescription, !checkUserPrivilege.CanManagePrescriptionTemplates(user));
            }

            return ret;
        }

        /// <summary>
        /// Changing prescription without using KO/KO-90 or other change-functionality on the prescription (For example, after receiving a reception-confirmation)
        /// </summary>
        /// <param name="vibItem">Old VIB-item with only changes intruduced by changed deklaration between local routine and the routines in the delivery</param>
        /// <param name="medicine">"new" medicine from State</param>
        /// <param name="medicationWarnings">Medication warning to be shown in S50 before user can continue</param>
        /// <param name="showWarnings">Whether or not to actually show the medication warnings above in a S50</param>
        /// <param name="saveDiscontinuationIds">Whether or not to keep the DiscontinuationIds of the deprecated prescription items.</param>
        /// <param name="currentMedications">Order history and patient medication</param>
        /// <param name="interactionPopupsToShow">Popups for which it is valid to inform the user when prescribing</param>
        /// <returns>null if the user cancels, new prescription if its a success</returns>
        public CreateOrEditItemResults ChangePrescription(VibItem vibItem, ILegemiddel medicine, MedicationWarnings medicationWarnings, bool showWarnings, bool saveDiscontinuationIds,
                                                    IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings, PrivilegeWarning privilegeWarning)
        {
            // Marks the prescription as being edited and passes IsRenewing false. Only this
            // overload also forwards a privilege warning.
            var loadResult = this.InitializeAndOpenS15(vibItem, medicine, null, null, medicationWarnings, showWarnings, true, saveDiscontinuationIds, true, currentMedications, interactionPopupsToShow, showDoubleMedicationWarnings, false, false, false,null, privilegeWarning, false);
            return loadResult;
        }

        /// <summary>
        /// Changing prescription without using KO/KO-90 or other change-functionality on the prescription (For example, after receiving a reception-confirmation)
        /// </summary>
        /// <param name="vibItem">Old VIB-item with only changes intruduced by changed deklaration between local routine and the routines in the delivery</param>
        /// <param name="medicationWarnings">Medication warning to be shown in S50 before user can continue</param>
        /// <param name="showWarnings">Whether or not to actually show the medication warnings above in a S50</param>
        /// <param name="saveDiscontinuationIds">Whether or not to keep the DiscontinuationIds of the deprecated prescription items.</param>
        /// <param name="interactionPopupsToShow">Popups for which it is valid to inform the user when prescribing</param>
        /// <returns>null if the user cancels, new prescription if its a success</returns>
        public VibItemInfoBase ChangePrescription(VibItem vibItem, FreeTextMedication freeTextMedication, MedicationWarnings medicationWarnings, bool showWarnings, bool saveDiscontinuationIds,
                                                    IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings)
        {
            // The defaulted IsRenewing stays true here, unlike the medication overload, which
            // passes false.
            var loadResult = this.InitializeAndOpenS15(vibItem, null, freeTextMedication, null, medicationWarnings, showWarnings, true, saveDiscontinuationIds, true, currentMedications, interactionPopupsToShow, showDoubleMedicationWarnings);
            return loadResult?.Result;
        }

        /// <summary>
        /// Changing prescription without using KO/KO-90 or other change-functionality on the prescription (For example, after receiving a reception-confirmation)
        /// </summary>
        /// <param name="vibItem">Old VIB-item with only changes intruduced by changed deklaration between local routine and the routines in the delivery</param>
        /// <param name="preparation">Prepared item that should be prescribed</param>
        /// <param name="medicationWarnings">Medication warning to be shown in S50 before user can continue</param>
        /// <param name="showWarnings">Whether or not to actually show the medication warnings above in a S50</param>
        /// <param name="saveDiscontinuationIds">Whether or not to keep the DiscontinuationIds of the deprecated prescription items.</param>
        /// <param name="interactionPopupsToShow">Popups for which it is valid to inform the user when prescribing</param>
        /// <returns>null if the user cancels, new prescription if its a success</returns>
        public VibItemInfoBase ChangePrescription(VibItem vibItem, Preparation preparation, MedicationWarnings medicationWarnings, bool showWarnings, bool saveDiscontinuationIds,
                                                    IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings)
        {
            // ValidPreparation and the S14 repair run before S15 opens. IsRenewing keeps its
            // default of true.
            var loadResult = this.InitializeAndOpenS15(vibItem, null, null, preparation, medicationWarnings, showWarnings, true, saveDiscontinuationIds, true, currentMedications, interactionPopupsToShow, showDoubleMedicationWarnings);
            return loadResult?.Result;
        }

        /// <summary>
        /// Changing prescription without using KO/KO-90 or other change-functionality on the prescription (For example, after receiving a reception-confirmation)
        /// </summary>
        /// <param name="vibItem">Old VIB-item with only changes intruduced by changed deklaration between local routine and the routines in the delivery</param>
        /// <param name="blanding">Prepared item that should be prescribed</param>
        /// <param name="medicationWarnings">Medication warning to be shown in S50 before user can continue</param>
        /// <param name="showWarnings">Whether or not to actually show the medication warnings above in a S50</param>
        /// <param name="saveDiscontinuationIds">Whether or not to keep the DiscontinuationIds of the deprecated prescription items.</param>
        /// <param name="interactionPopupsToShow">Popups for which it is valid to inform the user when prescribing</param>
        /// <returns>null if the user cancels, new prescription if its a success</returns>
        public VibItemInfoBase ChangePrescription(VibItem vibItem, Legemiddelblanding blanding, MedicationWarnings medicationWarnings, bool showWarnings, bool saveDiscontinuationIds,
                                                    IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings)
        {
            // A null mixture gives a null preparation, so S15 opens with no preparation.
            var preparation = blanding != null ? new Preparation { Legemiddelblanding = blanding } : null;
            var loadResult = this.InitializeAndOpenS15(vibItem, null, null, preparation, medicationWarnings, showWarnings, true, saveDiscontinuationIds, true, currentMedications, interactionPopupsToShow, showDoubleMedicationWarnings);
            return loadResult?.Result;
        }

        /// <summary>
        /// Method used when creating a new prescription from a template or "mal".
        /// </summary>
        /// <returns>null if the user cancels, new prescription if its a success</returns>
        public CreateOrEditItemResults CreateNewPrescriptionFromTemplate(VibItem prescriptionTemplate, IPrescribableObject medicine, MedicationWarnings medicationWarnings, bool showWarnings, InteractionPopups interactionPopupsToShow
            , FreeTextMedication freeTextMedication = null)
        {
            // A mixture takes the preparation path. A plain medication is used only when there is
            // neither a mixture nor free text, so free text wins over a medication.
            var preparation = medicine is Legemiddelblanding ? new Preparation { Legemiddelblanding = medicine as Legemiddelblanding } : null;
            var prc = preparation == null && freeTextMedication == null ? medicine as ILegemiddel : null;
            // Template flows do not join the template's history chain and pass no current
            // medications. They show double-medication warnings and offer save-and-create-new.
            var loadResult = this.InitializeAndOpenS15(prescriptionTemplate, prc, freeTextMedication, preparation, medicationWarnings, showWarnings,false, false, false, null, interactionPopupsToShow, true, true);
            return loadResult;
        }

        /// <summary>
        /// Method used when creating a new prescription from a template or "mal".
        /// </summary>
        /// <returns>null if the user cancels, new prescription if its a success</returns>
        public CreateOrEditItemResults CreateNewPrescriptionFromPreparationTemplate(VibItem prescriptionTemplate, Preparation preparation, MedicationWarnings medicationWarnings, bool showWarnings, InteractionPopups interactionPopupsToShow)
        {
            // Same as the template flow above, with a preparation that is checked and possibly
            // repaired before S15 opens.
            var loadResult = this.InitializeAndOpenS15(prescriptionTemplate, null, null, preparation, medicationWarnings, showWarnings, false, false, false, null, interactionPopupsToShow, true, true);
            return loadResult;
        }

        /// <summary>
        /// Opens S15 in template-editing mode. After a non-cancelled close the template name is
        /// stored. If the edit produced a copied template and protocols use the original, the
        /// affected protocols are shown.
        /// </summary>
        public void EditTemplate(VibItem prescriptionTemplate, string templateId, string templateName, ILegemiddel medication,
                                    FreeTextMedication freeTextMedication, Preparation preparation)
        {
            if (prescriptionTemplate == null)
            {
                throw new ArgumentNullException("prescriptionTemplate");
            }

            // templateId must be a Guid string; new Guid throws FormatException otherwise, before
            // anything opens.
            var templateGuid = new Guid(templateId);

            var newTemplateName = string.Empty;
            var userCancelled = false;
            // Protocols are looked up before S15 opens, so the view model and the close step see
            // the same list.
            var affectedProtocols = this.protocolService.GetProtocolsByTemplateId(templateGuid);
            var frame = new System.Windows.Threading.DispatcherFrame();

            var viewAndViewModel = provider.For<S15MedicationPrescriptionViewModel>();

            navigator.NavigateTo(viewAndViewModel,
                vm =>
                {
                    /*
                     * Defines that this is in fact an edit of a temlate, and not the use of an
                     * existing template.
                     * Therefore:
                     * - An EditTemplateTitleBar will be shown instead of the default TitleBar.
                     * - A hidden (but default) typeBokmerke is added to the document.
                     * - A template name box allows the user to edit the template name.
                     */
                    vm.IsEditingTemplate = true;
                    // Template editing never forces DSSN confirmation.
                    vm.ForceDssnConfirmation = false;

                    vm.PrescriptionBeingEdited = true;

                    vm.CanViewPreviousPrescriptions = false;

                    vm.CanSaveAndCreateNewPrescription = false;
                    // The title is built from the name as it was before editing.
                    vm.Title = vm.I18N.S15EditTemplateTitle(templateName);
                    vm.TemplateName = templateName;
                    // The initial name is kept next to the editable one, so S76 can be shown both.
                    vm.TemplateInitialName = templateName;
                    vm.TemplateId = new Guid(templateId);
                    vm.AffectedProtocols = affectedProtocols;
                    vm.EditTemplateVisibility = System.Windows.Visibility.Visible;
                    vm.PreviousPrescriptionsVisibility = System.Windows.Visibility.Collapsed;
                    vm.TreatmentStartDateVisibility = System.Windows.Visibility.Hidden;
                    vm.MedicationVisibility = System.Windows.Visibility.Hidden;
                    vm.UseMedicationVisibility = System.Windows.Visibility.Hidden;
                    vm.DischargeDateVisibility = System.Windows.Visibility.Hidden;
                    vm.ChangeReasonVisibility = System.Windows.Visibility.Hidden;
                    vm.InstitutedByVisibility = System.Windows.Visibility.Hidden;
                    vm.LibCommentVisibility = System.Windows.Visibility.Hidden;

                    // Loads the template like an old item: history chain joined, and no recall or
                    // local linking.
                    vm.InitializeByOldVibItem(prescriptionTemplate, medication, freeTextMedication, preparation, true, false, false, false);
                },

                vm =>
                {
                    // A cancelled edit skips both the protocol dialog and the name update.
                    userCancelled = vm.Cancelled;

                    if (!userCancelled)
                    {
                        newTemplateName = vm.TemplateName;

                        // S76 opens only when protocols use this template and the save produced a
                        // copy with its own id.
                        if (affectedProtocols.Any() && vm.CopiedTemplateId.HasValue)
                        {
                            DispatcherHelper.AllowUiToUpdate();
                            this.s76Presenter.ShowAffectedProtocols(affectedProtocols, new Guid(templateId), vm.CopiedTemplateId.Value,
                                vm.TemplateName, vm.TemplateInitialName);
                        }
                    }

                    // Ends the frame after the protocol dialog has been closed.
                    frame.Continue = false;
                },

                false);

            System.Windows.Threading.Dispatcher.PushFrame(frame);

            if (!userCancelled)
            {
                // Stores the name as left in the view model, under the original template id, after
                // the frame has ended.
                vibService.UpdateTemplateName(templateId, newTemplateName);
            }
        }

        /// <summary>
        /// Opens S15 to build a template from a search result. It returns the S62 dialog's result,
        /// or false when S15 closed without template data.
        /// </summary>
        public bool CreateTemplate(S11MedicationSearchPresenterResult searchResults, System.Guid? initialOrgId = null, bool personalOnly = false)
        {
            var ret = false;

            var frame = new System.Windows.Threading.DispatcherFrame();

            var viewAndViewModel = provider.For<S15MedicationPrescriptionViewModel>();

            navigator.NavigateTo(viewAndViewModel,

                vm => vm.InitializeForNewTemplate(searchResults),

                vm =>
                {
                    // Template data present means the user confirmed. The org id and personal-only
                    // flag go to S62 unchanged.
                    if (vm.NewTemplatePrescriptionData != null)
                    {
                        DispatcherHelper.AllowUiToUpdate();                        
                        ret = this.s62Presenter.ShowCreateNewLibTemplateFromPrescriptionData(vm.NewTemplatePrescriptionData, vm.TemplateName, initialOrgId, personalOnly);
                    }

                    frame.Continue = false;
                }, 
                false);

            System.Windows.Threading.Dispatcher.PushFrame(frame);

            // Set inside the close callback, so it holds the S62 result only after the frame has
            // ended.
            return ret;
        }
    }
}
