/*
 * Holds the bindable state of the medication prescription form, the constructor that stores every
 * injected service and runs initialization, and the logic that rebuilds the form when the chosen
 * prescribable item changes. The constructor assigns all services first, because ClearGui and the
 * later setup steps read them. Outside design mode it marks the view busy, resets the form, sets
 * up callbacks and validation, and initializes fields. PrescribableItemChanged derives flags,
 * texts and visibilities from S15PrescribableItem. When both the item and Context are set, it
 * loads item options from the medication service; otherwise it resets the item-dependent fields.
 * Both paths end by recomputing the default quantity and the automatic calculations.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.Printing;
using FM.Client.Model.Utilities;
using FM.Client.View;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Stds;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework;
using FM.Common.Utilities;
using StructureMap;
using FM.Common.DataModel.M30.V2013_10_08;
using StringConstants = FM.Common.DataModel.StringConstants;
using VALMEBEX.Client.Framework;
using static FM.Common.DataModel.CodingSystems;
using Alvitia.DoseConverter;
using IHelfoApplicationStatusProvider = FM.Common.DataModel.Viewer.IHelfoApplicationStatusProvider;
using IAmountAndLastUntilCalculator = FM.Client.Model.Utilities.IAmountAndLastUntilCalculator;

namespace FM.Client.ViewModel
{
    public partial class S15MedicationPrescriptionViewModel : ContextAwareViewModelBase<S15MedicationPrescriptionViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        public bool Cancelled { get; private set; }

        /// <summary>
        /// This setter and the other setters in the same pattern below raise PropertyChanged on
        /// every assignment, even when the new value equals the old one; PrescriberName and
        /// CanAddPrescriber are the ones in this section that compare first.
        /// </summary>
        public Visibility AKTirsWeek2Visibility
        {
            get
            {
                return aktirsweek2visibility;
            }
            set
            {
                aktirsweek2visibility = value;
                RaisePropertyChanged(() => AKTirsWeek2Visibility);
            }
        }

        public Visibility AKOnsWeek2Visibility
        {
            get
            {
                return akonsweek2visibility;
            }
            set
            {
                akonsweek2visibility = value;
                RaisePropertyChanged(() => AKOnsWeek2Visibility);
            }
        }

        public Visibility AKTorsWeek2Visibility
        {
            get
            {
                return aktorsweek2visibility;
            }
            set
            {
                aktorsweek2visibility = value;
                RaisePropertyChanged(() => AKTorsWeek2Visibility);
            }
        }

        public Visibility AKFreWeek2Visibility
        {
            get
            {
                return akfreweek2visibility;
            }
            set
            {
                akfreweek2visibility = value;
                RaisePropertyChanged(() => AKFreWeek2Visibility);
            }
        }

        public Visibility AKLorWeek2Visibility
        {
            get
            {
                return aklorweek2visibility;
            }
            set
            {
                aklorweek2visibility = value;
                RaisePropertyChanged(() => AKLorWeek2Visibility);
            }
        }

        public Visibility AKWeek2Visibility
        {
            get
            {
                return akweek2visibility;
            }
            set
            {
                akweek2visibility = value;
                RaisePropertyChanged(() => AKWeek2Visibility);
            }
        }

        /// <summary>
        /// Text shown for the first week of the AK dosing view; AKWeek2 holds the second week, and
        /// the Week2 visibility properties above control which second-week fields appear.
        /// </summary>
        public string AKWeek1
        {
            get
            {
                return akweek1;
            }
            set
            {
                akweek1 = value;
                RaisePropertyChanged(() => AKWeek1);
            }
        }

        public string AKWeek2
        {
            get
            {
                return akweek2;
            }
            set
            {
                akweek2 = value;
                RaisePropertyChanged(() => AKWeek2);
            }
        }

        public bool CanRepeatAkDosing
        {
            get
            {
                return canrepeatakdosing;
            }
            set
            {
                canrepeatakdosing = value;
                RaisePropertyChanged(() => CanRepeatAkDosing);
            }
        }

        public string NoDefinedDosing
        {
            get
            {
                return nodefineddosing;
            }
            set
            {
                nodefineddosing = value;
                RaisePropertyChanged(() => NoDefinedDosing);
            }
        }

        public Prescriber SelectedPrescriber
        {
            get
            {
                return selectedprescriber;
            }
            set
            {
                selectedprescriber = value;
                RaisePropertyChanged(() => SelectedPrescriber);
            }
        }

        public bool IsPrescriberValidOrNotNeeded
        {
            get
            {
                return isprescribervalidornotneeded;
            }
            set
            {
                isprescribervalidornotneeded = value;
                RaisePropertyChanged(() => IsPrescriberValidOrNotNeeded);
            }
        }

        /// <summary>
        /// Plain auto-property with no change notification, so a binding will not refresh if this
        /// is changed after the view has read it; the same holds for InstitutedBy,
        /// InitializationHasCompleted, CurrentMedications and Vilkars.
        /// </summary>
        public bool AllowForholdsregelWithStructuredDosing { get; set; }
        public S15InstitutedByHelper InstitutedBy { get; set; }

        public bool? IsFastLegeInstallation
        {
            get
            {
                return isfastlegeinstallation;
            }
            set
            {
                isfastlegeinstallation = value;
                RaisePropertyChanged(() => IsFastLegeInstallation);
            }
        }

        public bool InitializationHasCompleted { get; set; }

        /// <summary>
        /// Only code inside this assembly can replace the list; outside callers can read it.
        /// </summary>
        public IList<LibItemInfo> CurrentMedications { get; internal set; }

        public LibCommentItem LibComment
        {
            get { return libcomment; }
            set
            {
                libcomment = value;
                RaisePropertyChanged(() => LibComment);
            }
        }

        public string LibCommentText
        {
            get { return libcommenttext; }
            set
            {
                libcommenttext = value;
                RaisePropertyChanged(() => LibCommentText);
            }
        }

        public string LibCommentTooltip
        {
            get { return libcommenttooltip; }
            set
            {
                libcommenttooltip = value;
                RaisePropertyChanged(() => LibCommentTooltip);
            }
        }

        public Visibility LibCommentVisibility
        {
            get { return libcommentvisibility; }
            set
            {
                libcommentvisibility = value;
                RaisePropertyChanged(() => LibCommentVisibility);
            }
        }

        public Visibility LibCommentTooltipVisibility
        {
            get { return libcommenttooltipvisibility; }
            set
            {
                libcommenttooltipvisibility = value;
                RaisePropertyChanged(() => LibCommentTooltipVisibility);
            }
        }

        /// <summary>
        /// This setter and the next few pass the property name as a string, so renaming the
        /// property without updating the string would stop the view from being notified.
        /// </summary>
        public int SelectedDosingTabIndex
        {
            get { return selecteddosingtabindex; }
            set
            {
                selecteddosingtabindex = value;
                RaisePropertyChanged("SelectedDosingTabIndex");
            }
        }

        public bool HasDosingAndDssnText
        {
            get { return hasdosinganddssntext; }
            set
            {
                hasdosinganddssntext = value;
                RaisePropertyChanged("HasDosingAndDssnText");
            }
        }

        public bool HasAdvancedDosingAndDssnText
        {
            get { return hasadvanceddosinganddssntext; }
            set
            {
                hasadvanceddosinganddssntext = value;
                RaisePropertyChanged("HasAdvancedDosingAndDssnText");
            }
        }

        public bool StopDateEnabled
        {
            get { return stopdateenabled; }
            set
            {
                stopdateenabled = value;
                RaisePropertyChanged("StopDateEnabled");
            }
        }

        /// <summary>
        /// Set by SetActiveDosingTab from the requested tab, the structured dosing visibility and
        /// the current dosing state.
        /// </summary>
        public bool IsStructuredDosingTabSelected
        {
            get { return isstructureddosingtabselected; }
            set
            {
                isstructureddosingtabselected = value;
                RaisePropertyChanged("IsStructuredDosingTabSelected");
            }
        }

        /// <summary>
        /// Replaced by LoadVilkarsForPrescription only when the search service returns a non-null
        /// result; otherwise the previous list stays in place.
        /// </summary>
        public IList<Vilkar> Vilkars { get; set; }

        /// <summary>
        /// Returns Reject for every request reason, so this view model never agrees to a context
        /// change while it takes part in one.
        /// </summary>
        public CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason)
        {
            return CanContextChangeResponse.Reject;
        }

        private bool CalculateVarerTillOrAmount { get; set; }

        public bool HasInstituertAvBeenEdited { get; set; }

        #region PublicEvents

        public event EventHandler AntallOrMengdeChanged;

        #endregion //PublicEvents

        /// <summary>
        /// Starts as an empty string rather than null, as do the two fields below.
        /// </summary>
        private string instituertAvValidationText = string.Empty;

        private string slvRequestMessageTemp = string.Empty;

        private string originalDssnText = string.Empty;

        /// <summary>
        /// The setter replaces any incoming value with an empty string when there is no patient in
        /// the context (or no context at all) and no prescriber is needed. For example, with
        /// Context null and IsPrescriberNotNeeded() true, assigning a name stores an empty string.
        /// A notification is raised only when the stored value actually changes.
        /// </summary>
        public string PrescriberName
        {
            get { return prescribername; }
            set
            {
                var tempVal = (Context?.Patient == null && IsPrescriberNotNeeded()) ? string.Empty : value;

                if (prescribername != tempVal)
                {
                    prescribername = tempVal;
                    RaisePropertyChanged(() => PrescriberName);
                }
            }
        }

        /// <summary>
        /// Both the getter and the setter mask the value with IsEditingTemplate. The setter stores
        /// false while a template is being edited. The getter also returns false if template
        /// editing starts after a true value was stored, but no notification is raised for that
        /// case.
        /// </summary>
        public bool CanAddPrescriber
        {
            get { return canAddPrescriber && !IsEditingTemplate; }
            set
            {
                var tempVal = value && !IsEditingTemplate;

                if (canAddPrescriber != tempVal)
                {
                    canAddPrescriber = tempVal;

                    RaisePropertyChanged(() => CanAddPrescriber);
                }
            }
        }

        private bool Is3HelfoApp { get; set; }
        private bool forceRecallQuestion { get; set; }

        /// <summary>
        /// startWebBrowser and webBrowser have the same interface type and are stored in separate
        /// fields.
        /// </summary>
        public S15MedicationPrescriptionViewModel(IViewNavigator navigator,
            IMedicationService medicationService,
            IVibService vibService,
            IClock clock,
            IS16HelfoApplicationPresenter s16Presenter,
            IS50MedicationWarningsPresenter s50Presenter,
            IS17SearchInHerPresenter addressRegisterSearchPresenter,
            IS31ManualRegistrationOfHelfoApplicationPresenter s31Presenter,
            IS53PreviousPrescriptionsPresenter previousPrescriptionsPresenter,
            IS11MedicationSearchPresenter s11MedicationSearchPresenter,
            IS15RefusjonConfigProvider s15RefusjonConfigProvider,
            IHelfoApplicationStatusProvider helfoApplicationStatusProvider,
            IAmountAndLastUntilCalculator amountAndLastUntilCalculator,
            IStartWebBrowser startWebBrowser,
            IWarningService warningService,
            IMessageBoxPresenter messageBoxPresenter,
            IApplicationService applicationService,
            IConfigurationService configurationService,
            IInteractionMedicationBuilder interactionMedicationBuilder,
            IMedicationFetcher medicationFetcher,
            IS14RegisterMedicationPreparationPresenter s14Presenter,
            IS72AddKortdosePresenter s72AddKortdosePresenter,
            IFilterInteractionPopUpWarnings filterInteractionPopUpWarnings,
            IOrganizationHierachyService organizationHierarchyService,
            IMedicationSearchService medicationSearchService,
            IPrescriptionTemplateService templateService,
            IPrescriptionProtocolService protocolService,
            IPreparationService preparationService,
            IS78AdvancedStructuredDosingPresenter structuredDoseEditor,
            IStructuredDosageConverter structuredDosageConverter,
            IDoseConverter doseConverter,
            ICalculateAmountForStructuredDosing doseCalculator,
            IKortdoseService kortdoseService,
            IUserService userService,
            IRewriteStructuredDosering rewriteStructuredDosering,
            ICheckUserPrivilege checkUserPrivilege,
            IS46CodedValueSearchPresenter s46Presenter,
            IHandlePrescriber prescriberHandler,
            IS92AkJournalHistoricPresenter akJournalHistoricPresenter,
            IPrintVib printVib,
            IValidateAnticoagulantDosing anticoagulantDosingRenewValidator,
            IFlattenOrganizationHierarchyTreeForCombobox flattener,
            ICheckPrescriptionApproveConditions checkPrescriptionApproveConditions,
            IValidateForHPrescriptions validateForHPrescriptions,
            ICodingSystems codingSystems,
            IValidateBruksomrade validateBruksomrade,
            ILibCommentService libCommentService,
            IViewAndModelProvider provider,
            IStartWebBrowser webBrowser)
        {
            // Title and paragraph text are set before the design-mode check, so both design and
            // runtime views get them.
            Title = I18N.S15Title;

            Paragraph4Text = I18N.S15Paragraph4RefusjonDescription;

            // All services must be assigned before the initialization calls below. For example,
            // ClearGui reads configurationService to decide whether a stop reason is required.
            this.navigator = navigator;
            this.s31Presenter = s31Presenter;
            this.previousPrescriptionsPresenter = previousPrescriptionsPresenter;
            this.addressRegisterSearchPresenter = addressRegisterSearchPresenter;
            this.s50Presenter = s50Presenter;
            this.medicationService = medicationService;
            this.vibService = vibService;
            this.clock = clock;
            this.s16Presenter = s16Presenter;
            this.s15RefusjonConfigProvider = s15RefusjonConfigProvider;
            this.helfoApplicationStatusProvider = helfoApplicationStatusProvider;
            this.amountAndLastUntilCalculator = amountAndLastUntilCalculator;
            this.startWebBrowser = startWebBrowser;
            this.warningService = warningService;
            this.messageBoxPresenter = messageBoxPresenter;
            this.applicationService = applicationService;
            this.configurationService = configurationService;
            this.s11MedicationSearchPresenter = s11MedicationSearchPresenter;
            this.interactionMedicationBuilder = interactionMedicationBuilder;
            this.medicationFetcher = medicationFetcher;
            this.structuredDosageConverter = structuredDosageConverter;
            this.doseConverter = doseConverter;
            this.doseCalculator = doseCalculator;
            this.s14Presenter = s14Presenter;
            this.s72AddKortdosePresenter = s72AddKortdosePresenter;
            this.filterInteractionPopUpWarnings = filterInteractionPopUpWarnings;
            this.organizationHierarchyService = organizationHierarchyService;
            this.medicationSearchService = medicationSearchService;
            this.templateService = templateService;
            this.protocolService = protocolService;
            this.structuredDoseEditor = structuredDoseEditor;
            this.kortdoseService = kortdoseService;
            this.preparationService = preparationService;
            this.userService = userService;
            this.rewriteStructuredDosering = rewriteStructuredDosering;
            this.checkUserPrivilege = checkUserPrivilege;
            this.s46Presenter = s46Presenter;
            this.prescriberHandler = prescriberHandler;
            this.akJournalHistoricPresenter = akJournalHistoricPresenter;
            this.printVib = printVib;
            this.anticoagulantDosingRenewValidator = anticoagulantDosingRenewValidator;
            this.flattener = flattener;
            this.checkPrescriptionApproveConditions = checkPrescriptionApproveConditions;
            this.validateForHPrescriptions = validateForHPrescriptions;
            this.codingSystems = codingSystems;
            this.validateBruksomrade = validateBruksomrade;
            this.libCommentService = libCommentService;
            this.provider = provider;
            this.webBrowser = webBrowser;

            // Design mode only fills in sample values and calls none of the injected services. At
            // runtime the view is marked busy before setup begins. ClearGui runs first because it
            // creates the collections and defaults that the later steps use.
            if (IsInDesignMode)
            {
                SetDesignModeValues();
            }
            else
            {
                IsViewBusy = true;
                ClearGui();
                ConfigureCallbacks();
                ConfigureValidationRules();
                InitFields();
            }

            // Assigned after both branches, so these texts are present in design mode as well as
            // at runtime.
            ReitText = I18N.S15ReitText;
            TotalText = I18N.S15TotalText;

            // Enabled in both modes as the last step of construction.
            StopDateEnabled = true;
        }

        /// <summary>
        /// Resets the per-prescription ids to Guid.Empty and the reimbursement and treatment
        /// references to null. Each list property gets a new empty instance rather than being
        /// cleared in place.
        /// </summary>
        private void ClearGui()
        {
            PrescriptionBeingEdited = false;
            oldVibItemId = Guid.Empty;
            currentVibItemId = Guid.Empty;
            refHjemmel = null;
            refKodeFromOldVibItem = null;
            ref3AppConfig = null;
            treatmentId = null;
            prescriptionProperties = null;
            Selected3HelfoApplication = null;
            SelectedYrkesskadeHelfoApplication = null;

            SelectedOrganization = null;
            OrganizationList = new ObservableCollection<OrgItemInfo>();

            MedicationList = new ObservableCollection<AmountUnitItem>();
            ApplicationList = new List<string>();
            KortdoseList = new KortdoseListWrapper();
            ForholdsRegelVedInntakList = new ComboboxListWrapper<CV>();
            VirkestoffList = new List<string>();
            RefusjonskodeList = new ObservableCollection<IRefusjonskodeViewer>();
            HelfoApplications3List = new List<HelfoApplicationProxy>();
            HelfoApplicationsYrkesskadeList = new List<HelfoApplicationProxy>();
            // Both fields receive the same value. Its meaning depends on the item: count of
            // packages for a package or preparation, amount otherwise, null for LIB-only
            // prescriptions.
            AntallSelected = MengdeSelected = GetDefaultAntallMengde();
            conditionList = null;

            InstitutedBy = new S15InstitutedByHelper();

            SaveAndCreateNewPrescriptionVisibility = Visibility.Collapsed;

            // Whether a stop reason is mandatory comes from configuration, which is why
            // configurationService must be set before ClearGui runs.
            StopReasonIsRequired = configurationService.ForceReasonForStopPrescription();

            LibCommentTooltipVisibility = Visibility.Collapsed;
            LibCommentVisibility = Visibility.Visible;
        }

        /// <summary>
        /// Returns null for LIB-only prescriptions and 0 when no item is selected. For a package or
        /// preparation, the result is at least 1: if PrepareCalculation() returns true it is the
        /// larger of 1 and AntallSelected (null counts as 1), otherwise it is 1. For example,
        /// AntallSelected 0 gives 1 and 3 gives 3. For other items the result is at least 0, based
        /// on MengdeSelected: -2 gives 0, 2.5 gives 2.5, and a false PrepareCalculation gives 0.
        /// </summary>
        public double? GetDefaultAntallMengde()
        {
            double defaultAntallMengde = 0;

            if (PrescriptionTypeIsLibOnly)
            {
                return null;
            }

            if (S15PrescribableItem != null)
            {
                if (S15PrescribableItem.IsLegemiddelPakning || S15PrescribableItem.IsPreparation)
                {
                    defaultAntallMengde = PrepareCalculation()
                        ? Math.Max(1, AntallSelected ?? 1)
                        : 1;
                }
                else
                {
                    defaultAntallMengde = PrepareCalculation()
                        ? Math.Max(0, MengdeSelected ?? 0)
                        : 0;
                }
            }
            return defaultAntallMengde;
        }

        /// <summary>
        /// Rebuilds every item-dependent property of the form from S15PrescribableItem; a null item
        /// drives the reset branch further down.
        /// </summary>
        private void PrescribableItemChanged()
        {
            // Preparations are excluded before Legemiddel is read, so IsVaccine is false for them
            // and for a null item.
            IsVaccine = S15PrescribableItem != null
                        && !S15PrescribableItem.IsPreparation
                        && S15PrescribableItem.Legemiddel.IsVaccine;

            // Generic substitution is hidden only for active-ingredient items; it stays visible
            // when no item is selected.
            GenericSubstitutionVisibility = S15PrescribableItem != null && S15PrescribableItem.IsLegemiddelVirkestoff
                ? Visibility.Collapsed
                : Visibility.Visible;

            MedicationDescriptionString = S15PrescribableItem != null
                ? S15PrescribableItem.MedicationDescriptionString
                : I18N.S15ChooseMedication;

            MedicationDescriptionTooltip = GetMedicationDescriptionTooltip();

            StructuredDosingVisibility = GetStructuredDoseVisibility();

            Atc = S15PrescribableItem != null ? S15PrescribableItem.Atc : string.Empty;
            Mengde = GetMengdeStr();
            AntallMengdeFieldName = S15PrescribableItem != null ? S15PrescribableItem.AntallMengdeFieldName : string.Empty;
            PakningEnhetFieldName = S15PrescribableItem != null ? S15PrescribableItem.PakningEnhetFieldName : string.Empty;
            MedicationClassification = S15PrescribableItem != null ? S15PrescribableItem.Reseptgruppe : string.Empty;

            IsSlvSoknadVisible = S15PrescribableItem != null && S15PrescribableItem.RequiresDrugAuthorization;

            // Items in prescription group V are forced to registration-only, the type choice is
            // disabled and reimbursement is hidden.
            if (S15PrescribableItem != null && S15PrescribableItem.Reseptgruppe == PrescriptionGroup.ReseptGruppeK.V)
            {
                SetPrescriptionTypeForKosttilskudd();
                ReimbursementVisibility = Visibility.Collapsed;
            }

            // Relis needs a legemiddel with a non-empty name and excludes free-text medications.
            CanViewRelis = S15PrescribableItem != null
                       && S15PrescribableItem.Legemiddel != null
                       && !string.IsNullOrEmpty(S15PrescribableItem.Legemiddel.NavnFormStyrke)
                       && !S15PrescribableItem.IsFreeTextMedication;

            // The handbook links need an ATC code that is non-empty and does not start with the
            // marker prefix for non-existing codes; the second handbook uses the same rule.
            CanViewNorskElektroniskLegehandbok = S15PrescribableItem != null
                                                 && !string.IsNullOrEmpty(S15PrescribableItem.Atc)
                                                 && !S15PrescribableItem.Atc.StartsWith(StringConstants.NonExistingAtcCodeStart);

            CanViewNorskLegemiddelhandbok = CanViewNorskElektroniskLegehandbok;

            // Unlike CanViewRelis this uses IsNullOrWhiteSpace and does not exclude free-text
            // items. A whitespace-only name therefore enables Relis but not this link.
            CanViewFelleskatalogen = S15PrescribableItem != null
                                     && S15PrescribableItem.Legemiddel != null
                                     && !string.IsNullOrWhiteSpace(S15PrescribableItem.Legemiddel.NavnFormStyrke);

            LoadSpcLink();

            // LIB-only prescriptions hide both field groups. Otherwise exactly one group is
            // visible: packages and preparations show the package fields, while other items,
            // including no item, show the brand or ingredient fields.
            if (PrescriptionTypeIsLibOnly)
            {
                PakningVisible = MerkevareOrVirkestoffVisible = Visibility.Collapsed;
            }
            else
            {
                PakningVisible = S15PrescribableItem != null && (S15PrescribableItem.IsLegemiddelPakning || S15PrescribableItem.IsPreparation)
                    ? Visibility.Visible
                    : Visibility.Collapsed;

                MerkevareOrVirkestoffVisible = PakningVisible == Visibility.Visible
                ? Visibility.Collapsed
                : Visibility.Visible;
            }

            // The server-backed setup needs both a selected item and a context; if either is
            // missing, the item-dependent fields are reset instead.
            if (S15PrescribableItem != null && Context != null)
            {
                // When a non-importable item is being loaded, the options load is skipped, but
                // reimbursement codes, conditions and dose units below are still configured.
                if (!IsLoadingNonImportableItem)
                {
                    // The patient's gender, or null when there is no patient, is passed so the
                    // service can return gender-specific durations.
                    var options = medicationService.LoadDataForInitializingS15(
                        S15PrescribableItem.PrescribableObject,
                        S15PrescribableItem.FreeTextMedicationId,
                        S15PrescribableItem.PreparationId,
                        Context.Patient?.Patient.Gender);
                    // Select is lazy, so these casts run when PopulateMedicationList enumerates
                    // the packages. An option of another runtime type throws InvalidCastException
                    // at that point.
                    var packages = options.PackageOptions.Select(x => (OppfLegemiddelpakning)x);
                    var merkevare = (OppfLegemiddelMerkevare)options.MerkevareOption;
                    var virkestoff = (OppfLegemiddelVirkestoff)options.LegemiddelVirkestoff;
                    PopulateMedicationList(packages, merkevare, virkestoff, options.Units);

                    // The female duration applies only to a female patient; male, unknown gender
                    // or no patient all use the male duration.
                    var validDuration = Context.Patient?.Patient?.Gender == CsGenderEnum.Female
                        ? options.PrescriptionValidDurationForFemale
                        : options.PrescriptionValidDurationForMale;

                    // True only for a female patient when the female duration is exactly 7 days
                    // and the male duration exactly 365 days.
                    IsToxicDrugForFertileWoman = Context.Patient?.Patient?.Gender == CsGenderEnum.Female &&
                        options.PrescriptionValidDurationForFemale == TimeSpan.FromDays(7) &&
                        options.PrescriptionValidDurationForMale == TimeSpan.FromDays(365);

                    // Compares the duration with the span to the same date next year, which is 365
                    // or 366 days depending on whether a leap day falls within it. A 365-day
                    // duration is therefore enabled, and a 400-day duration is not.
                    IsMedicationLifetimeEnabled = validDuration <= clock.Now.Date.AddYears(1) - clock.Now.Date;

                    // The date is today plus the valid duration, and initialMedicationLifetime
                    // keeps this computed value alongside the editable one.
                    MedicationLifetime = initialMedicationLifetime = clock.Now.Date.AddDays(validDuration.TotalDays);

                    ConfigureKortdoseField(options.Kortdoses);

                    // The current Application is read before ApplicationList is rebuilt and
                    // written back afterwards, so the rebuild does not lose it. For example, item
                    // entries ["A"] and coding-system names ["X","Y"] give ["A","","X","Y"]. A
                    // current value "Z" that is not in the list is inserted first, giving
                    // ["Z","A","","X","Y"].
                    var medicationApplication = Application;
                    var bruksomrader = codingSystems.Bruksomrade.All.Select(x => x.DN);
                    if (options.Bruksomrader != null && options.Bruksomrader.Count > 0)
                    {
                        // This adds an empty entry to the options' own list, after the item's
                        // entries and before the coding-system names.
                        options.Bruksomrader.Add(string.Empty);
                        ApplicationList = options.Bruksomrader.Concat(bruksomrader).ToList();
                    }
                    else
                    {
                        ApplicationList = bruksomrader.ToList();
                    }

                    if (!(string.IsNullOrEmpty(medicationApplication)))
                    {
                        if (!ApplicationList.Contains(medicationApplication))
                        {
                            ApplicationList.Insert(0, medicationApplication);
                        }
                    }
                    Application = medicationApplication;

                    ConfigureVirkestoffField(options.Virkestoffs);
                    ConfigureForholdsRegelVedInntakField(options.ForholdsRegelVedInntak);

                    // The dose unit stored on the item here is read by the loop below when it sets
                    // the unit on each simple structured dose.
                    S15PrescribableItem.DoseUnit = options.DosingUnit;
                }

                // Runs on both the loaded and the skipped-load path, using whatever item data is
                // already present.
                ConfigureRefusjonsKodeField();
                LoadVilkarsForPrescription();

                foreach (var ssd in SimpleStructuredDosing)
                {
                    // Passes null when the item has no dose unit.
                    ssd.SetDoseUnit(S15PrescribableItem.DoseUnit != null ? S15PrescribableItem.DoseUnit.DN : null);
                }
            }
            else
            {
                // Clears the references and item-specific fields. MedicationList and
                // OrganizationList are cleared in place, while KortdoseList gets a new instance.
                // Generic substitution returns to checked, and every simple dose falls back to the
                // coding system's generic dose unit.
                oldVibItemId = Guid.Empty;
                refHjemmel = null;
                refKodeFromOldVibItem = null;
                ref3AppConfig = null;
                treatmentId = null;
                Indication = string.Empty;

                KortdoseList = new KortdoseListWrapper();

                DssnText = string.Empty;
                DrugAuthorizationRequestReason = string.Empty;

                UseIsAsNeeded = UseIsCourse = UseIsFixed = false;

                IsCheckedGenericSubstitutionCheckBox = true;
                GenericSubstitutionText = string.Empty;

                ReIteration = 0;
                EstimatedEndDate = null;
                IsMedicationLifetimeEnabled = false;

                Application = string.Empty;
                GuardianAccessReservation = false;
                LockedPrescription = false;
                PrescribeInNameOfDoctor = false;

                ShowOverflowEndDateInformation = false;

                MedicationList.Clear();
                SelectedMedication = null;

                OrganizationList.Clear();
                SelectedOrganization = null;

                StopDate = null;
                StopReasonText = string.Empty;

                TreatmentStartDateEnabled = true;

                FirstDeliveryDate = null;

                ConfigureKortdoseField(null);
                ConfigureForholdsRegelVedInntakField(null);

                foreach (var ssd in SimpleStructuredDosing)
                {
                    ssd.SetDoseUnit(codingSystems.DoseringEnhet.Dose.DN);
                }
            }

            // Recomputed after both branches so the default quantity follows the new item type;
            // automatic calculations are then re-initialized with the current enabled setting.
            AntallSelected = MengdeSelected = GetDefaultAntallMengde();
            InitAutomaticCalculations(true, AutomaticCalculationsAreEnabled);
            CreateTemplateFromPrescription = false;
            MakeChangeReasonRequired();
            // Inverting the value instead of assigning true makes it differ from the previous
            // value on every item change.
            ShouldFocusAntallOrMengde = !ShouldFocusAntallOrMengde;
        }

        /// <summary>
        /// The structured tab is chosen only when it is requested and visible, and at least one of
        /// these holds: the item has structured dosing that is valid as simple structured dosing,
        /// the free-text dosing is empty, or any simple dose row has a dose. For example, a request
        /// with free text present, no dose rows and no structured dosing on the item leaves the tab
        /// unselected.
        /// </summary>
        private void SetActiveDosingTab(bool showStructuredDosingTab)
        {
            IsStructuredDosingTabSelected = showStructuredDosingTab && StructuredDosingVisibility == Visibility.Visible
                                            && ((prescribableItemHasStructuredDosing && IsDosingValidAsSimpleStructuredDosing) || string.IsNullOrEmpty(DssnText)
                                                || (SimpleStructuredDosing.Any(x => x.HasDose)));
        }

        /// <summary>
        /// Forces registration-only and then disables the prescription type choice;
        /// SetPrescriptionTypesEnabled would disable it for group V items anyway.
        /// </summary>
        private void SetPrescriptionTypeForKosttilskudd()
        {
            InitializePrescriptionType(PrescriptionType.RegistrationOnly);
            SetPrescriptionTypesEnabled(false);
        }

        /// <summary>
        /// The enable flag is ignored for group V items: passing true still leaves the choice
        /// disabled for them.
        /// </summary>
        private void SetPrescriptionTypesEnabled(bool enable)
        {
            bool isKosttilskudd = S15PrescribableItem != null &&
                S15PrescribableItem.Reseptgruppe == PrescriptionGroup.ReseptGruppeK.V;
            PrescriptionTypesEnabled = enable && !isKosttilskudd;
        }

        private void LoadVilkarsForPrescription()
        {
            // FreeTextMedication is kept only when none of the flags below match. The checks run in order
            // and the first match wins.
            var itemType = MedicineSearchResultItemType.FreeTextMedication;

            if (S15PrescribableItem.IsLegemiddelMerkevare)
            {
                itemType = MedicineSearchResultItemType.Medicine;
            }
            else if (S15PrescribableItem.IsLegemiddelPakning)
            {
                itemType = MedicineSearchResultItemType.Package;
            }
            else if (S15PrescribableItem.IsLegemiddelVirkestoff)
            {
                itemType = MedicineSearchResultItemType.Ingredient;
            }
            else if (S15PrescribableItem.IsPreparation)
            {
                // The IsPreparation flag maps to the Preparation search type.
                itemType = MedicineSearchResultItemType.Preparation;
            }

            // A non-empty FestId takes precedence over the item's own Id, and the flag tells the
            // service which kind of id it receives.
            var isFestSearch = !string.IsNullOrEmpty(S15PrescribableItem.FestId);
            var vilkarsInFestel = medicationSearchService.GetVilkarBySearchId(
                itemType,
                isFestSearch
                    ? S15PrescribableItem.FestId
                    : S15PrescribableItem.Id,
                isFestSearch);
            // A null result leaves Vilkars unchanged rather than clearing it.
            if (vilkarsInFestel != null)
            {
                Vilkars = vilkarsInFestel.ToList();
            }


            // The organization list is loaded only when configuration marks the local organization
            // as a hospital.
            if (configurationService.LocalOrganizationIsHospital())
            {
                GetOrganizationList();
            }
        }
    }
}
