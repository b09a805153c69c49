/*
 * Drives a two-step dialog that builds a Helfo reimbursement application for the current patient.
 * The application covers either medications (FEST or medication-list items, free-text medicines,
 * preparations) or a nutrition product, and the form is written into the SoknadHelfo document of
 * an M2 message. Setting Patient requests an empty unsigned M2. Send later fills that message from
 * the bound properties and then either signs and submits it or stores it as a draft. Most property
 * callbacks and collection handlers end in UpdateCanSend, which recomputes CanSend from the whole
 * form. The InitializeFor methods run the path backwards, rebuilding medications and fields from a
 * stored message.
 */
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.ConditionValidators;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Common;
using FM.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System.ComponentModel;
using FM.Common.Framework.I18N;
using FM.Common.Framework;
using FM.Common.DataModel.Viewer;
using System.Diagnostics.CodeAnalysis;
using FM.Common.DataModel.Felleskomponent.V1;
using FM.Common.DataModel.M2.V2017_12_01;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Stds;
using FM.Common.DataModel.Stds.Base64;
using FM.Common.ClientServerApi;
using System.Xml.Linq;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.DataModel;
using VALMEBEX.Common.DataModel.Viewer;
using CV = FM.Common.DataModel.Stds.CV;
using Ident = FM.Common.DataModel.Felleskomponent.V1.Ident;
using IHelfoApplicationStatusProvider = FM.Common.DataModel.Viewer.IHelfoApplicationStatusProvider;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The view model is a popup that takes part in context changes and rejects every one of them
    /// while open. All state lives in the bound properties declared below, whose backing fields sit
    /// at the end of the class; every setter raises PropertyChanged, which is what the RuleFor and
    /// CallbackFor registrations in the constructor react to.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Mangler not√©r")]
    [HelpContext(HelpContexts.ScreenS16)]
    public class S16HelfoApplicationViewModel : ContextAwareViewModelBase<S16HelfoApplicationViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        /// <summary>
        /// All collaborators are constructor-injected and only assigned once. The s11, s14, s17,
        /// s44 and s46 presenters are called from the command methods and their return values are
        /// used directly, while applicationService, messageRequestService and refusjonService
        /// answer through callbacks passed in with the request.
        /// </summary>
        private readonly IViewNavigator navigator;
        private readonly IMessageRequestService messageRequestService;
        private readonly IViewAndModelProvider provider;
        private readonly IFileChooser fileChooser;
        private readonly IApplicationService applicationService;
        private readonly IS46CodedValueSearchPresenter s46Presenter;
        private readonly IConditionValidatorProvider conditionValidatorProvider;
        private readonly IMedicationService medicationService;
        private readonly IS17SearchInHerPresenter s17Presenter;
        private readonly IS11MedicationSearchPresenter s11Presenter;
        private readonly IS44SignMsgHeadPresenter s44Presenter;
        private readonly IVibService vibService;
        private readonly ILegemiddelToMerkevareMapper merkevareMapper;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IClock clock;
        private readonly IHelfoApplicationStatusProvider helfoApplicationStatusProvider;
        private readonly IRefusjonService refusjonService;
        private readonly IPreparationService preparationService;
        private readonly IConfigurationService configurationService;
        private readonly IS14RegisterMedicationPreparationPresenter s14Presenter;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly ICodingSystems codingSystems;

        /// <summary>
        /// Computed from RefusjonsHjemmelContext, both in the constructor and in the callback on
        /// that property, so it follows whichever reimbursement basis is chosen.
        /// </summary>
        public string Title { get => title; set { title = value; RaisePropertyChanged(nameof(Title)); } }

        public string Reason { get => reason; set { reason = value; RaisePropertyChanged(nameof(Reason)); } }

        public string Note { get => note; set { note = value; RaisePropertyChanged(nameof(Note)); } }

        /// <summary>
        /// Only RefusjonsHjemmelCallback writes this label. It becomes "§3", the short form of a
        /// nutrition-product basis, or the OT text of the work-injury basis.
        /// </summary>
        public string RefusjonsHjemmelContext { get => refusjonshjemmelcontext; set { refusjonshjemmelcontext = value; RaisePropertyChanged(nameof(RefusjonsHjemmelContext)); } }

        /// <summary>
        /// Setting this runs RefusjonsHjemmelCallback and is one of the send conditions (it must be
        /// non-null). It is compared by reference-style == against the coded values in
        /// CodingSystems, both here and in the work-injury validation rules.
        /// </summary>
        public CodedValue RefusjonsHjemmel { get => refusjonshjemmel; set { refusjonshjemmel = value; RaisePropertyChanged(nameof(RefusjonsHjemmel)); } }

        public string NibProductName { get => nibproductname; set { nibproductname = value; RaisePropertyChanged(nameof(NibProductName)); } }

        /// <summary>
        /// Both flags end up in the message: this one as the coded Forstegangs value, the next as
        /// the plain Oppdatert bool. PopulateFromM2 sets them to false and true when a sent
        /// application is reopened.
        /// </summary>
        public bool IsCheckedFirstApplication { get => ischeckedfirstapplication; set { ischeckedfirstapplication = value; RaisePropertyChanged(nameof(IsCheckedFirstApplication)); } }

        public bool IsCheckedUpdateOfPreviousApplication { get => ischeckedupdateofpreviousapplication; set { ischeckedupdateofpreviousapplication = value; RaisePropertyChanged(nameof(IsCheckedUpdateOfPreviousApplication)); } }

        public bool IsCheckedUsedOutsideTheHospital { get => ischeckedusedoutsidethehospital; set { ischeckedusedoutsidethehospital = value; RaisePropertyChanged(nameof(IsCheckedUsedOutsideTheHospital)); } }

        public bool IsCheckedChronicDisease { get => ischeckedchronicdisease; set { ischeckedchronicdisease = value; RaisePropertyChanged(nameof(IsCheckedChronicDisease)); } }

        public bool IsCheckedProlongedTreatment { get => ischeckedprolongedtreatment; set { ischeckedprolongedtreatment = value; RaisePropertyChanged(nameof(IsCheckedProlongedTreatment)); } }

        /// <summary>
        /// Passed to both the send and the draft service calls alongside the message.
        /// OnContextChanged sets its default from the organisation type.
        /// </summary>
        public bool IsCheckedUseTariffH1 { get => ischeckedusetariffh1; set { ischeckedusetariffh1 = value; RaisePropertyChanged(nameof(IsCheckedUseTariffH1)); } }

        public bool IsEnabledRemoveApplicant { get => isenabledremoveapplicant; set { isenabledremoveapplicant = value; RaisePropertyChanged(nameof(IsEnabledRemoveApplicant)); } }

        public bool IsCheckedTreatmentPlanIsMade { get => ischeckedtreatmentplanismade; set { ischeckedtreatmentplanismade = value; RaisePropertyChanged(nameof(IsCheckedTreatmentPlanIsMade)); } }

        public bool IsCheckedAddictionRiskIsAssessed { get => ischeckedaddictionriskisassessed; set { ischeckedaddictionriskisassessed = value; RaisePropertyChanged(nameof(IsCheckedAddictionRiskIsAssessed)); } }

        public bool IsCheckedPainAnalysisIsConducted { get => ischeckedpainanalysisisconducted; set { ischeckedpainanalysisisconducted = value; RaisePropertyChanged(nameof(IsCheckedPainAnalysisIsConducted)); } }

        public bool IsCheckedSpecialist { get => ischeckedspecialist; set { ischeckedspecialist = value; RaisePropertyChanged(nameof(IsCheckedSpecialist)); } }

        public bool IsCheckedInstitution { get => ischeckedinstitution; set { ischeckedinstitution = value; RaisePropertyChanged(nameof(IsCheckedInstitution)); } }

        public bool IsCheckedPreviousTreatments { get => ischeckedprevioustreatments; set { ischeckedprevioustreatments = value; RaisePropertyChanged(nameof(IsCheckedPreviousTreatments)); } }

        /// <summary>
        /// The five step visibilities below are switched together by Continue, Back,
        /// UpdateOpioidFieldVisibility and InitializeForNibApplication. Step one is Visible at
        /// start, step two Hidden, and Send shows only on the last step or when no second step is
        /// needed.
        /// </summary>
        public Visibility IsVisibleContinue { get => isvisiblecontinue; set { isvisiblecontinue = value; RaisePropertyChanged(nameof(IsVisibleContinue)); } }

        public Visibility IsVisibleSend { get => isvisiblesend; set { isvisiblesend = value; RaisePropertyChanged(nameof(IsVisibleSend)); } }

        public Visibility IsVisibleBack { get => isvisibleback; set { isvisibleback = value; RaisePropertyChanged(nameof(IsVisibleBack)); } }

        public Visibility IsVisibleFirstStep { get => isvisiblefirststep; set { isvisiblefirststep = value; RaisePropertyChanged(nameof(IsVisibleFirstStep)); } }

        public Visibility IsVisibleSecondStep { get => isvisiblesecondstep; set { isvisiblesecondstep = value; RaisePropertyChanged(nameof(IsVisibleSecondStep)); } }

        public Visibility IsVisibleUseTariffH1 { get => isvisibleusetariffh1; set { isvisibleusetariffh1 = value; RaisePropertyChanged(nameof(IsVisibleUseTariffH1)); } }

        /// <summary>
        /// Visible only while at least one opioid medication is listed. Several checks compare
        /// against Visible exactly, so Hidden and Collapsed both switch off the opioid requirements
        /// in CanSend and the AnyAllowedPrescribers rule.
        /// </summary>
        public Visibility IsVisibleOpioidField { get => isvisibleopioidfield; set { isvisibleopioidfield = value; RaisePropertyChanged(nameof(IsVisibleOpioidField)); } }

        public Visibility PreviousTreatmentVisibility { get => previoustreatmentvisibility; set { previoustreatmentvisibility = value; RaisePropertyChanged(nameof(PreviousTreatmentVisibility)); } }

        public Visibility NoPreviousTreatmentCodesVisibility { get => noprevioustreatmentcodesvisibility; set { noprevioustreatmentcodesvisibility = value; RaisePropertyChanged(nameof(NoPreviousTreatmentCodesVisibility)); } }

        public PatientItem Patient { get => patient; set { patient = value; RaisePropertyChanged(nameof(Patient)); } }

        /// <summary>
        /// Filled asynchronously by RequestEmptyM2Callback. PopulateM2Message reads and changes
        /// this same object in place, so it must be set before Send is used.
        /// </summary>
        public MsgHead Message { get => message; set { message = value; RaisePropertyChanged(nameof(Message)); } }

        public ObservableCollection<BufferedFile> Attachments { get => attachments; set { attachments = value; RaisePropertyChanged(nameof(Attachments)); } }

        public BufferedFile SelectedAttachment { get => selectedattachment; set { selectedattachment = value; RaisePropertyChanged(nameof(SelectedAttachment)); } }

        public bool CanRemoveAttachment { get => canremoveattachment; set { canremoveattachment = value; RaisePropertyChanged(nameof(CanRemoveAttachment)); } }

        public ObservableCollection<PreviousMedicineItem> PreviousMedicines { get => previousmedicines; set { previousmedicines = value; RaisePropertyChanged(nameof(PreviousMedicines)); } }

        public PreviousMedicineItem SelectedPreviousMedicine { get => selectedpreviousmedicine; set { selectedpreviousmedicine = value; RaisePropertyChanged(nameof(SelectedPreviousMedicine)); } }

        public ObservableCollection<ReasonType> AllowedReasonsWhyDrugCannotBeUsed { get => allowedreasonswhydrugcannotbeused; set { allowedreasonswhydrugcannotbeused = value; RaisePropertyChanged(nameof(AllowedReasonsWhyDrugCannotBeUsed)); } }

        public bool CanRemovePreviousMedicine { get => canremovepreviousmedicine; set { canremovepreviousmedicine = value; RaisePropertyChanged(nameof(CanRemovePreviousMedicine)); } }

        public string InstitutedBy { get => institutedby; set { institutedby = value; RaisePropertyChanged(nameof(InstitutedBy)); } }

        public ObservableCollection<AllowedPrescriberListItem> AllowedPrescribers { get => allowedprescribers; set { allowedprescribers = value; RaisePropertyChanged(nameof(AllowedPrescribers)); } }

        public AllowedPrescriberListItem SelectedAllowedPrescriber { get => selectedallowedprescriber; set { selectedallowedprescriber = value; RaisePropertyChanged(nameof(SelectedAllowedPrescriber)); } }

        public bool CanSend { get => cansend; set { cansend = value; RaisePropertyChanged(nameof(CanSend)); } }

        public ObservableCollection<CodedValue> DiagnosisItems { get => diagnosisitems; set { diagnosisitems = value; RaisePropertyChanged(nameof(DiagnosisItems)); } }

        public bool CanRemoveDiagnosis { get => canremovediagnosis; set { canremovediagnosis = value; RaisePropertyChanged(nameof(CanRemoveDiagnosis)); } }

        public CodedValue SelectedDiagnosis { get => selecteddiagnosis; set { selecteddiagnosis = value; RaisePropertyChanged(nameof(SelectedDiagnosis)); } }

        public Visibility MedicationVisibility { get => medicationvisibility; set { medicationvisibility = value; RaisePropertyChanged(nameof(MedicationVisibility)); } }

        public IEnumerable<CodedValue> ApplicationBasisList { get => applicationbasislist; set { applicationbasislist = value; RaisePropertyChanged(nameof(ApplicationBasisList)); } }

        public CodedValue SelectedApplicationBasis { get => selectedapplicationbasis; set { selectedapplicationbasis = value; RaisePropertyChanged(nameof(SelectedApplicationBasis)); } }

        public Visibility FoodstuffVisibility { get => foodstuffvisibility; set { foodstuffvisibility = value; RaisePropertyChanged(nameof(FoodstuffVisibility)); } }

        public bool IsHelfoApplicationForNib { get => ishelfoapplicationfornib; set { ishelfoapplicationfornib = value; RaisePropertyChanged(nameof(IsHelfoApplicationForNib)); } }

        public bool IsHelfoApplicationForRefusjonsHjemmel3 { get => ishelfoapplicationforrefusjonshjemmel3; set { ishelfoapplicationforrefusjonshjemmel3 = value; RaisePropertyChanged(nameof(IsHelfoApplicationForRefusjonsHjemmel3)); } }

        public bool IsHelfoApplicationForYrkesskade { get => ishelfoapplicationforyrkesskade; set { ishelfoapplicationforyrkesskade = value; RaisePropertyChanged(nameof(IsHelfoApplicationForYrkesskade)); } }

        public Visibility ShowYrkesskadeCheckboxes { get => showyrkesskadecheckboxes; set { showyrkesskadecheckboxes = value; RaisePropertyChanged(nameof(ShowYrkesskadeCheckboxes)); } }

        /// <summary>
        /// Defaults to true. Only GetVilkarByRefusjonsgruppeIdCallback changes it, for
        /// nutrition-product applications. While it is false, both the InstitutedBy rule and
        /// CanSend require a non-blank InstitutedBy.
        /// </summary>
        public bool UserHasPassedStructuredCondition21 { get => userhaspassedstructuredcondition21; set { userhaspassedstructuredcondition21 = value; RaisePropertyChanged(nameof(UserHasPassedStructuredCondition21)); } }

        public bool ApplicationSent { get => applicationsent; set { applicationsent = value; RaisePropertyChanged(nameof(ApplicationSent)); } }

        /// <summary>
        /// Used as the RefusjonsHjemmelContext label for every basis that is neither work injury
        /// nor a nutrition-product basis.
        /// </summary>
        public const string RefusjonsHjemmel3 = "§3";

        public bool AllPreviousMedicinesAreValid { get => allpreviousmedicinesarevalid; set { allpreviousmedicinesarevalid = value; RaisePropertyChanged(nameof(AllPreviousMedicinesAreValid)); } }

        public bool DiagnosisIsValid { get => diagnosisisvalid; set { diagnosisisvalid = value; RaisePropertyChanged(nameof(DiagnosisIsValid)); } }

        public bool AnyAllowedPrescribers { get => anyallowedprescribers; set { anyallowedprescribers = value; RaisePropertyChanged(nameof(AnyAllowedPrescribers)); } }

        public CodedValue NibProductGroup { get => nibproductgroup; set { nibproductgroup = value; RaisePropertyChanged(nameof(NibProductGroup)); } }

        public bool AllowComboboxDropDown { get => allowcomboboxdropdown; set { allowcomboboxdropdown = value; RaisePropertyChanged(nameof(AllowComboboxDropDown)); } }

        public string ReasonWatermark { get => reasonwatermark; set { reasonwatermark = value; RaisePropertyChanged(nameof(ReasonWatermark)); } }

        public ObservableCollection<IS15PrescribableItem> Medications { get => medications; set { medications = value; RaisePropertyChanged(nameof(Medications)); } }

        public IS15PrescribableItem SelectedMedication { get => selectedmedication; set { selectedmedication = value; RaisePropertyChanged(nameof(SelectedMedication)); } }

        public bool CanAddFestMedication { get => canaddfestmedication; set { canaddfestmedication = value; RaisePropertyChanged(nameof(CanAddFestMedication)); } }

        public bool CanAddLibMedication { get => canaddlibmedication; set { canaddlibmedication = value; RaisePropertyChanged(nameof(CanAddLibMedication)); } }

        public bool CanRemoveMedication { get => canremovemedication; set { canremovemedication = value; RaisePropertyChanged(nameof(CanRemoveMedication)); } }

        /// <summary>
        /// These three lists are not created in this class. GetCurrentAddedMedications passes them
        /// to AddRange, and AddSearchResultMedication and RemoveMedication change them, so the
        /// caller must assign them before the medication commands run.
        /// </summary>
        public IList<string> OriginalMedicineIds { get => originalmedicineids; set { originalmedicineids = value; RaisePropertyChanged(nameof(OriginalMedicineIds)); } }

        public IList<Guid> OriginalFreetextIds { get => originalfreetextids; set { originalfreetextids = value; RaisePropertyChanged(nameof(OriginalFreetextIds)); } }

        public IList<Guid> OriginalPreparationIds { get => originalpreparationids; set { originalpreparationids = value; RaisePropertyChanged(nameof(OriginalPreparationIds)); } }

        public IEnumerable<CV> NoPreviousTreatmentItems { get => noprevioustreatmentitems; set { noprevioustreatmentitems = value; RaisePropertyChanged(nameof(NoPreviousTreatmentItems)); } }

        public CV NoPreviousTreatmentItemSelected { get => noprevioustreatmentitemselected; set { noprevioustreatmentitemselected = value; RaisePropertyChanged(nameof(NoPreviousTreatmentItemSelected)); } }

        /// <summary>
        /// Guid.Empty marks an application that is not a stored draft. PopulateFromM2 uses that to
        /// choose whether the message or the helper supplies the instituting party and the
        /// first-time flags, and the id is passed unchanged to the send and draft calls.
        /// </summary>
        public Guid DraftHelfoAppId { get => drafthelfoappid; set { drafthelfoappid = value; RaisePropertyChanged(nameof(DraftHelfoAppId)); } }

        public string SendButtonText { get => sendbuttontext; set { sendbuttontext = value; RaisePropertyChanged(nameof(SendButtonText)); } }

        public IEnumerable<CV> SeriousIllnessSeverityList { get => seriousillnessseveritylist; set { seriousillnessseveritylist = value; RaisePropertyChanged(nameof(SeriousIllnessSeverityList)); } }

        public CV SelectedSeriousIllnessSeverity { get => selectedseriousillnessseverity; set { selectedseriousillnessseverity = value; RaisePropertyChanged(nameof(SelectedSeriousIllnessSeverity)); } }

        public string PrioritizationCriteria { get => prioritizationcriteria; set { prioritizationcriteria = value; RaisePropertyChanged(nameof(PrioritizationCriteria)); } }

        /// <summary>
        /// Two flags backing a pair of options. Only the combination with exactly one true passes
        /// IsMaximalDailyDoseValid, and GetSelectedDosage turns them into 100 or 300 OMEQ in the
        /// message.
        /// </summary>
        public bool MaximumOpioidDose100 { get => maximumopioiddose100; set { maximumopioiddose100 = value; RaisePropertyChanged(nameof(MaximumOpioidDose100)); } }

        public bool MaximumOpioidDose300 { get => maximumopioiddose300; set { maximumopioiddose300 = value; RaisePropertyChanged(nameof(MaximumOpioidDose300)); } }

        public ObservableCollection<MorphineEquivelantLink> OpioidHyperlinks { get => opioidhyperlinks; set { opioidhyperlinks = value; RaisePropertyChanged(nameof(OpioidHyperlinks)); } }

        public bool IsSingleOpioidLink { get => issingleopioidlink; set { issingleopioidlink = value; RaisePropertyChanged(nameof(IsSingleOpioidLink)); } }

        /// <summary>
        /// Sent as the HPR or HER id of anything typed by hand instead of picked from the register.
        /// AllowedPrescriberListItem.IsFreeText compares ids against this value.
        /// </summary>
        public const string FreeTextHprOrHerId = "0";

        public bool IsCheckedWorkInjury { get => ischeckedworkinjury; set { ischeckedworkinjury = value; RaisePropertyChanged(nameof(IsCheckedWorkInjury)); } }

        public bool IsCheckedWorkInjuryIsReasonForTreatment { get => ischeckedworkinjuryisreasonfortreatment; set { ischeckedworkinjuryisreasonfortreatment = value; RaisePropertyChanged(nameof(IsCheckedWorkInjuryIsReasonForTreatment)); } }

        /// <summary>
        /// Holds the instituting party, either a register item or free text with a person or
        /// organisation kind. Its update action writes back into IsCheckedSpecialist,
        /// IsCheckedInstitution and InstitutedBy.
        /// </summary>
        private InstitutedByHelper InstitutedHelper { get; set; }

        /// <summary>
        /// The patient's current medication list. AddLibMedication does nothing while it is null.
        /// </summary>
        public IList<LibItemInfo> CurrentMedications { get; set; }

        public S16HelfoApplicationViewModel(IViewNavigator navigator, IMessageRequestService messageRequestService, IViewAndModelProvider provider, IFileChooser fileChooser, IApplicationService applicationService, IS46CodedValueSearchPresenter s46Presenter, IConditionValidatorProvider conditionValidatorProvider, IMedicationService medicationService, IS17SearchInHerPresenter s17Presenter, IS11MedicationSearchPresenter s11Presenter, IS44SignMsgHeadPresenter s44Presenter, IVibService vibService, ILegemiddelToMerkevareMapper merkevareMapper, IMessageBoxPresenter messageBoxPresenter, IClock clock, IHelfoApplicationStatusProvider helfoApplicationStatusProvider, IRefusjonService refusjonService, IPreparationService preparationService, IConfigurationService configurationService, IS14RegisterMedicationPreparationPresenter s14Presenter, IOpioidLinkService opioidLinkService, ICheckUserPrivilege checkUserPrivilege, ICodingSystems codingSystems)
        {
            // The body runs in a fixed order: store services, set defaults, register validation
            // rules, register callbacks, then subscribe to the file chooser. Defaults assigned
            // before the CallbackFor lines are set before any of those handlers exist.
            this.navigator = navigator;
            this.messageRequestService = messageRequestService;
            this.provider = provider;
            this.fileChooser = fileChooser;
            this.applicationService = applicationService;
            this.s46Presenter = s46Presenter;
            this.conditionValidatorProvider = conditionValidatorProvider;
            this.medicationService = medicationService;
            this.s17Presenter = s17Presenter;
            this.s11Presenter = s11Presenter;
            this.s44Presenter = s44Presenter;
            this.vibService = vibService;
            this.merkevareMapper = merkevareMapper;
            this.messageBoxPresenter = messageBoxPresenter;
            this.clock = clock;
            this.helfoApplicationStatusProvider = helfoApplicationStatusProvider;
            this.refusjonService = refusjonService;
            this.preparationService = preparationService;
            this.configurationService = configurationService;
            this.s14Presenter = s14Presenter;
            this.checkUserPrivilege = checkUserPrivilege;
            this.codingSystems = codingSystems;
            // Attachments are recognised in the message by this document type. GetAttachments,
            // AddAttachmentsFromM2 and both InitializeForExistingApplication overloads filter
            // Message.Document with it.
            attachmentMessageType = CodingSystems.DocumentReferenceType.Attachment;

            // The links are loaded once per dialog. The single-link flag lets the view present one
            // link differently from a list.
            OpioidHyperlinks = new ObservableCollection<MorphineEquivelantLink>(opioidLinkService.GetAll());
            IsSingleOpioidLink = OpioidHyperlinks.Count == 1;

            // With 100 on and 300 off, IsMaximalDailyDoseValid is true from the start (true ^
            // false).
            MaximumOpioidDose100 = true;
            // RefusjonsHjemmelContext is still null here, so the first title is built without a
            // basis. The callback registered further down replaces it once a basis is set.
            Title = I18N.S16Title(RefusjonsHjemmelContext);

            // Rebuilt on every PopulateM2Message. Each tuple pairs a local free-text or
            // preparation id with the Uuid given to it in the message.
            freeTextIdSvarId = new List<Tuple<Guid, Guid>>();
            preparationIdSvarId = new List<Tuple<Guid, Guid>>();
            
            Medications = new ObservableCollection<IS15PrescribableItem>();
            
            // The helper reports (name, isSpecialist) through this action. Each assignment raises
            // its own callback: setting IsCheckedSpecialist or IsCheckedInstitution may clear the
            // other box, and setting InstitutedBy calls UpdateInstitutedByInHelper. The helper's
            // inUpdateAction flag makes those nested calls no-ops.
            InstitutedHelper = new InstitutedByHelper((name, isSpecialist) =>
            {
                IsCheckedSpecialist = isSpecialist;
                IsCheckedInstitution = !isSpecialist;
                InstitutedBy = name;
            });

            // Institution is the default kind of instituting party. All opioid assessment boxes
            // start checked, and previous treatments start unchecked, which shows the "no previous
            // treatment" code list instead.
            IsCheckedInstitution = true;
            IsCheckedFirstApplication = true;
            IsCheckedUsedOutsideTheHospital = true;
            IsCheckedChronicDisease = true;
            IsCheckedProlongedTreatment = true;
            IsCheckedTreatmentPlanIsMade = true;
            IsCheckedAddictionRiskIsAssessed = true;
            IsCheckedPainAnalysisIsConducted = true;
            IsCheckedPreviousTreatments = false;
            UserHasPassedStructuredCondition21 = true;
            AllowedPrescribers = new ObservableCollection<AllowedPrescriberListItem>();
            PreviousMedicines = new ObservableCollection<PreviousMedicineItem>();
            // One shared static list of reasons is given to every row. PreviousMedicineItem
            // exposes the same list.
            AllowedReasonsWhyDrugCannotBeUsed = ReasonType.AllowedReasonsWhyDrugCannotBeUsedStatic;

            // The first step is visible. The second is Hidden rather than Collapsed, and Back and
            // Send stay collapsed until Continue or UpdateOpioidFieldVisibility changes them.
            IsVisibleFirstStep = Visibility.Visible;
            IsVisibleSecondStep = Visibility.Hidden;
            IsVisibleBack = Visibility.Collapsed;
            IsVisibleSend = Visibility.Collapsed;
            IsVisibleUseTariffH1 = Visibility.Visible;
            FoodstuffVisibility = Visibility.Collapsed;
            MedicationVisibility = Visibility.Visible;
            ShowYrkesskadeCheckboxes = Visibility.Collapsed;
            IsHelfoApplicationForNib = false;
            IsHelfoApplicationForRefusjonsHjemmel3 = false;
            IsHelfoApplicationForYrkesskade = false;

            Attachments = new ObservableCollection<BufferedFile>();
            DiagnosisItems = new ObservableCollection<CodedValue>();
            SeriousIllnessSeverityList = CodingSystems.SeriousIllnessSeverity.All;

            // Reason is also re-checked in UpdateCanSend with string.IsNullOrEmpty, so the rule
            // and the button agree on an empty string.
            RuleFor(x => x.Reason).MustNotBeEmpty().WithMessage(I18N.S16ValidationErrorMissingReason);
            // Checked only when previous treatments is ticked, and re-evaluated when that box
            // changes.
            RuleFor(x => x.AllPreviousMedicinesAreValid).DependsOn(x => x.IsCheckedPreviousTreatments).Must(x => x).WithMessage(I18N.S16ValidationErrorPreviousMedicinesMissingReason);
            // DiagnosisIsValid is not set by the user. UpdateCanSend sets it to
            // DiagnosisItems.Any(), and this rule reports the missing diagnosis.
            RuleFor(x => x.DiagnosisIsValid).Must(x => x).WithMessage(I18N.S16ValidationErrorMissingDiagnosis);
            // The application basis is required only for nutrition-product applications, matching
            // the NIB condition in UpdateCanSend.
            RuleFor(x => x.SelectedApplicationBasis).When(y => IsHelfoApplicationForNib).Must(x => x != null).WithMessage(I18N.S16ValidationErrorNoSelectedApplicationBasis);

            // The condition reduces to "passed the structured condition, or InstitutedBy is not
            // blank". For example, with the flag false and InstitutedBy "  ", the rule fails.
            RuleFor(x => x.InstitutedBy)
                .DependsOn(x => UserHasPassedStructuredCondition21)
                .Must(x => UserHasPassedStructuredCondition21 || (!UserHasPassedStructuredCondition21 && !string.IsNullOrWhiteSpace(x)))
                .WithMessage(I18N.S16ValidationErrorEmptyInstitutedBy);

            // Prescribers are required only while the opioid field is Visible.
            // AnyAllowedPrescribers counts only non-blank rows, through GetGyldigForskriver.
            RuleFor(x => x.AnyAllowedPrescribers)
                .Must(x => x || IsVisibleOpioidField != Visibility.Visible)
                .WithMessage(I18N.S16ValidationErrorNoAllowedPrescribers);

            // When previous treatments are unchecked on a medication application, a "no previous
            // treatment" reason must be chosen instead. Nutrition-product applications collapse
            // MedicationVisibility, so the rule is skipped there.
            RuleFor(x => x.NoPreviousTreatmentItemSelected)
                .DependsOn(x => x.IsCheckedPreviousTreatments)
                .DependsOn(x => x.MedicationVisibility)
                .When(y => !y.IsCheckedPreviousTreatments && y.MedicationVisibility == Visibility.Visible)
                .Must(x => x != null)
                .WithMessage(I18N.S16ValidationErrorNoPreviousTreatmentCodeSelected);

            // IsHelfoApplicationForRefusjonsHjemmel3 is set by RefusjonsHjemmelCallback, so the
            // severity becomes mandatory once a §3 basis has been chosen.
            RuleFor(x => x.SelectedSeriousIllnessSeverity)
                .When(y => IsHelfoApplicationForRefusjonsHjemmel3).Must(x => x != null)
                .WithMessage(I18N.S16ValidationErrorNoSelectedSeriousIllness);

            // Work-injury cases need both confirmations before they pass validation.
            RuleFor(x => x.IsCheckedWorkInjury)
                .When(x => x.RefusjonsHjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisYrkesskade)
                .Must(x => x)
                .WithMessage(I18N.S16ValidationErrorMissingWorkInjury);

            RuleFor(x => x.IsCheckedWorkInjuryIsReasonForTreatment)
                .When(x => x.RefusjonsHjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisYrkesskade)
                .Must(x => x)
                .WithMessage(I18N.S16ValidationErrorMissingWorkInjuryTreatmentReason);

            // The title follows the context label. Removing a medication is allowed only while
            // more than one remains, and removing an attachment whenever one is selected.
            // ExecuteNow runs the attachment callback once at registration.
            CallbackFor(x => x.RefusjonsHjemmelContext).Is(() => Title = I18N.S16Title(RefusjonsHjemmelContext));
            CallbackFor(x => x.SelectedMedication).Is(() => CanRemoveMedication = SelectedMedication != null && Medications.Count > 1);
            CallbackFor(x => x.SelectedAttachment).Is(() => CanRemoveAttachment = SelectedAttachment != null).ExecuteNow();
            // Setting the patient requests a fresh unsigned M2 for that patient, and later sends
            // fill that message in.
            CallbackFor(x => x.Patient).Is(RequestEmptyM2);
            CallbackFor(x => x.SelectedPreviousMedicine).Is(() => CanRemovePreviousMedicine = SelectedPreviousMedicine != null);
            CallbackFor(x => x.SelectedDiagnosis).Is(() => CanRemoveDiagnosis = SelectedDiagnosis != null);
            // These property callbacks fire only when the property itself is reassigned or changes
            // value. Adding to or removing from DiagnosisItems or AllowedPrescribers does not go
            // through their setters, so the methods that change those collections call
            // UpdateCanSend themselves.
            CallbackFor(x => x.DiagnosisItems).Is(UpdateCanSend);
            CallbackFor(x => x.SelectedApplicationBasis).Is(UpdateCanSend);
            CallbackFor(x => x.AllowedPrescribers).Is(UpdateCanSend);
            CallbackFor(x => x.SelectedSeriousIllnessSeverity).Is(UpdateCanSend);
            CallbackFor(x => x.NoPreviousTreatmentItemSelected).Is(UpdateCanSend);
            CallbackFor(x => x.MaximumOpioidDose100).Is(UpdateCanSend);
            CallbackFor(x => x.MaximumOpioidDose300).Is(UpdateCanSend);
            CallbackFor(x => x.IsCheckedWorkInjury).Is(UpdateCanSend);
            CallbackFor(x => x.IsCheckedWorkInjuryIsReasonForTreatment).Is(UpdateCanSend);
            // The watermark is blank for nutrition-product applications and shows the hint text
            // otherwise. ExecuteNow sets it once at start, when the flag is still false.
            CallbackFor(x => x.IsHelfoApplicationForNib).Is(() => ReasonWatermark = IsHelfoApplicationForNib ? string.Empty : I18N.S16ReasonWatermark).ExecuteNow();
            // Running it now gives both previous-treatment sections their first visibility from
            // the default unchecked box.
            CallbackFor(x => x.IsCheckedPreviousTreatments).Is(ProcessNoPreviousTreatmentCheckBox).ExecuteNow();
            NoPreviousTreatmentItems = CodingSystems.ReasonForPreApprovedDrugNotAttempted.All;
            // A basis change switches the kind-of-application flags and the title label through
            // RefusjonsHjemmelCallback.
            CallbackFor(x => x.RefusjonsHjemmel).Is(RefusjonsHjemmelCallback);
            CallbackFor(x => x.Reason).Is(UpdateCanSend);
            // A handler is attached to each new collection so that adding, removing or editing a
            // previous medicine updates CanSend.
            CallbackFor(x => x.PreviousMedicines)
                .Is(() =>
                {
                    // The handler is attached to whichever collection the property holds, so a
                    // collection assigned later gets its own subscription. Items already in a
                    // newly assigned collection get no item handler through this path, because
                    // only Add actions subscribe items.
                    if (PreviousMedicines != null)
                    {
                        PreviousMedicines.CollectionChanged += PreviousMedicinesCollectionChanged;
                    }
                })
                .ExecuteNow();
            // Specialist and institution act as a radio pair. Switching kind clears the free-text
            // instituting party when it belongs to the other kind.
            CallbackFor(x => x.IsCheckedSpecialist).Is(() =>
            {
                if (IsCheckedSpecialist)
                {
                    if (IsCheckedInstitution)
                    {
                        IsCheckedInstitution = false;
                    }
                    // IsPerson reports the kind of the register item when one is set, and
                    // otherwise the kind last used for free text.
                    if (!InstitutedHelper.IsPerson)
                    {
                        UpdateInstitutedByInHelper(string.Empty, true);
                    }
                }
            });
            CallbackFor(x => x.IsCheckedInstitution).Is(() =>
            {
                if (IsCheckedInstitution)
                {
                    if (IsCheckedSpecialist)
                    {
                        IsCheckedSpecialist = false;
                    }
                    if (InstitutedHelper.IsPerson)
                    {
                        UpdateInstitutedByInHelper(string.Empty, true);
                    }
                }
            });
            // Typing in the field feeds the helper without calling back into it, and the helper's
            // guard prevents loops.
            CallbackFor(x => x.InstitutedBy).Is(() => UpdateInstitutedByInHelper(InstitutedBy, false));
            // Run last among the setup steps because the Reason callback calls UpdateCanSend,
            // which reads Medications, DiagnosisItems, PreviousMedicines and AllowedPrescribers,
            // all created above.
            Reason = string.Empty;

            // Attachments arrive in three events: Selected adds the BufferedFile at once, Loaded
            // checks the total size, and Failed removes it.
            fileChooser.FileSelected += FileChooserFileSelected;
            fileChooser.FileLoaded += FileChooserFileLoaded;
            fileChooser.FileFailed += FileChooserFileFailed;

            // Sample content shown only in the designer. Both design-mode blocks leave the runtime
            // path untouched.
            if (IsInDesignMode)
            {
                Attachments.Add(new BufferedFile {Name = "Vedlegg 1"});
                Attachments.Add(new BufferedFile {Name = "Vedlegg 2"});
                Attachments.Add(new BufferedFile {Name = "Vedlegg 3"});
                Attachments.Add(new BufferedFile {Name = "Vedlegg 4"});
                Attachments.Add(new BufferedFile {Name = "Vedlegg 5"});
                Attachments.Add(new BufferedFile {Name = "Vedlegg 6 Vedlegg 6 Vedlegg 6 Vedlegg 6"});
                Attachments.Add(new BufferedFile {Name = "Vedlegg 7"});
                Attachments.Add(new BufferedFile {Name = "Vedlegg 8"});
                Attachments.Add(new BufferedFile {Name = "Vedlegg 8 Vedlegg 6 Vedlegg 6 Vedlegg 6"});
                Attachments.Add(new BufferedFile {Name = "Vedlegg 8"});
                Attachments.Add(new BufferedFile {Name = "Vedlegg 8"});
                Attachments.Add(new BufferedFile {Name = "Vedlegg 8 Vedlegg 6 Vedlegg 6 Vedlegg 6"});
                Attachments.Add(new BufferedFile {Name = "Vedlegg 8"});
                Attachments.Add(new BufferedFile {Name = "Vedlegg 8"});
                Attachments.Add(new BufferedFile {Name = "Vedlegg 8 Vedlegg 6 Vedlegg 6 Vedlegg 6"});
                Attachments.Add(new BufferedFile {Name = "Vedlegg 8"});
                Attachments.Add(new BufferedFile {Name = "Vedlegg 8"});
                Attachments.Add(new BufferedFile {Name = "Vedlegg 8 Vedlegg 6 Vedlegg 6 Vedlegg 6"});
                Attachments.Add(new BufferedFile {Name = "Vedlegg 8"});
            }
            if (IsInDesignMode)
            {
                RefusjonsHjemmel = CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3;
                IsVisibleOpioidField = Visibility.Collapsed;
                IsVisibleUseTariffH1 = Visibility.Collapsed;
                FoodstuffVisibility = Visibility.Visible;
                MedicationVisibility = Visibility.Visible;
                IsVisibleFirstStep = Visibility.Visible;
                IsVisibleSecondStep = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Switches between the previous-medicines list and the "no previous treatment" codes.
        /// Checking the box shows the list and hides the codes. The validity flag is recomputed so
        /// the DependsOn rule sees the new value.
        /// </summary>
        private void ProcessNoPreviousTreatmentCheckBox()
        {
            PreviousTreatmentVisibility = IsCheckedPreviousTreatments ? Visibility.Visible : Visibility.Collapsed;
            NoPreviousTreatmentCodesVisibility = IsCheckedPreviousTreatments ? Visibility.Collapsed : Visibility.Visible;
            AllPreviousMedicinesAreValid = AllPreviousMedicinesHaveReason();
        }

        /// <summary>
        /// Consulted by UpdateCanSend only while the opioid field is Visible.
        /// </summary>
        private bool IsMaximalDailyDoseValid()
        {
            // Exactly one of the two maximum-dose options must be chosen. Both or neither is
            // invalid.
            return MaximumOpioidDose100 ^ MaximumOpioidDose300;
        }
        
        /// <summary>
        /// Add and Remove are the only actions that attach or detach item handlers. Every action,
        /// including the others, still ends in UpdateCanSend.
        /// </summary>
        private void PreviousMedicinesCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                // Items are cast to INotifyPropertyChanged. PreviousMedicineItem raises
                // PropertyChanged when its Reason is set, and that is how choosing a reason in a
                // row can enable Send.
                foreach (INotifyPropertyChanged item in e.OldItems)
                {
                    item.PropertyChanged -= PreviousMedicationPropertyChanged;
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (INotifyPropertyChanged item in e.NewItems)
                {
                    item.PropertyChanged += PreviousMedicationPropertyChanged;
                }
            }
            UpdateCanSend();
        }

        private void PreviousMedicationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateCanSend();
        }

        /////////////////////////////////////////////////////////////
        #region Commands

        public void AddFestMedication()
        {
            // The search is limited by MedicineTypesToLookUp, and everything already applied for
            // or added is excluded.
            var medicineResult = s11Presenter.ShowS11ForHelfoPreviousTreatments(MedicineTypesToLookUp, true, GetCurrentAddedMedications());
            AddSearchResultMedication(medicineResult);
        }

        /// <summary>
        /// After the first medication is chosen, later searches are limited to the same kind,
        /// opioid or non-opioid. This keeps the list from mixing the two.
        /// </summary>
        private MedicineTypeFilter MedicineTypesToLookUp =>
            Medications.Any()
                ? (AllMedicinesAreOpioids
                    ? MedicineTypeFilter.Opioids
                    : MedicineTypeFilter.NotOpioids)
                : MedicineTypeFilter.All;

        /// <summary>
        /// Offers only items already on the patient's medication list, split into structured,
        /// free-text and preparation ids. The shared exclusion list and type filter apply as in
        /// AddFestMedication.
        /// </summary>
        public void AddLibMedication()
        {
            if (CurrentMedications != null)
            {
                // Only structured medicines with an ATC code, and free-text or preparation entries
                // with ids, from the current medication list are offered.
                var currentLabMedProdications = CurrentMedications
                    .Where(cm => !string.IsNullOrWhiteSpace(cm.AtcCode) && (cm.IsMerkevare || cm.IsPakning || cm.IsVirkestoff))
                    .Select(cm => new Tuple<string, Guid>(cm.LegemiddelId, cm.VibItemId))
                    .ToList();

                // Free-text and preparation entries are kept only when they carry an id.
                var currentFreeTextMedications = CurrentMedications.Where(cm => cm.IsFreeText && cm.FreeTextMedicationId.HasValue).Select(cm => cm.FreeTextMedicationId.Value).ToList();
                var currentPreparations = CurrentMedications.Where(cm => cm.IsPreparation && cm.PreparationId.HasValue).Select(cm => cm.PreparationId.Value).ToList();
                var medicineResult = s11Presenter.ShowS11ForLimitedResultSet(I18N.S16SelectItemFromLibTitle, currentLabMedProdications, MedicineTypesToLookUp, currentFreeTextMedications, currentPreparations, GetCurrentAddedMedications());
                AddSearchResultMedication(medicineResult);
            }
        }

        /// <summary>
        /// The result mixes FEST ids and Guid strings in one list. For example, one added free-text
        /// medicine with id g and one original FEST id "X" give ["g-as-string", "X"], plus the
        /// entries of the other lists.
        /// </summary>
        private IList<string> GetCurrentAddedMedications()
        {
            // The list excludes from search everything already applied for or added, including
            // free-text ids stored as strings.
            var currentAddedIds = new List<string>((from x in Medications where x.Legemiddel != null && !string.IsNullOrWhiteSpace(x.Legemiddel.Id) select x.Legemiddel.Id));
            currentAddedIds.AddRange(from x in Medications where x.IsFreeTextMedication && x.FreeTextMedicationId.HasValue select x.FreeTextMedicationId.Value.ToString());
            currentAddedIds.AddRange(OriginalMedicineIds);
            currentAddedIds.AddRange(from x in OriginalFreetextIds select x.ToString());
            currentAddedIds.AddRange(from x in OriginalPreparationIds select x.ToString());
            return currentAddedIds;
        }

        /// <summary>
        /// Turns one search result into a prescribable item, asks the user when a valid application
        /// already covers it or a related product, then adds it and records its id. A null result,
        /// or a FEST selection the mapper cannot map, adds nothing.
        /// </summary>
        private void AddSearchResultMedication(S11MedicationSearchPresenterResult searchResult)
        {
            if (searchResult != null)
            {
                IS15PrescribableItem newMedication = null;
                LegemiddelMerkevare mappedMerkevare = null;

                if (searchResult.SelectedLegemiddel != null)
                {
                    // The selected medicine is mapped to a brand-name item, possibly a different
                    // product than the one chosen. mappedMerkevare stays null for free-text and
                    // preparation selections.
                    mappedMerkevare = merkevareMapper.Map(searchResult.SelectedLegemiddel.Legemiddel, true);
                    if (mappedMerkevare != null)
                    {
                        // The FEST id is kept only when mapping returned the same product. If the
                        // selection was mapped to a different brand name, the original FEST id
                        // would point at the wrong item, so it is dropped.
                        var festid = mappedMerkevare.Id == searchResult.SelectedLegemiddel.Legemiddel.Id ? searchResult.SelectedLegemiddel.FestId : null;
                        newMedication = new S15Legemiddel(mappedMerkevare, festid, null);
                    }
                }
                else if (searchResult.SelectedFreeTextMedication != null)
                {
                    // Free-text medicines keep their own id as the item's free-text id. That id
                    // later becomes the key in the free-text SvarId pairs.
                    newMedication = new S15Legemiddel(searchResult.SelectedFreeTextMedication.LegemiddelMerkevare, null, searchResult.SelectedFreeTextMedication.Id);
                }
                else if (searchResult.SelectedPreparation != null)
                {
                    newMedication = new S15Preparation(searchResult.SelectedPreparation);
                }

                if (newMedication != null)
                {
                    // Preparations are never treated as vaccines, so Legemiddel is read only for
                    // non-preparations.
                    var isVaccine = !newMedication.IsPreparation && newMedication.Legemiddel.IsVaccine;
                    var id = newMedication.Id;
                    // Valid applications are read from the patient's stored application list,
                    // using the clock for validity.
                    var viewer = new HelfoApplicationsViewer(Patient.HelfoApplication, clock);
                    // The lookup key follows the item kind. Free text uses FreeTextMedicationId, a
                    // preparation uses PreparationId, and any other item uses its own Id as a
                    // one-element brand-name list. All lookups are limited to the current
                    // RefusjonsHjemmel.
                    var applications = newMedication.IsFreeTextMedication && newMedication.FreeTextMedicationId != null
                        ? viewer.GetValidHelfoApplicationsForFreeText(newMedication.FreeTextMedicationId.Value, RefusjonsHjemmel)
                        : newMedication.IsPreparation && newMedication.PreparationId != null
                            ? viewer.GetValidHelfoApplicationsForPreparation(newMedication.PreparationId.Value, RefusjonsHjemmel)
                            : viewer.GetValidHelfoApplicationsForBrandnames(new List<string> {id}, RefusjonsHjemmel);
                    
                    // Check parent relationships
                    if (applications != null && applications.Any())
                    {
                        // For the item's own application the message names the medication itself,
                        // using vaccine or medicine wording.
                        var names = isVaccine
                            ? I18N.S16HelfoApplicationAlreadyExistsForRelatedVaccineMessage(newMedication.MedicationDescriptionString)
                            : I18N.S16HelfoApplicationAlreadyExistsForRelatedMedicineMessage(newMedication.MedicationDescriptionString);

                        var valueSelectedByUser = messageBoxPresenter.ShowQuestion(I18N.S16HelfoApplicationAlreadyExistsTitle, names, MessageBoxButtons.Create(I18N.S16Ok, I18N.S16Cancel));
                        // Button index 1 is Cancel. Cancelling drops the selection, while OK adds
                        // it even though a valid application already exists.
                        if (valueSelectedByUser == 1)
                        {
                            return;
                        }
                    }
                    else
                    {
                        // The related-product check runs only when the medication itself has no
                        // valid application, so the user is asked at most once.
                        var relatedApplications = helfoApplicationStatusProvider.GetRelatedMedicationsWithValidApplication(mappedMerkevare, newMedication.FreeTextMedicationId, RefusjonsHjemmel, Patient.HelfoApplication);
                        if (relatedApplications != null && relatedApplications.Any())
                        { 
                            // Names are joined with commas, for example "A" and "B" give "A, B".
                            // The sequence is non-empty here, so Aggregate does not throw.
                            var names = relatedApplications.Select(app => app.NavnFormStyrke).Aggregate((list, name) => string.Join(", ", list, name));
                            
                            var message = isVaccine
                                ? I18N.S16HelfoApplicationAlreadyExistsForRelatedVaccineMessage(names)
                                : I18N.S16HelfoApplicationAlreadyExistsForRelatedMedicineMessage(names);
                            
                            var valueSelectedByUser = messageBoxPresenter.ShowQuestion(I18N.S16HelfoApplicationAlreadyExistsTitle, message, MessageBoxButtons.Create(I18N.S16Ok, I18N.S16Cancel));
                            if (valueSelectedByUser == 1)
                            {
                                return;
                            }
                        }
                    }

                    // The new item becomes the selection, which updates CanRemoveMedication. The
                    // opioid visibility is recomputed, since the item may be the first opioid.
                    Medications.Add(newMedication);
                    SelectedMedication = newMedication;
                    UpdateOpioidFieldVisibility();

                    // The selected id is remembered so later searches exclude it and it cannot be
                    // added twice.
                    if (searchResult.SelectedLegemiddel != null)
                    {
                        // Free-text selections are not added to OriginalFreetextIds here.
                        // GetCurrentAddedMedications still excludes them through Medications.
                        OriginalMedicineIds.Add(searchResult.SelectedLegemiddel.Legemiddel.Id);
                    }
                    else if (searchResult.SelectedPreparation != null)
                    {
                        OriginalPreparationIds.Add(searchResult.SelectedPreparation.Id);
                    }
                }
            }
        }


        /// <summary>
        /// Removes the id bookkeeping together with the item. Without it, a removed medication
        /// would stay excluded from later searches by GetCurrentAddedMedications.
        /// </summary>
        public void RemoveMedication()
        {
            if (SelectedMedication != null)
            {
                if (OriginalMedicineIds != null && OriginalMedicineIds.Contains(SelectedMedication.Id))
                {
                    OriginalMedicineIds.Remove(SelectedMedication.Id);
                }
                // A medication without a preparation id is checked against Guid.Empty, which
                // matches only a stored empty id.
                if (OriginalPreparationIds != null && OriginalPreparationIds.Contains(SelectedMedication.PreparationId.GetValueOrDefault()))
                {
                    OriginalPreparationIds.Remove(SelectedMedication.PreparationId.GetValueOrDefault());
                }
                // The opioid fields and step buttons follow the remaining list. Removing the last
                // opioid hides the opioid field and shows Send directly.
                Medications.Remove(SelectedMedication);
                UpdateOpioidFieldVisibility();
            }
        }

        /// <summary>
        /// The search starts on persons. A chosen entry is inserted before the last row and
        /// refreshes CanSend through AddAllowedPrescriberToList.
        /// </summary>
        public void AddAllowedPrescriber()
        {
            var item = s17Presenter.SearchForInstitutedBy(S17SearchInHerPresenter.InitialSearchType.Person);
            if (item != null)
            {
                AddAllowedPrescriberToList(new AllowedPrescriberListItem(item));
            }
        }

        public void AddDiagnosis()
        {
            // The dialog gets the current list and the user's ICPC preference. Nothing is added
            // when it returns null.
            var diagnosisCode = s46Presenter.SelectDiagnosis(DiagnosisItems, Context.User.UseIcpc, true);

            if (diagnosisCode != null)
            {
                // An ICPC grouping code is replaced by the canonical list entry. Its more specific
                // selected text is appended to Reason on a new line, so that text is not lost.
                if (diagnosisCode.S == "2.16.578.1.12.4.1.1.7170")
                {
                    // If a user has selected one of the grouping codes from the ICPC hierarchy, we need to 
                    // introduce the diagnosis text to the reason field.

                    var selected = CodingSystems.IcpcCodes.All.Where(code => code.V == diagnosisCode.V).FirstOrDefault();
                    if (selected != null)
                    {
                        if (diagnosisCode.DN.Trim() != selected.DN.Trim())
                        {
                            // The selected text is joined with a newline. For example, a Reason of
                            // "A" and a code text of "B" give "A\nB", and an empty Reason gives
                            // just "B".
                            Reason = Reason + (!string.IsNullOrWhiteSpace(Reason) ? string.Format("\n{0}", diagnosisCode.DN) : diagnosisCode.DN);
                        }
                        // From here on the canonical list entry is used. The Contains check below
                        // compares against it, so picking the same grouping code twice adds it
                        // once.
                        diagnosisCode = selected;
                    }
                }
                // Duplicate diagnoses are ignored and do not trigger a CanSend update.
                if (!DiagnosisItems.Contains(diagnosisCode))
                {
                    DiagnosisItems.Add(diagnosisCode);
                    UpdateCanSend();
                }
            }
        }

        /// <summary>
        /// A null SelectedDiagnosis removes nothing, and CanSend is still recomputed.
        /// </summary>
        public void RemoveDiagnosis()
        {
            DiagnosisItems.Remove(SelectedDiagnosis);
            UpdateCanSend();
        }

        public void RemoveAllowedPrescriber()
        {
            if (SelectedAllowedPrescriber != null)
            {
                AllowedPrescribers.Remove(SelectedAllowedPrescriber);
                // Removal stays enabled only while more than one row is left, so the last row,
                // normally the blank entry row, cannot be removed.
                IsEnabledRemoveApplicant = AllowedPrescribers.Count > 1;
                UpdateCanSend();
            }
        }

        public void AddAttachment()
        {
            // Only opens the chooser. The file reaches Attachments later through the FileSelected,
            // FileLoaded and FileFailed handlers.
            fileChooser.ChooseFiles(I18N.S16AttachmentFilter);
        }

        public void AddPreviousMedicine()
        {
            // Enables the reason drop-down in the previous-medicines grid. The search offers all
            // medicine types, without the exclusion list used for applied medicines.
            AllowComboboxDropDown = true;
            var item = s11Presenter.ShowS11ForHelfoPreviousTreatments(MedicineTypeFilter.All, false);
            if (item?.SelectedItem != null)
            {
                LegemiddelMerkevare previousMedicine = null;
                // A selected template is resolved to its medication-list entry. Only free-text or
                // brand-name entries give a previous medicine, and both take the brand-name item
                // from the prescription.
                if (item.SelectedTemplateId != Guid.Empty)
                {
                    var viewModel = vibService.GetVibItem(item.SelectedTemplateId, false);
                    if (viewModel != null && viewModel.IsLib)
                    {
                        var libViewer = new LibViewer(viewModel);

                        if (libViewer.IsFreeText)
                        {
                            previousMedicine = viewModel.Prescription.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare;
                        }
                        else if (libViewer.IsMerkevare)
                        {
                            previousMedicine = viewModel.Prescription.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare;
                        }
                    }
                }
                else if (item.IsFreeTextMedicationSelected())
                {
                    previousMedicine = item.SelectedFreeTextMedication.LegemiddelMerkevare;
                }
                else if (item.SelectedLegemiddelMerkevare != null)
                {
                    previousMedicine = item.SelectedLegemiddelMerkevare;
                }

                if (previousMedicine != null)
                {
                    // A new row has no Reason, so it shows the placeholder text and makes
                    // AllPreviousMedicinesHaveReason false until a reason is picked. Adding it
                    // raises CollectionChanged, which subscribes the row and calls UpdateCanSend.
                    PreviousMedicines.Add(new PreviousMedicineItem { BrandName = previousMedicine, NotSpecifiedReasonText = I18N.S16ReasonClickHere });
                    SelectedPreviousMedicine = PreviousMedicines.LastOrDefault();
                }
                else if (item.IsPreparationSelected())
                {
                    PreviousMedicines.Add(new PreviousMedicineItem { Preparation = item.SelectedPreparation.Legemiddelblanding, NotSpecifiedReasonText = I18N.S16ReasonClickHere });
                    SelectedPreviousMedicine = PreviousMedicines.LastOrDefault();
                }
            }
        }

        /// <summary>
        /// Returns to the first step. It is the reverse of Continue, except that Back is collapsed
        /// again and Continue is shown.
        /// </summary>
        public void Back()
        {
            IsVisibleFirstStep = Visibility.Visible;
            IsVisibleSecondStep = Visibility.Hidden;
            IsVisibleContinue = Visibility.Visible;
            IsVisibleSend = Visibility.Collapsed;
            IsVisibleBack = Visibility.Collapsed;
            IsVisibleUseTariffH1 = Visibility.Visible;
        }

        public void Cancel()
        {
            // The flag is false after a cancel even if an earlier attempt had set it.
            ApplicationSent = false;
            navigator.Close(this);
        }

        /// <summary>
        /// Shows the second step with Send and Back. CanSend is recomputed because the opioid-only
        /// conditions now count.
        /// </summary>
        public void Continue()
        {
            IsVisibleFirstStep = Visibility.Hidden;
            IsVisibleSecondStep = Visibility.Visible;
            IsVisibleContinue = Visibility.Collapsed;
            IsVisibleSend = Visibility.Visible;
            IsVisibleBack = Visibility.Visible;
            IsVisibleUseTariffH1 = Visibility.Hidden;
            UpdateCanSend();
        }

        /// <summary>
        /// The search kind follows the checked box, and the current InstitutedBy text is passed as
        /// the first search. With neither box checked it throws.
        /// </summary>
        public void OpenS17()
        {
            IArItem item;
            if (IsCheckedInstitution)
            {
                item = s17Presenter.SearchForInstitutedBy(S17SearchInHerPresenter.InitialSearchType.Organization, InstitutedBy);
            }
            else if (IsCheckedSpecialist)
            {
                item = s17Presenter.SearchForInstitutedBy(S17SearchInHerPresenter.InitialSearchType.Person, InstitutedBy);
            }
            else
            {
                throw new ArgumentException("must check either checkbox");
            }
            if (item != null)
            {
                // The helper stores the register item and calls its update action, which sets the
                // checkboxes and InstitutedBy to match the item.
                InstitutedHelper.SetNewSearchItem(item);
            }
        }

        /// <summary>
        /// Removal raises CollectionChanged, which detaches the row's handler and calls
        /// UpdateCanSend.
        /// </summary>
        public void RemovePreviousMedicine()
        {
            if (SelectedPreviousMedicine != null)
            {
                PreviousMedicines.Remove(SelectedPreviousMedicine);
            }
        }

        /// <summary>
        /// The dialog is hidden while signing and sending, and shown again on every path that does
        /// not finish. This includes exceptions, which are rethrown after it is shown.
        /// </summary>
        public void Send()
        {
            navigator.Hide(this);
            try
            {
                // PopulateM2Message returns false only when a preparation could not be completed,
                // and the dialog then reappears unchanged.
                var generatedSuccessfully = PopulateM2Message();
                if (!generatedSuccessfully)
                {
                    navigator.Show(this);
                    return;
                }
                // Users who may send sign and submit. Others can only store the application as a
                // draft for someone else to sign.
                if (checkUserPrivilege.CanSendHelfoApplications(Context.User))
                {
                    // Only the first signed message is sent. An empty or null result means signing
                    // was cancelled or failed, and the dialog returns.
                    var result = s44Presenter.SignM2Messages(new List<MsgHead> { Message });
                    if (result != null && result.Any())
                    {
                        SendApplication(result.FirstOrDefault());
                    }
                    else
                    {
                        navigator.Show(this);
                    }
                }
                else
                {
                    RegisterDraftApplication(Message);
                }
            }
            catch (Exception)
            {
                navigator.Show(this);
                throw;
            }
        }

        private void SendApplication(MsgHead m2)
        {
            // The privilege is checked again here as well as in Send. The SvarId lists built by
            // GetAppliedMedicines are passed so the service can tie its answer to local free-text
            // and preparation records.
            if (checkUserPrivilege.CanSendHelfoApplications(Context.User))
            {
                // The dialog closes only in the callback on success. On failure it stays open with
                // its contents.
                applicationService.SendApplication(m2, Context.Patient.Id, IsCheckedUseTariffH1, freeTextIdSvarId, preparationIdSvarId, DraftHelfoAppId, result =>
                {
                    try
                    {
                        if (result.Successful)
                        {
                            ApplicationSent = true;
                            // The service returns the patient's updated application list, which
                            // replaces the one in the context. Later duplicate checks in
                            // AddSearchResultMedication read that list.
                            Context.Patient.HelfoApplication = result.Value.ToList();
                            navigator.Close(this);
                        }
                        else
                        {
                            navigator.Show(this);
                        }
                    }
                    catch (Exception)
                    {
                        navigator.Show(this);
                        throw;
                    }
                });
            }
        }

        /// <summary>
        /// Same flow as SendApplication, but it stores the unsigned message as a draft. It is gated
        /// on the draft privilege, which also depends on the organisation being a dentist.
        /// </summary>
        private void RegisterDraftApplication(MsgHead m2)
        {
            if (checkUserPrivilege.CanCreateHelfoDrafts(Context.User, Context.LocalOrganizationIsDentist))
            {
                applicationService.RegisterDraftHelfoApplication(m2, Context.Patient.Id, IsCheckedUseTariffH1, freeTextIdSvarId, preparationIdSvarId, DraftHelfoAppId, result =>
                {
                    try
                    {
                        if (result.Successful)
                        {
                            ApplicationSent = true;
                            Context.Patient.HelfoApplication = result.Value.ToList();
                            navigator.Close(this);
                        }
                        else
                        {
                            navigator.Show(this);
                        }
                    }
                    catch (Exception)
                    {
                        navigator.Show(this);
                        throw;
                    }
                });
            }
        }

        public void RemoveAttachment()
        {
            // A file removed while still loading is ignored later, because FileChooserFileLoaded
            // no longer finds it by reference.
            if (SelectedAttachment != null)
            {
                Attachments.Remove(SelectedAttachment);
            }
        }

        /// <summary>
        /// Handles that a new file has been selected, but not yet loaded
        /// </summary>
        private void FileChooserFileSelected(object sender, FileChooserEventArgs e)
        {
            // The file is shown as soon as it is chosen, before its bytes arrive. The Loaded and
            // Failed handlers then find it by reference, so the same BufferedFile instance must be
            // kept.
            Attachments.Add(e.BufferedFile);
        }

        /// <summary>
        /// Handles that a file has failed to load.
        /// </summary>
        private void FileChooserFileFailed(object sender, FileChooserEventArgs e)
        {
            // Only the entry is removed. No message is shown here.
            Attachments.Remove(e.BufferedFile);
        }

        /// <summary>
        /// Handles that a new file has been loaded
        /// </summary>
        private void FileChooserFileLoaded(object sender, FileChooserEventArgs e)
        {
            // A file removed while it was loading is no longer in the list, so IndexOf returns -1
            // and the load result is ignored.
            var index = Attachments.IndexOf(e.BufferedFile);
            if (index >= 0)
            {
                // The limit leaves 1048576 bytes (1 MB) for the message envelope. For example, a
                // MaxReceivedMessageSize of 10485760 allows 9437184 bytes of attachment contents
                // in total.
                var maxMessageSize = WcfConfiguration.MaxReceivedMessageSize - 1048576; // Subtract 1 MB overhead
                // The sum covers every attachment, including the one just loaded. Files still
                // loading have null contents and count as zero. If the total is too big, only the
                // file that just finished loading is removed.
                if ((Attachments.Sum(x => x?.Contents?.Length) ?? 0) > maxMessageSize)
                {
                    // The warning names no file. Only the file at this index, the one just loaded,
                    // is dropped, and earlier attachments stay.
                    messageBoxPresenter.ShowWarning(I18N.S16AttachmentsTooBigTitle, I18N.S16AttachmentsTooBigMessage);
                    Attachments.RemoveAt(index);
                }
                else
                {
                    // Assigning a fresh BufferedFile before putting the loaded one back makes the
                    // collection raise a Replace event with a different object, so bound views
                    // refresh the same slot with the now-loaded contents.
                    Attachments[index] = new BufferedFile();
                    Attachments[index] = e.BufferedFile;
                }
            }
        }

        #endregion Commands

        /////////////////////////////////////////////////////////////

        /// <summary>
        /// Handler for changes to the Context property.
        /// </summary>
        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            if (newValue != null)
            {
                // Setting Patient triggers RequestEmptyM2, so a new context also starts a fresh
                // empty M2 request.
                Patient = newValue.Patient;
                InstitutedHelper.CurrentUser = newValue.User;

                // The send privilege takes precedence. Users who can only create drafts get the
                // Save label and are treated as assistant or nurse, so the helper does not fall
                // back to them as instituting party. With neither privilege, the label and flag
                // keep their earlier values.
                if (checkUserPrivilege.CanSendHelfoApplications(Context.User))
                {
                    SendButtonText = I18N.S16Send;
                    InstitutedHelper.IsAssistantOrNurse = false;
                }
                else if (checkUserPrivilege.CanCreateHelfoDrafts(Context.User, Context.LocalOrganizationIsDentist))
                {
                    SendButtonText = I18N.S16Save;
                    InstitutedHelper.IsAssistantOrNurse = true;
                }

                // Tariff H1 defaults to checked only for a general-practitioner organisation.
                IsCheckedUseTariffH1 = Context?.LocalOrganizationIsFastlege ?? false;
            }
        }
        

        /// <summary>
        /// Replaces the whole collection, which runs the SelectedMedication-independent callbacks
        /// through the setter, then recomputes the opioid layout. The add buttons are enabled when
        /// the list is empty or not mixed. For example, one opioid and one non-opioid give false ^
        /// false, so adding is blocked, while two opioids give true ^ false.
        /// </summary>
        public void SetMedications(List<IS15PrescribableItem> legemiddels)
        {
            Medications = legemiddels == null ? new ObservableCollection<IS15PrescribableItem>() : new ObservableCollection<IS15PrescribableItem>(legemiddels);
            UpdateOpioidFieldVisibility();

            CanAddFestMedication =
            CanAddLibMedication =
                // Should not be able to either add lib or fest medication if the application has any opioids and at the same time any non opioids
                !Medications.Any() || NoOpioidsInMedicineList ^ AllMedicinesAreOpioids;

            // Seeds the prescriber list from the context each time medications are set.
            AddCurrentUserAndOrganizationToAllowedPrescribersList();
        }

        private void AddCurrentUserAndOrganizationToAllowedPrescribersList()
        {
            // Does nothing without a context. The user row and the institution row are added
            // independently of each other.
            if (Context != null)
            {
                if (Context.User != null && checkUserPrivilege.CanSendHelfoApplications(Context.User) && !isBasedOnExistingApplication)
                {
                    // The three name parts are joined with single spaces in given, middle, family
                    // order.
                    var name = string.Join(" ", Context.User.HealthcareProfessional.GivenName, Context.User.HealthcareProfessional.MiddleName, Context.User.HealthcareProfessional.FamilyName);
                    // The current user goes before the last row, or first if the list is empty.
                    // Users who cannot send, or who are reopening an existing application, are not
                    // added, so nobody is inserted without choosing to be.
                    AllowedPrescribers.Insert(AllowedPrescribers.Count > 0 ? AllowedPrescribers.Count - 1 : 0, new AllowedPrescriberListItem(Context.User.HprId, name));
                    IsEnabledRemoveApplicant = true;
                }
                if (Context.ResponsibleInstitution != null)
                {
                    // Here the threshold is 1, not 0. With one row (for example just the user),
                    // the institution is inserted at index 0 and lands before that row. With two
                    // or more, it goes before the last.
                    AllowedPrescribers.Insert(AllowedPrescribers.Count > 1 ? AllowedPrescribers.Count - 1 : 0, new AllowedPrescriberListItem(new Organisasjon { HerId = new Ident(Context.ResponsibleInstitution.HerId, CodingSystems.Identity.Her), Inst = Context.ResponsibleInstitution.Name }));
                }
            }
        }

        private void NewApplicantAddedCallback()
        {
            // Each new blank row carries this same callback, so filling it in adds another blank
            // row and there is always one empty row to type into.
            AllowedPrescribers.Add(new AllowedPrescriberListItem(null, NewApplicantAddedCallback));
            IsEnabledRemoveApplicant = true;
        }

        /// <summary>
        /// The branches are tried in order. The work-injury basis wins even for a nutrition-product
        /// application, then the NIB case, and every other basis is treated as §3 and sets that
        /// flag.
        /// </summary>
        private void RefusjonsHjemmelCallback()
        {
            if (RefusjonsHjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisYrkesskade)
            {
                IsHelfoApplicationForYrkesskade = true;
                ShowYrkesskadeCheckboxes = Visibility.Visible;
                RefusjonsHjemmelContext = RefusjonsHjemmel.OT;
            }
            else if (IsHelfoApplicationForNib)
            {
                // A NIB application shows the minimized basis text, or an empty label when the
                // basis is cleared.
                RefusjonsHjemmelContext = RefusjonsHjemmel != null ? ReseptViewerBase.MinimizeRefusjonsHjemmel(RefusjonsHjemmel) : string.Empty;
            }
            else
            {
                IsHelfoApplicationForRefusjonsHjemmel3 = true;
                RefusjonsHjemmelContext = RefusjonsHjemmel3;
            }
        }

        private void RequestEmptyM2Callback(IResult<MsgHead> result)
        {
            // A null result is ignored. On failure Message keeps its previous value, so Send
            // cannot run on a freshly failed request.
            if (result != null)
            {
                if (result.Successful)
                {
                    Message = result.Value;
                }
                else
                {
                    // Failure is made non-retryable and given this screen's own title and message
                    // instead of the service details.
                    result.CanRetry = false;
                    result.ErrorDetails = null;
                    result.ErrorTitle = I18N.S16M2RequestErrorTitle;
                    result.ErrorMessage = I18N.S16M2RequestErrorMessage;
                }
            }
        }

        private void GetVilkarByRefusjonsgruppeIdCallback(IResult<IEnumerable<Vilkar>> result)
        {
            // The flag starts false so a failed lookup requires the instituting party to be filled
            // in. It turns true on success and goes back to false at the first condition that
            // reports no treatment course.
            UserHasPassedStructuredCondition21 = false;
            if (result.Successful)
            {
                UserHasPassedStructuredCondition21 = true;
                foreach (var vilkar in result.Value)
                {
                    // Each condition is checked against the patient's limited info, the user and
                    // the organisation. The three nulls fill the validator's remaining inputs.
                    var conditionValidator = conditionValidatorProvider.GetConditionValidator(vilkar, Context.Patient.LimitedInfo, Context.User, null, null, null, Context.LocalOrganizationIsHospital, Context.ResponsibleInstitution);
                    var validationResult = conditionValidator.Validate();
                    if (!validationResult.Successful && validationResult.FailedCondition.HasValue && validationResult.FailedCondition.Value == StructuredConditions.CourseForTreatmentHasNotBeenMade)
                    {
                        UserHasPassedStructuredCondition21 = false;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// On an empty list both this and NoOpioidsInMedicineList are true, because All is true for
        /// no items. Their XOR is then false, which is why every use of the pair first checks for
        /// an empty list.
        /// </summary>
        private bool AllMedicinesAreOpioids => Medications.All(x => x.IsOpioidApplication);

        private bool NoOpioidsInMedicineList => Medications.All(x => !x.IsOpioidApplication);

        /// <summary>
        /// The kind of free text follows the specialist box: specialist writes a person, anything
        /// else an organisation. CanSend is recomputed because InstitutedBy can be a send
        /// condition.
        /// </summary>
        private void UpdateInstitutedByInHelper(string newValue, bool executeUpdateAction)
        {
            if (IsCheckedSpecialist)
            {
                InstitutedHelper.SetNewFreeTextPerson(newValue, executeUpdateAction);
            }
            else
            {
                InstitutedHelper.SetNewFreeTextOrganization(newValue, executeUpdateAction);
            }
            UpdateCanSend();
        }

        private void RequestEmptyM2()
        {
            // Uses the new patient's id and the context's responsible ward. The answer arrives in
            // RequestEmptyM2Callback.
            messageRequestService.RequestUnsignedM2(Patient.Id, Context.ResponsibleWard, RequestEmptyM2Callback);
        }

        /// <summary>
        /// Has a side effect: it also sets AllPreviousMedicinesAreValid. For example, with the box
        /// checked and two rows, one without a reason, it sets false and returns false. With the
        /// box unchecked and no code chosen, it returns false unless the application is for a
        /// nutrition product.
        /// </summary>
        private bool AllPreviousMedicinesHaveReason()
        {
            // Nutrition-product applications and applications with a "no previous treatment"
            // reason selected need no previous medicines, so they always pass.
            if (IsHelfoApplicationForNib || (!IsCheckedPreviousTreatments && NoPreviousTreatmentItemSelected != null))
            {
                return AllPreviousMedicinesAreValid = true;
            }
            var anyMedicines = PreviousMedicines.Any();
            if (anyMedicines)
            {
                // Valid only when every listed previous medicine has a reason. An empty list with
                // previous treatments checked fails.
                AllPreviousMedicinesAreValid = (anyMedicines = !PreviousMedicines.Where(med => med.Reason == null).Select(med => 1).Any());
            }
            else
            {
                AllPreviousMedicinesAreValid = false;
            }
            return anyMedicines;
        }
        
        /// <summary>
        /// All conditions must hold. Condition by condition: the reason text and a basis are
        /// required, previous medicines must be valid, and at least one diagnosis must exist. NIB
        /// needs an application basis, a failed structured condition needs an instituting party,
        /// and the opioid field needs prescribers and exactly one dose. A mixed opioid list blocks,
        /// §3 needs a severity, and work injury needs both boxes.
        /// </summary>
        private void UpdateCanSend()
        {
            // The name is inverted: true means every previous medicine has a reason, or none is
            // required.
            var anyMedicinesWithoutReason = AllPreviousMedicinesHaveReason();
            DiagnosisIsValid = DiagnosisItems.Any();
            AnyAllowedPrescribers = GetGyldigForskriver().Any();

            CanSend =
                !string.IsNullOrEmpty(Reason) && RefusjonsHjemmel != null
                && anyMedicinesWithoutReason
                && DiagnosisIsValid
                && (!IsHelfoApplicationForNib || SelectedApplicationBasis != null)
                && (UserHasPassedStructuredCondition21 || (!UserHasPassedStructuredCondition21 && !string.IsNullOrWhiteSpace(InstitutedBy)))
                && (IsVisibleOpioidField != Visibility.Visible || AnyAllowedPrescribers)
                && (IsVisibleOpioidField != Visibility.Visible || IsMaximalDailyDoseValid())
                && (IsHelfoApplicationForNib || !Medications.Any() || AllMedicinesAreOpioids ^ NoOpioidsInMedicineList)
                && (!IsHelfoApplicationForRefusjonsHjemmel3 || SelectedSeriousIllnessSeverity != null)
                && (!IsHelfoApplicationForYrkesskade || (IsCheckedWorkInjury && IsCheckedWorkInjuryIsReasonForTreatment));
        }

        private bool PopulateM2Message()
        {
            // Stays true when the message has no SoknadHelfo, in which case nothing is written and
            // Send still signs the message.
            var result = true;

            // The id pairs are rebuilt on every send. Without clearing them, a retry after a
            // cancelled sign would send duplicate pairs.
            freeTextIdSvarId.Clear();
            preparationIdSvarId.Clear();

            // The form is written into the document already in Message, so repeated sends
            // overwrite the same object.
            var soknadHelfo = Message.FindSingleDocument<SoknadHelfo>();
            if (soknadHelfo != null)
            {
                // Diagnoses and attachments are written before the application body. A failure in
                // the body therefore leaves them already updated in Message.
                GetDiagnose(soknadHelfo);

                soknadHelfo.Begrunnelse = Reason;
                soknadHelfo.Merknad = Note;
                soknadHelfo.UtenforInstitusjon = IsCheckedUsedOutsideTheHospital ? CodingSystems.Boolean.True : CodingSystems.Boolean.False;
                soknadHelfo.Forstegangs = IsCheckedFirstApplication ? CodingSystems.Boolean.True : CodingSystems.Boolean.False;
                // Oppdatert is a plain bool in the message, unlike the coded booleans around it.
                soknadHelfo.Oppdatert = IsCheckedUpdateOfPreviousApplication;
                GetAttachments();
                // Only one application body is written: nutrition product, work injury, or
                // medication. A medication application with no medications gets neither Soknad3
                // nor Yrkesskade.
                if (IsHelfoApplicationForNib)
                {
                    GetSoknadNaringsmiddel(soknadHelfo);
                }
                else if (IsHelfoApplicationForYrkesskade)
                {
                    result = GetSoknadYrkesskade(soknadHelfo, IsCheckedPreviousTreatments);
                }
                else if (Medications != null && Medications.Any())
                {
                    result = GetSoknadLegemiddel(soknadHelfo, IsCheckedPreviousTreatments);
                }
                // The helper decides between a register item, free text, the current user, or
                // null.
                soknadHelfo.Instituert = InstitutedHelper.GetInstituertForM2();
                soknadHelfo.RefHjemmel = RefusjonsHjemmel;
                soknadHelfo.LangvarigBehandling = IsCheckedProlongedTreatment ? CodingSystems.Boolean.True : CodingSystems.Boolean.False;
            }
            return result;
        }

        /// <summary>
        /// Fills the form from a stored SoknadHelfo. It only adds to PreviousMedicines,
        /// AllowedPrescribers and Attachments, while DiagnosisItems and the SvarId lists are
        /// cleared first. Only one of Soknad3, SoknadNaringsmiddel or Yrkesskade is read, in that
        /// order.
        /// </summary>
        private void PopulateFromM2(SoknadHelfo m2, List<Document> attachedDocs)
        {
            freeTextIdSvarId.Clear();
            preparationIdSvarId.Clear();
            DiagnosisItems.Clear();

            // A new application built from an existing one takes the instituting party from the
            // message. For a draft (non-empty DraftHelfoAppId) the helper's current value is
            // written into the message instead, so the state already loaded into the helper wins.
            if (DraftHelfoAppId == Guid.Empty)
            {
                InstitutedHelper.SetInstituertFromM2(m2.Instituert);
            }
            else
            {
                m2.Instituert = InstitutedHelper.GetInstituertForM2();
            }

            // Missing coded booleans read as false through CS2Bool, so a message without
            // LangvarigBehandling unticks the prolonged-treatment box.
            IsCheckedProlongedTreatment = CS2Bool(m2.LangvarigBehandling);
            Reason = m2.Begrunnelse;
            Note = m2.Merknad;
            IsCheckedUsedOutsideTheHospital = CS2Bool(m2.UtenforInstitusjon);
            // Reopening a sent application always makes this an update, not a first-time
            // application. Only drafts keep the flags that were stored with them.
            if (DraftHelfoAppId == Guid.Empty)
            {
                IsCheckedFirstApplication = false;
                IsCheckedUpdateOfPreviousApplication = true;
            }
            else
            {
                // A missing Forstegangs value reads as false through the null-conditional
                // comparison.
                IsCheckedFirstApplication = m2.Forstegangs?.V == CodingSystems.Boolean.True.V;
                IsCheckedUpdateOfPreviousApplication = m2.Oppdatert;
            }

            if (m2.Soknad3 != null)
            {
                // Setting both properties fires their callbacks, which switch the
                // previous-treatment sections and recompute CanSend.
                NoPreviousTreatmentItemSelected = m2.Soknad3.IngenTidlBehandling;
                // The stored "no previous treatment" reason and the previous-treatments checkbox
                // are mutually exclusive. When the reason is absent, the box is treated as
                // checked.
                IsCheckedPreviousTreatments = NoPreviousTreatmentItemSelected == null;
                AddPreviousMedicines(m2.Soknad3.TidligereBehandling);
                // Opioid details are read only from the first applied medicine, because every
                // applied medicine is given the same ReseptklasseAB when the message is built.
                if (m2.Soknad3.OmsoktLegemiddel != null && m2.Soknad3.OmsoktLegemiddel.Count > 0 && m2.Soknad3.OmsoktLegemiddel[0].ReseptklasseAB != null)
                {
                    PopulateOpioids(m2.Soknad3.OmsoktLegemiddel[0].ReseptklasseAB);
                }
                // Severity and prioritisation criteria are read only from Soknad3. The work-injury
                // branch below does not restore them.
                SelectedSeriousIllnessSeverity = m2.Soknad3.AlvorligSykdom;
                PrioritizationCriteria = m2.Soknad3.Prioriteringskriterier;
            }
            else if (m2.SoknadNaringsmiddel != null)
            {
                // The nutrition-product branch restores the basis, the chronic-disease box and the
                // optional work-injury answers, but no previous medicines or opioid data.
                SelectedApplicationBasis = m2.SoknadNaringsmiddel.Begrunnelse;
                IsCheckedChronicDisease = CS2Bool(m2.SoknadNaringsmiddel.KroniskSykdom);
                if (m2.SoknadNaringsmiddel.Yrkesskade != null)
                {
                    IsCheckedWorkInjury = m2.SoknadNaringsmiddel.Yrkesskade.Vedtak?.V == CodingSystems.Boolean.True.V;
                    IsCheckedWorkInjuryIsReasonForTreatment = m2.SoknadNaringsmiddel.Yrkesskade.Arsak?.V == CodingSystems.Boolean.True.V;
                }
            }
            else if (m2.Yrkesskade != null) //Can be an application for prescription drugs with reimbursementbasis yrkesskade
            {
                // Mirrors the Soknad3 branch for medication applications under the work-injury
                // basis, plus its two work-injury answers.
                NoPreviousTreatmentItemSelected = m2.Yrkesskade.IngenTidlBehandling;
                IsCheckedPreviousTreatments = NoPreviousTreatmentItemSelected == null;
                AddPreviousMedicines(m2.Yrkesskade.TidligereBehandling);
                IsCheckedWorkInjury = m2.Yrkesskade.Vedtak?.V == CodingSystems.Boolean.True.V;
                IsCheckedWorkInjuryIsReasonForTreatment = m2.Yrkesskade.Arsak?.V == CodingSystems.Boolean.True.V;
                if (m2.Yrkesskade.OmsoktLegemiddel != null && m2.Yrkesskade.OmsoktLegemiddel.Count > 0 && m2.Yrkesskade.OmsoktLegemiddel[0].ReseptklasseAB != null)
                {
                    PopulateOpioids(m2.Yrkesskade.OmsoktLegemiddel[0].ReseptklasseAB);
                }
            }
            // Diagnosis codes no longer found in the local code lists are dropped silently instead
            // of being shown as invalid entries.
            if (ValidateDiagnosis(m2.Diagnose))
            {
                // The main diagnosis is added first, so GetDiagnose writes it back as the main one
                // on the next send.
                DiagnosisItems.Add(m2.Diagnose);
            }
            if (m2.RelatertDiagnose != null && m2.RelatertDiagnose.Any())
            {
                foreach (var diagnose in m2.RelatertDiagnose.Where(ValidateDiagnosis))
                {
                    DiagnosisItems.Add(diagnose);
                }
            }

            AddAttachmentsFromM2(attachedDocs);

            // Recomputed once at the end, after all fields and lists are filled.
            UpdateCanSend();
        }

        private static bool ValidateDiagnosis(CV diagnose)
        {
            // Codes in the coding system the code treats as ICPC are checked against the ICPC
            // list. Every other code is checked against ICD-10.
            return diagnose.S == "2.16.578.1.12.4.1.1.7170" ? CodingSystems.IcpcCodes.All.Any(c => c.V == diagnose.V) : CodingSystems.Icd10Codes.All.Any(c => c.V == diagnose.V);
        }

        private void PopulateOpioids(ReseptklasseAB reseptklasseAB)
        {
            // The three assessment boxes are restored from coded booleans, and missing values
            // untick them.
            IsCheckedAddictionRiskIsAssessed = CS2Bool(reseptklasseAB.AvhengihetsfareVurdert);
            IsCheckedTreatmentPlanIsMade = CS2Bool(reseptklasseAB.Behandlingsplan);
            IsCheckedPainAnalysisIsConducted = CS2Bool(reseptklasseAB.Smerteanalyse);
            // Doses are read back only when the unit matches OMEQ. Any value other than 100 or 300
            // leaves both options cleared, and the send check then blocks until one is chosen.
            if (reseptklasseAB.HoyesteDogndose != null && reseptklasseAB.HoyesteDogndose.U == codingSystems.PackageSizeUnit.OMEQ.DN)
            {
                MaximumOpioidDose100 = reseptklasseAB.HoyesteDogndose.V == 100;
                MaximumOpioidDose300 = reseptklasseAB.HoyesteDogndose.V == 300;
            }
            foreach (var forskriver in reseptklasseAB.GyldigForskriver)
            {
                // A prescriber with neither a person nor an organisation is skipped. Each accepted
                // one goes through AddAllowedPrescriberToList, which recomputes CanSend every
                // time.
                var value = forskriver.Helseperson != null ? new AllowedPrescriberListItem(forskriver.Helseperson) : forskriver.Organisasjon != null ? new AllowedPrescriberListItem(forskriver.Organisasjon) : null;
                if (value != null)
                {
                    AddAllowedPrescriberToList(value);
                }
            }
        }

        private void AddAttachmentsFromM2(List<Document> attachedDocs)
        {
            // File names are not stored in the message, so restored files are named by position,
            // for example "Attachment 1" and "Attachment 2".
            var index = 1;
            foreach (var doc in attachedDocs)
            {
                // The document content is unwrapped to its typed Base64Container to read the
                // bytes. This is the reverse of GetAttachments.
                var base64Container = (Base64Container) ((Xml.Schema.Linq.XTypedElement)doc.RefDoc.Content).Untyped;
                var mimeType = doc.RefDoc.MimeType;
                var bytes = base64Container.TypedValue;
                Attachments.Add(new BufferedFile { Name = string.Format("Attachment {0}", index++), Contents = bytes, MimeType = mimeType, Icon = fileChooser.GetFileIconByMimeType(mimeType) });
            }
        }

        /// <summary>
        /// A mixture takes precedence over a brand-name item in the same entry, and entries with
        /// neither are skipped. ReasonType.GetMatching turns the stored code back into a reason.
        /// </summary>
        private void AddPreviousMedicines(IEnumerable<TidligereBehandling> tidligereBeh)
        {
            foreach (var behandling in tidligereBeh)
            {
                if (behandling.Legemiddelblanding != null)
                {
                    PreviousMedicines.Add(new PreviousMedicineItem { Preparation = behandling.Legemiddelblanding, Reason = ReasonType.GetMatching(behandling.MedisinskeHensyn) });
                }
                else if (behandling.LegemiddelMerkevare != null)
                {
                    PreviousMedicines.Add(new PreviousMedicineItem { BrandName = behandling.LegemiddelMerkevare, Reason = ReasonType.GetMatching(behandling.MedisinskeHensyn) });
                }
            }
        }

        private void GetDiagnose(SoknadHelfo m2)
        {
            // The first diagnosis in the list becomes the main one and the rest become related
            // diagnoses. Order in the list therefore decides which is main.
            m2.Diagnose = DiagnosisItems.FirstOrDefault();
            // RelatertDiagnose is always a new list, empty when there is at most one diagnosis.
            m2.RelatertDiagnose = new List<CV>();
            // The filter compares references. Because AddDiagnosis never adds a duplicate, only
            // the first item is left out.
            foreach (var bidiagnose in DiagnosisItems.Where(bidiagnose => bidiagnose != m2.Diagnose))
            {
                m2.RelatertDiagnose.Add(bidiagnose);
            }
        }

        private void GetAttachments()
        {
            // Earlier attachment documents are removed first so that resending, or editing an
            // existing application, never duplicates attachments in the message.
            var existingAttachments = Message.Document.Where(item => item.RefDoc.MsgType == attachmentMessageType).ToList();
            foreach (var item in existingAttachments)
            {
                Message.Document.Remove(item);
            }
            foreach (var attachment in Attachments)
            {
                // Each attachment's bytes are wrapped in a Base64Container and carried in a new
                // document of the attachment type with the file's mime type.
                var base64Container = new Base64Container { TypedValue = attachment.Contents };
                // The content element must be in the MsgHead 2006-05-24 namespace to match the
                // typed Content class it is cast to.
                var content = new XElement(XName.Get("Content", "http://www.kith.no/xmlstds/msghead/2006-05-24"), base64Container.Untyped);
                Message.Document.Add(new Document { RefDoc = new RefDoc { MsgType = attachmentMessageType, MimeType = attachment.MimeType, Content = (Content)content } });
            }
        }

        private bool GetSoknadLegemiddel(SoknadHelfo m2, bool withPreviousTreatments)
        {
            // Soknad3 is created first, because GetPreviousTreatmentsForLegemiddel writes into
            // Soknad3 only when it exists.
            var result = GetSoknad3(m2);
            if (withPreviousTreatments)
            {
                GetPreviousTreatmentsForLegemiddel(m2);
            }
            else
            {
                if (m2.Soknad3 != null)
                {
                    m2.Soknad3.IngenTidlBehandling = NoPreviousTreatmentItemSelected;
                }
            }
            if (m2.Soknad3 != null)
            {
                m2.Soknad3.AlvorligSykdom = SelectedSeriousIllnessSeverity;
                m2.Soknad3.Prioriteringskriterier = PrioritizationCriteria;
            }
            return result;
        }

        /// <summary>
        /// Beskrivelse repeats the Reason text that PopulateM2Message also writes as Begrunnelse of
        /// the outer document.
        /// </summary>
        private void GetSoknadNaringsmiddel(SoknadHelfo m2)
        {
            m2.SoknadNaringsmiddel = new SoknadNaringsmiddel
            {
                KroniskSykdom = IsCheckedChronicDisease ? CodingSystems.Boolean.True : CodingSystems.Boolean.False,
                Varenavn = NibProductName,
                Beskrivelse = Reason,
                Produktgruppe = NibProductGroup,
                Begrunnelse = SelectedApplicationBasis
            };
            // The work-injury part is attached only when at least one of the two boxes is ticked.
            if (IsCheckedWorkInjury || IsCheckedWorkInjuryIsReasonForTreatment)
            {
                m2.SoknadNaringsmiddel.Yrkesskade = new YrkesskadeType
                {
                    Vedtak = IsCheckedWorkInjury ? CodingSystems.Boolean.True : CodingSystems.Boolean.False,
                    Arsak = IsCheckedWorkInjuryIsReasonForTreatment ? CodingSystems.Boolean.True : CodingSystems.Boolean.False
                };
            }
        }

        private bool GetSoknadYrkesskade(SoknadHelfo m2, bool withPreviousTreatments)
        {
            // A null list means a preparation could not be completed, and Yrkesskade is then not
            // written.
            var appliedMedicines = GetAppliedMedicines();
            if (appliedMedicines == null)
            {
                return false;
            }
            else
            {
                m2.Yrkesskade = new Yrkesskade
                {
                    OmsoktLegemiddel = appliedMedicines
                };

                // Yrkesskade already exists at this point, so the previous treatments go into it
                // rather than into Soknad3.
                if (withPreviousTreatments)
                {
                    GetPreviousTreatmentsForLegemiddel(m2);
                }
                else
                {
                    if (m2.Yrkesskade != null)
                    {
                        m2.Yrkesskade.IngenTidlBehandling = NoPreviousTreatmentItemSelected;
                    }
                }
                m2.Yrkesskade.Vedtak = IsCheckedWorkInjury ? CodingSystems.Boolean.True : CodingSystems.Boolean.False;
                m2.Yrkesskade.Arsak = IsCheckedWorkInjuryIsReasonForTreatment ? CodingSystems.Boolean.True : CodingSystems.Boolean.False;
                return true;
            }
        }

        /// <summary>
        /// Every row must have a Reason here, because Reason.CodeValue is read without a check.
        /// UpdateCanSend requires that before Send is enabled while the box is checked. Brand-name
        /// data is copied field by field, so only those six fields reach the message.
        /// </summary>
        private void GetPreviousTreatmentsForLegemiddel(SoknadHelfo m2)
        {
            var previousTreatments = new List<TidligereBehandling>();
            foreach (var previousMedicine in PreviousMedicines)
            {
                if (previousMedicine.BrandName != null)
                {
                    previousTreatments.Add(new TidligereBehandling
                    {
                        LegemiddelMerkevare = new LegemiddelMerkevare
                        {
                            Atc = previousMedicine.BrandName.Atc,
                            NavnFormStyrke = previousMedicine.BrandName.NavnFormStyrke,
                            Reseptgruppe = previousMedicine.BrandName.Reseptgruppe,
                            LegemiddelformKort = previousMedicine.BrandName.LegemiddelformKort,
                            Id = previousMedicine.BrandName.Id,
                            Varenavn = previousMedicine.BrandName.Varenavn
                        },
                        MedisinskeHensyn = previousMedicine.Reason.CodeValue
                    });
                }
                else if (previousMedicine.Preparation != null)
                {
                    previousTreatments.Add(new TidligereBehandling
                    {
                        Legemiddelblanding = CopyLegemiddelblandingForM2(previousMedicine.Preparation),
                        MedisinskeHensyn = previousMedicine.Reason.CodeValue
                    });
                }
            }
            // Previous treatments go into whichever body was created: Yrkesskade if present,
            // otherwise Soknad3.
            if (m2.Yrkesskade != null)
            {
                m2.Yrkesskade.TidligereBehandling = previousTreatments;
            }
            else if (m2.Soknad3 != null)
            {
                m2.Soknad3.TidligereBehandling = previousTreatments;
            }
        }

        private Legemiddelblanding CopyLegemiddelblandingForM2(Legemiddelblanding legemiddelblanding)
        {
            // A missing form defaults to NotSpecified. The three component lists are read without
            // null checks, so they must be present on the source mixture.
            var copy = new Legemiddelblanding
            {
                Id = legemiddelblanding.Id,
                Navn = legemiddelblanding.Navn,
                TilbOppl = legemiddelblanding.TilbOppl,
                Legemiddelform = legemiddelblanding.Legemiddelform ?? codingSystems.Form.NotSpecified,
                Mengde = legemiddelblanding.Mengde,

                BestanddelLegemiddel = legemiddelblanding.BestanddelLegemiddel.Select(b => new BestanddelLegemiddel
                {
                    LegemiddelMerkevare = b.LegemiddelMerkevare,
                    LegemiddelVirkestoff = b.LegemiddelVirkestoff,
                    Legemiddelpakning = b.Legemiddelpakning,
                    Utblanding = b.Utblanding,
                    MengdeBestanddel = b.MengdeBestanddel
                }).ToList(),
                BestanddelAnnet = legemiddelblanding.BestanddelAnnet.Select(b => new BestanddelAnnet
                {
                    NavnFormStyrke = b.NavnFormStyrke,
                    Utblanding = b.Utblanding,
                    MengdeBestanddel = b.MengdeBestanddel,
                    Styrke = b.Styrke
                }).ToList(),
                BestanddelVirkestoff = legemiddelblanding.BestanddelVirkestoff.Select(b => new BestanddelVirkestoff
                {
                    Virkestoff = b.Virkestoff,
                    Styrke = b.Styrke,
                    MengdeBestanddel = b.MengdeBestanddel
                }).ToList(),
            };

            // The copy is trimmed so the message carries no empty elements or elements that M1
            // does not use. The original preparation stays unchanged.
            copy.RemoveEmptyElementsAndElementsNotUsedInM1();
            return copy;
        }


        private bool GetSoknad3(SoknadHelfo m2)
        {
            // A null list means a preparation could not be completed. Soknad3 is then left as it
            // was and false goes back to PopulateM2Message.
            var omsoktLegemiddel = GetAppliedMedicines();
            if (omsoktLegemiddel == null)
            {
                return false;
            }
            else
            {
                m2.Soknad3 = new Soknad3
                {
                    OmsoktLegemiddel = omsoktLegemiddel
                };
                return true;
            }
        }

        /// <summary>
        /// Builds one OmsoktLegemiddel per medication. Brand-name items, including free-text ones,
        /// carry opioid data, and preparations carry a trimmed copy of their mixture. Items of
        /// neither kind are skipped.
        /// </summary>
        private List<OmsoktLegemiddel> GetAppliedMedicines()
        {
            var retur = new List<OmsoktLegemiddel>();
            foreach (var item in Medications)
            {
                // Each applied medicine gets a new id. For free-text medicines and preparations,
                // the local id is paired with it in the SvarId lists, so the service can link the
                // answer back to the local record.
                var uuid = SequentialGuid.NewGuid();
                var mereki = item.Legemiddel as LegemiddelMerkevare;
                if (mereki != null)
                {
                    retur.Add(new OmsoktLegemiddel
                    {
                        Uuid = uuid.ToString(),
                        LegemiddelMerkevare = new LegemiddelMerkevare
                        {
                            Atc = mereki.Atc,
                            NavnFormStyrke = mereki.NavnFormStyrke,
                            Reseptgruppe = mereki.Reseptgruppe,
                            LegemiddelformKort = mereki.LegemiddelformKort,
                            Id = !(string.IsNullOrWhiteSpace(mereki.Id)) ? mereki.Id : null,
                            Varenavn = mereki.Varenavn,
                            Opioidsoknad = mereki.Opioidsoknad
                        },
                        ReseptklasseAB = GetSoknadOpioid()
                    });
                    if (item.IsFreeTextMedication)
                    {
                        // A free-text medicine without an id is paired under Guid.Empty instead of
                        // being skipped, so every free-text entry in the message has a pair.
                        freeTextIdSvarId.Add(new Tuple<Guid, Guid>(item.FreeTextMedicationId != null ? (Guid)item.FreeTextMedicationId : Guid.Empty, uuid));
                    }
                }
                else if (item is S15Preparation)
                {
                    // A preparation without an amount must be completed in the preparation editor
                    // first. If the user cancels or leaves size or unit empty, the whole list is
                    // null and the send is aborted.
                    var legemiddelblanding = UpdatePreparationIfNeed((Legemiddelblanding)item.PrescribableObject);
                    if (legemiddelblanding == null)
                    {
                        // Returning null here drops medicines already collected and any SvarId
                        // pairs already added. PopulateM2Message clears both lists again on the
                        // next attempt.
                        return null;
                    }
                    retur.Add(new OmsoktLegemiddel
                    {
                        Uuid = uuid.ToString(),
                        Legemiddelblanding = CopyLegemiddelblandingForM2(legemiddelblanding)
                    });
                    // Preparations carry no ReseptklasseAB. A preparation without an id is paired
                    // under Guid.Empty, as free-text medicines are.
                    preparationIdSvarId.Add(new Tuple<Guid, Guid>(item.PreparationId != null ? (Guid)item.PreparationId : Guid.Empty, uuid));
                }
            }
            return retur;
        }

        /// <summary>
        /// A mixture with a known amount is returned as it is. Otherwise the user is told, and the
        /// preparation editor opens on its id. The edited mixture is used only when both package
        /// size and unit are filled in, and it is what goes into the message.
        /// </summary>
        private Legemiddelblanding UpdatePreparationIfNeed(Legemiddelblanding legemiddelblanding)
        {
            if (legemiddelblanding.Mengde == null || legemiddelblanding.Mengde.V == null)
            {
                messageBoxPresenter.ShowNotification(I18NProperties.Instance.S15InvalidPreparationTitle, I18NProperties.Instance.S15InvalidPreparationText);

                var preparation = s14Presenter.EditPreparation(legemiddelblanding.Id);
                if (preparation?.PackageSize == null || string.IsNullOrEmpty(preparation.PackageUnit))
                {
                    return null;
                }
                return preparation.Legemiddelblanding;
            }

            return legemiddelblanding;
        }

        private ReseptklasseAB GetSoknadOpioid()
        {
            if (IsVisibleOpioidField != Visibility.Visible)
            {
                // ReseptklasseAB is attached only while the opioid section is shown, which
                // UpdateOpioidFieldVisibility ties to at least one opioid medication.
                return null; //No reseptklasseAB if not opiod
            }
            
            // The three assessment boxes become coded booleans. The valid prescribers are taken
            // from the same GetGyldigForskriver that UpdateCanSend counts.
            var soknad = new ReseptklasseAB();
            soknad.AvhengihetsfareVurdert = IsCheckedAddictionRiskIsAssessed ? CodingSystems.Boolean.True : CodingSystems.Boolean.False;
            soknad.Behandlingsplan = IsCheckedTreatmentPlanIsMade ? CodingSystems.Boolean.True : CodingSystems.Boolean.False;
            soknad.GyldigForskriver = GetGyldigForskriver();
            // The dose is always expressed in OMEQ, the unit PopulateOpioids requires when reading
            // it back.
            soknad.HoyesteDogndose = new PQ {U = codingSystems.PackageSizeUnit.OMEQ.DN, V = GetSelectedDosage()};
            soknad.Smerteanalyse = IsCheckedPainAnalysisIsConducted ? CodingSystems.Boolean.True : CodingSystems.Boolean.False;
            return soknad;
        }

        /// <summary>
        /// If both flags were ever true, 100 would win, because it is tested first.
        /// </summary>
        private double? GetSelectedDosage()
        {
            // The 0 fallback is reached only when neither option is set, which the send check
            // already rejects while the opioid field is visible.
            return (MaximumOpioidDose100 ? 100 : (MaximumOpioidDose300 ? 300 : 0));
        }

        /// <summary>
        /// Builds a new list on each call. UpdateCanSend calls it only to count, and
        /// GetSoknadOpioid to send.
        /// </summary>
        private IList<GyldigForskriver> GetGyldigForskriver()
        {
            var gyldigForskrivers = new List<GyldigForskriver>();
            foreach (var gyldigforskriver in AllowedPrescribers)
            {
                // Blank rows (no name) are left out, so the trailing entry row never reaches the
                // message or counts toward AnyAllowedPrescribers.
                if (gyldigforskriver.IsEmpty)
                {
                    continue;
                }
                if (gyldigforskriver.IsPerson)
                {
                    // A register person without an HPR id is sent with the free-text marker
                    // instead of null, so the Helseperson always has an id.
                    gyldigForskrivers.Add(new GyldigForskriver {Helseperson = new Helseperson(gyldigforskriver.FirstName, gyldigforskriver.LastName, !gyldigforskriver.IsFreeText ? gyldigforskriver.HprId ?? FreeTextHprOrHerId : FreeTextHprOrHerId) });
                }
                else
                {
                    // Organisations typed by hand are sent with the free-text HER id, and register
                    // organisations with their own HER id.
                    gyldigForskrivers.Add(new GyldigForskriver { Organisasjon = new Organisasjon { HerId = new Ident(gyldigforskriver.IsFreeText ? FreeTextHprOrHerId : gyldigforskriver.HerId, CodingSystems.Identity.Her), Inst = gyldigforskriver.Name } });
                }
            }
            return gyldigForskrivers;
        }

        public CanContextChangeResponse CanContextChange(ContextChangeRequestReason reason1)
        {
            // The patient or user context cannot change while this dialog is open.
            return CanContextChangeResponse.Reject;
        }

        private bool CS2Bool(CodedString codedString)
        {
            // A null coded value reads as false.
            return codedString != null && codedString == CodingSystems.Boolean.True;
        }

        /// <summary>
        /// Initializes this view model for an already existing application.
        /// </summary>
        public void InitializeForExistingApplication(List<HelfoApplication> items, MsgHead applicationMsg)
        {
            // The arguments are checked before any state changes, so a bad call leaves the form as
            // it was. Each record must name a brand-name id, a free-text id, a preparation id or a
            // product group.
            if (items == null)
            {
                throw new ArgumentException("items");
            }
            if (applicationMsg == null)
            {
                throw new ArgumentException("applicationMsg");
            }

            var m2 = applicationMsg.FindSingleDocument<SoknadHelfo>();
            if (m2 == null)
            {
                throw new ArgumentException("applicationMsg must contain SoknadHelfo");
            }

            // This blocks AddCurrentUserAndOrganizationToAllowedPrescribersList from inserting the
            // current user again, since the stored prescribers are restored from the message.
            isBasedOnExistingApplication = true;

            // Only attachment documents are passed on, and PopulateFromM2 turns them into numbered
            // attachments.
            var attachedDocs = applicationMsg.Document.Where((doc) => doc.RefDoc.MsgType == attachmentMessageType).ToList();
            // Medications are rebuilt from the application records, so any earlier list is
            // discarded.
            Medications.Clear();

            var isValid = true;
            var nibPopulated = false;

            foreach (var item in items)
            {
                var appInfo = item.ApplicationInfo;
                // A single record can add up to three medications, one for each id it carries. An
                // id that no longer resolves adds nothing, without a message.
                if (appInfo.FreeTextMedicationId != null || !string.IsNullOrWhiteSpace(appInfo.BrandNameId) || appInfo.PreparationId != null)
                {
                    // A work-injury body takes priority over Soknad3 when both hold applied
                    // medicines.
                    var omsoktLegemiddel = m2?.Yrkesskade?.OmsoktLegemiddel ?? m2.Soknad3?.OmsoktLegemiddel;
                    if (!string.IsNullOrWhiteSpace(appInfo.BrandNameId) && omsoktLegemiddel != null)
                    {
                        // The brand-name item is taken from the stored message, not from a new
                        // lookup, so it shows what was applied for.
                        var selectedLegemiddelMerkevare = omsoktLegemiddel.Where(m => m.LegemiddelMerkevare != null && m.LegemiddelMerkevare.Id == appInfo.BrandNameId).FirstOrDefault();
                        if (selectedLegemiddelMerkevare != null)
                        {
                            Medications.Add(new S15Legemiddel(selectedLegemiddelMerkevare.LegemiddelMerkevare, null));
                        }
                    }
                    if (appInfo.FreeTextMedicationId != null)
                    {
                        var freetext = medicationService.GetFreeTextMedication((Guid) appInfo.FreeTextMedicationId);
                        if (freetext != null)
                        {
                            Medications.Add(new S15Legemiddel(freetext.LegemiddelMerkevare, null, freeTextMedicationId: (Guid)appInfo.FreeTextMedicationId));
                        }
                    }
                    if (appInfo.PreparationId != null)
                    {
                        var preparation = preparationService.LoadPreparation((Guid) appInfo.PreparationId);
                        if (preparation != null)
                        {
                            Medications.Add(new S15Preparation(preparation));
                        }
                    }
                }
                else if (!string.IsNullOrWhiteSpace(appInfo.ProductGroupId))
                {
                    // A nutrition-product record initialises the whole form from the message. With
                    // several such records, the form is populated only once.
                    if (!nibPopulated)
                    {
                        var productGroup = m2.SoknadNaringsmiddel.Produktgruppe;
                        var productName = m2.SoknadNaringsmiddel.Varenavn;
                        // Sections 3a and 3b are handled as section 3 in this form, so the matching
                        // validation and title apply.
                        var refHjemmel = Handle3aAnd3bRefHjemmel(m2.RefHjemmel);
                        // A NIB record sets up the nutrition form with the adjusted basis before
                        // the message is read into it.
                        InitializeForNibApplication(productGroup, productName, refHjemmel);
                        PopulateFromM2(m2, attachedDocs);
                        nibPopulated = true;
                    }
                }
                else
                {
                    // A record with no medicine, preparation or product group invalidates the
                    // whole set, and nothing is populated.
                    isValid = false;
                }
            }

            // The exception comes after the loop, so Medications may already hold entries from the
            // valid records when an invalid one is found.
            if (isValid)
            {
                // The basis is set before PopulateFromM2 so the application-kind flags from
                // RefusjonsHjemmelCallback are in place when CanSend is computed.
                RefusjonsHjemmel = Handle3aAnd3bRefHjemmel(m2.RefHjemmel);
                if (!nibPopulated)
                {
                    PopulateFromM2(m2, attachedDocs);
                }
                UpdateOpioidFieldVisibility();
            }
            else
            {
                throw new ArgumentException("One or more items do not contain valid HelfoApplicationListItem. FreeTextMedicationId, BrandNameId or ProductGoupdId must have value");
            }

            UpdateCanSend();
        }

        /// <summary>
        /// Opens one stored application record. Manually registered applications are rejected
        /// because they have no message to rebuild from. Otherwise it works like the list overload
        /// for a single record, but it throws at once on a record with no usable id.
        /// </summary>
        public void InitializeForExistingApplication(ApplicationInfo item, MsgHead applicationMsg)
        {
            if (item == null)
            {
                throw new ArgumentException("item");
            }
            if (applicationMsg == null)
            {
                throw new ArgumentException("applicationMsg");
            }
            if (item.IsManualApplication)
            {
                throw new ArgumentException("item should not contain manually registered application");
            }

            var m2 = applicationMsg.FindSingleDocument<SoknadHelfo>();
            if (m2 == null)
            {
                throw new ArgumentException("applicationMsg must contain SoknadHelfo");
            }

            isBasedOnExistingApplication = true;
            
            var attachedDocs = applicationMsg.Document.Where((doc) => doc.RefDoc.MsgType == attachmentMessageType).ToList();
            Medications.Clear();

            if (item.FreeTextMedicationId != null || !string.IsNullOrWhiteSpace(item.BrandNameId) || item.PreparationId != null)
            {
                var omsoktLegemiddel = m2?.Yrkesskade?.OmsoktLegemiddel ?? m2.Soknad3?.OmsoktLegemiddel;
                if (!string.IsNullOrWhiteSpace(item.BrandNameId))
                {
                    var selectedLegemiddelMerkevare = omsoktLegemiddel.Where(m => m.LegemiddelMerkevare != null && m.LegemiddelMerkevare.Id == item.BrandNameId).FirstOrDefault();
                    if (selectedLegemiddelMerkevare != null)
                    {
                        Medications.Add(new S15Legemiddel(selectedLegemiddelMerkevare.LegemiddelMerkevare, null));
                    }
                }
                if (item.FreeTextMedicationId != null)
                {
                    var freetext = medicationService.GetFreeTextMedication((Guid) item.FreeTextMedicationId);
                    if (freetext != null)
                    {
                        Medications.Add(new S15Legemiddel(freetext.LegemiddelMerkevare, null, freeTextMedicationId: (Guid)item.FreeTextMedicationId));
                    }
                }
                if (item.PreparationId != null)
                {
                    var preparation = preparationService.LoadPreparation((Guid) item.PreparationId);
                    if (preparation != null)
                    {
                        Medications.Add(new S15Preparation(preparation));
                    }
                }
                // The basis is set before the message fields for the same reason as in the list
                // overload.
                RefusjonsHjemmel = Handle3aAnd3bRefHjemmel(m2.RefHjemmel);
                PopulateFromM2(m2, attachedDocs);
            }
            else if (!string.IsNullOrWhiteSpace(item.ProductGroupId))
            {
                var productGroup = m2.SoknadNaringsmiddel.Produktgruppe;
                var productName = m2.SoknadNaringsmiddel.Varenavn;
                var refHjemmel = Handle3aAnd3bRefHjemmel(m2.RefHjemmel);
                this.InitializeForNibApplication(productGroup, productName, refHjemmel);
                PopulateFromM2(m2, attachedDocs);
            }
            else
            {
                throw new ArgumentException("item doesn't contain valid HelfoApplicationListItem. FreeTextMedicationId, BrandNameId or ProductGoupdId must have value");
            }
            UpdateOpioidFieldVisibility();
        }

        /// <summary>
        /// Switches the form to a nutrition-product application. Every argument is required.
        /// IsHelfoApplicationForNib is set before RefusjonsHjemmel, so RefusjonsHjemmelCallback
        /// takes the NIB branch unless the basis is work injury.
        /// </summary>
        public void InitializeForNibApplication(CodedValue productGroup, string productName, CodedValue refHjemmel)
        {
            if (productGroup == null)
            {
                throw new ArgumentNullException("productGroup");
            }
            if (string.IsNullOrWhiteSpace(productName))
            {
                throw new ArgumentNullException("productName");
            }
            if (refHjemmel == null)
            {
                throw new ArgumentNullException("refHjemmel");
            }

            // Offers the foodstuff application bases. The work-injury boxes are always shown for
            // nutrition products.
            ApplicationBasisList = CodingSystems.HelfoApplicationBasisForFoodstuff.All;
            IsHelfoApplicationForNib = true;
            ShowYrkesskadeCheckboxes = Visibility.Visible;
            NibProductGroup = productGroup;

            // The condition lookup is asynchronous. The structured-condition flag may change after
            // this method returns, and the callback then updates it.
            refusjonService.GetVilkarByRefusjonsgruppeId(productGroup.V, GetVilkarByRefusjonsgruppeIdCallback);

            NibProductName = productName;
            RefusjonsHjemmel = refHjemmel;
            // Unchecking previous treatments runs ProcessNoPreviousTreatmentCheckBox, which shows
            // the code list. The two Collapsed assignments below come after it and hide both
            // sections again.
            IsCheckedPreviousTreatments = false;
            FoodstuffVisibility = Visibility.Visible;
            MedicationVisibility = Visibility.Collapsed;
            // A nutrition application has a single step, so Send is shown directly and Continue is
            // hidden.
            IsVisibleContinue = Visibility.Collapsed;
            IsVisibleSend = Visibility.Visible;
            // Hidden rather than collapsed, so the layout keeps its space. Opioid-dependent checks
            // test for Visible, so they are skipped.
            IsVisibleOpioidField = Visibility.Hidden;
            PreviousTreatmentVisibility = Visibility.Collapsed;
            NoPreviousTreatmentCodesVisibility = Visibility.Collapsed;
            // Unless the form comes from an existing application, the current user and the
            // responsible institution are added as prescribers.
            AddCurrentUserAndOrganizationToAllowedPrescribersList();
        }

        private void AddAllowedPrescriberToList(AllowedPrescriberListItem item)
        {
            // New entries go just before the last row, which holds the blank entry row, so that
            // row stays at the bottom. With three rows the new item goes to index 2. With none it
            // goes to index 0.
            AllowedPrescribers.Insert(AllowedPrescribers.Count > 0 ? AllowedPrescribers.Count - 1 : 0, item);
            IsEnabledRemoveApplicant = true;
            UpdateCanSend();
        }

        /// <summary>
        /// Called after every change to Medications. The return value reports whether any opioid is
        /// present.
        /// </summary>
        private bool UpdateOpioidFieldVisibility()
        {
            var containsOpioids = Medications.Any(m => m.IsOpioidApplication);

            // Visible only with at least one opioid. Only then is the second step (Continue)
            // needed; otherwise Send is shown directly.
            IsVisibleOpioidField = containsOpioids ? Visibility.Visible : Visibility.Hidden;
            IsVisibleContinue = containsOpioids ? Visibility.Visible : Visibility.Collapsed;
            IsVisibleSend = containsOpioids ? Visibility.Collapsed : Visibility.Visible;

            return containsOpioids;
        }

        /// <summary>
        /// Folds 3a and 3b into 3 and returns any other value as it is. For example, 3A gives
        /// ReimbursementBasis3 and a null basis stays null.
        /// </summary>
        private CodedValue Handle3aAnd3bRefHjemmel(CodedValue refHjemmel)
        {
            return (refHjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3A || refHjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3B)
                ? CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3
                : refHjemmel;
        }

        /// <summary>
        /// One row in the prescriber grid. It keeps both ids, and isPerson decides which one
        /// counts. A row is blank while its name is empty.
        /// </summary>
        public class AllowedPrescriberListItem
        {
            private bool isPerson;
            private string hprId;
            private string herId;
            private string name;
            /// <summary>
            /// Called once when a blank row first gets a name. It is null for rows built from
            /// search results or messages.
            /// </summary>
            private readonly Action newEmptyItemAction;

            /// <summary>
            /// Only the id that matches the current kind is exposed, so a row switched from person
            /// to institution never leaks its old HPR id.
            /// </summary>
            public string HprId => isPerson ? hprId : null;

            /// <summary>
            /// Mirror of HprId: an organisation row exposes its HER id, and a person row exposes
            /// none.
            /// </summary>
            public string HerId => isPerson ? null : herId;

            public string ArItemType
            {
                get
                {
                    // A blank row always shows as a specialist, matching the person default given
                    // to new blank rows.
                    if (IsEmpty)
                        return I18NProperties.Instance.S16Specialist;
                    return isPerson ? I18NProperties.Instance.S16Specialist : I18NProperties.Instance.S16Institution;
                }
                set
                {
                    // Switching between person and institution resets the row to free text,
                    // because an id from the other register would no longer fit.
                    isPerson = value.Equals(I18NProperties.Instance.S16Specialist);
                    SetFreeText();
                }
            }

            private void SetFreeText()
            {
                // Only the id for the current kind is replaced by the free-text marker, and the
                // other id is left alone.
                if (isPerson)
                {
                    hprId = FreeTextHprOrHerId;
                }
                else
                {
                    herId = FreeTextHprOrHerId;
                }
            }

            /// <summary>
            /// A name of only whitespace also counts as empty, so such a row is skipped by
            /// GetGyldigForskriver.
            /// </summary>
            public bool IsEmpty => string.IsNullOrWhiteSpace(Name);

            public bool IsPerson => isPerson;

            public string Name
            {
                get { return name; }
                set
                {
                    // Setting any name turns the id for the current kind into the free-text
                    // marker. A row the user edits is therefore sent as free text, not with its
                    // register id.
                    SetFreeText();
                    var isEmpty = IsEmpty;
                    // Assigning an empty string keeps the current name, so a row can never be
                    // cleared back to empty through this setter.
                    name = value.Equals(string.Empty) ? name : value;
                    // The callback fires only on the change from empty to named, once for each
                    // row. This is how a fresh blank row is appended after the user fills in the
                    // last one.
                    if (isEmpty && !IsEmpty)
                    {
                        if (newEmptyItemAction != null)
                        {
                            newEmptyItemAction();
                        }
                    }
                }
            }


            /// <summary>
            /// Both names are derived from the display name through FormatName when the message is
            /// built, so a typed full name is split there.
            /// </summary>
            public string FirstName => IsEmpty ? null : FormatName.GetFirstName(Name);

            public string LastName => IsEmpty ? null : FormatName.GetLastName(Name);

            /// <summary>
            /// A row counts as free text only when the id for its kind equals FreeTextHprOrHerId.
            /// </summary>
            public bool IsFreeText => isPerson ? HprId == FreeTextHprOrHerId : HerId == FreeTextHprOrHerId;

            /// <summary>
            /// A new list is built on every read, with the two kinds in the same order each time.
            /// </summary>
            public IEnumerable<string> ArItemTypeList
            {
                get
                {
                    return new List<string>
                    {
                        I18NProperties.Instance.S16Specialist,
                        I18NProperties.Instance.S16Institution
                    };
                }
            }

            public AllowedPrescriberListItem(IArItem item, Action newEmptyItemAction = null)
            {
                // For a register organisation the HPR id is set to an empty string, not to the
                // free-text marker, so IsFreeText is false for it.
                if (item != null)
                {
                    isPerson = item is IArPerson;
                    herId = item.HerId;
                    name = item.Name;
                    hprId = isPerson ? ((IArPerson)item).HprId : string.Empty;
                }
                else
                {
                    // A null item makes the blank trailing row. It is a person by default, and
                    // setting Name to empty there runs SetFreeText, which gives the row the
                    // free-text HPR id.
                    isPerson = true;
                    // The name stays null because an empty value keeps the old one. The action is
                    // assigned only after this line, so the blank row's own callback cannot fire
                    // here.
                    Name = string.Empty;
                }
                this.newEmptyItemAction = newEmptyItemAction;
            }

            public AllowedPrescriberListItem(Helseperson person)
            {
                // The name is rebuilt as first plus last name with a single space. The HER id
                // stays null.
                name = string.Format("{0} {1}", person.Fornavn, person.Etternavn);
                hprId = person.HprId.Id;
                isPerson = true;
            }

            public AllowedPrescriberListItem(Organisasjon organisasjon)
            {
                // Restored organisations keep their stored HER id, which may be the free-text
                // marker when the message was built from a typed name.
                isPerson = false;
                herId = organisasjon.HerId.Id;
                name = organisasjon.Inst;
            }

            public AllowedPrescriberListItem(string hprId, string name)
            {
                isPerson = true;
                // The Name setter first replaces hprId with the free-text marker, and the next
                // line then puts the real HPR id back. The order matters: swapping the two lines
                // would send the user as free text.
                Name = name;
                this.hprId = hprId;
            }
        }

        /// <summary>
        /// One row in the previous-medicines grid. Only Reason raises PropertyChanged. ReasonText
        /// and HasReason are derived from it without raising their own notifications.
        /// </summary>
        public class PreviousMedicineItem : INotifyPropertyChanged
        {
            private ReasonType reasonType;

            public string NotSpecifiedReasonText { get; set; }

            public string ReasonText { get { return Reason == null ? NotSpecifiedReasonText : Reason.Name; } }

            public bool HasReason { get { return Reason != null; } }

            public ReasonType Reason { get { return reasonType; } set { reasonType = value; NotifyPropertyChanged("Reason"); } }

            public Legemiddelblanding Preparation { get; set; }

            public LegemiddelMerkevare BrandName { get; set; }

            /// <summary>
            /// Shows the brand-name description when present, and otherwise the mixture's name.
            /// </summary>
            public string Medicine { get { return BrandName == null ? Preparation.Navn : BrandName.NavnFormStyrke; } }

            [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations", Justification = "Mangler not√©r")]
            public ObservableCollection<ReasonType> AllowedReasonsWhyDrugCannotBeUsed { get { return ReasonType.AllowedReasonsWhyDrugCannotBeUsedStatic; } }

            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raises the event only when handlers are attached, so a row with no subscribers does
            /// nothing on change.
            /// </summary>
            private void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Holds the instituting party as either a register item or free text with a kind flag,
        /// never both. Any change is reported to the view model through UpdateAction, and
        /// GetInstituertForM2 turns the state into the message part.
        /// </summary>
        private class InstitutedByHelper
        {
            /// <summary>
            /// Same value as FreeTextHprOrHerId. It is written as the HPR or HER id for typed
            /// entries and compared when reading a message back.
            /// </summary>
            private const string freeTextHprId = "0";
            private IArItem arItem;
            private bool inUpdateAction = false;

            private string FreeText { get; set; }

            private bool IsFreeTextPerson { get; set; }

            public bool IsPerson => arItem != null ? arItem is IArPerson : IsFreeTextPerson;

            private Action<string, bool> UpdateAction { get; set; }

            public InstitutedByHelper(Action<string, bool> updateAction)
            {
                UpdateAction = updateAction;
            }

            /// <summary>
            /// A register item's name wins over free text, and an empty string is returned when
            /// neither is set.
            /// </summary>
            public string Description
            {
                get
                {
                    if (arItem != null)
                    {
                        return arItem.Name;
                    }
                    else if (FreeText != null)
                    {
                        return FreeText;
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }

            public User CurrentUser { get; set; }

            /// <summary>
            /// When true, GetInstituertForM2 does not fall back to the current user, so an empty
            /// instituting party is sent as null.
            /// </summary>
            public bool IsAssistantOrNurse { get; set; }

            public void SetInstituertFromM2(Instituert instituert)
            {
                // A null Instituert leaves the helper unchanged.
                if (instituert != null)
                {
                    if (instituert.Helseperson != null)
                    {
                        // The id equal to the free-text marker means free text. Any other id is
                        // rebuilt as a register item so it keeps its id on the next send.
                        if (instituert.Helseperson.HprId.Id != freeTextHprId)
                        {
                            // The person is rebuilt as a local register item, so
                            // GetInstituertForM2 later writes the same HPR id and names back.
                            SetNewSearchItem(new AdrRegPersonLocal { FirstName = instituert.Helseperson.Fornavn, LastName = instituert.Helseperson.Etternavn, HprId = instituert.Helseperson.HprId.Id, Name = instituert.Helseperson.Fornavn + " " + instituert.Helseperson.Etternavn });
                        }
                        else
                        {
                            // Free-text persons are stored with the text in Etternavn (see
                            // GetInstituertForM2), so only the last name is read back.
                            SetNewFreeTextPerson(instituert.Helseperson.Etternavn, true);
                        }
                    }
                    else if (instituert.Organisasjon != null)
                    {
                        if (instituert.Organisasjon.HerId.Id != freeTextHprId)
                        {
                            // Organisations are rebuilt the same way from the HER id and
                            // institution name.
                            SetNewSearchItem(new AdrRegOrganizationLocal { HerId = instituert.Organisasjon.HerId.Id, Name = instituert.Organisasjon.Inst });
                        }
                        else
                        {
                            SetNewFreeTextOrganization(instituert.Organisasjon.Inst, true);
                        }
                    }
                }
            }

            public void SetNewFreeTextPerson(string freeText, bool executeUpdateAction)
            {
                UpdateFreeText(freeText, executeUpdateAction, true);
            }

            public void SetNewFreeTextOrganization(string freeText, bool executeUpdateAction)
            {
                UpdateFreeText(freeText, executeUpdateAction, false);
            }

            public void SetNewSearchItem(IArItem item)
            {
                // Free text is cleared, so Description and GetInstituertForM2 use the register
                // item from now on. The update action always runs.
                FreeText = null;
                arItem = item;
                ExecuteUpdateAction();
            }

            private void UpdateFreeText(string freeText, bool executeUpdateAction, bool isFreeTextPerson)
            {
                // Free text replaces the current value when it changes, or when only the
                // person/organisation kind changes and no register item is set. The inUpdateAction
                // guard stops the InstitutedBy callback, which fires from inside UpdateAction,
                // from feeding the same text back in and dropping a register item it has just set.
                if (((arItem == null && IsFreeTextPerson != isFreeTextPerson) || freeText != Description) && !inUpdateAction)
                {
                    // For example, with a register item named "Ward X" selected, the InstitutedBy
                    // callback passes "Ward X". That equals Description and the kind clause is
                    // false because arItem is set, so nothing changes. Typing "Ward Y" instead
                    // drops the register item and stores free text.
                    arItem = null;
                    IsFreeTextPerson = isFreeTextPerson;
                    FreeText = freeText;
                    if (executeUpdateAction)
                    {
                        ExecuteUpdateAction();
                    }
                }
            }

            public Instituert GetInstituertForM2()
            {
                // The order is register item, then non-blank free text, then the current user. The
                // current user is skipped for assistants and nurses, and the result is then null.
                Instituert retur = null;
                if (arItem != null)
                {

                    var person = arItem as IArPerson;
                    // Any register item that is not a person is written as an organisation with
                    // its HER id and name.
                    retur = person != null ? CreatePerson(person.HprId, person.FirstName, person.LastName, person.Name) : CreateOrganization(arItem.HerId, arItem.Name);
                }
                else if (!string.IsNullOrWhiteSpace(FreeText))
                {
                    // A free-text person is sent with "." as first name and the whole text as last
                    // name, so both name parts are always non-empty.
                    retur = IsFreeTextPerson ? CreatePerson(freeTextHprId, ".", FreeText, FreeText) : CreateOrganization(freeTextHprId, FreeText);
                }
                else if (!IsAssistantOrNurse)
                {
                    retur = CreatePersonFromCurrentUser();
                }
                return retur;
            }

            private static Instituert CreateOrganization(string herId, string name)
            {
                // The HER id is tagged with the Her identity system.
                return new Instituert { Organisasjon = new Organisasjon { HerId = new Ident(herId, CodingSystems.Identity.Her), Inst = name } };
            }

            private static Instituert CreatePerson(string hprId, string firstName, string lastName, string name)
            {
                // Missing first or last names are derived from the full name through FormatName.
                // Typed persons always pass "." and the text, so both parts are present.
                return new Instituert { Helseperson = new Helseperson { HprId = new Ident(hprId, CodingSystems.Identity.Hpr), Fornavn = !string.IsNullOrWhiteSpace(firstName) ? firstName : FormatName.GetFirstName(name), Etternavn = !string.IsNullOrWhiteSpace(lastName) ? lastName : FormatName.GetLastName(name) } };
            }

            private Instituert CreatePersonFromCurrentUser()
            {
                // Without a current user this returns null, and the message gets no instituting
                // party.
                return CurrentUser != null ? new Instituert { Helseperson = new Helseperson { HprId = new Ident(CurrentUser.HprId, CodingSystems.Identity.Hpr), Fornavn = CurrentUser.GivenName, Etternavn = CurrentUser.FamilyName } } : null;
            }

            private void ExecuteUpdateAction()
            {
                if (UpdateAction != null)
                {
                    // The flag is cleared in finally, so an exception thrown by UpdateAction
                    // cannot leave the helper ignoring all later free-text edits.
                    inUpdateAction = true;
                    try
                    {
                        // The kind reported to the view model follows the register item when one
                        // is set, and otherwise the free-text kind.
                        var isPerson = IsFreeTextPerson;
                        if (arItem != null)
                        {
                            isPerson = arItem is IArPerson;
                        }
                        UpdateAction(Description, isPerson);
                    }
                    finally
                    {
                        inUpdateAction = false;
                    }
                }
            }
        }

        /// <summary>
        /// Set once in the constructor to the attachment document type. The code treats every
        /// document of this type in the message as an attachment.
        /// </summary>
        private readonly CodedString attachmentMessageType;
        /// <summary>
        /// Set by both InitializeForExistingApplication overloads before anything else changes. It
        /// is not cleared again by any method in this class.
        /// </summary>
        private bool isBasedOnExistingApplication;
        private string title;
        private string reason;
        private string note;
        private string refusjonshjemmelcontext;
        private CodedValue refusjonshjemmel;
        private string nibproductname;
        private bool ischeckedfirstapplication;
        private bool ischeckedupdateofpreviousapplication;
        private bool ischeckedusedoutsidethehospital;
        private bool ischeckedchronicdisease;
        private bool ischeckedprolongedtreatment;
        private bool ischeckedusetariffh1;
        private bool isenabledremoveapplicant;
        private bool ischeckedtreatmentplanismade;
        private bool ischeckedaddictionriskisassessed;
        private bool ischeckedpainanalysisisconducted;
        private bool ischeckedspecialist;
        private bool ischeckedinstitution;
        private bool ischeckedprevioustreatments;
        private Visibility isvisiblecontinue;
        private Visibility isvisiblesend;
        private Visibility isvisibleback;
        private Visibility isvisiblefirststep;
        private Visibility isvisiblesecondstep;
        private Visibility isvisibleusetariffh1;
        private Visibility isvisibleopioidfield;
        private Visibility previoustreatmentvisibility;
        private Visibility noprevioustreatmentcodesvisibility;
        private PatientItem patient;
        private MsgHead message;
        private ObservableCollection<BufferedFile> attachments;
        private BufferedFile selectedattachment;
        private bool canremoveattachment;
        private ObservableCollection<PreviousMedicineItem> previousmedicines;
        private PreviousMedicineItem selectedpreviousmedicine;
        private ObservableCollection<ReasonType> allowedreasonswhydrugcannotbeused;
        private bool canremovepreviousmedicine;
        private string institutedby;
        private ObservableCollection<AllowedPrescriberListItem> allowedprescribers;
        private AllowedPrescriberListItem selectedallowedprescriber;
        private bool cansend;
        private ObservableCollection<CodedValue> diagnosisitems;
        private bool canremovediagnosis;
        private CodedValue selecteddiagnosis;
        private Visibility medicationvisibility;
        private IEnumerable<CodedValue> applicationbasislist;
        private CodedValue selectedapplicationbasis;
        private Visibility foodstuffvisibility;
        private bool ishelfoapplicationfornib;
        private bool ishelfoapplicationforrefusjonshjemmel3;
        private bool ishelfoapplicationforyrkesskade;
        private Visibility showyrkesskadecheckboxes;
        private bool userhaspassedstructuredcondition21;
        private bool applicationsent;
        private bool allpreviousmedicinesarevalid;
        private bool diagnosisisvalid;
        private bool anyallowedprescribers;
        private CodedValue nibproductgroup;
        private bool allowcomboboxdropdown;
        private string reasonwatermark;
        private ObservableCollection<IS15PrescribableItem> medications;
        private IS15PrescribableItem selectedmedication;
        private bool canaddfestmedication;
        private bool canaddlibmedication;
        private bool canremovemedication;
        private IList<string> originalmedicineids;
        private IList<Guid> originalfreetextids;
        private IList<Guid> originalpreparationids;
        private IEnumerable<CV> noprevioustreatmentitems;
        private CV noprevioustreatmentitemselected;
        private Guid drafthelfoappid;
        private string sendbuttontext;
        private IEnumerable<CV> seriousillnessseveritylist;
        private CV selectedseriousillnessseverity;
        private string prioritizationcriteria;
        private bool maximumopioiddose100;
        private bool maximumopioiddose300;
        private ObservableCollection<MorphineEquivelantLink> opioidhyperlinks;
        private bool issingleopioidlink;
        private bool ischeckedworkinjury;
        private bool ischeckedworkinjuryisreasonfortreatment;
        
        /// <summary>
        /// Item1 is the local id, or Guid.Empty when missing, and Item2 is the Uuid sent in the
        /// message. Both lists are filled by GetAppliedMedicines and cleared by PopulateM2Message
        /// and PopulateFromM2.
        /// </summary>
        private List<Tuple<Guid, Guid>> freeTextIdSvarId;
        private List<Tuple<Guid, Guid>> preparationIdSvarId;
    }
}
