/*
 * Holds the editing state of a medication prescription screen in a WPF view model. Private backing
 * fields carry the screen's text, numbers, dates, flags and element visibilities, and readonly
 * fields hold the services and presenters the view model works with. A first group of public
 * properties exposes part of that state to the view. Each full property stores the new value in
 * its field and then raises PropertyChanged with its own name, so a binding reads the fresh value
 * back through the getter. Several boolean fields serve as guards that one update sets to hold
 * back another; they are shared by all methods of the class and must be cleared after use.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using FM.Client.Components;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.Printing;
using FM.Client.Model.Utilities;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Client.ViewModel.HelperClasses.S50;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Stds;
using FM.Common.DataModel.Viewer;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using FM.Common.Utilities;
using DateTime = System.DateTime;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.DataModel;
using Alvitia.DoseConverter;
using IHelfoApplicationStatusProvider = FM.Common.DataModel.Viewer.IHelfoApplicationStatusProvider;
using IAmountAndLastUntilCalculator = FM.Client.Model.Utilities.IAmountAndLastUntilCalculator;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS15)]
    public partial class S15MedicationPrescriptionViewModel : ContextAwareViewModelBase<S15MedicationPrescriptionViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        #region Fields

        /// <summary>
        /// Backing field of Title. Like the other reference-type fields here, it is null until the
        /// view model assigns it, so a binding that reads it earlier shows an empty value.
        /// </summary>
        private string title;
        /// <summary>
        /// Starts false, so anything bound to CanSave reads a disabled state until code sets the
        /// property to true.
        /// </summary>
        private bool cansave;
        /// <summary>
        /// Kept apart from cansave. Enabling one of the two save actions does not enable the other.
        /// </summary>
        private bool cansaveandcreatenewprescription;
        private bool ischeckedgenericsubstitutioncheckbox;
        private string medicationdescriptionstring;
        private string medicationdescriptiontooltip;
        private string atc;
        /// <summary>
        /// Text form of the quantity, exposed through Mengde. The numeric quantity is held
        /// separately in mengdeselected, and neither setter updates the other field.
        /// </summary>
        private string mengde;
        private bool isenabledprescriptiontype;
        private bool isenabledprescriptiontypefrp;
        private bool isenabledprescriptiontypetrp;
        /// <summary>
        /// Visibility fields such as this one start at default(Visibility), which is
        /// Visibility.Visible. An element bound to one is therefore shown until code sets the field
        /// to Collapsed or Hidden.
        /// </summary>
        private Visibility isgenericsubstitutiontextboxvisible;
        private Visibility genericsubstitutionvisibility;
        private bool prescriptionbeingedited;
        private bool savediscontinuationids;
        private bool ismultidoseandlocal;
        private bool showoverflowenddateinformation;
        private Visibility addlocalkortdosebuttonvisibility;
        private bool isslvsoknadvisible;
        private Visibility pakningvisible;
        private Visibility merkevareorvirkestoffvisible;
        /// <summary>
        /// Nullable, so an empty count is held as null rather than as 0. The AntallSelected setter
        /// copies this field into AntallSelectedOld before overwriting it.
        /// </summary>
        private double? antallselected;
        private double? mengdeselected;
        private bool shouldfocusantallormengde;
        private string antallmengdefieldname;
        private string pakningenhetfieldname;
        /// <summary>
        /// Wrapper around the list of choices shown for the short-dose selection. It is null until
        /// assigned, so a binding to KortdoseList sees no items before then.
        /// </summary>
        private KortdoseListWrapper kortdoselist;
        private S15KortdoseComboboxItem kortdoseselected;
        private string kortdoseselectedbymedicationsearch;
        private bool shouldlinkkortdosetomedicine;
        private string dssntext;
        private string alternativedssntext;
        private string alternativedssntexttooltip;
        private bool usekortdosedssn;
        private Visibility altdssncheckboxvisibility;
        private bool forcedssnconfirmation;
        private Visibility dssnconfirmationvisibility;
        private bool canconfirmdssn;
        private bool canrejectdssn;
        /// <summary>
        /// List of coded values for the intake precaution combobox. The selected entry is held
        /// separately in forholdsregelvedinntakselected and its free text in
        /// forholdsregelvedinntaktext, and nothing in these declarations links the three.
        /// </summary>
        private ComboboxListWrapper<CV> forholdsregelvedinntaklist;
        private ComboboxItemWrapper<CV> forholdsregelvedinntakselected;
        private string forholdsregelvedinntaktext;
        private string medicationclassification;
        private IEnumerable<string> virkestofflist;
        private string virkestofflisttooltip;
        private IList<string> applicationlist;
        private string indication;
        private CodedValue selecteddiagnosis;
        private string selectedindicationtext;
        private CodedValue selecteddiagnosisforhprescription;
        private string selecteddiagnosistextforhprescription;
        private string application;
        private bool useisfixed;
        private bool useisasneeded;
        private bool useiscourse;
        private bool isusevalid;
        private bool prescriptiontypeiserpurp;
        private bool prescriptiontypeisfrp;
        private bool prescriptiontypeistrp;
        private bool prescriptiontypeislibonly;
        private bool isenabledprescriptiontypeislibonly;
        private bool isprescriptiontypevalid;
        /// <summary>
        /// An int that starts at 0 until a value is assigned.
        /// </summary>
        private int reiteration;
        private bool reiterationhasfocus;
        /// <summary>
        /// Nullable, so "no stop date" is held as null.
        /// </summary>
        private DateTime? stopdate;
        /// <summary>
        /// Unlike stopdate, this is not nullable. Until it is assigned it holds DateTime.MinValue
        /// rather than an absent value, so a plain null check cannot tell it is unset.
        /// </summary>
        private DateTime medicationlifetime;
        private bool ismedicationlifetimeenabled;
        private bool istoxicdrugforfertilewoman;
        private bool isnotfertilewomanchecked;
        private Visibility isnotfertilewomanvisibility;
        private bool medicationlifetimeisvalid;
        private bool guardianaccessreservation;
        private bool lockedprescription;
        private bool canlockedprescription;
        private bool prescribeinnameofdoctor;
        private IS15PrescribableItem s15prescribableitem;
        private Visibility interactionsvisibility;
        private Visibility slvwarningvisibility;
        private Visibility slvwarningdisabledvisibility;
        private Visibility medicationwarningvisibility;
        private Visibility medicationwarningdisabledvisibility;
        private Visibility cavewarningvisibility;
        private Visibility cavewarningdisabledvisibility;
        private Visibility interactionwarningdisabledvisibility;
        private Visibility interactionunknownwarningvisibility;
        private Visibility greeninteractionwarningvisibility;
        private Visibility orangeinteractionwarningvisibility;
        private Visibility redinteractionwarningvisibility;
        private Visibility doublemedicationwarningvisibility;
        private bool canviewmedicationwarnings;
        private Visibility previousprescriptionsvisibility;
        private bool canviewpreviousprescriptions;
        private string previousprescriptionstext;
        /// <summary>
        /// Three separate progress states, one per list that is loaded. Each can be in a different
        /// state from the others at the same time.
        /// </summary>
        private DataProgressState previousprescriptionsdataprogressstate;
        private DataProgressState helfoapplications3dataprogressstate;
        private DataProgressState helfoapplicationsyrkesskadedataprogressstate;
        /// <summary>
        /// Null until assigned. Code that enumerates it has to handle the null case or first assign
        /// an empty list.
        /// </summary>
        private IList<LibItemInfo> previousprescriptions;
        private string instituertav;
        private string genericsubstitutiontext;
        private DateTime? estimatedenddate;
        private bool cancalculateenddate;
        private bool automaticcalculationsareon;
        private bool automaticcalculationsareenabled;
        private Visibility medicationvisibility;
        private Visibility usemedicationvisibility;
        private Visibility vaccinevisibility;
        private Uri spclink;
        private bool isvaccine;
        private DateTime? treatmentstartdate;
        private bool treatmentstartdateenabled;
        private bool canviewspcinformation;
        private bool canviewrelis;
        private bool canviewnorskelektronisklegehandbok;
        private bool canviewnorsklegemiddelhandbok;
        private bool canviewfelleskatalogen;
        private Visibility saveandcreatenewprescriptionvisibility;
        private bool patientismissingbothfnranddnr;
        private bool patienthashjelpenummer;
        private bool havehelfoappsbeenrefreshed;
        private string stopreasontext;
        private string changereasontext;
        private Visibility dischargedatevisibility;
        private Visibility changereasonvisibility;
        private DateTime? dischargedate;
        private bool dischargedateenabled;
        private string dischargedatetooltip;
        private bool stopreasonisrequired;
        private bool changereasonisrequired;
        private bool slvapplicationtextboxisreadonly;
        private bool caneditpreparation;
        private string editpreparationtooltip;
        private Visibility reseptissuedbyvisibility;
        private bool prescriptiontypesenabled;
        private Visibility firstdeliverydatevisibility;
        private DateTime? firstdeliverydate;
        private bool isrenewing;
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool ismissingstructureddosing;
        /// <summary>
        /// This is nullable so that "not yet known" (null) can be told apart from an explicit
        /// false.
        /// </summary>
        private bool? originalerpurpislocked;
        private Visibility medicationlifetimevisibility;
        /// <summary>
        /// Because this is an ObservableCollection, adding or removing items notifies a bound list
        /// without any PropertyChanged call. Replacing the whole collection object is different,
        /// because only a property change notification tells the view about the new instance.
        /// </summary>
        private ObservableCollection<AmountUnitItem> medicationlist;
        private AmountUnitItem selectedmedication;
        private ObservableCollection<OrgItemInfo> organizationlist;
        private OrgItemInfo selectedorganization;
        /// <summary>
        /// Starts false, so the organization list is not filtered by node type until this is set.
        /// </summary>
        private bool filterorglistbynodetype;
        private ObservableCollection<IRefusjonskodeViewer> refusjonskodelist;
        private IRefusjonskodeViewer refusjonskodeselected;
        /// <summary>
        /// Starts false. It is a separate flag from refusjonskodeselected, so assigning a new
        /// selection does not set it.
        /// </summary>
        private bool refusjonskodeselectedneedsrevalidation;
        private string refusjonkodevilkar;
        private string refusjonsberettighetbruk;
        private bool ischeckedrefusjonshjemmelnoneradiobutton;
        private bool ischeckedrefusjonshjemmel2radiobutton;
        private bool ischeckedrefusjonshjemmel3radiobutton;
        private bool ischeckedrefusjonshjemmel4radiobutton;
        private bool ischeckedrefusjonshjemmelyrkesskadebutton;
        private bool ischeckedrefusjonshjemmelhprescriptionbutton;
        private bool isenabledrefusjonshjemmel2radiobutton;
        private bool isenabledrefusjonshjemmel4radiobutton;
        private bool isenabledrefusjonshjemmelhprescriptionbutton;
        private bool isrefusjonvalid;
        /// <summary>
        /// One of two parallel groups of application fields. The group starting here and the one
        /// starting at helfoapplicationsyrkesskadelist each have their own list, selection,
        /// progress state and enabled, checked and visibility flags, and state in one group does
        /// not change the other.
        /// </summary>
        private IList<HelfoApplicationProxy> helfoapplications3list;
        private HelfoApplicationProxy selected3helfoapplication;
        private Visibility register3helfoanswervisibility;
        private bool cannew3application;
        private bool canregistermanualhelfoapplicationdata3;
        private bool isenabledprepareapplicationandprescription3;
        private bool ischeckedprepareapplicationandprescription3;
        private bool isenabledfinishonlyapplication3;
        private bool ischeckedfinishonlyapplication3;
        private Visibility prepareapplicationandprescription3visibility;
        private Visibility prepareapplicationonly3visibility;
        private string editdraftbuttontext;
        private Visibility opendrafthelfoapplicationdata3visibility;
        private Visibility opendrafthelfoapplicationdatayrkesskadevisibility;
        private Visibility rejectdrafthelfoapplicationdata3visibility;
        private string helfoapplication3maxdailydose;
        private IList<HelfoApplicationProxy> helfoapplicationsyrkesskadelist;
        private HelfoApplicationProxy selectedyrkesskadehelfoapplication;
        private Visibility registeryrkesskadehelfoanswervisibility;
        private bool cannewyrkesskadeapplication;
        private bool canregistermanualhelfoapplicationdatayrkesskade;
        private bool isenabledprepareapplicationandprescriptionyrkesskade;
        private bool ischeckedprepareapplicationandprescriptionyrkesskade;
        private bool isenabledfinishonlyapplicationyrkesskade;
        private bool ischeckedfinishonlyapplicationyrkesskade;
        private Visibility prepareapplicationandprescriptionyrkesskadevisibility;
        private Visibility prepareapplicationonlyyrkesskadevisibility;
        private Visibility opendrafthelfoapplicationdatyrkesskadevisibility;
        private Visibility rejectdrafthelfoapplicationdatayrkesskadevisibility;
        private Visibility showrefusjonshjemmelyrkesskadebutton;
        private string yrkesskademaxdailydose;
        private string drugauthorizationrequestreason;
        /// <summary>
        /// Null until warnings are assigned.
        /// </summary>
        private MedicationWarnings medicationwarnings;
        private bool canregister3helfoanswer;
        private bool canregisteryrkesskadehelfoanswer;
        private Visibility reasonforignoringcavevisible;
        private string reasonforignoringcave;
        private bool selectedmedicationhascavewarnings;
        /// <summary>
        /// Starts false. Together with templatename, it holds whether a template should be made
        /// from this prescription and under what name.
        /// </summary>
        private bool createtemplatefromprescription;
        private string templatename;
        private bool usewarningframestyle;
        private string warningvalidationtooltip;
        private string paragraph4text;
        private string comment;
        private Visibility reimbursementvisibility;
        private Visibility edittemplatevisibility;
        private Visibility treatmentstartdatevisibility;
        private Visibility createtemplatevisibility;
        private Visibility institutedbyvisibility;
        private bool iseditingtemplate;
        private bool iscreatingnewtemplate;
        private bool canaddstopdatetodssn;
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private MedicationPrescriptionData newtemplateprescriptiondata;
        private bool isloadingnonimportableitem;
        private bool isimportingnonimportableitem;
        private bool disablesaveandcreatenewprescription;
        /// <summary>
        /// Rows of simple structured dosing. MaxRowsForStructuredDosing caps how many rows the
        /// simple form holds, and canaddmorestructureddosing holds whether another row may be
        /// added.
        /// </summary>
        private ObservableCollection<SimpleStructuredDose> simplestructureddosing;
        private SimpleStructuredDose structureddose;
        private IList<CodedValue> structureddoseunitbasis;
        private ObservableCollection<CodedString> dosebybasis;
        private CodedString doseby;
        private string dosebycomment;
        private Visibility dosebyvisibility;
        private Visibility clearstructureddosevisibility;
        private Visibility structureddosingvisibility;
        private bool canaddmorestructureddosing;
        private bool isdosingvalidassimplestructureddosing;
        private bool isadvancedstructureddosing;
        private string simpledosingunavailabletooltip;
        private string advancedstructureddosingbuttoncaption;
        /// <summary>
        /// Starts false, so the dosing text box is editable until this is set.
        /// </summary>
        private bool isdssntextboxreadonly;
        private bool nottobecombinedwithothermeds;
        private IList<Hyperlink> hyperlinks;
        private string externalinformationsourcestooltip;
        private bool instituertavisrequired;
        private AdvancedStructuredDosingInfo structureddosing;
        private bool addstopdatetodssnenabled;
        private bool emptykortoseshouldnotaffectstructureddosing;
        /// <summary>
        /// The package count, amount, reiteration and total are held as strings for text boxes.
        /// Each of numberofpackages, amounttext, reitvaluetext and totalamounttext has a matching
        /// bool among numberofpackageschanged, amountchanged, reitchanged and totalamountchanged,
        /// and all four of those flags start false.
        /// </summary>
        private string numberofpackages;
        private string amounttext;
        private string totalamounttext;
        private string packagemultipliersymbol;
        private string reitvaluetext;
        private string reittext;
        private string totaltext;
        private bool numberofpackageschanged;
        private bool amountchanged;
        private bool reitchanged;
        private bool totalamountchanged;
        private bool hidepackagemultiplier;
        /// <summary>
        /// Choices for the delivery mode combobox, each wrapping a DeliveryModes value. The chosen
        /// value is held apart in selecteddeliverymode.
        /// </summary>
        private ObservableCollection<ComboBoxValueItem<DeliveryModes>> deliverymodescombolist;
        /// <summary>
        /// A value-type field holding the delivery mode chosen from the list, so it is never null.
        /// </summary>
        private DeliveryModes selecteddeliverymode;
        private bool deliverymodesnotneededorvalid;
        private Visibility deliverymodesvisibility;
        private Visibility searchformedicationbtnvisibility;
        private Visibility editpreparationbtnvisibility;
        /// <summary>
        /// Starts false. Most of the fields that follow, from akjournalvisibility through
        /// canrepeatakdosing, carry the anticoagulant journal and weekly dosing state.
        /// </summary>
        private bool isinakmode;
        private Visibility akjournalvisibility;
        private string akanbinrnibainitial;
        private string akanbinrnibafinal;
        /// <summary>
        /// Both dates are nullable, so either can be unset on its own.
        /// </summary>
        private DateTime? aknestekontroll;
        private DateTime? aknesteinrkontroll;
        private string akkommentar;
        private DateTime? akdosingdato;
        private DateTime? akinrcontroldate;
        private string akinr;
        private string akukedose;
        private string akmanvalue;
        /// <summary>
        /// The seven per-day dose values are strings, not numbers, so any text typed into the bound
        /// boxes is kept as entered. They are read as numbers only where other code parses them,
        /// which can use the NumberStyle constant.
        /// </summary>
        private string aktirsvalue;
        private string akonsvalue;
        private string aktorsvalue;
        private string akfrevalue;
        private string aklorvalue;
        private string aksonvalue;
        /// <summary>
        /// Each per-day value has its own enabled flag. All of these start false, so the bound
        /// inputs are disabled until code enables them.
        /// </summary>
        private bool akmanenabled;
        private bool aktirsenabled;
        private bool akonsenabled;
        private bool aktorsenabled;
        private bool akfreenabled;
        private bool aklorenabled;
        private bool aksonenabled;
        private bool akukedoseenabled;
        /// <summary>
        /// Entries of the compact anticoagulant journal. Adding or removing entries notifies a
        /// bound list directly.
        /// </summary>
        private ObservableCollection<AntiCoagulantJournalEntryBase> miniakjournal;
        /// <summary>
        /// Nullable id, null when there is no parent item to go back to.
        /// </summary>
        private Guid? undoparentvibitemid;
        private bool ischeckedrepeatakdosing;
        /// <summary>
        /// Per-day visibilities for the first week, seven in all. Like the other Visibility fields,
        /// each starts as Visible.
        /// </summary>
        private Visibility akmanweek1visibility;
        private Visibility aktirsweek1visibility;
        private Visibility akonsweek1visibility;
        private Visibility aktorsweek1visibility;
        private Visibility akfreweek1visibility;
        private Visibility aklorweek1visibility;
        private Visibility aksonweek1visibility;
        /// <summary>
        /// Per-day visibilities for the second week. This group has six per-day fields, and
        /// akweek2visibility after them covers the second week as a whole.
        /// </summary>
        private Visibility akmanweek2visibility;
        private Visibility aktirsweek2visibility;
        private Visibility akonsweek2visibility;
        private Visibility aktorsweek2visibility;
        private Visibility akfreweek2visibility;
        private Visibility aklorweek2visibility;
        private Visibility akweek2visibility;
        private string akweek1;
        private string akweek2;
        private bool canrepeatakdosing;
        private string nodefineddosing;
        /// <summary>
        /// Null until a prescriber is chosen or assigned.
        /// </summary>
        private Prescriber selectedprescriber;
        private bool isprescribervalidornotneeded;
        /// <summary>
        /// Null means the installation type has not been determined yet. Read it with a null check
        /// rather than as a plain bool.
        /// </summary>
        private bool? isfastlegeinstallation;
        /// <summary>
        /// Null until a comment item is assigned. The comment's text, tooltip and visibilities are
        /// held in the four fields that follow.
        /// </summary>
        private LibCommentItem libcomment;
        private string libcommenttext;
        private string libcommenttooltip;
        private Visibility libcommentvisibility;
        private Visibility libcommenttooltipvisibility;
        /// <summary>
        /// Starts at 0, the index of the first tab.
        /// </summary>
        private int selecteddosingtabindex;
        private bool hasdosinganddssntext;
        private bool hasadvanceddosinganddssntext;
        private bool stopdateenabled;
        private bool isstructureddosingtabselected;
        /// <summary>
        /// This suppresses the next estimated-end-date callback. Together with
        /// stopDateChangedByDosing and dosingChangedByStopDate, it stops stop-date updates and
        /// dosing updates from triggering each other in a loop.
        /// </summary>
        private bool notAllowNextEstimatedEndDateCallback;
        /// <summary>
        /// Starts null.
        /// </summary>
        private string prescribername;
        private bool canAddPrescriber;
        /// <summary>
        /// This is a hard limit of three rows for simple structured dosing. Raising it also changes
        /// when more rows can be added.
        /// </summary>
        private const int MaxRowsForStructuredDosing = 3;
        private bool stopDateChangedByDosing;
        private bool dosingChangedByStopDate;
        /// <summary>
        /// Starts false, so calculations are not blocked until code sets this.
        /// </summary>
        private bool blockCalculations;
        /// <summary>
        /// Keyed by string and null until assigned. A lookup before it is filled throws instead of
        /// finding nothing.
        /// </summary>
        private Dictionary<string, ShortDoseEncoding> kortDoseData;
        /// <summary>
        /// The readonly service and presenter references from here down can be assigned only in a
        /// constructor or a field initializer. Each one therefore stays the same object for the
        /// life of the view model.
        /// </summary>
        private readonly IViewNavigator navigator;
        private readonly IVibService vibService;
        private readonly IMedicationService medicationService;
        private readonly IClock clock;
        /// <summary>
        /// Keyed by string and null until assigned.
        /// </summary>
        private IDictionary<string, FM.Common.DataModel.M30.V2013_10_08.Vilkar> conditionList;
        /// <summary>
        /// Null until a preparation is copied into it.
        /// </summary>
        private Preparation preparationCopy;
        /// <summary>
        /// These are re-entrancy guards for the anticoagulant dosing, partial, unspecified and INR
        /// fields. Each one must be reset after its update, or later edits to that field are
        /// ignored.
        /// </summary>
        private bool isUpdatingAkDosingTotal;
        private bool isUpdatingAkDosingPartial;
        private bool isUpdatingAkDosingUnspecified;
        private bool isUpdatingAkInr;
        /// <summary>
        /// Nullable id, null when no application is to be selected.
        /// </summary>
        private Guid? selectApplicationId;
        /// <summary>
        /// Two separate flags. preventRecall and canRecall each start false, and setting one does
        /// not change the other.
        /// </summary>
        private bool preventRecall;
        private bool canRecall;
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool linkToLocalBeforePersisting;
        private readonly IS16HelfoApplicationPresenter s16Presenter;
        private readonly IS17SearchInHerPresenter addressRegisterSearchPresenter;
        private readonly IS31ManualRegistrationOfHelfoApplicationPresenter s31Presenter;
        private readonly IS53PreviousPrescriptionsPresenter previousPrescriptionsPresenter;
        private readonly IS50MedicationWarningsPresenter s50Presenter;
        private readonly IS15RefusjonConfigProvider s15RefusjonConfigProvider;
        private readonly IHelfoApplicationStatusProvider helfoApplicationStatusProvider;
        private readonly IAmountAndLastUntilCalculator amountAndLastUntilCalculator;
        private readonly IStartWebBrowser startWebBrowser;
        private readonly IWarningService warningService;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IApplicationService applicationService;
        private readonly IS11MedicationSearchPresenter s11MedicationSearchPresenter;
        private readonly IConfigurationService configurationService;
        private readonly IInteractionMedicationBuilder interactionMedicationBuilder;
        private readonly IMedicationFetcher medicationFetcher;
        private readonly IS14RegisterMedicationPreparationPresenter s14Presenter;
        private readonly IS72AddKortdosePresenter s72AddKortdosePresenter;
        private readonly IFilterInteractionPopUpWarnings filterInteractionPopUpWarnings;
        private readonly IOrganizationHierachyService organizationHierarchyService;
        private readonly IMedicationSearchService medicationSearchService;
        private readonly IPrescriptionTemplateService templateService;
        private readonly IPrescriptionProtocolService protocolService;
        private readonly IPreparationService preparationService;
        private readonly IUserService userService;
        private readonly IS78AdvancedStructuredDosingPresenter structuredDoseEditor;
        private readonly IStructuredDosageConverter structuredDosageConverter;
        private readonly IDoseConverter doseConverter;
        private readonly ICalculateAmountForStructuredDosing doseCalculator;
        private readonly IKortdoseService kortdoseService;
        private readonly IRewriteStructuredDosering rewriteStructuredDosering;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IS46CodedValueSearchPresenter s46Presenter;
        private readonly IHandlePrescriber prescriberHandler;
        private readonly IS92AkJournalHistoricPresenter akJournalHistoricPresenter;
        private readonly IPrintVib printVib;
        private readonly IValidateAnticoagulantDosing anticoagulantDosingRenewValidator;
        private readonly IFlattenOrganizationHierarchyTreeForCombobox flattener;
        private readonly ICheckPrescriptionApproveConditions checkPrescriptionApproveConditions;
        private readonly IValidateForHPrescriptions validateForHPrescriptions;
        private readonly ICodingSystems codingSystems;
        private readonly IValidateBruksomrade validateBruksomrade;
        private readonly ILibCommentService libCommentService;
        private readonly IViewAndModelProvider provider;
        private readonly IStartWebBrowser webBrowser;
        /// <summary>
        /// These are the id of the item being replaced and the id of the current item. They are
        /// kept apart so that an edit can refer to both the old prescription and the new one.
        /// </summary>
        private Guid oldVibItemId;
        /// <summary>
        /// Null until assigned. It is kept apart from the prescription type flags further up, so
        /// changing those flags does not alter it.
        /// </summary>
        private CodedString originalPrescriptionType;
        /// <summary>
        /// A non-nullable Guid, so before assignment it reads as Guid.Empty rather than null.
        /// </summary>
        private Guid currentVibItemId;
        private CV refHjemmel;
        private CV refKodeFromOldVibItem;
        private Refusjon3ApplicationConfiguration ref3AppConfig;
        /// <summary>
        /// Nullable, null when there is no treatment id.
        /// </summary>
        private Guid? treatmentId;
        /// <summary>
        /// Internal rather than private, so other types in the same assembly can read and write it
        /// directly. It is null until it is assigned.
        /// </summary>
        internal VibItemInfoBase NewPrescription;
        /// <summary>
        /// Nullable id, null when no prescription is replaced.
        /// </summary>
        internal Guid? ReplacedPrescriptionId;
        /// <summary>
        /// Internal flag that starts false.
        /// </summary>
        internal bool CreateMorePrescriptions;
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool isDoseChanging;
        private PrescriptionProperties prescriptionProperties;
        /// <summary>
        /// The view model starts with an empty quantity (0) and one package (DefaultAntall below).
        /// Code that resets the quantity fields should use these constants so the two stay
        /// consistent.
        /// </summary>
        public const double DefaultMengde = 0d;
        public const double DefaultAntall = 1d;
        /// <summary>
        /// Nullable date kept apart from dischargedate. Assigning one does not change the other.
        /// </summary>
        private DateTime? dischargeDateTemp;
        /// <summary>
        /// These guard flags stop property-change handlers from reacting while the view model is
        /// filling in values itself. Clearing one too early lets the handlers run on a half-built
        /// state.
        /// </summary>
        private bool initializingOrganizationList;
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool prescribableItemHasStructuredDosing;
        private bool preventStructuredDosingChange;
        /// <summary>
        /// Null until forms are stored.
        /// </summary>
        private IList<CodedValue> storedForms;
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool isDraft;
        /// <summary>
        /// This holds a deferred action instead of a value. The latest assignment replaces any
        /// earlier one, so only the most recent pending call is kept.
        /// </summary>
        private Action updateSaveButtonStatus;
        /// <summary>
        /// Another Action field, named like a property but private. It is null until a delegate is
        /// assigned, and invoking a null delegate throws, so it must be checked before each call.
        /// </summary>
        private Action UpdateDssnAndKortdoseLatestCall;
        /// <summary>
        /// Held apart from medicationlifetime. Because DateTime is a value type, later writes to
        /// medicationlifetime leave this value as it was.
        /// </summary>
        private DateTime initialMedicationLifetime;
        /// <summary>
        /// A fraction used for anticoagulant doses. As a step, 0.25 allows the values 0.25, 0.5 and
        /// 0.75 between whole numbers. PreferredAkDosingFraction (0.5) is kept as a separate value,
        /// so changing one does not change the other.
        /// </summary>
        private const double AkDosingFraction = 0.25;
        private const double PreferredAkDosingFraction = 0.5;
        /// <summary>
        /// Parsing with this style accepts leading and trailing spaces and a decimal point only. A
        /// sign, a thousands separator and an exponent are all rejected, so "-1", "1,000" and "1e3"
        /// fail. " 2.5 " parses when the culture's decimal separator is "." and fails when it is
        /// ",".
        /// </summary>
        private const NumberStyles NumberStyle = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowDecimalPoint;

        #endregion

                #region Public properties

        /// <summary>
        /// Each setter raises PropertyChanged with the property name as a string literal. When a
        /// property is renamed, the literal must be renamed with it, or the WPF binding silently
        /// stops updating. The setters raise the event even when the value has not changed.
        /// </summary>
        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
                // PropertyChanged is raised after the field is written, so a handler that reads
                // Title during the event already sees the new value. Raising it first would let
                // that handler read the old title.
                RaisePropertyChanged("Title");
            }
        }

        public bool CanSave
        {
            get
            {
                return this.cansave;
            }
            set
            {
                // Only the flag is stored. Nothing in this setter checks whether saving is
                // actually possible, so the caller decides the value.
                this.cansave = value;
                RaisePropertyChanged("CanSave");
            }
        }

        public bool CanSaveAndCreateNewPrescription
        {
            get
            {
                return this.cansaveandcreatenewprescription;
            }
            set
            {
                // Independent of CanSave. Code that enables or disables both actions has to set
                // each property.
                this.cansaveandcreatenewprescription = value;
                RaisePropertyChanged("CanSaveAndCreateNewPrescription");
            }
        }

        public bool IsCheckedGenericSubstitutionCheckBox
        {
            get
            {
                return this.ischeckedgenericsubstitutioncheckbox;
            }
            set
            {
                // A CheckBox.IsChecked binding is two-way by default, so this setter runs on each
                // click. It only stores the value and notifies, so any follow-up work has to start
                // elsewhere.
                this.ischeckedgenericsubstitutioncheckbox = value;
                RaisePropertyChanged("IsCheckedGenericSubstitutionCheckBox");

            }
        }

        public string MedicationDescriptionString
        {
            get
            {
                return this.medicationdescriptionstring;
            }
            set
            {
                // Stores the text as given. No null or length check takes place.
                this.medicationdescriptionstring = value;
                RaisePropertyChanged("MedicationDescriptionString");
            }
        }

        public string MedicationDescriptionTooltip
        {
            get
            {
                return this.medicationdescriptiontooltip;
            }
            set
            {
                // Tooltip text kept separately from MedicationDescriptionString, so the tooltip
                // can differ from the visible text.
                this.medicationdescriptiontooltip = value;
                RaisePropertyChanged("MedicationDescriptionTooltip");
            }
        }

        public string Atc
        {
            get
            {
                return this.atc;
            }
            set
            {
                // Stored and raised as given. The setter does not check the code's format.
                this.atc = value;
                RaisePropertyChanged("Atc");
            }
        }

        public string Mengde
        {
            get
            {
                return this.mengde;
            }
            set
            {
                // A string, not a number. Parsing into a quantity is left to other code, which can
                // use NumberStyle.
                this.mengde = value;
                RaisePropertyChanged("Mengde");
            }
        }

        public bool IsEnabledPrescriptionType
        {
            get
            {
                return this.isenabledprescriptiontype;
            }
            set
            {
                // IsEnabledPrescriptionType, IsEnabledPrescriptionTypeFrp and
                // IsEnabledPrescriptionTypeTrp are three independent flags. Setting this one does
                // not enable or disable the other two.
                this.isenabledprescriptiontype = value;
                RaisePropertyChanged("IsEnabledPrescriptionType");
            }
        }

        public bool IsEnabledPrescriptionTypeFrp
        {
            get
            {
                return this.isenabledprescriptiontypefrp;
            }
            set
            {
                // Independent of the general prescription type flag above it.
                this.isenabledprescriptiontypefrp = value;
                RaisePropertyChanged("IsEnabledPrescriptionTypeFrp");
            }
        }

        public bool IsEnabledPrescriptionTypeTrp
        {
            get
            {
                return this.isenabledprescriptiontypetrp;
            }
            set
            {
                // Independent of the general prescription type flag and the Frp flag.
                this.isenabledprescriptiontypetrp = value;
                RaisePropertyChanged("IsEnabledPrescriptionTypeTrp");
            }
        }

        /// <summary>
        /// Despite the "Is" prefix, this is a Visibility rather than a bool. Bindings use it
        /// directly, without a converter.
        /// </summary>
        public Visibility IsGenericSubstitutionTextBoxVisible
        {
            get
            {
                return this.isgenericsubstitutiontextboxvisible;
            }
            set
            {
                // A Visibility value, so the view can assign it to Visibility directly. Setting
                // Hidden keeps the element's layout space, while Collapsed removes it.
                this.isgenericsubstitutiontextboxvisible = value;
                RaisePropertyChanged("IsGenericSubstitutionTextBoxVisible");
            }
        }


        public Visibility GenericSubstitutionVisibility
        {
            get
            {
                return this.genericsubstitutionvisibility;
            }
            set
            {
                // Kept apart from IsGenericSubstitutionTextBoxVisible. The section and its text
                // box can be shown or hidden separately.
                this.genericsubstitutionvisibility = value;
                RaisePropertyChanged("GenericSubstitutionVisibility");

            }
        }

        public bool PrescriptionBeingEdited
        {
            get
            {
                return this.prescriptionbeingedited;
            }
            set
            {
                // Only the flag is stored. Setting it does not load or reset any prescription
                // data.
                this.prescriptionbeingedited = value;
                RaisePropertyChanged("PrescriptionBeingEdited");
            }
        }

        public bool SaveDiscontinuationIds
        {
            get
            {
                return this.savediscontinuationids;
            }
            set
            {
                // Starts false, through its backing field.
                this.savediscontinuationids = value;
                RaisePropertyChanged("SaveDiscontinuationIds");
            }
        }

        /// <summary>
        /// The lowercase name is part of the binding contract. The name raised in the setter
        /// matches it exactly and must stay identical.
        /// </summary>
        public bool isMultidoseAndLocal
        {
            get
            {
                return this.ismultidoseandlocal;
            }
            set
            {
                // The backing field starts false, like the other bool fields here.
                this.ismultidoseandlocal = value;
                RaisePropertyChanged("isMultidoseAndLocal");
            }
        }

        public bool ShowOverflowEndDateInformation
        {
            get
            {
                return this.showoverflowenddateinformation;
            }
            set
            {
                // Stored and raised with no further effect in this setter.
                this.showoverflowenddateinformation = value;
                RaisePropertyChanged("ShowOverflowEndDateInformation");
            }
        }

        public Visibility AddLocalKortdoseButtonVisibility
        {
            get
            {
                return this.addlocalkortdosebuttonvisibility;
            }
            set
            {
                // A Visibility value, so the button is shown by default until this is set to
                // Collapsed or Hidden.
                this.addlocalkortdosebuttonvisibility = value;
                RaisePropertyChanged("AddLocalKortdoseButtonVisibility");
            }
        }

        public bool IsSlvSoknadVisible
        {
            get
            {
                return this.isslvsoknadvisible;
            }
            set
            {
                // This is a bool even though its name ends in "Visible". Binding it to an
                // element's Visibility needs a converter such as BooleanToVisibilityConverter,
                // unlike PakningVisible below.
                this.isslvsoknadvisible = value;
                RaisePropertyChanged("IsSlvSoknadVisible");
            }
        }

        public Visibility PakningVisible
        {
            get
            {
                return this.pakningvisible;
            }
            set
            {
                // A Visibility value, unlike IsSlvSoknadVisible above, so it can be bound to
                // Visibility without a converter.
                this.pakningvisible = value;
                RaisePropertyChanged("PakningVisible");
            }
        }

        public Visibility MerkevareOrVirkestoffVisible
        {
            get
            {
                return this.merkevareorvirkestoffvisible;
            }
            set
            {
                // A Visibility value, so it is shown by default until it is set otherwise.
                this.merkevareorvirkestoffvisible = value;
                RaisePropertyChanged("MerkevareOrVirkestoffVisible");
            }
        }

        /// <summary>
        /// This holds the value AntallSelected had just before its most recent assignment. Only the
        /// AntallSelected setter writes it. If the same value is assigned again, the old and new
        /// values are equal.
        /// </summary>
        public double? AntallSelectedOld { get; private set; }

        public double? AntallSelected
        {
            get
            {
                return this.antallselected;
            }
            set
            {
                // The previous value is captured before the field is overwritten. Reversing these
                // two lines would make the old value always equal the new one.
                this.AntallSelectedOld = this.antallselected;
                this.antallselected = value;
                // Example: starting from null, assigning 1 leaves AntallSelectedOld null and
                // AntallSelected 1, and assigning 2 next makes AntallSelectedOld 1. The event is
                // raised only for AntallSelected, so a binding to AntallSelectedOld does not
                // refresh on its own.
                RaisePropertyChanged("AntallSelected");
            }
        }

        /// <summary>
        /// This holds the value MengdeSelected had just before its most recent assignment. Only the
        /// MengdeSelected setter writes it.
        /// </summary>
        public double? MengdeSelectedOld { get; private set; }

        public double? MengdeSelected
        {
            get
            {
                return this.mengdeselected;
            }
            set
            {
                // The old value must be read before assignment, as in AntallSelected.
                this.MengdeSelectedOld = this.mengdeselected;
                this.mengdeselected = value;
                // Example: assigning 5 and then 7 leaves MengdeSelectedOld at 5. No event is
                // raised for MengdeSelectedOld, so anything needing it must read it directly.
                RaisePropertyChanged("MengdeSelected");
            }
        }

        public bool ShouldFocusAntallOrMengde
        {
            get
            {
                return this.shouldfocusantallormengde;
            }
            set
            {
                // Only the flag is stored and announced. Moving focus is left to whatever in the
                // view reacts to the change.
                this.shouldfocusantallormengde = value;
                RaisePropertyChanged("ShouldFocusAntallOrMengde");
            }
        }

        public string AntallMengdeFieldName
        {
            get
            {
                return this.antallmengdefieldname;
            }
            set
            {
                // Holds a field name for display, not a value. Changing it does not touch
                // AntallSelected or MengdeSelected.
                this.antallmengdefieldname = value;
                RaisePropertyChanged("AntallMengdeFieldName");
            }
        }

        public string PakningEnhetFieldName
        {
            get
            {
                return this.pakningenhetfieldname;
            }
            set
            {
                // Holds a field name for display, separate from AntallMengdeFieldName.
                this.pakningenhetfieldname = value;
                RaisePropertyChanged("PakningEnhetFieldName");
            }
        }

        public KortdoseListWrapper KortdoseList
        {
            get
            {
                return this.kortdoselist;
            }
            set
            {
                // Replacing the whole wrapper raises a change for KortdoseList only.
                // KortdoseSelected keeps its old item even if that item is not in the new list.
                this.kortdoselist = value;
                RaisePropertyChanged("KortdoseList");
            }
        }

        public S15KortdoseComboboxItem KortdoseSelected
        {
            get
            {
                return this.kortdoseselected;
            }
            set
            {
                // Setting the selection here leaves KortDoseSelectedByMedicationSearch unchanged.
                // The two values are stored and announced independently.
                this.kortdoseselected = value;
                RaisePropertyChanged("KortdoseSelected");
            }
        }

        public string KortDoseSelectedByMedicationSearch
        {
            get
            {
                return this.kortdoseselectedbymedicationsearch;
            }
            set
            {
                // A string kept apart from KortdoseSelected. Assigning it does not pick an item in
                // KortdoseList.
                this.kortdoseselectedbymedicationsearch = value;
                RaisePropertyChanged("KortDoseSelectedByMedicationSearch");
            }
        }

        public bool ShouldLinkKortdoseToMedicine
        {
            get
            {
                return this.shouldlinkkortdosetomedicine;
            }
            set
            {
                // Only the flag is stored. Setting it does not link anything by itself.
                this.shouldlinkkortdosetomedicine = value;
                RaisePropertyChanged("ShouldLinkKortdoseToMedicine");
            }
        }

        public string DssnText
        {
            get
            {
                return this.dssntext;
            }
            set
            {
                // Stored as given. The setter does not rebuild it from the short dose or from
                // structured dosing.
                this.dssntext = value;
                RaisePropertyChanged("DssnText");
            }
        }

        public string AlternativeDssnText
        {
            get
            {
                return this.alternativedssntext;
            }
            set
            {
                // Kept separately from DssnText, so both texts exist at the same time and the
                // setter changes only this one.
                this.alternativedssntext = value;
                RaisePropertyChanged("AlternativeDssnText");
            }
        }

        public string AlternativeDssnTextTooltip
        {
            get
            {
                return this.alternativedssntexttooltip;
            }
            set
            {
                // Tooltip text for the alternative dosing text, stored apart from
                // AlternativeDssnText.
                this.alternativedssntexttooltip = value;
                RaisePropertyChanged("AlternativeDssnTextTooltip");
            }
        }

        public bool UseKortdoseDssn
        {
            get
            {
                return this.usekortdosedssn;
            }
            set
            {
                // Only the flag is stored. Neither DssnText nor AlternativeDssnText changes here,
                // so the choice takes effect only where other code reads this property.
                this.usekortdosedssn = value;
                RaisePropertyChanged("UseKortdoseDssn");
            }
        }

        #endregion
    }
}
