/*
 * Shows a patient's historic prescriptions in a grouped grid for one of three item kinds at a
 * time, each backed by its own lazily loaded list that OnContextChanged creates for the first
 * non-null context. Checking a kind sets SelectedView and calls LoadSelectedCollectionIfNeeded,
 * which reloads the stale list (with a progress dialog or in the background) and then RefreshGrid.
 * RefreshGrid calls PrepareList to group the items by product key or by year, wrap each group in a
 * history group object and flatten the groups into a new S04List behind a grouped, sorted
 * ListCollectionView. RefreshGrid then reselects the row that VibList remembered before the
 * reload. Selection changes feed UpdateVibButtonStatus and UpdateSelectedMedication, whose results
 * drive renew, recall, stop and warning actions on the single selected row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S00;
using FM.Client.ViewModel.HelperClasses.S01;
using FM.Client.ViewModel.HelperClasses.S02;
using FM.Client.ViewModel.HelperClasses.S03;
using FM.Client.ViewModel.HelperClasses.S04;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Most commands and callbacks here act on one selected row: GetSelectedVibItems yields a row
    /// only when exactly one is selected.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS04)]
    public class S04PrescriptionHistoryViewModel
        : PrescriptionBaseViewModel<S04PrescriptionHistoryViewModel, S04List, S04ListItem, VibItemInfoBase>,
            IAllUpdateBlockAware,
            IControlSelectedMedicationInContext
    {
        /// <summary>
        /// Replaced as a whole by each PrepareList run with the groups built for the current
        /// SelectedView.
        /// </summary>
        private ObservableCollection<IPrescriptionHistoryGroup> historygroups;
        /// <summary>
        /// Filled by VibList from the list it receives; the grid rows themselves are built from the
        /// three history state controls, not from this list.
        /// </summary>
        private IList<VibItemInfoBase> prescriptions;
        /// <summary>
        /// Rebuilt by every PrepareList over the new Vib.Items, with one group description and two
        /// sort descriptions added each time.
        /// </summary>
        private ListCollectionView prescriptiondatalistview;
        private SelectedMedication selectedmedication;
        private string renewbuttontooltip;
        private string renewwithchangebuttontooltip;
        /// <summary>
        /// Count shown in the title; its callback in the constructor recomputes Title on every
        /// change.
        /// </summary>
        private int historygroupscounter;
        private bool issinglelinemode;
        /// <summary>
        /// Visible only when the selected row's Dosering text equals
        /// I18N.S01To05SeeStrukturedDosing; set in UpdateSelectedMedication.
        /// </summary>
        private Visibility showlinkinsteadofdosering;
        /// <summary>
        /// Together with the next two flags, bound to the three kind selectors; only a change to
        /// true has an effect, through the constructor callbacks.
        /// </summary>
        private bool legemidlerischecked;
        private bool naeringsmidlerischecked;
        private bool forbruksmateriellischecked;
        /// <summary>
        /// Chooses which state control LoadSelectedCollectionIfNeeded reloads, which group classes
        /// PrepareList builds and which cast PrepareItem applies.
        /// </summary>
        private AvailableViews selectedview;
        /// <summary>
        /// GroupId of the selected row, or empty; the SelectedMedication callback compares each
        /// row's GroupId with it to set GroupHasSelectedItem.
        /// </summary>
        private string selectedGroupId;

        /// <summary>
        ///     Presenter for the preparation registration
        /// </summary>
        private readonly IS14RegisterMedicationPreparationPresenter s14Presenter;

        private readonly ICaveTooltipDecorator caveTooltipDecorator;
        private readonly IShowMedicationWarnings showMedicationWarnings;
        private readonly IStartWebBrowser startWebBrowser;
        private readonly IMedicationService medicationService;
        private readonly IUserService userService;

        private readonly IS60ProgressPresenter is60ProgressPresenter;

        private readonly IPatientHistoryService patientHistoryService;
        private readonly IAkJournalService journalService;
        private readonly IRfQueryHandler rfQueryHandler;
        private readonly IS35PrescriptionAndDeliveryMsgPresenter deliveryMsgPresenter;
        private readonly IDraftChainTextProvider draftChainTextProvider;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IS27SpecifyReasonForDiscontinuationPresenter s27Presenter;
        private readonly IS77SimpleMessagePresenter messagePresenter;
        /// <summary>
        /// Re-entrancy guard for ShowWarnings, so a second request while a warning dialog is open
        /// returns at once.
        /// </summary>
        private bool isViewingWarning;

        /// <summary>
        /// Each value maps to one state control: Legemidler to allLibItems, Naeringsmidler to
        /// allNibItems, Forbruksmateriell to allFibItems.
        /// </summary>
        public enum AvailableViews
        {
            Legemidler,
            Naeringsmidler,
            Forbruksmateriell,
        }

        public ObservableCollection<IPrescriptionHistoryGroup> HistoryGroups
        {
            get { return historygroups; }

            set
            {
                historygroups = value;
                RaisePropertyChanged(() => HistoryGroups);
            }
        }

        public IList<VibItemInfoBase> Prescriptions
        {
            get { return prescriptions; }

            set
            {
                prescriptions = value;
                RaisePropertyChanged(() => Prescriptions);
            }
        }

        public ListCollectionView PrescriptionDataListView
        {
            get { return prescriptiondatalistview; }

            set
            {
                prescriptiondatalistview = value;
                RaisePropertyChanged(() => PrescriptionDataListView);
            }
        }

        public SelectedMedication SelectedMedication
        {
            get { return selectedmedication; }

            set
            {
                selectedmedication = value;
                RaisePropertyChanged(() => SelectedMedication);
            }
        }

        public string RenewButtonTooltip
        {
            get { return renewbuttontooltip; }

            set
            {
                renewbuttontooltip = value;
                RaisePropertyChanged(() => RenewButtonTooltip);
            }
        }

        public string RenewWithChangeButtonTooltip
        {
            get { return renewwithchangebuttontooltip; }

            set
            {
                renewwithchangebuttontooltip = value;
                RaisePropertyChanged(() => RenewWithChangeButtonTooltip);
            }
        }

        /// <summary>
        /// Written only by PrepareList; the count is of distinct product keys, even when the grid
        /// is grouped by year.
        /// </summary>
        public int HistoryGroupsCounter
        {
            get { return historygroupscounter; }

            set
            {
                historygroupscounter = value;
                RaisePropertyChanged(() => HistoryGroupsCounter);
            }
        }

        /// <summary>
        /// Reassigned from the user's SingleLineVibDisplayMode preference on every RefreshGrid, so
        /// the constructor value holds only until the first refresh.
        /// </summary>
        public bool IsSingleLineMode
        {
            get { return issinglelinemode; }

            set
            {
                issinglelinemode = value;
                RaisePropertyChanged(() => IsSingleLineMode);
            }
        }

        public Visibility ShowLinkInsteadOfDosering
        {
            get { return showlinkinsteadofdosering; }

            set
            {
                showlinkinsteadofdosering = value;
                RaisePropertyChanged(() => ShowLinkInsteadOfDosering);
            }
        }

        public bool LegemidlerIsChecked
        {
            get { return legemidlerischecked; }

            set
            {
                legemidlerischecked = value;
                RaisePropertyChanged(() => LegemidlerIsChecked);
            }
        }

        public bool NaeringsmidlerIsChecked
        {
            get { return naeringsmidlerischecked; }

            set
            {
                naeringsmidlerischecked = value;
                RaisePropertyChanged(() => NaeringsmidlerIsChecked);
            }
        }

        public bool ForbruksmateriellIsChecked
        {
            get { return forbruksmateriellischecked; }

            set
            {
                forbruksmateriellischecked = value;
                RaisePropertyChanged(() => ForbruksmateriellIsChecked);
            }
        }

        public AvailableViews SelectedView
        {
            get { return selectedview; }

            set
            {
                selectedview = value;
                RaisePropertyChanged(() => SelectedView);
            }
        }

        /// <summary>
        /// Id and GroupId of the selected row, captured by VibList before new data arrives, so
        /// RefreshGrid can reselect that row or, failing that, its group.
        /// </summary>
        private Tuple<Guid, string> PreviousSelectedItemAndGroup { get; set; }

        /// <summary>
        ///     Default constructor
        /// </summary>
        public S04PrescriptionHistoryViewModel(
            IClock clock,
            IRenewVibItems renewer,
            IRecallVibItems recaller,
            IUndoVibItems undoer,
            IDeleteCaveAndVibItem deleter,
            IRfStatusInformationProvider rfStatusInformationProvider,
            IChangeVibItems changer,
            IVibService vibService,
            IS14RegisterMedicationPreparationPresenter s14Presenter,
            ICaveTooltipDecorator caveTooltipDecorator,
            IShowMedicationWarnings showMedicationWarnings,
            IStartWebBrowser startWebBrowser,
            IMedicationService medicationService,
            IMessageBoxPresenter messageBoxPresenter,
            IUserService userService,
            IPatientHistoryService patientHistoryService,
            IS60ProgressPresenter is60ProgressPresenter,
            IS27SpecifyReasonForDiscontinuationPresenter s27Presenter,
            IS77SimpleMessagePresenter messagePresenter,
            ICheckUserPrivilege checkUserPrivilege,
            IAkJournalService journalService,
            IRfQueryHandler rfQueryHandler,
            IS35PrescriptionAndDeliveryMsgPresenter deliveryMsgPresenter,
            IDraftChainTextProvider draftChainTextProvider,
            ILibCommentService libCommentService,
            ILibCommentPresenter libCommentPresenter)
            : base(
                clock,
                vibService,
                renewer,
                recaller,
                changer,
                undoer,
                deleter,
                rfStatusInformationProvider,
                checkUserPrivilege,
                messageBoxPresenter,
                journalService,
                libCommentService,
                libCommentPresenter)
        {
            this.s14Presenter = s14Presenter;
            this.caveTooltipDecorator = caveTooltipDecorator;
            this.showMedicationWarnings = showMedicationWarnings;
            this.startWebBrowser = startWebBrowser;
            this.medicationService = medicationService;
            this.userService = userService;
            this.is60ProgressPresenter = is60ProgressPresenter;
            this.patientHistoryService = patientHistoryService;
            this.journalService = journalService;
            this.rfQueryHandler = rfQueryHandler;
            this.deliveryMsgPresenter = deliveryMsgPresenter;
            this.draftChainTextProvider = draftChainTextProvider;
            this.messageBoxPresenter = messageBoxPresenter;
            // While this flag is true the state controls do not exist yet, and
            // LoadSelectedCollectionIfNeeded does nothing; OnContextChanged clears it after
            // creating them.
            firstInitialization = true;
            this.s27Presenter = s27Presenter;
            this.messagePresenter = messagePresenter;

            #region Initialize Properties

            // These values are assigned before the callbacks below are registered, so setting
            // LegemidlerIsChecked here triggers no load.
            HistoryGroupsCounter = 0;
            IsSingleLineMode = true;
            LegemidlerIsChecked = true;
            SelectedView = AvailableViews.Legemidler;

            #endregion

            #region Callbacks for setting Ui texts

            // ExecuteNow sets the title once at construction, for a count of 0, and then on every
            // later counter change.
            CallbackFor(x => x.HistoryGroupsCounter).Is(() => Title = GetTitle()).ExecuteNow();

            // Runs whenever UpdateSelectedMedication assigns SelectedMedication; selectedGroupId
            // has already been updated by then, so every row in the selected row's group gets
            // GroupHasSelectedItem true and all other rows false.
            CallbackFor(x => x.SelectedMedication).Is(() =>
            {
                if (Vib != null)
                {
                    Vib.Items.ToList().ForEach(x => x.GroupHasSelectedItem = x.GroupId == selectedGroupId);
                }
            });

            // A change to false does nothing here, and SelectedView keeps its last value; the same
            // holds for the two callbacks below.
            CallbackFor(x => x.LegemidlerIsChecked).Is(() =>
            {
                if (LegemidlerIsChecked)
                {
                    SelectedView = AvailableViews.Legemidler;

                    LoadSelectedCollectionIfNeeded();
                }
            });

            CallbackFor(x => x.NaeringsmidlerIsChecked).Is(() =>
            {
                if (NaeringsmidlerIsChecked)
                {
                    SelectedView = AvailableViews.Naeringsmidler;

                    LoadSelectedCollectionIfNeeded();
                }
            });

            CallbackFor(x => x.ForbruksmateriellIsChecked).Is(() =>
            {
                if (ForbruksmateriellIsChecked)
                {
                    SelectedView = AvailableViews.Forbruksmateriell;

                    LoadSelectedCollectionIfNeeded();
                }
            });

            #endregion
        }

        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            // The three state controls are created only for the first non-null context; later
            // context changes reuse them and do not mark them stale.
            if (Context != null)
            {
                if (firstInitialization)
                {
                    // Each control starts with NeedsRefresh true and an empty list, so the first
                    // LoadSelectedCollectionIfNeeded for any kind fetches it. The reload action
                    // reads Context when it runs, so it loads for the current patient, not the one
                    // present at creation.
                    allLibItems = new HistorySelectedItemStateControl(
                        true,
                        new List<VibItemInfoBase>(),
                        () => 
                        {
                            allLibItems.HistoryItemsList = (patientHistoryService.LoadHistoryLibItemInfoForPatient(Context.Patient.Id));
                            // Cleared only after a successful fetch; if the service call throws,
                            // the list stays stale and the next load retries.
                            allLibItems.NeedsRefresh = false;
                        });

                    allNibItems = new HistorySelectedItemStateControl(
                        true,
                        new List<VibItemInfoBase>(),
                        () =>
                        {
                            allNibItems.HistoryItemsList = (patientHistoryService.LoadHistoryNibItemInfoForPatient(Context.Patient.Id));
                            allNibItems.NeedsRefresh = false;
                        });

                    allFibItems = new HistorySelectedItemStateControl(
                        true,
                        new List<VibItemInfoBase>(),
                        () =>
                        {
                            allFibItems.HistoryItemsList = (patientHistoryService.LoadHistoryFibItemInfoForPatient(Context.Patient.Id));
                            allFibItems.NeedsRefresh = false;
                        });
                    firstInitialization = false;
                }
            }
        }

        public override void RenewWithChange()
        {
            // Uses the selectedHasStoppedHeadInHistory flag computed by the most recent
            // UpdateVibButtonStatus run, so the button state must be current before this is
            // invoked.
            RunRenewWithChange(
                true, selectedHasStoppedHeadInHistory
            );
        }

        protected override void SetSelectedRfItems(IEnumerable<string> rfIds)
        {
        }

        public override void VibList(IEnumerable<VibItemInfoBase> vibList, bool restoreItemSelection = true)
        {
            // Remembers only the first selected row, before Prescriptions is replaced; the grid is
            // not rebuilt here but on the next RefreshGrid, which uses this memory.
            if (Vib != null)
            {
                if (Vib.SelectedItems.Any())
                {
                    S04ListItem item = Vib.SelectedItems.First();
                    PreviousSelectedItemAndGroup = new Tuple<Guid, string>(item.Id, item.GroupId);
                }
            }

            Prescriptions = vibList?.ToList();
        }

        /// <summary>
        /// Set only by UpdateVibButtonStatus, and true when the selected row's history has exactly
        /// one other stopped head of a history chain; it is passed on by RenewWithChange.
        /// </summary>
        private bool selectedHasStoppedHeadInHistory;

        /// <summary>
        ///     Reloads the collection that is currently selected (SelectedView).
        /// </summary>
        public void LoadSelectedCollectionIfNeeded(bool refreshAll = false, bool shouldShowProgress = true)
        {
            // Requires a context and the state controls created in OnContextChanged; before either
            // exists the call does nothing.
            if (Context != null)
            {
                if (!firstInitialization)
                {
                    if (refreshAll)
                    {
                        // Marks all three kinds stale, so this call reloads the selected kind and
                        // later switches to the other two also fetch fresh data.
                        allLibItems.NeedsRefresh = allNibItems.NeedsRefresh = allFibItems.NeedsRefresh = true;
                    }

                    // Starts from the Legemidler control and is overridden for the other two
                    // views. Example: with SelectedView Forbruksmateriell and only allFibItems
                    // stale, the Fib list is fetched while the cached Lib and Nib lists are left
                    // alone.
                    var needsReload = allLibItems.NeedsRefresh;
                    var reloadAction = allLibItems.ReloadAction;
                    switch (SelectedView)
                    {
                        case AvailableViews.Naeringsmidler:
                            reloadAction = allNibItems.ReloadAction;
                            needsReload = allNibItems.NeedsRefresh;
                            break;
                        case AvailableViews.Forbruksmateriell:
                            reloadAction = allFibItems.ReloadAction;
                            needsReload = allFibItems.NeedsRefresh;
                            break;
                    }

                    if (needsReload)
                    {
                        if (is60ProgressPresenter != null && shouldShowProgress)
                        {
                            // The dialog runs the fetch and then RefreshGrid, so the grid is
                            // rebuilt only after the new list is stored.
                            is60ProgressPresenter.ShowProgressDialogAndRunAsync(I18N.S04LoadingHistoric, true,
                                reloadAction,
                                () => RefreshGrid()
                                );
                        }
                        else if (!shouldShowProgress && reloadAction != null)
                        {
                            // Background path without a dialog; RefreshGrid runs in the completion
                            // callback once the fetch finishes.
                            ExecuteInBackground(
                                reloadAction,
                                a => { RefreshGrid(); });
                        }
                    }
                    else
                    {
                        // Nothing is stale, so the grid is rebuilt from the cached lists without
                        // any service call.
                        RefreshGrid();
                    }
                }
            }
        }

        /// <summary>
        ///     Refresh the S04PrescriptionHistory view
        /// </summary>
        private void RefreshGrid()
        {
            // Defaults to false when the context, user or preferences are missing.
            IsSingleLineMode = Context?.User?.Preferences?.SingleLineVibDisplayMode ?? false;

            // PrepareList creates a new S04List, so everything below attaches to that new instance
            // rather than to the one that was shown before.
            PrepareList();

            if (Vib != null)
            {
                if (VibDatagrid != null)
                {
                    Vib.InitializeDataGrid(VibDatagrid, 0, DataGridSelectionMode.Single);
                }

                // ExecuteNow computes the button state immediately for the new list, then again on
                // every selection change.
                Vib.CallbackFor(x => x.SelectedItems)
                    .Is(UpdateVibButtonStatus)
                    .ExecuteNow();

                // Registered without ExecuteNow, so SelectedMedication changes only on a later
                // selection change, not during this rebuild.
                Vib.CallbackFor(x => x.SelectedItems)
                    .Is(UpdateSelectedMedication);

                // Everything is collapsed first; the restore step below then expands only the row
                // or group that is selected again.
                Vib.AllSelected = false;
                Vib.Items.ToList().ForEach(x => x.Expanded = x.GroupExpanded = false);

                if (PreviousSelectedItemAndGroup != null)
                {
                    // Matches by item id first. Example: if the remembered id no longer exists but
                    // rows with the remembered GroupId do, all of those rows are expanded and the
                    // first of them in Vib.Items order is selected.
                    S04ListItem itemToSelect = Vib.Items
                        .FirstOrDefault(x => x.Id == PreviousSelectedItemAndGroup.Item1);

                    if (itemToSelect != null)
                    {
                        // The row is selected through VibDatagrid, so the data grid must be
                        // attached and must contain this row.
                        SetSelectedAndFocusedItem(itemToSelect);
                        itemToSelect.GroupExpanded = true;
                    }
                    else
                    {
                        List<S04ListItem> group = Vib.Items.Where(x => x.GroupId == PreviousSelectedItemAndGroup.Item2)
                            .ToList();
                        if (group.Any())
                        {
                            group.ForEach(x => x.Expanded = x.GroupExpanded = true);
                            SetSelectedAndFocusedItem(group.First());
                        }
                    }
                }
                else
                {
                    // No remembered row: the same reset as above, with nothing reselected.
                    Vib.AllSelected = false;
                    Vib.Items.ToList().ForEach(x => x.Expanded = x.GroupExpanded = false);
                }
            }

            // Reapplies grouping and sorting after the expansion flags changed.
            PrescriptionDataListView.Refresh();
        }

        /// <summary>
        ///     Makes adjustments to the data contained in PrescriptionList to prepare for display
        /// </summary>
        private void PrepareList()
        {
            // Replaces a null list with an empty one.
            if (Prescriptions == null)
            {
                Prescriptions = new List<VibItemInfoBase>();
            }

            // Defaults to the Lib list; the two other switch branches replace it with their own
            // list before grouping.
            var itemCollection = allLibItems.HistoryItemsList.ToList();

            var groups = new Dictionary<string, List<VibItemInfoBase>>();

            // Clear the the groups collection first. This must be done because the user may have chosen
            // a different aktiv delutlevering
            var history = new ObservableCollection<IPrescriptionHistoryGroup>();

            // False when the context, user or preferences are missing, so grouping by product key
            // is the fallback.
            var userGroupHistoryByYear = Context?.User?.Preferences != null && Context.User.Preferences.GroupHistoryByYear;

            switch (SelectedView)
            {
                case AvailableViews.Legemidler:
                    // For year grouping the header text is null and the year is parsed from the
                    // key; for product grouping the key is the header text and the year is null.
                    // Example: the key "2019" with year grouping gives (null, 2019), while a key
                    // that fails short.TryParse gives a null year.
                    groups = PrepareGroups(itemCollection);
                    history = new ObservableCollection<IPrescriptionHistoryGroup>(
                                groups.Select(groupItem => new PrescriptionHistoryGroup(
                                    !userGroupHistoryByYear ? groupItem.Key : null,
                                    !userGroupHistoryByYear || !short.TryParse(groupItem.Key, out var year) ? null : (short?)year,
                                    groupItem.Value,
                                    Context,
                                    clock,
                                    RfStatusInformationProvider,
                                    caveTooltipDecorator,
                                    startWebBrowser,
                                    medicationService,
                                    MessageBoxPresenter,
                                    VibService,
                                    checkUserPrivilege,
                                    draftChainTextProvider,
                                    journalService,
                                    userService,
                                    s27Presenter,
                                    rfQueryHandler
                                )).ToList()
                            );
                    // Each group's LibListItem rows become S04ListItems that carry the group's
                    // header text, id and year. This view model's AddToLib, StopPrescription,
                    // RemoveFromLib, PreparationDetails and ShowWarnings are passed in, so
                    // row-level actions call back here.
                    Vib = new S04List(history.SelectMany(
                        groupItem => groupItem.Prescriptions<LibListItem>(),
                        (groupItem, item) => new S04ListItem(
                            item,
                            groupItem.HeaderMainText,
                            groupItem.ExtraInfoHeader,
                            groupItem.GroupId,
                            groupItem.HeaderYear,
                            clock,
                            Context,
                            RfStatusInformationProvider,
                            caveTooltipDecorator,
                            !userGroupHistoryByYear,
                            VibService,
                            this.AddToLib,
                            this.StopPrescription,
                            this.RemoveFromLib,
                            checkUserPrivilege,
                            deliveryMsgPresenter.ShowMsgAndDeliveries,
                            draftChainTextProvider,
                            s27Presenter,
                            PreparationDetails,
                            ShowWarnings,
                            RaiseReloadDeliveryInfo
                            )).ToList());
                    break;
                case AvailableViews.Naeringsmidler:
                    // Nib rows get a smaller constructor: besides the delivery-message action,
                    // none of the Lib action callbacks are passed.
                    itemCollection = allNibItems.HistoryItemsList.ToList();

                    groups = PrepareGroups(itemCollection);
                    history = new ObservableCollection<IPrescriptionHistoryGroup>(
                                groups.Select(groupItem => new PrescriptionNibHistoryGroup(
                                    !userGroupHistoryByYear ? groupItem.Key : null,
                                    !userGroupHistoryByYear || !short.TryParse(groupItem.Key, out var year) ? null : (short?)year,
                                    groupItem.Value,
                                    Context,
                                    clock,
                                    RfStatusInformationProvider,
                                    checkUserPrivilege,
                                    draftChainTextProvider
                                )).ToList()
                            );
                    Vib = new S04List(
                        history.SelectMany(
                        groupItem => groupItem.Prescriptions<NibListItem>(),
                        (groupItem, item) => new S04ListItem(item,
                            groupItem.HeaderMainText,
                            groupItem.ExtraInfoHeader,
                            groupItem.GroupId,
                            groupItem.HeaderYear,
                            !userGroupHistoryByYear,
                            Context,
                            deliveryMsgPresenter.ShowMsgAndDeliveries,
                            clock,
                            RfStatusInformationProvider,
                            checkUserPrivilege,
                            draftChainTextProvider
                            )).ToList());
                    break;
                case AvailableViews.Forbruksmateriell:
                    // Same construction as the Naeringsmidler branch, but over the Fib list and
                    // its own group class.
                    itemCollection = allFibItems.HistoryItemsList.ToList();

                    groups = PrepareGroups(itemCollection);
                    history = new ObservableCollection<IPrescriptionHistoryGroup>(
                        groups.Select(groupItem => new PrescriptionFibHistoryGroup(
                            !userGroupHistoryByYear ? groupItem.Key : null,
                            !userGroupHistoryByYear || !short.TryParse(groupItem.Key, out var year) ? null : (short?)year,
                            groupItem.Value,
                            Context,
                            clock,
                            RfStatusInformationProvider,
                            checkUserPrivilege,
                            draftChainTextProvider
                        )).ToList()
                    );
                    Vib = new S04List(
                        history.SelectMany(
                        groupItem => groupItem.Prescriptions<FibListItem>(),
                        (groupItem, item) => new S04ListItem(item,
                            groupItem.HeaderMainText,
                            groupItem.ExtraInfoHeader,
                            groupItem.GroupId,
                            groupItem.HeaderYear,
                            !userGroupHistoryByYear,
                            Context,
                            deliveryMsgPresenter.ShowMsgAndDeliveries,
                            clock,
                            RfStatusInformationProvider,
                            checkUserPrivilege,
                            draftChainTextProvider
                            )).ToList());
                    break;
            }

            HistoryGroups = history;

            // Set the true number of history groups
            var itemCount = 0;
            var groupCollection = new List<string>();

            // With year grouping the counter still counts distinct non-blank product keys from
            // PrepareItem across all items. Example: keys A, A, B and a blank key give 2. Without
            // year grouping it is simply the number of groups.
            if (userGroupHistoryByYear)
            {
                foreach (VibItemInfoBase vibItem in itemCollection)
                {
                    var groupKey = PrepareItem(vibItem);
                    if (!string.IsNullOrWhiteSpace(groupKey))
                    {
                        // The lookup returns null for a key not seen yet, and the key itself when
                        // seen, so only new keys are added and counted.
                        if (string.IsNullOrEmpty(groupCollection.FirstOrDefault(i => i == groupKey)))
                        {
                            groupCollection.Add(groupKey);
                            itemCount++;
                        }
                    }
                }

                HistoryGroupsCounter = itemCount;
            }
            else
            {
                HistoryGroupsCounter = groups.Count;
            }

            // The group and sort property names are plain strings that WPF resolves on S04ListItem
            // at run time, so renaming HeaderYear, GroupId, GenDate or AtcCode breaks grouping or
            // sorting without a compile error.
            PrescriptionDataListView = new ListCollectionView(Vib.Items);

            if (PrescriptionDataListView.GroupDescriptions != null)
            {
                // Groups by HeaderYear or by GroupId, matching the grouping mode PrepareGroups
                // used.
                PrescriptionDataListView.GroupDescriptions.Add(userGroupHistoryByYear ? new PropertyGroupDescription("HeaderYear") : new PropertyGroupDescription("GroupId"));
            }

            // Within each group, the newest GenDate comes first, and rows with equal dates are
            // ordered by AtcCode ascending.
            PrescriptionDataListView.SortDescriptions.Add(new SortDescription("GenDate", ListSortDirection.Descending));
            PrescriptionDataListView.SortDescriptions.Add(new SortDescription("AtcCode", ListSortDirection.Ascending));
        }

        /// <summary>
        /// Builds key-to-items buckets from a list that must match SelectedView, because
        /// PrepareItem casts each item to that kind's type.
        /// </summary>
        private Dictionary<string, List<VibItemInfoBase>> PrepareGroups(IEnumerable<VibItemInfoBase> itemCollection)
        {
            var groupByYear = Context != null && Context.User != null && Context.User.Preferences != null && Context.User.Preferences.GroupHistoryByYear;
            var groups = new Dictionary<string, List<VibItemInfoBase>>();
            foreach (VibItemInfoBase vibItem in itemCollection)
            {
                if (groupByYear)
                {
                    // With year grouping, an item whose GenDate is DateTime.MinValue goes into the
                    // I18N.S04UnknownGroup bucket. Example: GenDate values in March 2020, November
                    // 2020 and MinValue give a "2020" bucket of two items and an unknown bucket of
                    // one.
                    string groupKey = I18N.S04UnknownGroup;
                    if (vibItem.GenDate != DateTime.MinValue)
                    {
                        groupKey = vibItem.GenDate.Year.ToString();
                    }

                    if (!groups.ContainsKey(groupKey))
                    {
                        groups.Add(groupKey, new List<VibItemInfoBase>() {vibItem});
                    }
                    else
                    {
                        groups[groupKey].Add(vibItem);
                    }
                }
                else
                {
                    // With product grouping, an item whose key is null or whitespace goes into no
                    // bucket and so produces no grid row; year grouping keeps such items.
                    var groupKey = PrepareItem(vibItem);
                    if (!string.IsNullOrWhiteSpace(groupKey))
                    {
                        if (!groups.ContainsKey(groupKey))
                        {
                            groups.Add(groupKey, new List<VibItemInfoBase>() {vibItem});
                        }
                        else
                        {
                            groups[groupKey].Add(vibItem);
                        }
                    }
                }
            }

            return groups;
        }

        /// <summary>
        /// Returns the grouping key for an item of the current view; an item of another kind throws
        /// InvalidCastException at the cast.
        /// </summary>
        private string PrepareItem(VibItemInfoBase vibItem)
        {
            var itemKey = string.Empty;
            switch (SelectedView)
            {
                case AvailableViews.Legemidler:
                    var libItem = (LibItemInfo) vibItem;
                    // Lib key priority: LegemiddelId; else FreeTextMedicationId; else, for a
                    // preparation, PreparationId, or NavnFormStyrke when there is none.
                    itemKey = libItem.LegemiddelId;
                    if (string.IsNullOrWhiteSpace(itemKey))
                    {
                        if (libItem.FreeTextMedicationId.HasValue)
                        {
                            itemKey = libItem.FreeTextMedicationId.Value.ToString();
                        }
                        else if (libItem.IsPreparation)
                        {
                            itemKey = libItem.PreparationId.HasValue
                                ? libItem.PreparationId.Value.ToString()
                                : libItem.NavnFormStyrke;
                        }
                    }
                    // Final fallback, for an item whose status is ImportedPrescription.V and that
                    // is still without a key, is its NavnFormStyrke.
                    if (string.IsNullOrWhiteSpace(itemKey) && libItem.Status == PrescriptionType.ImportedPrescription.V)
                    {
                        itemKey = libItem.NavnFormStyrke;
                    }
                    break;
                case AvailableViews.Naeringsmidler:
                    var nibItem = (NibItemInfo) vibItem;
                    // Nib and Fib items are grouped by ProductGroup, so a blank ProductGroup drops
                    // the item under product grouping.
                    itemKey = nibItem.ProductGroup;
                    break;
                case AvailableViews.Forbruksmateriell:
                    var fibItem = (FibItemInfo) vibItem;
                    itemKey = fibItem.ProductGroup;
                    break;
            }

            return itemKey;
        }

        public override void Recall()
        {
            // Requires exactly one selected row, since GetSelectedItem calls First on
            // GetSelectedVibItems.
            var item = GetSelectedItem();
            if (item.CanRecall)
            {
                // Starts at 1 so vaccines are recalled without a question. For other items, button
                // 0 stops the prescription (the default) and button 1 recalls it; any other return
                // value does nothing.
                int buttonNr = 1;
                if (!item.Item.IsVaccine)
                {
                    buttonNr = messageBoxPresenter.ShowQuestion(I18N.S01To05RecallMessageTitle,
                        I18N.S01To05RecallMessageText,
                        MessageBoxButtons.Create(I18N.S01To05RecallMessageSeponerButton,
                            I18N.S01To05RecallMessageRecallButton).DefaultButtonIndexIs(0));
                }
                if (buttonNr == 0)
                {
                    StopPrescription();
                }
                else if (buttonNr == 1)
                {
                    var selectedItems = new List<S04ListItem>
                    {
                        item
                    };

                    // The list is reloaded only when the recall result is non-empty.
                    Recaller.Recall(selectedItems.Select(li => li.ItemInfo),
                                    res =>
                                    {
                                        if (res.Any()) RaiseReloadVibList();
                                    },
                                    Context.User,
                                    Context.Patient.LimitedInfo);
                }
            }
        }


        /// <summary>
        /// Shows the message for the selected row only when exactly one row has IsSelected set;
        /// otherwise the command does nothing.
        /// </summary>
        public ICommand ShowMsgHeadWithStructruedDoseringCommand
        {
            get { return Command.Is(ShowMsgHeadWithStructruedDosering); }
        }

        private void ShowMsgHeadWithStructruedDosering()
        {
            S04ListItem first = (Vib != null && Vib.Items.Count(x => x.IsSelected) == 1)
                ? Vib.Items.First(x => x.IsSelected)
                : null;

            if (first != null)
            {
                messagePresenter.ShowMessage(Context, first.Id);
            }
        }

        public override void ExpandSelectedLine(IList addedItems, IList removedItems, string gridName)
        {
            if (Vib == null) return;

            // The row that was expanded before is remembered, then every row's Expanded flag is
            // cleared; GroupExpanded on the rows is left as it was.
            S04ListItem previousselected = Vib.Items.FirstOrDefault(x => x.Expanded);
            Vib.Items.ToList().ForEach(x => x.Expanded = false);

            // A pure deselection re-expands the group, not the row, of the formerly expanded row,
            // and only if that row is still selected.
            if (addedItems.Count == 0 && removedItems.Count > 0)
            {
                if (previousselected != null && previousselected.IsSelected)
                {
                    ExpandGroup(previousselected.GroupId);
                }
            }
            else if (addedItems.Count == 1)
            {
                var item = addedItems[0] as S04ListItem;
                if (item != null)
                {
                    item.Expanded = true;
                    ExpandGroup(item.GroupId);
                }
            }
        }

        public override void UpdateVibButtonStatus()
        {
            // The base computes the flags first; the lines below can only switch CanRenew and
            // CanRenewWithChange off, never on.
            base.UpdateVibButtonStatus();

            // Sign queue

            bool signqueuehasdelivery = Context != null && Context.SigningQueueHasBandasjistDeliveryRequest;
            // A bandasjist delivery request in the signing queue disables both renew actions.
            CanRenewWithChange &= !signqueuehasdelivery;
            CanRenew &= !signqueuehasdelivery;

            // Holds at most one id, because GetSelectedVibItems returns a row only when exactly
            // one is selected.
            List<Guid> selectedRenewGroupIds = GetSelectedVibItems()?.Select(vib => vib.Item.HistoryGroupId).ToList();

            RenewButtonTooltip = I18N.S04RenewButtonTooltip;
            RenewWithChangeButtonTooltip = I18N.S04RenewWithChangeButtonTooltip;

            // Reset on every run so RenewWithChange does not use a value left over from an earlier
            // selection.
            selectedHasStoppedHeadInHistory = false;

            if (selectedRenewGroupIds.Count > 0)
            {
                var selectedItem = GetSelectedItem();

                // If the selected history group is still part of an active treatment according to
                // S00, both renew actions are disabled and both tooltips explain why.
                if (S00?.HasActiveHistoryIds(selectedRenewGroupIds) ?? false)
                {
                    CanRenew = CanRenewWithChange = false;
                    RenewButtonTooltip = RenewWithChangeButtonTooltip = I18N.S04ItemIsPartOfActiveTreatment;
                }

                // Counts Lib history items that share the selected PrescriptionId, or share its
                // HistoryGroupId with a different ReseptId, and that are chain heads stopped on or
                // before now with a set stop date. Example: one such head stopped yesterday gives
                // a count of 1, so plain renew is disabled and the flag is set; two such heads
                // change nothing. The Lib list is used whatever the current view.
                var otherItemsInHistoryGroup = allLibItems.HistoryItemsList.Where(x =>
                    (selectedItem.PrescriptionId == x.PrescriptionId || (x.HistoryGroupId == selectedItem.Item.HistoryGroupId && x.ReseptId != selectedItem.Item.ReseptId)) &&
                    x.VibItemIsHeadOfHistoryChain &&
                    x.VibItemTreatmentStopDate <= clock.Now && x.VibItemTreatmentStopDate != DateTime.MinValue);

                if (otherItemsInHistoryGroup.Count() == 1)
                {
                    CanRenew = false;
                    selectedHasStoppedHeadInHistory = true;
                }
            }

            // Applied last, so the signing-queue tooltip overrides the active-treatment tooltip.
            RenewButtonTooltip = signqueuehasdelivery ? I18N.S01To05SearchDisabledTooltip : RenewButtonTooltip;
            RenewWithChangeButtonTooltip = signqueuehasdelivery ? I18N.S01To05SearchDisabledTooltip : RenewWithChangeButtonTooltip;

            // Turned off only when IsOnlyOneVibItemSelected is true and the selected row has
            // IsRejectedBySlv set; otherwise the base value stands.
            CanShowDispensing = CanShowDispensing
                && (!IsOnlyOneVibItemSelected() || !GetSelectedItem().IsRejectedBySlv);
        }

        protected override IEnumerable<S04ListItem> GetSelectedVibItems()
        {
            // Returns an empty list for zero or several selected rows and a one-element list for
            // exactly one, so callers that take First must run only with a single selection.
            S04ListItem itemInfo = null;
            if (Vib != null)
            {
                List<S04ListItem> selectedVibItems = Vib.Items.Where(x => x.IsSelected).ToList();
                if (selectedVibItems.Count() == 1)
                {
                    itemInfo = selectedVibItems.FirstOrDefault();
                }
            }

            return itemInfo == null ? new List<S04ListItem>() : new List<S04ListItem>
            {
                itemInfo
            };
        }

        protected override void DoOnActivate()
        {
            base.DoOnActivate();
            // Raised again on activation so bindings re-read the current medication.
            RaisePropertyChanged(() => SelectedMedication);
        }

        protected override void OnContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change to CanDeleteCaveAndVibItems recomputes the buttons; other context
            // property changes are ignored here.
            if (e.PropertyName == nameof(Context.CanDeleteCaveAndVibItems))
            {
                UpdateVibButtonStatus();
            }
        }

        protected override string GetTitle()
        {
            return I18N.S04Title(HistoryGroupsCounter);
        }

        private void ExpandGroup(string groupId)
        {
            // Sets GroupExpanded on every row of the given group and leaves other groups
            // untouched.
            if (Vib == null) return;

            IEnumerable<S04ListItem> group = Vib.Items.Where(item => item.GroupId == groupId);
            group.ToList().ForEach(x => x.GroupExpanded = true);
        }

        /// <summary>
        /// Throws InvalidOperationException unless exactly one row is selected.
        /// </summary>
        private S04ListItem GetSelectedItem()
        {
            return GetSelectedVibItems().First();
        }

        private void SetSelectedAndFocusedItem(S04ListItem item)
        {
            // The item must be in VibDatagrid.Items; an index of -1 would make the indexer throw.
            int index = VibDatagrid.Items.IndexOf(item);
            VibDatagrid.SelectedItem = VibDatagrid.Items[index];
            VibDatagrid.ScrollIntoView(VibDatagrid.Items[index]);
        }

        /// <summary>
        /// The three controls are null until OnContextChanged creates them for the first non-null
        /// context; each holds one kind's item list, its stale flag and its reload action.
        /// </summary>
        public HistorySelectedItemStateControl allLibItems;
        HistorySelectedItemStateControl allNibItems;
        HistorySelectedItemStateControl allFibItems;
        private bool firstInitialization;

        private void UpdateSelectedMedication()
        {
            // Uses the first selected row; selectedGroupId is updated even when the row turns out
            // to have no medication type.
            var item = Vib != null ? Vib.Items.Where(listItem => listItem.IsSelected).FirstOrDefault() : null;
            selectedGroupId = item != null ? item.GroupId : string.Empty;
            SelectedMedication selectedMedication = null;
            if (item != null)
            {
                ShowLinkInsteadOfDosering = (item.Dosering == I18N.S01To05SeeStrukturedDosing) ? Visibility.Visible : Visibility.Collapsed;

                SelectedMedication.LegemiddelType type;
                // The type is checked in the order pakning, merkevare, virkestoff, so a row with
                // several flags set takes the first that matches.
                if (item.IsPakning)
                {
                    type = SelectedMedication.LegemiddelType.Legemiddelpakning;
                }
                else if (item.IsMerkevare)
                {
                    type = SelectedMedication.LegemiddelType.LegemiddelMerkevare;
                }
                else if (item.IsVirkestoff)
                {
                    type = SelectedMedication.LegemiddelType.LegemiddelVirkestoff;
                }
                else
                {
                    // A row of none of the three types returns before the assignment, so
                    // SelectedMedication and its group-marking callback keep their previous state.
                    return;
                }

                selectedMedication = new SelectedMedication(item.ItemBrandNameId, type);
            }

            // With no selected row this assigns null, and the callback clears GroupHasSelectedItem
            // on every row because selectedGroupId is empty.
            SelectedMedication = selectedMedication;
        }

        private void AddToLib(VibItemInfoBase item)
        {
            // Adds the single item with the Lib update flag, then asks for the list to be
            // reloaded, which goes through VibList and keeps the selection.
            S00.AddPrescriptions(new List<VibItemInfoBase> { item }, UpdateFlags.Lib, true);
            RaiseReloadVibList();
        }

        private void RemoveFromLib(Guid historyId)
        {
            // Removes the single history id through S00, then asks for a reload.
            S00.RemoveRejectedProposal(new List<Guid>() { historyId });
            RaiseReloadVibList();
        }

        private void StopPrescription()
        {
            // Holds zero or one row, given how GetSelectedVibItems works.
            var selectedItems = GetSelectedVibItems().ToList();
            // Each item is stopped without a required recall.
            var items = selectedItems.Select( item => StopItem.FromVibListItemBase( item, recallIsRequired: false ) ).ToList();
                                                                                                                
            // The dialog returns which items were stopped; the selection is then restored by id
            // before S00 is updated.
            var stoppedItems = s27Presenter.ShowS27( items, true, false);
            SetSelectedVibItems(selectedItems.Select(p => p.Id));
            // Only rows stopped or confirmed stopped today are removed from S00; the rest stay.
            S00.RemovePrescriptions(selectedItems.Where(x => stoppedItems.StoppedOrConfirmedStoppedToday.Contains(x.Id)).Select(x =>  x.Item).ToList());

            RaiseReloadVibList();
        }

        public void PreparationDetails()
        {
            // Valid only for a single selected Lib row, because of the cast to LibItemInfo.
            s14Presenter.OpenPreparation((LibItemInfo) GetSelectedItem().Item);
        }

        public void GroupHeaderClick(object sender)
        {
            // Only a Rectangle sender toggles its nearest enclosing Expander; any other sender, or
            // one with no such ancestor, is ignored.
            var headerRect = sender as Rectangle;
            if (headerRect != null)
            {
                var expander = FindParent<Expander>(headerRect);
                if (expander != null)
                {
                    expander.IsExpanded = !expander.IsExpanded;
                }
            }
        }

        private static T FindParent<T>(DependencyObject child) where T : DependencyObject
        {
            // Starts at the parent, so the child itself is never returned; climbs the visual tree
            // recursively and returns null at the root.
            var parentObject = VisualTreeHelper.GetParent(child);

            if (parentObject == null) return null;

            var parent = parentObject as T;

            return parent ?? FindParent<T>(parentObject);
        }

        public void ClearSelection()
        {
            if (Vib != null && Vib.Items != null)
            {
                // Clears selection and group flags on every row, then recomputes the buttons for
                // the empty selection.
                Vib.Items.ToList().ForEach(x =>
                {
                    x.IsSelected = false;
                    x.GroupExpanded = false;
                    x.GroupHasSelectedItem = false;
                });
            }

            selectedGroupId = string.Empty;
            UpdateVibButtonStatus();
        }

        /// <summary>
        /// Shows the cave warnings for the S04ListItem with the given id
        /// </summary>
        /// <param name="id">The listitem id</param>
        public void ShowWarnings(Guid id)
        {
            // A call made while a warning dialog is open returns without showing a second one.
            if (isViewingWarning)
            {
                return;
            }

            isViewingWarning = true;

            // The finally block resets the guard even when finding the item or showing the dialog
            // throws.
            try
            {
                var item = GetItemByListItemId(id);
                if (item != null)
                {
                    // The row's item is cast to LibItemInfo, so this applies to rows built in the
                    // Legemidler branch.
                    showMedicationWarnings.ShowCaveWarnings((LibItemInfo)item.Item);
                }
            }
            finally
            {
                isViewingWarning = false;
            }
        }

        public void ChangeGroup()
        {
            // Flips the grouping preference and saves it through the user service, when the
            // context has a user with preferences.
            if (Context != null && Context.User != null && Context.User.Preferences != null)
            {
                Context.User.Preferences.GroupHistoryByYear = !Context.User.Preferences.GroupHistoryByYear;
                userService.UpdateUserPreferences(Context.User);
            }
            // Rebuilds from the cached lists without refetching; this runs even when no preference
            // could be flipped.
            RefreshGrid();
        }

        public ICommand ReasonForIgnoringCaveWarningCommand
        {
            get
            {
                return Command.Is(ShowReasonForIgnoringCaveWarning);
            }
        }

        private void ShowReasonForIgnoringCaveWarning()
        {
            // Shows the selected row's reason text; with zero or several selected rows nothing is
            // shown.
            var item = GetSelectedVibItems().FirstOrDefault();
            if (item != null)
            {
                MessageBoxPresenter.ShowNotification(
                    I18N.S01To05ReasonForIgnoringCaveWarningTitle,
                    item.ReasonForIgnoringCaveWarning);
            }
        }
    }
}
