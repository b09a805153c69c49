/*
 * Runs a WPF screen that shows the patient's lib items in two LibList grids: Vib holds the lib
 * items marked InVib that pass ShouldBeVisible, and Rf holds the lib items not marked InVib.
 * VibList is the entry point for new data. It rebuilds both lists, wires their selection callbacks
 * to the button-state, selected-medication and tracking methods, groups the Vib view, restores
 * selection and starts an asynchronous load of the undo list. User actions (search, recall, stop,
 * link, renew a proposal, undo) go through presenters and services, and their results come back
 * through S00's add, remove and update calls or through RaiseReloadVibList. Shared state includes
 * currentMedications, which VibList sets and ShowWarnings reads, and undoableLibItemIds, which
 * RebuildUndoList turns into UndoableItems. A context change clears Rf and recomputes the
 * privilege flags.
 */
using FM.Client.Components;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S01;
using FM.Client.ViewModel.HelperClasses.S00;
using FM.Client.View.Presenters;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common;
using VALMEBEX.Client.Framework;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Every bindable property below raises PropertyChanged with its own name as a string literal,
    /// so renaming a property means changing that literal too, or WPF bindings stop updating. Most
    /// state flags are recomputed in UpdateVibButtonStatus or UpdateRfButtonStatus whenever a list
    /// selection changes, so setting them elsewhere only lasts until the next selection change.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS01)]
    public class S01LibViewModel : PrescriptionListBaseViewModel<S01LibViewModel, LibList, LibListItem, LibItemInfo>, IAllUpdateBlockAware, IControlSelectedMedicationInContext
    {
        #region properties
        /// <summary>
        /// SearchMedicine and SearchIndication read this text as the initial query for their
        /// dialogs. Both set it back to an empty string once their dialog returns, whether or not
        /// anything was created.
        /// </summary>
        private string medicationsearchstring;
        public string MedicationSearchString
        {
            get { return medicationsearchstring; }
            set
            {
                this.medicationsearchstring = value;
                RaisePropertyChanged("MedicationSearchString");
            }
        }

        /// <summary>
        /// Written only by UpdateSelectedMedication: null unless exactly one row is selected in the
        /// list that raised the change and that row has a LegemiddelId. DoOnActivate raises it
        /// again, so listeners catch up when the screen becomes active.
        /// </summary>
        private SelectedMedication selectedmedication;
        public SelectedMedication SelectedMedication
        {
            get { return this.selectedmedication; }
            set
            {
                this.selectedmedication = value;
                RaisePropertyChanged("SelectedMedication");
            }
        }

        /// <summary>
        /// Replaced with a new ListCollectionView over Vib.Items on every VibList call. Any
        /// grouping or sorting set on an older view is lost, so grouping is re-added there each
        /// time.
        /// </summary>
        private ListCollectionView vibview;
        public ListCollectionView VibView
        {
            get
            {
                return this.vibview;
            }
            set
            {
                this.vibview = value;
                RaisePropertyChanged("VibView");
            }
        }

        private string renewalltooltip;
        public string RenewAllTooltip
        {
            get { return this.renewalltooltip; }
            set
            {
                this.renewalltooltip = value;
                RaisePropertyChanged("RenewAllTooltip");
            }
        }

        private string renewbuttontooltip;
        public string RenewButtonTooltip
        {
            get { return this.renewbuttontooltip; }
            set
            {
                this.renewbuttontooltip = value;
                RaisePropertyChanged("RenewButtonTooltip");
            }
        }

        private string renewwithchangebuttontooltip;
        public string RenewWithChangeButtonTooltip
        {
            get { return this.renewwithchangebuttontooltip; }
            set
            {
                this.renewwithchangebuttontooltip = value;
                RaisePropertyChanged("RenewWithChangeButtonTooltip");
            }
        }

        private string searchmedicinetextboxtooltip;
        public string SearchMedicineTextboxTooltip
        {
            get { return this.searchmedicinetextboxtooltip; }
            set
            {
                this.searchmedicinetextboxtooltip = value;
                RaisePropertyChanged("SearchMedicineTextboxTooltip");
            }
        }

        private string searchmedicinebuttontooltip;
        public string SearchMedicineButtonTooltip
        {
            get { return this.searchmedicinebuttontooltip; }
            set
            {
                this.searchmedicinebuttontooltip = value;
                RaisePropertyChanged("SearchMedicineButtonTooltip");
            }
        }

        /// <summary>
        /// Set in two places: OnContextChanged checks read-only mode and privilege only, while
        /// UpdateVibButtonStatus also blocks searching while S00 is busy or the signing queue has a
        /// bandasjist delivery request.
        /// </summary>
        private bool cansearchmedicine;
        public bool CanSearchMedicine
        {
            get { return this.cansearchmedicine; }
            set
            {
                this.cansearchmedicine = value;
                RaisePropertyChanged("CanSearchMedicine");
            }
        }

        private bool cansearchindication;
        public bool CanSearchIndication
        {
            get { return cansearchindication; }
            set
            {
                cansearchindication = value;
                RaisePropertyChanged("CanSearchIndication");
            }
        }

        private bool cancreatetemplatefromprescription;
        public bool CanCreateTemplateFromPrescription
        {
            get { return cancreatetemplatefromprescription; }
            set
            {
                cancreatetemplatefromprescription = value;
                RaisePropertyChanged("CanCreateTemplateFromPrescription");
            }
        }

        /// <summary>
        /// Follows the Vib selection: VisibleWhenSelected for zero or one selected row, Collapsed
        /// for two or more, so row details never open for a multi-row selection.
        /// </summary>
        private DataGridRowDetailsVisibilityMode rowdetailsvisibilitymode;
        public DataGridRowDetailsVisibilityMode RowDetailsVisibilityMode
        {
            get { return this.rowdetailsvisibilitymode; }
            set
            {
                this.rowdetailsvisibilitymode = value;
                RaisePropertyChanged("RowDetailsVisibilityMode");
            }
        }

        /// <summary>
        /// Same rule as RowDetailsVisibilityMode, but driven by the Rf selection in
        /// UpdateRfButtonStatus.
        /// </summary>
        private DataGridRowDetailsVisibilityMode rfrowdetailsvisibilitymode;
        public DataGridRowDetailsVisibilityMode RfRowDetailsVisibilityMode
        {
            get { return this.rfrowdetailsvisibilitymode; }
            set
            {
                this.rfrowdetailsvisibilitymode = value;
                RaisePropertyChanged("RfRowDetailsVisibilityMode");
            }
        }

        /// <summary>
        /// In single-line mode this is only the Bruksomrade heading; otherwise VibList joins the
        /// two headings with a slash, giving e.g. "Bruksomrade/Dssn" from the two I18N texts.
        /// </summary>
        private string bruksomradecolumnheading;
        public string BruksomradeColumnHeading
        {
            get { return this.bruksomradecolumnheading; }
            set
            {
                this.bruksomradecolumnheading = value;
                RaisePropertyChanged("BruksomradeColumnHeading");
            }
        }

        private bool havecountedlocalrfitemsonce;
        public bool HaveCountedLocalRfItemsOnce
        {
            get { return havecountedlocalrfitemsonce; }
            set
            {
                havecountedlocalrfitemsonce = value;
                RaisePropertyChanged("HaveCountedLocalRfItemsOnce");
            }
        }

        /// <summary>
        /// Remembers the active Rf count at the last warning. The warning repeats only when the
        /// count grows past both the threshold and this value. Example: threshold 5, 7 active items
        /// → warn and store 7; a reload still at 7 stays silent; 8 warns again.
        /// </summary>
        private int howmanyprescriptionsfromotherwarning;
        public int HowManyPrescriptionsFromOtherWarning
        {
            get { return howmanyprescriptionsfromotherwarning; }
            set
            {
                howmanyprescriptionsfromotherwarning = value;
                RaisePropertyChanged("HowManyPrescriptionsFromOtherWarning");
            }
        }

        /// <summary>
        /// Set once in the constructor from configuration and not changed afterwards in this class.
        /// </summary>
        private Visibility showsamstemmingvisibility;
        public Visibility ShowSamstemmingVisibility
        {
            get { return showsamstemmingvisibility; }
            set
            {
                showsamstemmingvisibility = value;
                RaisePropertyChanged("ShowSamstemmingVisibility");
            }
        }

        /// <summary>
        /// Kept in step with MultidoseDoctorIsLocalUser by the callback registered in the
        /// constructor.
        /// </summary>
        private Visibility mdscolumnvisibility;
        public Visibility MDSColumnVisibility
        {
            get { return mdscolumnvisibility; }
            set
            {
                mdscolumnvisibility = value;
                RaisePropertyChanged("MDSColumnVisibility");
            }
        }

        /// <summary>
        /// Refreshed from the user's SingleLineVibDisplayMode preference on every VibList call; it
        /// also picks the column heading format.
        /// </summary>
        private bool issinglelinemode;
        public bool IsSingleLineMode
        {
            get { return issinglelinemode; }
            set
            {
                issinglelinemode = value;
                RaisePropertyChanged("IsSingleLineMode");
            }
        }

        private string acceptbuttontooltip;
        public string AcceptButtonTooltip
        {
            get { return this.acceptbuttontooltip; }
            set
            {
                this.acceptbuttontooltip = value;
                RaisePropertyChanged("AcceptButtonTooltip");
            }
        }

        /// <summary>
        /// Guards ShowWarnings against re-entry while its dialog is open; it is reset in a finally
        /// block, so an exception does not leave it stuck.
        /// </summary>
        private bool isViewingWarning;
        /// <summary>
        /// Lib and vaccine items from the latest VibList call, cast to LibItemInfo. It stays null
        /// until VibList has run once; ShowWarnings copies it to build the list of other
        /// medications.
        /// </summary>
        private List<LibItemInfo> currentMedications;
        /// <summary>
        /// Pairs of item id and display text that feed UndoableItems. LoadUndoListCallback replaces
        /// them wholesale, AddItemToUndoListIfMissing adds a pair and rebuilds, and AddToLib adds
        /// by id without rebuilding.
        /// </summary>
        private List<Tuple<Guid, string>> undoableLibItemIds;

        private readonly IS11MedicationSearchPresenter medicineSearchPresenter;
        private readonly IS12MedicationSearchByIndicationPresenter medicationSearchByIndicationPresenter;
        private readonly ICreatePrescriptionsForProtocol createPrescriptionsForProtocol;
        private readonly IS77SimpleMessagePresenter messagePresenter;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IS14RegisterMedicationPreparationPresenter s14Presenter;
        private readonly IShowMedicationWarnings showMedicationWarnings;
        private readonly IS15MedicationPrescriptionPresenter s15Presenter;
        private readonly IS16HelfoApplicationPresenter s16Presenter;
        private readonly IS62CreateNewPrescriptionTemplatePresenter s62Presenter;
        private readonly ICreatePrescriptionFromTemplate createPrescriptionFromTemplate;
        private readonly ICaveTooltipDecorator caveTooltipDecorator;
        private readonly IStartWebBrowser startWebBrowser;
        private readonly IMedicationService medicationService;
        private readonly IS68SybevelPresenter sybevelPresenter;
        private readonly IViewNavigator navigator;
        private readonly IViewAndModelProvider provider;
        private readonly IS87SelectFromPrescriptionListPresenter prescriptionsPresenter;
        private readonly IVibService vibService;
        private readonly IAkJournalService journalService;
        private readonly IRfQueryHandler rfQueryHandler;
        private readonly IS35PrescriptionAndDeliveryMsgPresenter prescriptionAndDeliveryMsgPresenter;
        private readonly ILibCommentPresenter libCommentPresenter;
        private readonly IDraftChainTextProvider draftChainTextProvider;
        private readonly IUserService userService;
        private readonly IMedicationReviewService medicationReviewService;
        /// <summary>
        /// Second IStartWebBrowser; only SendRequestToHelfo uses it, while startWebBrowser is what
        /// the LibList instances receive.
        /// </summary>
        private readonly IStartWebBrowser webBrowser;
        private readonly IConfigurationService configurationService;
        private readonly ICheckUserRoles checkUserRoles;

        /// <summary>
        /// Rebuilt from undoableLibItemIds by RebuildUndoList. Each UndoItem carries its own
        /// command bound to UndoItemMenu with that item's id.
        /// </summary>
        private ObservableCollection<UndoItem> undoableitems;
        public ObservableCollection<UndoItem> UndoableItems
        {
            get { return undoableitems; }
            set
            {
                undoableitems = value;
                RaisePropertyChanged("UndoableItems");
            }
        }

        private bool undobuttonsenabled;
        public bool UndoButtonsEnabled
        {
            get { return undobuttonsenabled; }
            set
            {
                undobuttonsenabled = value;
                RaisePropertyChanged("UndoButtonsEnabled");
            }
        }
        /// <summary>
        /// True when the patient's current multidose doctor has a LocalUser. VibList recomputes it,
        /// and its change callback drives MDSColumnVisibility.
        /// </summary>
        private bool multidosedoctorislocaluser;
        public bool MultidoseDoctorIsLocalUser
        {
            get { return multidosedoctorislocaluser; }
            set
            {
                multidosedoctorislocaluser = value;
                RaisePropertyChanged("MultidoseDoctorIsLocalUser");
            }
        }

        private string linktolibbuttontitle;
        public string LinkToLibButtonTitle
        {
            get { return linktolibbuttontitle; }
            set
            {
                linktolibbuttontitle = value;
                RaisePropertyChanged("LinkToLibButtonTitle");
            }
        }
        
        private string linktolibbuttontootip;
        public string LinkToLibButtonTootip
        {
            get { return linktolibbuttontootip; }
            set
            {
                linktolibbuttontootip = value;
                RaisePropertyChanged("LinkToLibButtonTootip");
            }
        }

        private bool isploinstallation;
        public bool IsPloInstallation
        {
            get { return isploinstallation; }
            set
            {
                isploinstallation = value;
                RaisePropertyChanged("IsPloInstallation");
            }
        }

        /// <summary>
        /// Changing either filter flag re-runs Rf.Filter with both current values through the
        /// callbacks registered in the constructor. VibList applies the same pair after it rebuilds
        /// Rf.
        /// </summary>
        private bool ischeckedfilterrflist;
        public bool IsCheckedFilterRfList
        {
            get { return ischeckedfilterrflist; }
            set
            {
                ischeckedfilterrflist = value;
                RaisePropertyChanged("IsCheckedFilterRfList");
            }
        }

        private bool ischeckedfilterrecalled;
        public bool IsCheckedFilterRecalled
        {
            get { return ischeckedfilterrecalled; }
            set
            {
                ischeckedfilterrecalled = value;
                RaisePropertyChanged("IsCheckedFilterRecalled");
            }
        }
        
        /// <summary>
        /// VibList sets this together with RfItemsDataState from Rf.Count: collapsed with OkNoData
        /// when empty, expanded with Ok otherwise.
        /// </summary>
        private bool collapserfpane;
        public bool CollapseRfPane
        {
            get { return collapserfpane; }
            set
            {
                collapserfpane = value;
                RaisePropertyChanged("CollapseRfPane");
            }
        }

        private DataProgressState rfitemsdatastate;
        public DataProgressState RfItemsDataState
        {
            get { return rfitemsdatastate; }
            set
            {
                rfitemsdatastate = value;
                RaisePropertyChanged("RfItemsDataState");
            }
        }

        private string undobuttontooltip;
        public string UndoButtonTooltip
        {
            get { return undobuttontooltip; }
            set
            {
                undobuttontooltip = value;
                RaisePropertyChanged("UndoButtonTooltip");
            }
        }

        /// <summary>
        /// Computed in SetMedicineReviewButtonAvailabilityStatus and copied into
        /// Context.MedicationReviewButtonEnabled, so other code reading the context sees the same
        /// value.
        /// </summary>
        private bool candomedicationreview;
        public bool CanDoMedicationReview
        {
            get { return candomedicationreview; }
            set
            {
                candomedicationreview = value;
                RaisePropertyChanged("CanDoMedicationReview");
            }
        }

        private Visibility medicationreviewbuttonvisible;
        public Visibility MedicationReviewButtonVisible
        {
            get { return medicationreviewbuttonvisible; }
            set
            {
                medicationreviewbuttonvisible = value;
                RaisePropertyChanged("MedicationReviewButtonVisible");
            }
        }

        private string medicationreviewtooltip;
        public string MedicationReviewTooltip
        {
            get { return medicationreviewtooltip; }
            set
            {
                medicationreviewtooltip = value;
                RaisePropertyChanged("MedicationReviewTooltip");
            }
        }

        /// <summary>
        /// Chosen by SetAfPRescriptionHeader; the PLL wording appears only when the patient IsPll
        /// and the context IsPllMaintained are both true.
        /// </summary>
        private string afprescriptionsheadertext;
        public string AfPrescriptionsHeaderText
        {
            get { return afprescriptionsheadertext; }
            set
            {
                afprescriptionsheadertext = value;
                RaisePropertyChanged("AfPrescriptionsHeaderText");
            }
        }

        private Visibility linkbuttonvisibility;
        public Visibility LinkButtonVisibility
        {
            get { return linkbuttonvisibility; }
            set
            {
                linkbuttonvisibility = value;
                RaisePropertyChanged("LinkButtonVisibility");
            }
        }

        /// <summary>
        /// Set in OnContextChanged: true with no context or a read-only one.
        /// GetLibCommentEditorSettings copies it when the lists are built, so a later change
        /// reaches comment editing only after the next rebuild.
        /// </summary>
        public bool IsUserInReadOnlyMode { get; set; }

        #endregion

        /// <summary>
        /// Passes the shared services to the base list view model and keeps the rest for the
        /// screen-specific actions. The field assignments must happen before the defaults below,
        /// because SetAfPRescriptionHeader and the first LibList use them.
        /// </summary>
        public S01LibViewModel(IVibService vibService, IClock clock, IRenewVibItems renewer, IRecallVibItems recaller, IS16HelfoApplicationPresenter s16Presenter, IS27SpecifyReasonForDiscontinuationPresenter s27Presenter, IImportVibItems<LibListItem, LibItemInfo> importer, IS11MedicationSearchPresenter medicineSearchPresenter, IS15MedicationPrescriptionPresenter s15Presenter, IUndoVibItems undoer, IDeleteCaveAndVibItem deleter, IRfStatusInformationProvider rfStatusInformationProvider, IChangeVibItems changer, ICreatePrescriptionFromTemplate createPrescriptionFromTemplate, IS62CreateNewPrescriptionTemplatePresenter s62Presenter, IS14RegisterMedicationPreparationPresenter s14Presenter, IShowMedicationWarnings showMedicationWarnings, ICaveTooltipDecorator caveTooltipDecorator, IS87SelectFromPrescriptionListPresenter prescriptionsPresenter, IStartWebBrowser startWebBrowser, IMedicationService medicationService, IMessageBoxPresenter messageBoxPresenter, IS68SybevelPresenter sybevelPresenter, IS12MedicationSearchByIndicationPresenter medicationSearchByIndicationPresenter, ICreatePrescriptionsForProtocol createPrescriptionsForProtocol, IS77SimpleMessagePresenter messagePresenter, IConfigurationService configurationService, IViewNavigator navigator, IViewAndModelProvider provider, ICheckUserPrivilege checkUserPrivilege, IAkJournalService journalService, IRfQueryHandler rfQueryHandler, IS35PrescriptionAndDeliveryMsgPresenter prescriptionAndDeliveryMsgPresenter, ILibCommentPresenter libCommentPresenter, IDraftChainTextProvider draftChainTextProvider,ILibCommentService libCommentService, IUserService userService, IInstitutionService institution, IMedicationReviewService medicationReviewService, IStartWebBrowser webBrowser, ICheckUserRoles checkUserRoles, Model.Printing.IPrintVib printVib)
            : base(clock, vibService, renewer, recaller, changer, undoer, deleter, rfStatusInformationProvider, importer, messageBoxPresenter, checkUserPrivilege, journalService, libCommentService, libCommentPresenter, s27Presenter, userService, institution, printVib)
        {
            this.s62Presenter = s62Presenter;
            this.s14Presenter = s14Presenter;
            this.showMedicationWarnings = showMedicationWarnings;
            this.caveTooltipDecorator = caveTooltipDecorator;
            this.prescriptionsPresenter = prescriptionsPresenter;
            this.startWebBrowser = startWebBrowser;
            this.medicationService = medicationService;
            this.sybevelPresenter = sybevelPresenter;
            this.medicationSearchByIndicationPresenter = medicationSearchByIndicationPresenter;
            this.createPrescriptionsForProtocol = createPrescriptionsForProtocol;
            this.messagePresenter = messagePresenter;
            this.configurationService = configurationService;
            this.navigator = navigator;
            this.provider = provider;
            this.createPrescriptionFromTemplate = createPrescriptionFromTemplate;
            this.s15Presenter = s15Presenter;
            this.medicineSearchPresenter = medicineSearchPresenter;
            this.s16Presenter = s16Presenter;
            this.vibService = vibService;
            this.journalService = journalService;
            this.rfQueryHandler = rfQueryHandler;
            this.prescriptionAndDeliveryMsgPresenter = prescriptionAndDeliveryMsgPresenter;
            this.libCommentPresenter = libCommentPresenter;
            this.draftChainTextProvider = draftChainTextProvider;
            this.messageBoxPresenter = messageBoxPresenter;
            this.userService = userService;
            this.medicationReviewService = medicationReviewService;
            this.webBrowser = webBrowser;
            this.checkUserRoles = checkUserRoles;
            
            // Defaults before any context or data arrive: single-line mode, details for the
            // selected row, collapsed Rf pane with no data.
            IsSingleLineMode = true;
            BruksomradeColumnHeading = I18N.S01To05GridColumnBruksomrade;
            RowDetailsVisibilityMode = DataGridRowDetailsVisibilityMode.VisibleWhenSelected;
            CollapseRfPane = true;
            RfItemsDataState = DataProgressState.OkNoData;
            SetAfPRescriptionHeader();
            // Vib starts as an empty LibList so Vib.Items can be read before the first VibList
            // call. This instance gets fewer callbacks than the one VibList builds: no preparation
            // details, warnings, signing-queue, link or undo handlers.
            Vib = new LibList(new List<LibItemInfo>(), Context, clock, rfStatusInformationProvider, caveTooltipDecorator, startWebBrowser, medicationService, messageBoxPresenter, vibService, checkUserPrivilege, journalService, false, draftChainTextProvider, userService, s27Presenter, rfQueryHandler, prescriptionAndDeliveryMsgPresenter.ShowMsgAndDeliveries, GetLibCommentEditorSettings(), AddToLib, StopPrescriptionWithReload, RemoveFromLib, RenewProposal);
            undoableLibItemIds = new List<Tuple<Guid, string>>();
            ShowSamstemmingVisibility = configurationService.SybevelSamstemmingEnabled ? Visibility.Visible : Visibility.Collapsed;
            UndoableItems = new ObservableCollection<UndoItem>();

            // CallbackFor(...).Is(...) registers a handler for changes of the named property, so
            // the MDS column follows MultidoseDoctorIsLocalUser without every setter having to
            // update it.
            this.CallbackFor(x => x.MultidoseDoctorIsLocalUser)
                .Is(() =>
                {
                    MDSColumnVisibility = MultidoseDoctorIsLocalUser ? Visibility.Visible : Visibility.Collapsed;
                });

            // Rf is null until the first VibList call and again after each context change, so the
            // filter calls use the null-conditional operator.
            this.CallbackFor(x => x.IsCheckedFilterRfList)
              .Is(() =>
              {
                  Rf?.Filter(IsCheckedFilterRfList, IsCheckedFilterRecalled);
              });
            this.CallbackFor(x => x.IsCheckedFilterRecalled)
                .Is(() =>
                {
                    Rf?.Filter(IsCheckedFilterRfList, IsCheckedFilterRecalled);
                });
            // The recalled filter starts checked; VibList passes it to Rf.Filter each time Rf is
            // rebuilt.
            IsCheckedFilterRecalled = true;
            LinkButtonVisibility = Visibility.Visible;
        }

        /// <summary>
        /// Returns without touching the header when there is no context. The plain header is used
        /// unless both Patient.IsPll and IsPllMaintained are true.
        /// </summary>
        public void SetAfPRescriptionHeader()
        {
            if (Context == null)
            {
                return;
            }
            AfPrescriptionsHeaderText = !(Context.Patient.IsPll && Context.IsPllMaintained) ?
                I18N.S01AfPrescriptionsHeaderText : I18N.S01AfPrescriptionsWithPLLHeaderText;
        }
        
        /// <summary>
        /// Looks up the item before calling the undo service, so the callback can replace or remove
        /// the original entry. If no Vib row has that id, itemToUndo is null and
        /// UndoResponseCallBack returns without changes.
        /// </summary>
        public void UndoItemMenu(Guid vibItemId)
        {
            var itemToUndo = Vib.Items.Where(x => x.Id == vibItemId).Select(x => x.Item).FirstOrDefault();
            Undoer.Undo(vibItemId, Context.Patient.Id, true, false, (res, old) => UndoResponseCallBack(itemToUndo, res, old));
        }

        /// <summary>
        /// After an undo the item it brought back replaces the undone one in the patient's lists;
        /// when the undo removed the item, the undone one leaves them.
        /// </summary>
        private void UndoResponseCallBack(LibItemInfo undoneItem, VibItemUndoResponse response, VibItemUndoResponse oldPrescription)
        {
            if (response == null || undoneItem == null)
            {
                return;
            }
            if (response.Item != null)
            {
                S00.ExchangePrescriptions(new List<VibItemInfoBase> { response.Item }, undoneItem);
            }
            else if (response.WasItemRemoved)
            {
                S00.RemovePrescription(undoneItem);
            }
        }

        /// <summary>
        /// Clears first, so a missing, read-only or update-blocked context always leaves an empty
        /// undo menu. That early return leaves UndoButtonsEnabled and the tooltip as they were.
        /// </summary>
        public void RebuildUndoList()
        {
            UndoableItems.Clear();
            if (Context == null || Context.IsReadOnly || AllUpdatesBlocked) return;
            foreach (var t in undoableLibItemIds)
            {
                var command = new ActionCommand<Guid>(UndoItemMenu);
                UndoableItems.Add(new UndoItem(t.Item2, t.Item1, command));
            }
            // Enabled only when at least one undo entry was built; UpdateVibButtonStatus sets this
            // flag first and then calls here, so the count decides in the end.
            UndoButtonsEnabled = UndoableItems.Count > 0;
            // When CanUndo is false and a selected row is a draft, proposed for stopping or a
            // draft recall, the tooltip explains the draft case; in every other case the normal
            // undo tooltip is shown.
            UndoButtonTooltip = CanUndo ? I18N.S01To05UndoButtonTooltip :
                Vib.Items.Any(x => x.IsSelected && (x.IsProposedToSeponateOrDraft || x.IsDraftRecall)) ? I18N.S01To05UndoDisabledToolTipForDraft : I18N.S01To05UndoButtonTooltip;
        }

        /// <summary>
        /// Enter in the search box triggers this method. It returns at once while S00 reports the
        /// view model busy, so a second search cannot start during one in progress.
        /// </summary>
        [KeyGesture(Key.Enter, ModifierKeys.None)]
        public void SearchMedicine()
        {
            if (S00.ViewModelIsBusy) return;

            var createdPrescriptions = new List<Guid>();
            bool createFurther;
            // Each pass opens the search dialog once. The loop repeats while the creating step
            // returns CreateFurther, and every created id is collected. Example: the user creates
            // two prescriptions and then stops, so both ids are selected and the grid refreshes at
            // the first one.
            do
            {
                var search = medicineSearchPresenter.ShowS11InNormalMode(MedicationSearchString, true, false, CurrentMedications);
                MedicationSearchString = string.Empty;
                CreateOrEditItemResults results = null;
                VibItemInfoBase result;
                // A chosen template takes priority over a selected medication. The fourth argument
                // is true only when the search dialog has not already shown the medication
                // warnings.
                if ((search != null) && (search.SelectedTemplateId != Guid.Empty))
                {
                    results = createPrescriptionFromTemplate.CreatePrescription(Context.Patient, search.SelectedTemplateId, search.MedicationWarnings, !search.MedicationWarningsHaveBeenShown, CurrentMedications, Context.User.Preferences.InteractionPopups, Context.User.Preferences.ShowDoubleMedicationPopups);
                }
                else if ((search != null) && (!((search.SelectedItem == null) && (search.SelectedFreeTextMedication == null)) || search.IsPreparationSelected()))
                {
                    // The AK mode flag is a local copy, so turning it off below affects only this
                    // one creation.
                    bool companyDispensingModeEnabled = Context.AllowS15AKMode;
                    bool continueCreate = true;
                    if (companyDispensingModeEnabled)
                    {
                        // For an anticoagulant with AK mode on: if the patient has no
                        // anticoagulant items yet, the user is asked, and answer index 1 (the No
                        // button) creates it without AK mode. If such items already exist, a
                        // notification is shown and nothing is created.
                        if (search.IsDefinedAsAnticoagulant)
                        {
                            if (!(journalService.HasAnticoagulantVibItems(Context.Patient.Id, true)))
                            {
                                if (MessageBoxPresenter.ShowQuestion(I18N.S01StartNewAkJournalTitle, I18N.S01StartNewAkJournalMessage(search.Name), MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo)) == 1)
                                {
                                    companyDispensingModeEnabled = false;
                                }
                            }
                            else
                            {
                                MessageBoxPresenter.ShowNotification(I18N.S15AlreadyHasMultipleAkTitle, I18N.S15AlreadyHasActiveAkMessage);
                                continueCreate = false;
                            }
                        }
                    }
                    if (continueCreate)
                    {
                        results = s15Presenter.CreateNewPrescription(search, CurrentMedications, Context.User.Preferences.InteractionPopups, Context.User.Preferences.ShowDoubleMedicationPopups, companyDispensingModeEnabled);
                    }
                }
                // results stays null when the dialog was cancelled, nothing usable was selected,
                // or creation was stopped above; createFurther is then false and the loop ends.
                result = results?.Result;
                createFurther = (results != null) && results.CreateFurther;
                if (result != null)
                {
                    S00.AddPrescription(result, UpdateFlags.All);
                    createdPrescriptions.Add(result.VibItemId);
                }
            } while (createFurther);
            
            // Selection and grid refresh run only when at least one prescription was created, so
            // cancelling leaves the current selection alone.
            if (createdPrescriptions.Any())
            {
                SetSelectedVibItems(createdPrescriptions);
                Vib.RefreshDataGrid(Vib.Items.FirstOrDefault(x => x.Item.VibItemId == createdPrescriptions.First()));
            }
        }
        
        public void ShowSamstemming()
        {
            sybevelPresenter.ShowSybevel(Context, S00);
        }

        /// <summary>
        /// Unlike SearchMedicine there is no busy check here. An empty protocol creates nothing,
        /// and only a non-empty result is added to S00 and selected.
        /// </summary>
        public void SearchIndication()
        {
            var protocol = medicationSearchByIndicationPresenter.SearchProtocol(MedicationSearchString, CurrentMedications);
            MedicationSearchString = string.Empty;
            if (!protocol.IsEmpty)
            {
                var createdVibItems = createPrescriptionsForProtocol.CreatePrescriptions(protocol, Context.AdmissionDateTime, CurrentMedications, Context.Patient.Id, Context.User.Preferences.InteractionPopups, Context.User.Preferences.ShowDoubleMedicationPopups);
                if (createdVibItems.Any())
                {
                    S00.AddPrescriptions(createdVibItems, UpdateFlags.All);
                    SetSelectedVibItems(createdVibItems.Select(x => x.VibItemId));
                }
            }
        }
        
        /// <summary>
        /// Called from the LibList rows. The first selected Vib item wins; the first selected Rf
        /// item is used only when no Vib row is selected.
        /// </summary>
        private void PreparationDetails()
        {
            var item = GetSelectedVibItems().Any() ? GetSelectedVibItems().First().Item : GetSelectedRfItems().First().Item;
            s14Presenter.OpenPreparation(item);
        }

        /// <summary>
        /// Marks delivery-mode changes as seen through the service and pushes the returned item
        /// back to S00 with the Lib flag only. A null reply leaves the lists as they are.
        /// </summary>
        private void UpdateM253DeliveryModeChangesToSeen()
        {
            var vibItem = GetSelectedVibItems().First().Item;
            if (vibItem != null)
            {
                var list = vibService.UpdateM253DeliveryModeChangesToSeen(vibItem.VibItemId, Context.Patient.Id);
                if (list != null)
                {
                    S00.UpdatePrescriptions(new List<VibItemInfoBase> { list }, UpdateFlags.Lib);
                }
            }
        }

        /// <summary>
        /// The second argument to ShowCreateNewTemplate is true when the user lacks the privilege
        /// to manage prescription templates.
        /// </summary>
        public void CreateTemplateFromPrescription()
        {
            var firstSelectedVibItem = GetSelectedVibItems().First();
            if (firstSelectedVibItem != null)
            {
                s62Presenter.ShowCreateNewTemplate(GetSelectedVibItems().First().Item, !checkUserPrivilege.CanManagePrescriptionTemplates(Context?.User));
            }
        }

        /// <summary>
        /// Rebuilds both lists from the full item list. Selection callbacks, grouping, undo loading
        /// and filtering are all set up again on every call, because each call creates new LibList
        /// instances.
        /// </summary>
        public override void VibList(IEnumerable<VibItemInfoBase> vibList, bool restoreItemSelection = true)
        {
            // Compares with == true, so a missing context, user or preference gives multi-line
            // mode.
            IsSingleLineMode = Context?.User?.Preferences.SingleLineVibDisplayMode == true;
            MultidoseDoctorIsLocalUser = Context?.Patient?.CurrentMultidoseDoctor?.LocalUser != null;

            BruksomradeColumnHeading = IsSingleLineMode ?
                I18N.S01To05GridColumnBruksomrade : string.Format("{0}/{1}", I18N.S01To05GridColumnBruksomrade, I18N.S01To05GridColumnDssn);

            // A null list becomes empty, and ToList materialises the source once so the several
            // passes below do not enumerate a lazy sequence again.
            vibList = vibList?.ToList() ?? new List<VibItemInfoBase>();
            
            // Vaccines count as current medications for warnings and searches even though they are
            // not placed in either grid here.
            currentMedications = vibList.Where(v => v.IsLib || v.IsVaccine).Select(v => (LibItemInfo)v).ToList();

            // The Vib grid gets lib items marked InVib that also pass ShouldBeVisible; Rf below is
            // built without that visibility check.
            var vibListLibItems = vibList.Where(libItem => libItem.IsLib && libItem.InVib).Select(libItem => (LibItemInfo)libItem);
            vibListLibItems = vibListLibItems.Where(lib => ShouldBeVisible(lib)).ToList();

            // The new LibList replaces the previous one, and the callbacks registered below are
            // attached only to this instance.
            Vib = new LibList(vibListLibItems, Context, clock, RfStatusInformationProvider, caveTooltipDecorator, startWebBrowser, medicationService, MessageBoxPresenter, VibService, checkUserPrivilege, journalService, false, draftChainTextProvider, userService, s27Presenter, rfQueryHandler, prescriptionAndDeliveryMsgPresenter.ShowMsgAndDeliveries, GetLibCommentEditorSettings(), AddToLib, StopPrescriptionWithReload, RemoveFromLib, RenewProposal, PreparationDetails, ShowWarnings, S00.UpdateSigningQueueCounters, linkToLib: LinkToLib, updateM253DeliveryModeChangesToSeen: UpdateM253DeliveryModeChangesToSeen, addToUndoables: AddItemToUndoListIfMissing);

            // The grid is initialised only once the view has supplied VibDatagrid; before that
            // only the list and callbacks are prepared.
            if (VibDatagrid != null)
            {
                Vib.InitializeDataGrid(VibDatagrid, 0, DataGridSelectionMode.Extended);
                Vib.CallbackFor(x => x.Items).Is(() => SetFocusedDataGrid(VibDatagrid.Name));
            }
            // ExecuteNow runs UpdateVibButtonStatus at once, so button states match the new list
            // before any selection change happens.
            Vib.CallbackFor(x => x.SelectedItems).Is(UpdateVibButtonStatus).ExecuteNow();
            Vib.CallbackFor(x => x.SelectedItems).Is(() => UpdateSelectedMedication(Vib));
            Vib.CallbackFor(x => x.SelectedItems).Is(TrackSelectedVib);

            // InitiallySelectedVib is saved before the view is created and written back
            // afterwards, so RestoreVibSelection works from the value it had before the view was
            // set up.
            var templeClosureSavedSelectedMedication = InitiallySelectedVib;
            var view = new ListCollectionView(Vib.Items);
            // Leaves the new view with no current item, so no row is current until selection is
            // restored.
            view.MoveCurrentTo(null);
            VibView = view;
            // Delivery-mode grouping, when on, is added before BrukSorting, so it forms the outer
            // group and BrukSorting groups inside it.
            if (GroupLibByDeliveryMode)
            {
                VibView.GroupDescriptions?.Add(new PropertyGroupDescription("DeliveryModeSorting"));
            }
            VibView.GroupDescriptions?.Add(new PropertyGroupDescription("BrukSorting"));

            InitiallySelectedVib = templeClosureSavedSelectedMedication;
            if (restoreItemSelection)
            {
                RestoreVibSelection();
            }

            // Rf takes lib items not marked InVib, so every lib item from the input lands in
            // exactly one of the two lists (Vib only when also visible).
            var rfList = vibList.Where(libItem => libItem.IsLib && !libItem.InVib).Select(libItem => (LibItemInfo)libItem).ToList();
            // Passes null where the Vib list gets the comment editor settings, signing-queue, link
            // and undo callbacks, and false for two flags.
            Rf = new LibList(rfList, Context, clock, RfStatusInformationProvider, caveTooltipDecorator, startWebBrowser, medicationService, MessageBoxPresenter, VibService, checkUserPrivilege, journalService, false, draftChainTextProvider, userService, s27Presenter, rfQueryHandler, prescriptionAndDeliveryMsgPresenter.ShowMsgAndDeliveries, null, AddToLib, StopPrescriptionWithReload, RemoveFromLib, RenewProposal, PreparationDetails, ShowWarnings, null, false, null, UpdateM253DeliveryModeChangesToSeen, null, false, null);
            if (RfDatagrid != null)
            {
                Rf.InitializeDataGrid(RfDatagrid, 0, DataGridSelectionMode.Extended);
                Rf.CallbackFor(x => x.Items).Is(() => SetFocusedDataGrid(RfDatagrid.Name));
            }
            Rf.CallbackFor(x => x.SelectedItems).Is(UpdateRfButtonStatus).ExecuteNow();
            Rf.CallbackFor(x => x.SelectedItems).Is(() => UpdateSelectedMedication(Rf));
            Rf.CallbackFor(x => x.SelectedItems).Is(TrackSelectedRfItem);
            // Watermark, threshold warning and undo loading run after both lists exist, since each
            // reads Rf or Vib.
            UpdateRfInformationWatermark();
            WarnIfRfItemsCountExceedsConfiguredThreshold();
            LoadUndoList();
            (Vib as LibList).RaiseItemChangedForAllItems();
            // The filter is applied before the pane state is chosen, so the count check below sees
            // Rf after filtering.
            Rf.Filter(IsCheckedFilterRfList, IsCheckedFilterRecalled);
            // An empty Rf collapses the pane and shows OkNoData; Rf selection is restored only
            // when there are items to select.
            if (Rf.Count <= 0)
            {
                CollapseRfPane = true;
                RfItemsDataState = DataProgressState.OkNoData;
            }
            else
            {
                CollapseRfPane = false;
                RfItemsDataState = DataProgressState.Ok;
                if (restoreItemSelection)
                {
                    RestoreRfSelection();
                }
            }
        }

        /// <summary>
        /// Without a patient no request is sent, and the current undo ids stay as they were.
        /// </summary>
        private void LoadUndoList()
        {
            if (Context?.Patient != null)
            {
                VibService.GetUndoableVibItemIds(Context.Patient.Id, LoadUndoListCallback);
            }
        }

        /// <summary>
        /// Tuple equality compares both values, so the same id with another description is added as
        /// a second entry. The menu is rebuilt only when something was added.
        /// </summary>
        private void AddItemToUndoListIfMissing(Guid id, string description)
        {
            var listItem = new Tuple<Guid, string>(id, description);
            if (!undoableLibItemIds.Contains(listItem))
            {
                undoableLibItemIds.Add(listItem);
                RebuildUndoList();
            }
        }

        /// <summary>
        /// Clears the ids before checking success, so a failed load empties the undo menu. On
        /// success only ids whose Vib item reports CanUndo are kept. Example: the server returns A
        /// and B, and only A is in Vib with CanUndo, so only A appears.
        /// </summary>
        private void LoadUndoListCallback(IResult<IList<Tuple<Guid, string>>> result)
        {
            undoableLibItemIds.Clear();
            if (result.Successful)
            {
                var canUndo = Vib.Items.Where(vib => vib.Item.CanUndo);
                undoableLibItemIds.AddRange(result.Value.Where(res => canUndo.Any(i => i.Id == res.Item1)));
            }
            RebuildUndoList();
        }
        
        private void WarnIfRfItemsCountExceedsConfiguredThreshold()
        {
            // Casts to the concrete S00PatientContactViewModel. The cast
            // throws InvalidCastException if S00 is any other type. A null threshold turns the
            // warning off.
            var threshold = ((S00PatientContactViewModel)S00).GetWarnOtherPrescriptionsThreshold;
            if ((Rf != null) && threshold.HasValue && Rf.Items != null)
            {
                // An Rf item counts as active when it is not discarded and has no treatment stop
                // date, i.e. the date equals DateTime.MinValue.
                var activeItems = Rf.Items.Where(item => !item.IsDiscarded && item.Item.VibItemTreatmentStopDate == DateTime.MinValue).ToList();
                // All three conditions must hold: at least one active item, more than the
                // threshold, and more than at the last warning.
                if (activeItems.Any() && (activeItems.Count > threshold) && (activeItems.Count > HowManyPrescriptionsFromOtherWarning))
                {
                    MessageBoxPresenter.ShowNotificationWithHelpLink(I18N.S01ManyPrescriptionsFromOtherHeader(I18N.S01To05ExternalPrescriptionsHeader), I18N.S01ManyPrescriptionsFromOtherText(I18N.S01To05ExternalPrescriptionsHeader, I18N.S01To05ImportButton), I18N.S01ManyPrescriptionsFromOtherHelpLinkText, 1000.ToString());
                    HowManyPrescriptionsFromOtherWarning = activeItems.Count;
                }
            }
        }

        /// <summary>
        /// Default button index 0 stops the selected prescriptions; any other answer recalls them.
        /// After recall, returned items are added to S00 only when there are any, but selection is
        /// set from the result either way.
        /// </summary>
        public override void Recall()
        {   
            #region dialog
            var result = messageBoxPresenter.ShowQuestion(
                    I18N.S01To05RecallMessageTitle,
                    I18N.S01To05RecallMessageText,
                    MessageBoxButtons.Create(
                        I18N.S01To05RecallMessageSeponerButton,
                        I18N.S01To05RecallMessageRecallButton).DefaultButtonIndexIs(0)
                );
            #endregion
            List<LibListItem> selectedVibListItemToList = GetSelectedVibItems().ToList();
            if (result == 0)
            {
                StopPrescriptionList(selectedVibListItemToList);
            }
            else
            {
                Recaller.Recall(selectedVibListItemToList.Select(p => p.ItemInfo), res =>
                {
                    if (res.Any())
                        S00.AddPrescriptions(res, UpdateFlags.All, true);
                    SetSelectedVibItems(res.Select(r => r.VibItemId));
                }, Context.User, Context.Patient.LimitedInfo);

                Vib.RefreshDataGrid(selectedVibListItemToList[0]);
            }
        }

        /// <summary>
        /// Stops whatever is selected in Vib at the time of the call.
        /// </summary>
        public override bool StopPrescription(bool updateApprovedBy)
        {
            List<LibListItem> selectedVibListItemToList = GetSelectedVibItems().ToList();
            return StopPrescriptionList(selectedVibListItemToList, updateApprovedBy: updateApprovedBy);
        }

        /// <summary>
        /// Handed to each LibList as its stop callback, so row actions stop the current Vib
        /// selection with the given reload, approval and recall flags.
        /// </summary>
        private bool StopPrescriptionWithReload(bool reloadLib, bool updateApprovedBy, bool recallIsRequired)
        {
            List<LibListItem> selectedVibListItemToList = GetSelectedVibItems().ToList();
            return StopPrescriptionList(selectedVibListItemToList, reloadLib, updateApprovedBy, recallIsRequired);
        }

        /// <summary>
        /// Opens the configured Helfo portal URL instead of sending anything from this screen.
        /// </summary>
        public override void SendRequestToHelfo()
        {
            webBrowser.OpenExternalLink(configurationService.HelfoWebPortalUrl);
        }

        /// <summary>
        /// Returns a new command on each read; the handler picks its row when it runs, not when the
        /// command is created.
        /// </summary>
        public ICommand ReasonForIgnoringCaveWarningCommand
        {
            get
            {
                return Command.Is(ShowReasonForIgnoringCaveWarning);
            }
        }

        /// <summary>
        /// Rf takes precedence: exactly one selected Rf row is used, else exactly one selected Vib
        /// row, else nothing is shown. Example: two Rf rows and one Vib row selected gives the Vib
        /// row.
        /// </summary>
        private void ShowReasonForIgnoringCaveWarning()
        {
            var vibItem = Rf != null && Rf.Items.Count(x => x.IsSelected) == 1 ?
                Rf.Items.First(x => x.IsSelected) :
                Vib != null && Vib.Items.Count(x => x.IsSelected) == 1 ?
                    Vib.Items.First(x => x.IsSelected) :
                    null;
            if (vibItem != null)
            {
                MessageBoxPresenter.ShowNotification(I18N.S01To05ReasonForIgnoringCaveWarningTitle, vibItem.ReasonForIgnoringCaveWarning);
            }
        }

        public ICommand ShowMsgHeadWithStructruedDoseringCommand
        {
            get
            {
                return Command.Is(ShowMsgHeadWithStructruedDosering);
            }
        }

        /// <summary>
        /// Uses the same selection rule as ShowReasonForIgnoringCaveWarning, Rf first and then Vib,
        /// and opens the message presenter for that row's id.
        /// </summary>
        private void ShowMsgHeadWithStructruedDosering()
        {
            var vibItem = Rf != null && Rf.Items.Count(x => x.IsSelected) == 1 ?
                 Rf.Items.First(x => x.IsSelected) :
                 Vib != null && Vib.Items.Count(x => x.IsSelected) == 1 ?
                     Vib.Items.First(x => x.IsSelected) :
                     null;
            if (vibItem != null)
            {
                messagePresenter.ShowMessage(Context, vibItem.Id);
            }
        }

        /// <summary>
        /// The title count is the Vib list's count, or 0 before a list exists.
        /// </summary>
        protected override string GetTitle()
        {
            var itemCount = Vib?.Count ?? 0;
            return I18N.S01Title(itemCount);
        }

        /// <summary>
        /// Rf is cleared so no rows from the previous context remain; the next VibList call builds
        /// it again. Medicine search checks the patient's limited info, while indication search
        /// checks only the user.
        /// </summary>
        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            base.OnContextChanged(oldValue, newValue);

            Rf = null;

            IsUserInReadOnlyMode = newValue == null || newValue.IsReadOnly;
            CanSearchMedicine = !IsUserInReadOnlyMode && Context != null &&
                                checkUserPrivilege.CanSearchMedicin(Context.User, Context.Patient.LimitedInfo);
            CanSearchIndication = !IsUserInReadOnlyMode && Context != null && checkUserPrivilege.CanSearchMedicin(Context.User);

            IsPloInstallation = (Context != null && Context.LocalOrganizationIsPlo);

            SetAfPRescriptionHeader();
            SetButtonsVisibility();
        }

        /// <summary>
        /// The link button is hidden when PLL is available in the context or the patient IsPll;
        /// otherwise it is visible, and with no context it is visible.
        /// </summary>
        private void SetButtonsVisibility()
        {
            LinkButtonVisibility = Context?.IsPllAvailable == true || Context?.Patient.IsPll == true ?
                Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Only these three context property names trigger work; all other context changes are
        /// ignored here.
        /// </summary>
        protected override void OnContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CanDeleteCaveAndVibItems")
            {
                UpdateVibButtonStatus();
            }
            else if (e.PropertyName == "Patient")
            {
                CurrentUsersMdStatusMightHaveChanged();
                SetAfPRescriptionHeader();
            }
            else if (e.PropertyName == "User")
            {
                SetAfPRescriptionHeader();
            }
        }

        /// <summary>
        /// When the local user may not answer multidose questions and the context is not
        /// PLL-maintained, every Vib item with unanswered questions loses them. If one of those is
        /// ShouldBeIncludedInLib, the item is also removed from S00 and from the service, and the
        /// service result is ignored.
        /// </summary>
        private void CurrentUsersMdStatusMightHaveChanged()
        {
            var localUserMayAnswerMdQuestions = (Context.User != null) &&
                       (Context.Patient?.CurrentMultidoseDoctor?.LocalUser != null) &&
                       checkUserPrivilege.CanAnswerMultidoseQuestions(Context.User);

            if (!localUserMayAnswerMdQuestions && !Context.IsPllMaintained)
            {
                foreach (var item in Vib.Items)
                {
                    if (item.PrescriptionQuestions != null && item.PrescriptionQuestions.Any(q => q.Item.Answer == null))
                    {
                        var unansweredQuestions = item.PrescriptionQuestions.Where(q => q.Item.Answer == null);
                        if (unansweredQuestions.Any(q => q.Item.Type == PrescriptionQuestionTypes.ShouldBeIncludedInLib))
                        {
                            S00.RemovePrescription(item.ItemInfo, UpdateFlags.All);
                            VibService.Remove(item.Id.ToEnumerable().ToList(), result => { });
                        }

                        item.RemoveQuestions();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the base computation first and then narrows CanLinkToLib, which can only turn it
        /// off. Anticoagulant-capable selections are linkable only if some Vib item can be
        /// anticoagulant and none is one; any selected non-capable item satisfies that clause.
        /// Every selection must be importable.
        /// </summary>
        protected override void UpdateRfButtonStatus()
        {
            base.UpdateRfButtonStatus();

            var selectedRfItems = GetSelectedRfItems().ToList();
            var isInvalidHelfo = selectedRfItems.Any(x => x.Item.HasOtherHeadTreatment);
            RfRowDetailsVisibilityMode = selectedRfItems.Count < 2 ? DataGridRowDetailsVisibilityMode.VisibleWhenSelected : DataGridRowDetailsVisibilityMode.Collapsed;

            // A single selected paper-M8 item switches the link button to its delivery wording and
            // M8 tooltip; any other selection uses the normal texts.
            bool item = selectedRfItems.Count == 1 && selectedRfItems[0].Item.ItemSource.FromPaperM8();
            LinkToLibButtonTitle = item ? I18N.S01To05LinkToLibButtonAsDelivery : I18N.S01To05LinkToLibButton;
            LinkToLibButtonTootip = item ? I18N.S01To05LinkToLibButtonTooltipM8 : I18N.S01To05LinkToLibButtonTooltip;

            CanLinkToLib = CanLinkToLib && Vib.Items != null && !isInvalidHelfo
                && ((selectedRfItems.Any(x => x.CanBeAnticoagulant) && Vib.Items.Any(x => x.CanBeAnticoagulant) && !Vib.Items.Any(x => x.IsAnticoagulant)) || selectedRfItems.Any(x => !x.CanBeAnticoagulant))
                && selectedRfItems.All(x => !x.CannotImportNotFoundOrNotActiveInFest);
        }

        /// <summary>
        /// The base method computes the raw flags first, and each line below combines them with
        /// &amp;&amp;, so this override can only disable actions. Calling it without the base would
        /// leave those flags stale.
        /// </summary>
        public override void UpdateVibButtonStatus()
        {
            base.UpdateVibButtonStatus();

            var selectedItems = GetSelectedVibItems().ToList();
            var anyInvalidHelfo = Vib.Items.Any(x => x.InvalidHelfo);
            var anyInvalidSelectedHelfo = selectedItems.Any(x => x.InvalidHelfo);
            var allSelectedCanBeRecalled = selectedItems.All(x => !x.IsDraftImportFromLinking);
            var anyCanBeRecalled = Vib.Items.Any(x => !x.IsDraftImportFromLinking);
            var anyRejectedBySlvSelected = selectedItems.Any(x => x.IsRejectedBySlv);
            var singleSelectedItem = IsOnlyOneVibItemSelected() ? selectedItems.First().Item : null;
            var questions = GetSelectedQuestions(selectedItems);
            var hasQuestions = questions.Count > 0;
            // True when any unanswered question has a type other than ShouldBeRenewed, which makes
            // canAnswerVibItemQuestions false. Renewing is then allowed with no questions, or when
            // every unanswered question is ShouldBeRenewed.
            var onlyOneQuestion =
                questions.Any(q => q.Type != PrescriptionQuestionTypes.ShouldBeRenewed);
            var anyItemHasQuestions = Vib.Items.Any(l => l.PrescriptionQuestions != null && l.PrescriptionQuestions.Any(q => q.Item.Answer == null && q.Item.Type != PrescriptionQuestionTypes.MessageFromDoctor));
            var canAnswerVibItemQuestions = hasQuestions && !onlyOneQuestion;
            var anyItemHasOtherHeadTreatment = selectedItems.Any(x => x.HasOtherHeadTreatment);
            // While the signing queue holds a bandasjist delivery request, searching and renewing
            // are disabled and the tooltips explain why.
            var msIsProccessing = Context != null && Context.SigningQueueHasBandasjistDeliveryRequest;

            CanRecall = CanRecall && allSelectedCanBeRecalled && !anyItemHasOtherHeadTreatment;
            CanStopPrescription = CanStopPrescription && allSelectedCanBeRecalled && !anyItemHasOtherHeadTreatment && selectedItems.Exists(x => !x.IsDraftChainFromImport);
            // The && order matters: First() is evaluated only after IsOnlyOneVibItemSelected has
            // confirmed exactly one selection.
            CanShowDispensing = CanShowDispensing && IsOnlyOneVibItemSelected() && !selectedItems.First().IsDraft && !anyRejectedBySlvSelected;
            CanCreateTemplateFromPrescription = !IsUserInReadOnlyMode && singleSelectedItem != null;
            // A preparation without a PreparationId or a free-text item without a
            // FreeTextMedicationId cannot become a template, even if it is the only selected row.
            if (singleSelectedItem != null && ((singleSelectedItem.IsPreparation && !singleSelectedItem.PreparationId.HasValue) || (singleSelectedItem.IsFreeText && !singleSelectedItem.FreeTextMedicationId.HasValue)))
            {
                CanCreateTemplateFromPrescription = false;
            }

            CanRenewWithChange = CanRenewWithChange && ((!msIsProccessing && (!hasQuestions || canAnswerVibItemQuestions)) && allSelectedCanBeRecalled && !anyItemHasOtherHeadTreatment);
            CanRenew = CanRenew && (!anyInvalidSelectedHelfo && !msIsProccessing && (!hasQuestions || canAnswerVibItemQuestions)) && allSelectedCanBeRecalled && !anyItemHasOtherHeadTreatment;

            // Renew all looks at the whole list for invalid Helfo and recallable items, and
            // requires no unanswered questions at all, unlike single renew.
            CanRenewAll = CanRenewAll && (!S00.ViewModelIsBusy && !anyInvalidHelfo && !msIsProccessing && !hasQuestions) && anyCanBeRecalled && !anyItemHasOtherHeadTreatment;
            CanSearchMedicine = !S00.ViewModelIsBusy && !IsUserInReadOnlyMode && !msIsProccessing && Context != null &&
                checkUserPrivilege.CanSearchMedicin(Context.User, Context.Patient.LimitedInfo);
            CanSearchIndication = !IsUserInReadOnlyMode && !msIsProccessing && Context != null && checkUserPrivilege.CanSearchMedicin(Context.User);
            SearchMedicineTextboxTooltip = msIsProccessing ? I18N.S01To05SearchDisabledTooltip : null;
            SearchMedicineButtonTooltip = msIsProccessing ? I18N.S01To05SearchDisabledTooltip : I18N.S01To05SearchMedicineTooltip;
            SearchMedicineButtonTooltip = msIsProccessing ? I18N.S01To05SearchDisabledTooltip : I18N.S01To05SearchMedicineTooltip;

            // Tooltip precedence: invalid Helfo first, then signing-queue processing, then the
            // default text.
            RenewAllTooltip = anyInvalidHelfo ? I18N.S01To05RenewButtonToolTipInvalidHelfo : msIsProccessing ? I18N.S01To05SearchDisabledTooltip : I18N.S01To05RenewAllTooltip;
            RenewButtonTooltip = anyInvalidSelectedHelfo ? I18N.S01To05RenewButtonToolTipInvalidHelfo : msIsProccessing ? I18N.S01To05SearchDisabledTooltip : I18N.S01To05RenewButtonTooltip;
            RenewWithChangeButtonTooltip = msIsProccessing ? I18N.S01To05SearchDisabledTooltip : I18N.S01To05RenewWithChangeButtonTooltip;

            RowDetailsVisibilityMode = selectedItems.Count < 2 ? DataGridRowDetailsVisibilityMode.VisibleWhenSelected : DataGridRowDetailsVisibilityMode.Collapsed;

            AcceptButtonTooltip = CanRenew || CanRenewWithChange ? I18N.S01AcceptButtonTooltip :
                I18N.S01CannotAcceptDueToCannotRenew;

            // Undo is enabled only outside read-only and update-blocked states; RebuildUndoList
            // then narrows it by whether any undo entries exist.
            UndoButtonsEnabled = (Context == null || !Context.IsReadOnly) && !AllUpdatesBlocked;
            if (UndoButtonsEnabled)
            {
                RebuildUndoList();
            }
            
            // Runs last because it reads the same Vib items and writes the context's review flag.
            SetMedicineReviewButtonAvailabilityStatus();
        }

        /// <summary>
        /// Collects unanswered questions from the selected rows, leaving out MessageFromDoctor,
        /// which never blocks renewing.
        /// </summary>
        private static List<PrescriptionQuestion> GetSelectedQuestions(List<LibListItem> selectedLibItems)
        {
            var questions = new List<PrescriptionQuestion>();
            foreach (var item in selectedLibItems)
            {
                foreach (var question in item.PrescriptionQuestions)
                {
                    if (question.Item.Answer == null && question.Item.Type != PrescriptionQuestionTypes.MessageFromDoctor)
                    {
                        questions.Add(question.Item);
                    }
                }
            }
            return questions;
        }

        /// <summary>
        /// Review is allowed only with a context that does not block it, no drafts, proposed stops
        /// or draft recalls in Vib, no unanswered non-message questions, every Rf item handled, and
        /// no Vib item in M1Pending or M5Pending.
        /// </summary>
        private void SetMedicineReviewButtonAvailabilityStatus()
        {
            var noItemsHaveUnansweredQuestions =
                Vib.Items == null || !Vib.Items.Any(x => x.PrescriptionQuestions != null &&
                x.PrescriptionQuestions.Any(y => y.Item != null && y.Item.Type != PrescriptionQuestionTypes.MessageFromDoctor &&
                !y.HasAnswer));
            CanDoMedicationReview = Context != null && !Context.BlockMedicationReviewButton && (Vib?.Items == null || Vib.Items.All(x => !x.IsDraft && !x.IsProposedToSeponate && !x.IsDraftRecall)) &&
                noItemsHaveUnansweredQuestions && AllAfItemsAreHandled() &&
                Vib.Items.All(x => x.Item.VibItemState != VibItemStates.M1Pending && x.Item.VibItemState != VibItemStates.M5Pending);

            // Visibility depends only on privilege and a fastlege organisation, so the button can
            // be visible but disabled, with the tooltip explaining why.
            MedicationReviewButtonVisible = Context != null && checkUserPrivilege.CanRegisterMedicationReview(Context.User) && Context.LocalOrganizationIsFastlege
                ? Visibility.Visible
                : Visibility.Collapsed;

            MedicationReviewTooltip = CanDoMedicationReview ? null : I18N.S01MedicationReviewTooltip;

            if (Context != null)
            {
                Context.MedicationReviewButtonEnabled = CanDoMedicationReview;
            }
        }

        /// <summary>
        /// True with no Rf list. Otherwise each Rf item must either be discarded or be none of
        /// pending, draft, proposed stop, draft recall or recallable status. Example: a recallable
        /// but discarded item counts as handled.
        /// </summary>
        private bool AllAfItemsAreHandled()
        {
            return Rf == null || Rf.Items.All(x => !(x.Item.VibItemState == VibItemStates.M1Pending ||
                x.Item.VibItemState == VibItemStates.M5Pending ||
                x.IsDraft || x.IsProposedToSeponate || x.IsDraftRecall ||
                CodingSystems.ReseptStatus.IsRecallable(x.Item.ReseptStatus)) || x.IsDiscarded);
        }

        #region IControlSelectedMedicationInContext Members

        /// <summary>
        /// Raising SelectedMedication again on activation lets context listeners pick up this
        /// screen's selection when it becomes active.
        /// </summary>
        protected override void DoOnActivate()
        {
            base.DoOnActivate();
            RaisePropertyChanged(x => x.SelectedMedication);
        }

        /// <summary>
        /// Vib and Rf each call this on selection change, so the last list to change decides. The
        /// number type is checked in order pakning, merkevare, virkestoff; if none applies the
        /// method returns early and the previous SelectedMedication is kept.
        /// </summary>
        private void UpdateSelectedMedication(VibListBase<LibList, LibListItem, LibItemInfo> list)
        {
            if (list == null) throw new ArgumentNullException(nameof(list));

            SelectedMedication result = null;
            var itemsSelected = list.Items.Where(x => x.IsSelected).ToList();
            if (itemsSelected.Count == 1)
            {
                var item = itemsSelected.First().Item;
                if (!string.IsNullOrWhiteSpace(item.LegemiddelId))
                {
                    SelectedMedication.LegemiddelType typeOfNumber;
                    if (item.IsPakning)
                    {
                        typeOfNumber = SelectedMedication.LegemiddelType.Legemiddelpakning;
                    }
                    else if (item.IsMerkevare)
                    {
                        typeOfNumber = SelectedMedication.LegemiddelType.LegemiddelMerkevare;
                    }
                    else if (item.IsVirkestoff)
                    {
                        typeOfNumber = SelectedMedication.LegemiddelType.LegemiddelVirkestoff;
                    }
                    else
                    {
                        return;
                    }
                    result = new SelectedMedication(item.LegemiddelId, typeOfNumber);
                }
            }
            SelectedMedication = result;
        }

        /// <summary>
        /// Looks up the row in Vib first and then in Rf. The item is removed from a copy of
        /// currentMedications, so warnings compare it only against the other medications.
        /// Afterwards S00 refreshes interactions and SLV warnings.
        /// </summary>
        public void ShowWarnings(Guid id)
        {
            if (isViewingWarning) return;
            isViewingWarning = true;

            try
            {
                var itemToProcess = GetItemByListItemId(id) ?? Rf.Items.FirstOrDefault(x => x.ListItemId == id);
                if (itemToProcess != null)
                {
                    List<LibItemInfo> allMedications = new List<LibItemInfo>(currentMedications);
                    allMedications.Remove(itemToProcess.Item);
                    showMedicationWarnings.ShowMedicationWarnings(itemToProcess.Item, allMedications, null, true);

                    S00.RefreshInteractions();
                    S00.RefreshSlvWarnings();
                }
            }
            finally { isViewingWarning = false; }
        }
        #endregion

        /// <summary>
        /// Links only the first selected Rf item. The choices are current medications that are not
        /// in Rf and not drafts, draft imports, proposed stops or anticoagulants. An explicit link
        /// is required unless the item is from paper M8 or can be anticoagulant.
        /// </summary>
        public void LinkToLib()
        {
            if (Rf?.SelectedItems != null && Rf.SelectedItems.Any())
            {
                var multidoseDoctorIsLocalUser = Context.Patient.CurrentMultidoseDoctor?.LocalUser != null;
                
                var selectedRfItem =  Rf.SelectedItems.First();
                var libItems = CurrentMedications.Except(Rf.Items.Select(x => (LibItemInfo)x.ItemInfo)).Where(x => x.InVib && !x.IsDraftImport && !x.IsDraftChainFromImport && !x.IsProposedToSeponate && x.VibItemState != VibItemStates.Draft && !x.IsAnticoagulant).ToList();

                var isFromPaperM8 = selectedRfItem.Item.ItemSource.FromPaperM8();
                var requireExplicitLink = !isFromPaperM8 && !selectedRfItem.CanBeAnticoagulant; 

                // For items not from paper M8, a true result from the uniqueness check shows the
                // already-exists notice and ends the link attempt before the chooser opens.
                if (!isFromPaperM8 && vibService.ValidateSingleReseptIdUniqueness(selectedRfItem.Item.PrescriptionId, true))
                {
                    MessageBoxPresenter.ShowNotification(I18N.S01ReseptAlreadyExistsTitle, I18N.S01ReseptAlreadyExists,
                        I18N.UiCloseButton);
                    return;
                }
                var libItem = prescriptionsPresenter.ChoosePrescriptionFromList(libItems, selectedRfItem, false, requireExplicitLink, isFromPaperM8);
                // The chosen item's M8ForPaperPrescription flag decides the callback:
                // re-processing replaces the old item in place, while the normal link reloads the
                // list. The second tuple value goes to the service both negated and as is.
                if (libItem?.Item1 != null)
                {
                    if (libItem.Item1.M8ForPaperPrescription)
                    {
                        vibService.LinkToVibItem(libItem.Item1.VibItemId, selectedRfItem.Item.VibItemId, !libItem.Item2, null, null, Context.Patient.Id, libItem.Item2, multidoseDoctorIsLocalUser, isFromPaperM8, ReProcessM8CallBack);
                    }
                    else
                    {
                        vibService.LinkToVibItem(libItem.Item1.VibItemId, selectedRfItem.Item.VibItemId, !libItem.Item2, null, null, Context.Patient.Id, libItem.Item2, multidoseDoctorIsLocalUser, isFromPaperM8, LinkToLibCallBack);
                    }
                }
            }
        }

        /// <summary>
        /// The overload handed to LibList for answering a question by linking. The choices exclude
        /// the row itself, items with a multidose proposed status, drafts, draft imports and
        /// proposed stops. The chooser opens only when at least one choice remains, and the
        /// question id and comment go to the service.
        /// </summary>
        private void LinkToLib(LibListItem item, Guid questionId, string comment)
        {
            var libItems = Vib.Items.Where(vib => vib.Item.VibItemId != item.Item.VibItemId && vib.Item.MultidoseProposedLibStatus == null && !vib.Item.IsDraftImport && !vib.Item.IsDraftChainFromImport && !vib.Item.IsProposedToSeponate && vib.Item.VibItemState != VibItemStates.Draft).Select(vib => (LibItemInfo)vib.Item).ToList();
            if (libItems.Any())
            {
                var result = prescriptionsPresenter.ChoosePrescriptionFromList(libItems, item, true, true, false);
                if (result?.Item1 != null)
                {
                    var multidoseDoctorIsLocalUser = Context.Patient.CurrentMultidoseDoctor?.LocalUser != null;
                    vibService.LinkToVibItem(result.Item1.VibItemId, item.Item.VibItemId, true, questionId, comment, Context.Patient.Id, result.Item2, multidoseDoctorIsLocalUser, false, LinkToLibCallBack);
                }
            }
        }

        private void ExplicitLinkToLibCallBack(IList<LinkInfo> results)
        {
            if (results != null && results.Count > 0)
            {
                foreach (var result in results)
                {
                    if (result?.NewItem != null)
                    {
                        S00.RemovePrescription(result.NewItem, UpdateFlags.All);
                    }
                }
                RaiseReloadVibList();
            }
        }

        /// <summary>
        /// A failed result changes nothing. On success, a new item in the reply is removed from S00
        /// and the whole list is reloaded.
        /// </summary>
        private void LinkToLibCallBack(IResult<LinkInfo> result)
        {
            if (result.Successful)
            {
                if (result.Value?.NewItem != null)
                {
                    S00.RemovePrescription(result.Value.NewItem, UpdateFlags.All);
                }
                RaiseReloadVibList();
            }
        }

        /// <summary>
        /// Unlike LinkToLibCallBack there is no reload: the old item leaves Rf and S00, the new one
        /// is added, and the signing-queue counters are refreshed.
        /// </summary>
        private void ReProcessM8CallBack(IResult<LinkInfo> result)
        {
            if (result.Successful)
            {
                RemoveFromRfByVibItemId(result.Value.OldItem.VibItemId);
                S00.RemovePrescription(result.Value.OldItem, UpdateFlags.All);
                S00.AddPrescription(result.Value.NewItem, UpdateFlags.All, true);
                S00.UpdateSigningQueueCounters(true);
            }
        }

        /// <summary>
        /// When S00 reports the items were not added, the signing-queue counters are refreshed
        /// directly. An undoable item is added to the undo ids by id only, without rebuilding, so
        /// it appears at the next RebuildUndoList.
        /// </summary>
        private void AddToLib(VibItemInfoBase item)
        {
            if (!S00.AddPrescriptions(new List<VibItemInfoBase> { item }, UpdateFlags.Lib | UpdateFlags.SigningQueueCounters, true))
            {
                S00.UpdateSigningQueueCounters(true);
            }

            if (item != null && item.CanUndo)
            {
                if (undoableLibItemIds == null) undoableLibItemIds = new List<Tuple<Guid, string>>();
                if (undoableLibItemIds.All(x => x.Item1 != item.VibItemId))
                {
                    undoableLibItemIds.Add(new Tuple<Guid, string>(item.VibItemId, item.GivenName));
                }
            }
        }
        
        /// <summary>
        /// Removes the rejected proposal by history id through S00; the list is reloaded only when
        /// asked.
        /// </summary>
        private void RemoveFromLib(Guid historyId, bool refreshVib = false)
        {
            S00.RemoveRejectedProposal(new List<Guid> { historyId });
            if (refreshVib)
            {
                RaiseReloadVibList();
            }
        }

        /// <summary>
        /// Works on the first selected Vib row, not on historyGroupId. If a renew succeeds, the
        /// proposal is accepted afterwards. The group id is passed only when a plain renew ran, and
        /// the renew-with-change path passes null.
        /// </summary>
        private void RenewProposal(Guid historyGroupId, Guid questionId, string comment)
        {
            var renewWasSuccessful = false;
            var propToGroup = false;
            var item = Vib.Items.FirstOrDefault(x => x.IsSelected);
            if (item != null && CanRenew)
            {
                // For Bruk equal to "F", a renew-with-change dialog is needed when there is no
                // structured dosing, when VarerTil or the stop date falls within a year of now, or
                // when neither date is set.
                if (item.Item.Bruk == "F")
                {
                    bool showRenewChangePopup = false;
                    if (!item.Item.HasStructuredDosing ||
                        (item.Item.VarerTil != DateTime.MinValue && item.Item.VarerTil < clock.Now.AddYears(1)) ||
                        (item.Item.VibItemTreatmentStopDate != DateTime.MinValue && item.Item.VibItemTreatmentStopDate < clock.Now.AddYears(1)) ||
                        (item.Item.VarerTil == DateTime.MinValue && item.Item.VibItemTreatmentStopDate == DateTime.MinValue))
                    {
                        showRenewChangePopup = true;
                    }
                    else
                    {
                        // With structured dosing and both dates more than a year away, the last
                        // dosering's end time still forces the change dialog when it is within a
                        // year. Example: VarerTil two years ahead, no stop date, last dosering
                        // ending in six months gives the dialog.
                        if (item.Item.HasStructuredDosing && item.Item.Doserings != null && item.Item.Doserings.Any() && item.Item.Doserings.Last()?.Sluttidspunkt != null && item.Item.Doserings.Last()?.Sluttidspunkt.ToDateTime() != null && item.Item.Doserings.Last()?.Sluttidspunkt.ToDateTime() < clock.Now.AddYears(1))
                        {
                            showRenewChangePopup = true;
                        }
                    }

                    if (showRenewChangePopup)
                    {
                        renewWasSuccessful = RunRenewWithChange();
                    }
                    else
                    {
                        renewWasSuccessful = RenewItem(item);
                    }
                }
                else
                {
                    renewWasSuccessful = RenewItem(item);
                }

                propToGroup = renewWasSuccessful;
            }
            else if (item != null && CanRenewWithChange)
            {
                renewWasSuccessful = RunRenewWithChange();
            }
            else if (item?.Item != null && item.PrescriptionQuestions != null &&
                item.Item.VibItemTreatmentStopDate != DateTime.MinValue &&
                item.PrescriptionQuestions?.FirstOrDefault(q => q.Item?.Id == questionId)?.Item?.Type == PrescriptionQuestionTypes.ShouldBeIncludedInLib &&
                (item.Item.ReseptStatus == ReseptStatus.Tilbakekalt || item.Item.VibItemState == VibItemStates.NotInRf))
            {
                propToGroup = renewWasSuccessful = RenewItem(item);
            }
            else
            {
                // Fallback when nothing could be renewed: the proposal is accepted with the
                // negative-renew answer text and the list reloaded. renewWasSuccessful stays
                // false, so the accept below does not run a second time.
                var loopItem = Vib.Items.FirstOrDefault(x => x.Item.HistoryGroupId == historyGroupId);
                if (loopItem != null)
                {
                    VibService.AcceptProposedChangesToPrescription(loopItem.Id, questionId, I18N.S01NegativeRenewAnswer);
                    RaiseReloadVibList();
                }
            }

            if (renewWasSuccessful)
            {
                var loopItem = Vib.Items.FirstOrDefault(x => x.Item.HistoryGroupId == historyGroupId);
                if (loopItem != null)
                {
                    VibService.AcceptProposedChangesToPrescription(loopItem.Id, questionId, comment, propToGroup ? historyGroupId : (Guid?)null);
                }
                RaiseReloadVibList();
            }
        }

        /// <summary>
        /// Arguments of any other type are ignored. Every Vib row with the matching id gets the new
        /// delivery details.
        /// </summary>
        public void HandleReloadDeliveryInfo(EventArgs e)
        {
            var lib = Vib as LibList;
            var args = e as DeliveryDetailsEventArgs;
            if (lib != null && args != null)
            {
                foreach (var item in lib.Items)
                {
                    if (item.Id == args.Id)
                    {
                        item.NewDeliveryDetails(args.DeliveryDetails, args.IsComplete);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new settings object on each call; ReadOnlyMode copies the flag's value at that
        /// moment.
        /// </summary>
        private LibCommentEditorSettings GetLibCommentEditorSettings()
        {
            return new LibCommentEditorSettings
            {
                ReadOnlyMode = IsUserInReadOnlyMode,
                EditButtonHandler = libCommentPresenter.ShowFromLibDetail,
                DeleteButtonHandler = libCommentPresenter.DeleteLibComment
            };
        }
        
        /// <summary>
        /// Stored on the context: reads false and ignores writes while there is no context. VibList
        /// reads it, so a change applies at the next rebuild.
        /// </summary>
        public bool GroupLibByDeliveryMode
        {
            get { return Context?.GroupLibByDeliveryMode ?? false; }
            set
            {
                if (Context != null)
                {
                    Context.GroupLibByDeliveryMode = value;
                }
            }
        }

        /// <summary>
        /// Copies the items with ToList before ForEach, so the iteration runs over a fixed
        /// snapshot.
        /// </summary>
        public void UpdateCanAnswerPrescriptionQuestions()
        {
            if (Vib == null) return;
            if (Vib.Items == null) return;

            Vib.Items.ToList().ForEach(x => x.UpdateCanAnswerQuestionsAfterRfLookup());
        }

        /// <summary>
        /// The initializer gives the review screen the patient id before Initialize runs. On
        /// return, only a non-null Review is saved, its date copied into the context and the review
        /// history refreshed.
        /// </summary>
        public void MedicationReview()
        {
            navigator.NavigateTo(
                provider.For<S98MedicationReviewViewModel>(),
                (S98MedicationReviewViewModel vm) =>
                {
                    vm.PatientId = Context.Patient.Id;
                    vm.Initialize();
                },
                vm =>
                {
                    if (vm.Review != null)
                    {
                        medicationReviewService.AddMedicationReview(vm.Review);
                        Context.LastMedicationReviewDateTime = vm.Review.ReviewDate;
                        S00.UpdateMedicationReviewHistory();
                    }
                });
        }
    }
}
