/*
 * Creates new prescriptions from the templates chosen in a protocol, one after another, inside a
 * progress dialog. For each template, CreatePrescriptions clones the stored prescription for
 * renewal and gathers the protocol's other items plus the current medications as context.
 * CreateNewPrescriptionFromTemplate then loads the medicine, free-text medication or preparation
 * behind the template, computes warnings and opens the S15 prescription view model. It pushes
 * nested dispatcher frames, so it returns only after the view closes. A declined warning yields no
 * prescription. A form that can save and has no data warnings is saved without being shown;
 * otherwise the form is shown for the user to finish.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;

using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M30;
using FM.Common.DataModel.Viewer;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework.I18N;
using FM.Common.Utilities;
using VALMEBEX.Common.DataModel.Viewer;

namespace FM.Client.ViewModel.HelperClasses.S01
{
    public class CreatePrescriptionsForProtocol : ICreatePrescriptionsForProtocol
    {
        private readonly IVibService vibService;
        private readonly IMedicationService medicationService;
        private readonly IFreeTextMedicationService freeTextMedicationService;
        private readonly IPreparationService preparationService;
        private readonly IViewAndModelProvider provider;
        private readonly IInteractionMedicationBuilder interactionMedicationBuilder;
        private readonly IWarningService warningService;
        private readonly IViewNavigator navigator;
        private readonly IFilterInteractionPopUpWarnings filterInteractionPopUpWarnings;
        private readonly IS50MedicationWarningsPresenter s50Presenter;
        private readonly IViewModelBinder viewModelBinder;
        private readonly IS60ProgressPresenter progressPresenter;
        /// <summary>
        /// Set for each template in CreateNewPrescriptionFromTemplate and read by OnS15Loaded. Only
        /// one template can therefore be in progress at a time.
        /// </summary>
        private S15MedicationPrescriptionViewModel viewModel;

        public CreatePrescriptionsForProtocol(IVibService vibService,
                                              IMedicationService medicationService,
                                              IFreeTextMedicationService freeTextMedicationService,
                                              IPreparationService preparationService,
                                              IViewAndModelProvider provider,
                                              IInteractionMedicationBuilder interactionMedicationBuilder,
                                              IWarningService warningService,
                                              IViewNavigator navigator,
                                              IFilterInteractionPopUpWarnings filterInteractionPopUpWarnings,
                                              IS50MedicationWarningsPresenter s50Presenter,
                                              IViewModelBinder viewModelBinder,
                                              IS60ProgressPresenter progressPresenter)
        {
            this.vibService = vibService;
            this.medicationService = medicationService;
            this.freeTextMedicationService = freeTextMedicationService;
            this.preparationService = preparationService;
            this.provider = provider;
            this.interactionMedicationBuilder = interactionMedicationBuilder;
            this.warningService = warningService;
            this.navigator = navigator;
            this.filterInteractionPopUpWarnings = filterInteractionPopUpWarnings;
            this.s50Presenter = s50Presenter;
            this.viewModelBinder = viewModelBinder;
            this.progressPresenter = progressPresenter;
        }

        public IList<VibItemInfoBase> CreatePrescriptions(PrescribeProtocolResults prescribeProtocolResults,
                                                          DateTime? patientAdmissionTime,
                                                          List<LibItemInfo> currentMedications,
                                                          Guid patientId,
                                                          InteractionPopups interactionPopupsToShow,
                                                          bool showDoubleMedicationWarnings)
        {
            var newPrescriptions = new List<VibItemInfoBase>();

            // Empty results skip the progress dialog and return an empty list.
            if (!prescribeProtocolResults.IsEmpty)
            {
                // The templates are materialized once so they can be indexed and counted for the
                // progress text.
                var items = prescribeProtocolResults.Templates.ToList();
                progressPresenter.ShowProgressDialogAndRunSync(
                    I18NProperties.Instance.S01CreatingPrescriptionsForProtocol,
                    true,
                    () =>
                        {
                            for (int i = 0; i < items.Count(); i++)
                            {
                                var item = items[i];
                                // The template's id is read through a cast to VibItemInfoBase. The
                                // clone's prescription type is then replaced by the protocol's
                                // type.
                                var template = vibService.ClonePrescriptionForRenewal(((VibItemInfoBase)item).VibItemId, false);
                                template.PrescriptionType = prescribeProtocolResults.PrescriptionType;
                                // Positions are one-based: with 3 templates, the second reports 2
                                // of 3 with its prescription name.
                                S60ProgressViewModel.ReportProgress(I18NProperties.Instance.S01CreatingPrescriptionsForProtocolProgress(i + 1, items.Count(), template.PrescriptionName));

                                // The context for warnings and for the form is every other
                                // protocol item, taken from GetComplement, plus the patient's
                                // current medications.
                                var existingItems = prescribeProtocolResults.GetComplement(item).ToList();
                                existingItems.AddRange(currentMedications);

                                var newPrescription = CreateNewPrescriptionFromTemplate(
                                    template,
                                    prescribeProtocolResults.PrescriptionType,
                                    patientAdmissionTime,
                                    existingItems,
                                    patientId,
                                    interactionPopupsToShow,
                                    showDoubleMedicationWarnings);
                                // A null result is left out and the loop moves on to the next
                                // template. This happens when the warnings were declined or when
                                // the view returned no new prescription.
                                if (newPrescription != null)
                                {
                                    newPrescriptions.Add(newPrescription);
                                }
                            }
                        });
            }
            return newPrescriptions;
        }

        private VibItemInfoBase CreateNewPrescriptionFromTemplate(VibItem prescriptionTemplate,
                                                                  CodedString prescriptionType,
                                                                  DateTime? patientAdmissionTime,
                                                                  IList<LibItemInfo> currentMedications,
                                                                  Guid patientId,
                                                                  InteractionPopups interactionPopupsToShow,
                                                                  bool showDoubleMedicationWarnings)
        {
            var medicine = GetMedicine(prescriptionTemplate);
            var freeTextMedication = GetFreetextMedicine(prescriptionTemplate);
            var preparation = prescriptionTemplate.PrescriptionProperties.PreparationId.HasValue
                                  ? preparationService.LoadPreparation(prescriptionTemplate.PrescriptionProperties.PreparationId.Value)
                                  : null;
            // The medicine is passed only when the template has neither a preparation nor a
            // free-text medication. The as-cast also gives null when the medicine is not an
            // ILegemiddel.
            var medication = preparation == null && freeTextMedication == null ? (medicine as ILegemiddel) : null;

            VibItemInfoBase ret = null;

            // Warnings are computed before navigation so the init callback can put them on the
            // view model.
            var medicationWarnings = GetWarnings(
                prescriptionTemplate,
                patientAdmissionTime,
                currentMedications,
                patientId,
                showDoubleMedicationWarnings,
                interactionPopupsToShow);

            // This frame lets the method keep pumping UI messages while it waits. The completion
            // callback sets Continue to false, which ends PushFrame.
            var frame = new System.Windows.Threading.DispatcherFrame();

            var s15 = provider.For<S15MedicationPrescriptionViewModel>();
            viewModel = s15.ViewModel;

            var s15View = s15.View as System.Windows.FrameworkElement;
            // While this handler is attached, the view model is closed as soon as the view loads.
            // The first navigation therefore only initializes the form.
            s15View.Loaded += OnS15Loaded;

            navigator.NavigateTo(
                s15,
                (vm) =>
                    {
                        viewModel.MedicationWarnings = medicationWarnings;
                        vm.InitializeByOldVibItem(prescriptionTemplate, medication, freeTextMedication, preparation, false, false, false, false);
                        vm.EditTemplateVisibility = System.Windows.Visibility.Collapsed;
                        vm.CreateTemplateVisibility = System.Windows.Visibility.Collapsed;
                        vm.CurrentMedications = currentMedications;

                        // Resets all three flags to false in one chained assignment.
                        vm.IsImportingNonImportableItem = vm.ForceDssnConfirmation = vm.IsLoadingNonImportableItem = false;

                        // The protocol's prescription type is applied only when a type was given
                        // and the item's prescription group is not group K.
                        if (vm.S15PrescribableItem.Reseptgruppe != CodingSystems.PrescriptionGroup.ReseptGruppeK.V
                            && prescriptionType != null)
                        {
                            vm.InitializePrescriptionType(prescriptionType);
                        }
                    },
                vm =>
                    {
                        ret = vm.NewPrescription;
                        frame.Continue = false;
                    },
                false);

            // Copied from the S15 view model onto the template after NavigateTo.
            prescriptionTemplate.PrescriptionProperties.InstitutedBy = viewModel.InstitutedBy.CreateForVib();
            var activeIngredients = prescriptionTemplate.VirkestoffList.Select(x => x.Name).ToList();
            // When the user declines the warnings, the method returns null before any frame is
            // pushed.
            if (!ProcessMedicationWarnings(medicationWarnings, prescriptionTemplate.PrescriptionName, activeIngredients))
            {
                return null;
            }

            // Blocks until the completion callback stops the frame. The Loaded handler is removed
            // afterwards so the second navigation below is not closed on load.
            System.Windows.Threading.Dispatcher.PushFrame(frame);
            s15View.Loaded -= OnS15Loaded;

            // The form is saved without being shown only when the view model can save and no data
            // warnings exist. For example, a template with one data warning always goes to the
            // visible form.
            if (viewModel.CanSave && !medicationWarnings.DataWarnings.Warnings.Any())
            {
                viewModel.SaveWithDefaultWardOption(false);
                ret = viewModel.NewPrescription;
            }
            else
            {
                // The same frame is reused. Continue is reset to true so the second PushFrame
                // waits again.
                frame.Continue = true;

                viewModelBinder.Bind(s15View, viewModel);
                navigator.NavigateTo(s15, null, vm =>
                {
                    ret = vm.NewPrescription;
                    frame.Continue = false;
                }, false);
                // Validation errors are forced to show so the user sees what blocks saving.
                s15.ViewModel.ForceValidationErrorNotification();

                System.Windows.Threading.Dispatcher.PushFrame(frame);
            }

            return ret;
        }

        private void OnS15Loaded(object sender, System.Windows.RoutedEventArgs routedEventArgs)
        {
            navigator.Close(viewModel);
        }

        /// <summary>
        /// Returns true when warnings are null or empty. Otherwise it returns true unless the
        /// presenter's answer equals the enum's default value.
        /// </summary>
        private bool ProcessMedicationWarnings(MedicationWarnings warnings, string medicationName, IList<string> activeIngredients)
        {
            bool retVal = true;

            if (warnings != null && warnings.Any())
            {
                var action = s50Presenter.ConfirmMedicationWarningsForNewPrescription(warnings, medicationName, activeIngredients);

                retVal = action != default(MedicationWarningActionResultEnum);
            }

            return retVal;
        }

        /// <summary>
        /// Always returns a non-null MedicationWarnings, which is empty when the service returns
        /// null. Current medications are first filtered by the interaction builder. Data warnings
        /// are kept as they are, while clinical warnings pass through FilterOutHandledInteractions
        /// using the popup settings and the double-medication flag.
        /// </summary>
        private MedicationWarnings GetWarnings(
            VibItem vibItem,
            DateTime? patientAdmissionTime,
            IList<LibItemInfo> currentMedications,
            Guid patientId,
            bool showDoubleMedicationWarnings,
            InteractionPopups interactionPopupsToShow)
        {
            var interactionMedications = interactionMedicationBuilder.FilterAndGetInteractionMedications(currentMedications, true);
            var mergedWarnings = new MedicationWarnings();
            var warnings = warningService.GetMedicationWarningsForTemplateVibItem(
                vibItem,
                patientAdmissionTime,
                interactionMedications,
                null,
                false,
                patientId);

            if (warnings != null)
            {
                mergedWarnings.AddDataWarnings(warnings.DataWarnings.Warnings);
                mergedWarnings.AddClinicalWarnings(
                    this.filterInteractionPopUpWarnings.FilterOutHandledInteractions(
                        warnings.ClinicalWarnings,
                        interactionPopupsToShow,
                        showDoubleMedicationWarnings));
            }

            return mergedWarnings;
        }

        /// <summary>
        /// A free-text medication is loaded only for Lib items that carry a free-text id; every
        /// other template gives null.
        /// </summary>
        private FreeTextMedication GetFreetextMedicine(VibItem vibItem)
        {
            return vibItem.IsLib && vibItem.PrescriptionProperties.FreeTextMedicationId.HasValue
                       ? freeTextMedicationService.LoadFreeTextMedication(vibItem.PrescriptionProperties.FreeTextMedicationId.Value)
                       : null;
        }

        /// <summary>
        /// Returns null for non-Lib items and for free-text items. The package check runs before
        /// the free-text check. For a package, brand, active substance or preparation, the object
        /// is loaded and an exception is thrown if it is not found. Any other kind throws
        /// ArgumentException.
        /// </summary>
        private IPrescribableObject GetMedicine(VibItem vibItem)
        {
            IPrescribableObject medicine = null;
            if (vibItem.IsLib)
            {
                var viewer = new LibViewer(vibItem);
                if (viewer.IsPakning)
                {
                    var legemiddelPakning = medicationService.GetOppfLegemiddelPakningByPakningId(viewer.Id);
                    if (legemiddelPakning == null)
                    {
                        throw new Exception(string.Format("Legemiddelpakning [{0}] not found, unable to create prescription.", viewer.Id));
                    }

                    medicine = legemiddelPakning.Legemiddelpakning;
                }
                else if (!viewer.IsFreeText)
                {
                    if (viewer.IsMerkevare)
                    {
                        var legemiddelMerkevare = medicationService.GetOppfLegemiddelMerkevareByMerkevareId(viewer.Id);
                        if (legemiddelMerkevare == null)
                        {
                            throw new Exception(string.Format("LegemiddelMerkevare [{0}] not found, unable to create prescription.", viewer.Id));
                        }

                        medicine = legemiddelMerkevare.LegemiddelMerkevare;
                    }
                    else if (viewer.IsVirkestoff)
                    {
                        var legemiddelVirkestoff = medicationService.GetOppfLegemiddelVirkestoffByLegemiddelVirkestoffId(viewer.Id);
                        if (legemiddelVirkestoff == null)
                        {
                            throw new Exception(string.Format("LegemiddelVirkestoff [{0}] not found, unable to create prescription.", viewer.Id));
                        }

                        medicine = legemiddelVirkestoff.LegemiddelVirkestoff;
                    }
                    else if (viewer.IsPreparation)
                    {
                        var preparation = preparationService.LoadPreparation(viewer.Id);
                        if (preparation == null)
                        {
                            throw new Exception(string.Format("Preparation [{0}] not found, unable to create prescription.", viewer.Id));
                        }

                        medicine = preparation.Legemiddelblanding;
                    }
                    else
                    {
                        throw new ArgumentException(string.Format("Renewing prescription for unknown type of medication: {0}", viewer.NavnFormStyrke));
                    }
                }
            }

            return medicine;
        }
    }
}
