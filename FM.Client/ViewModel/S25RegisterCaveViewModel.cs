/*
 * A popup view model that shows a patient's cave records and lets the user register, edit and
 * delete them. On the first context change it loads the patient through patientService. The load
 * callback builds CaveList, one row per chain head, and may then open one record in S49 or start a
 * new registration, chosen from Context.InitialCaveItemSelection or one of the three *ToOpen
 * properties. A successful edit, registration or delete goes through ReloadCave, which fetches the
 * patient again, rebuilds the list and notifies caveNotifier. callbackManager, created on that
 * first context change, pairs AboutToCallService with ReturnedFromServiceCall around service calls
 * and clears IsViewBusy when asked, so ReloadCave and the callbacks need that context change to
 * have happened first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.S09;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.Utilities;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS25)]
    public class S25RegisterCaveViewModel : ContextAwareViewModelBase<S25RegisterCaveViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly IPatientService patientService;
        private readonly IMedicationService medicationService;
        private readonly IS11MedicationSearchPresenter navnSearchPresenter;
        private readonly IS49EditCaveRecordPresenter editPresenter;
        private readonly IWantNotifcationOnCaveChanges caveNotifier;
        private readonly IDeleteCaveAndVibItem deleteCaveAndVibItem;
        private readonly IMessageBoxPresenter messageBoxPresenter;

        private string title;
        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged("Title");
            }
        }

        private string searchtext;
        public string SearchText
        {
            get { return searchtext; }
            set
            {
                searchtext = value;
                RaisePropertyChanged("SearchText");
            }
        }

        private bool cansearch;
        public bool CanSearch
        {
            get { return cansearch; }
            set
            {
                cansearch = value;
                RaisePropertyChanged("CanSearch");
            }
        }

        private ObservableCollection<CaveItemViewer> cavelist;
        public ObservableCollection<CaveItemViewer> CaveList
        {
            get { return cavelist; }
            set
            {
                cavelist = value;
                RaisePropertyChanged("CaveList");
            }
        }

        private ListCollectionView cavelistview;
        public ListCollectionView CaveListView
        {
            get { return cavelistview; }
            set
            {
                cavelistview = value;
                RaisePropertyChanged("CaveListView");
            }
        }

        private bool ischeckedshowinactive;
        public bool IsCheckedShowInactive
        {
            get { return ischeckedshowinactive; }
            set
            {
                ischeckedshowinactive = value;
                RaisePropertyChanged("IsCheckedShowInactive");
            }
        }

        private bool canedit;
        public bool CanEdit
        {
            get { return canedit; }
            set
            {
                canedit = value;
                RaisePropertyChanged("CanEdit");
            }
        }

        /// <summary>
        /// Brand id to act on at load time; the load callback opens the matching record or starts a
        /// new one, then clears it.
        /// </summary>
        private string legemiddelmerkevareidtoopen;
        public string LegemiddelMerkevareIdToOpen
        {
            get { return legemiddelmerkevareidtoopen; }
            set
            {
                legemiddelmerkevareidtoopen = value;
                RaisePropertyChanged("LegemiddelMerkevareIdToOpen");
            }
        }

        /// <summary>
        /// Pakning varenummer to act on at load time; it is passed to a medication lookup and then
        /// cleared.
        /// </summary>
        private string legemiddelpakningvarenummertoopen;
        public string LegemiddelPakningVarenummerToOpen
        {
            get { return legemiddelpakningvarenummertoopen; }
            set
            {
                legemiddelpakningvarenummertoopen = value;
                RaisePropertyChanged("LegemiddelPakningVarenummerToOpen");
            }
        }

        /// <summary>
        /// Virkestoff id to act on at load time; it is passed to a medication lookup and then
        /// cleared.
        /// </summary>
        private string legemiddelvirkestoffidtoopen;
        public string LegemiddelVirkestoffIdToOpen
        {
            get { return legemiddelvirkestoffidtoopen; }
            set
            {
                legemiddelvirkestoffidtoopen = value;
                RaisePropertyChanged("LegemiddelVirkestoffIdToOpen");
            }
        }

        /// <summary>
        /// Stays null until OnContextChanged creates it, so any service callback path that runs
        /// before then would throw.
        /// </summary>
        private CallbackManager callbackManager;

        private bool datahaschanged;
        public bool DataHasChanged
        {
            get { return datahaschanged; }
            set
            {
                datahaschanged = value;
                RaisePropertyChanged("DataHasChanged");
            }
        }

        /// <summary>
        /// Makes OnContextChanged load the patient only once, however many times the context
        /// changes.
        /// </summary>
        private bool isContextUpdated = false;

        private Visibility searchandeditvisibility;
        public Visibility SearchAndEditVisibility
        {
            get { return searchandeditvisibility; }
            set
            {
                searchandeditvisibility = value;
                RaisePropertyChanged("SearchAndEditVisibility");
            }
        }

        private const int MinimumSearchStringLength = 3; // number of character required before a search can be performed

        public S25RegisterCaveViewModel(IViewNavigator navigator, 
            IS11MedicationSearchPresenter s11Presenter, 
            IS49EditCaveRecordPresenter s49Presenter,
            IPatientService patientService,
            IMedicationService medicationService,
            IWantNotifcationOnCaveChanges caveNotifier,
            IDeleteCaveAndVibItem deleteCaveAndVibItem,
            IMessageBoxPresenter messageBoxPresenter)
        {
            Title = I18NProperties.Instance.S25Title;

            CaveList = new ObservableCollection<CaveItemViewer>();
            // The view wraps CaveList, so rebuilding CaveList updates the grid, and the filter and
            // sorting below apply on every Refresh.
            CaveListView = new ListCollectionView(CaveList);
            CaveListView.GroupDescriptions?.Add(new PropertyGroupDescription("IsActiveString"));
            CaveListView.Filter = FilterOutInactive;
            // Sorting is by the group key first so that rows stay together inside their group,
            // then newest registration first, then by name.
            CaveListView.SortDescriptions.Add(new SortDescription("IsActiveString", ListSortDirection.Ascending));
            CaveListView.SortDescriptions.Add(new SortDescription("RegistrationDate", ListSortDirection.Descending));
            CaveListView.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));

            this.navigator = navigator;
            this.editPresenter = s49Presenter;
            this.navnSearchPresenter = s11Presenter;
            this.patientService = patientService;
            this.medicationService = medicationService;
            this.caveNotifier = caveNotifier;
            this.deleteCaveAndVibItem = deleteCaveAndVibItem;
            this.messageBoxPresenter = messageBoxPresenter;

            if (IsInDesignMode)
            {
                // Sample row so the designer shows a populated list; no service is called in
                // design mode.
                CaveList.Add(new CaveItemViewer(null, null, null, new CaveInfo
                    {
                        ActiveSubstanceId = "active substance",
                        ATC = new FM.Common.DataModel.Stds.CV {V = "A01AB01", DN = "Name of ATC group"},
                        BrandNameId = "ID_brandname",
                        CaveGroupId = SequentialGuid.NewGuid(),
                        CaveId = SequentialGuid.NewGuid(),
                        Description = "Description of CAVE",
                        Details = new List<string> {"detail 1", "detail 2", "detail 3"},
                        InactiveSubstanceReaction = false,
                        IsActive = true,
                        IsHeadOfCaveChain = true,
                        Name = "name of CAVE",
                        RegistrationDate = new DateTime(2007, 11, 10, 12, 10, 30),
                        Signature = "the signature",
                       
                    }, false, null, false,
                    Context.CanDeleteCaveAndVibItems,
                    false,
                    true, // can Edit
                    Context.Patient.Id,null,false,null,DeleteCaveRecord, null, null, null, null, Context));
            } 

            // The rule applies only when the text is not blank; "ab " trims to length 2 and fails
            // against the minimum of 3, while an empty box raises no error.
            RuleFor(x => x.SearchText).When(x => !string.IsNullOrWhiteSpace(x.SearchText)).Must(x => x.Trim().Length >= MinimumSearchStringLength).WithMessage(I18N.S25ValidationErrorShortSearchText(MinimumSearchStringLength));

            // refresh list when checking or unchecking the "show inactive" checkbox
            this.CallbackFor(x => x.IsCheckedShowInactive).Is(CaveListView.Refresh);

            // Recompute CanSearch whenever the search text changes.
            this.CallbackFor(x => x.SearchText).Is(UpdateSearchButton);
        }

        public void Close()
        {
            navigator.Close(this);
        }

        public void Edit(CaveInfo cave)
        {
            // A null cave does nothing, and the list is reloaded only when S49 reports that the
            // record was saved.
            if (cave != null)
            {
                if (editPresenter.ShowS49InEditMode(cave))
                    ReloadCave();
            }
        }

        // retrieve patient information - ingredient, medication, caves, path, diagnosis, allergy and reaction attestation and attestation date.
        // This is used in case a change has been made to the cave list and the patient information need to be retrieved again.
        private void ReloadCave()
        {
            // Marks a pending call that FindPatientFromIdsCallback closes again when the patient
            // arrives.
            callbackManager.AboutToCallService();
            patientService.GetPatient(Context.Patient.Id, FindPatientFromIdsCallback);
            caveNotifier.CaveHasChanged();
        }

        private bool FilterOutInactive(object listItem)
        {
            // Deleted records are always hidden; other rows show when "show inactive" is checked,
            // or when they are active and not disproved; objects that are not CaveItemViewer pass
            // the filter.
            var caveItem = listItem as CaveItemViewer;
            return
                (IsCheckedShowInactive ||
                caveItem == null ||
                    (caveItem.IsActive && !caveItem.IsDisproved)) &&
                    caveItem?.CaveInfo?.IsDeleted != true;
        }

        // callback method for GetPatient in ReloadCave
        public void FindPatientFromIdsCallback(IResult<PatientItem> result)
        {
            // Closes the call opened by ReloadCave or by OnContextChanged.
            callbackManager.ReturnedFromServiceCall();

            if (result.Successful)
            {
                var patientItem = result.Value;

                if (patientItem != null)
                {
                    // Context.Patient is replaced before the list is rebuilt, because
                    // PopulateCaveList reads from it; on failure or a null value the list is left
                    // unchanged.
                    Context.Patient = patientItem;
                    PopulateCaveList();
                }
            }
        }

        private void PopulateCaveList()
        {
            // The list is rebuilt from scratch, so the rows always reflect the current
            // Context.Patient.
            CaveList.Clear();

            var canDeleteCaveRecords = Context.CanDeleteCaveAndVibItems;
            // Editing needs both cave editing to be enabled and a context that is not read-only;
            // delete rights come straight from the context.
            var canEditCave = Context.IsCaveEditingEnabled && !Context.IsReadOnly;

            // A head whose IsDiscarded is null counts as not discarded and is shown.
            foreach (var headOfCaveChain in Context.Patient.CaveInfo.Where(caveInfo => caveInfo.IsHeadOfCaveChain && caveInfo.IsDiscarded != true))
            {
                // The linked items are the other records with the same CaveGroupId, newest
                // UpdatedTimestamp first, passed to the head row as its sub-records.
                var currentCaveLinkedItems = Context.Patient.CaveInfo.Where(caveInfo => caveInfo.CaveGroupId.Equals(headOfCaveChain.CaveGroupId) && caveInfo.CaveId != headOfCaveChain.CaveId )
                .OrderByDescending(caveInfo => caveInfo.UpdatedTimestamp)
                .Select(caveInfo => new CaveItemViewer(null,null,  null, caveInfo, false, null, false, canDeleteCaveRecords, false, canEditCave, Context.Patient.Id,null,false,Edit, DeleteCaveRecord, null, null, null, null, Context))
                .ToList();

                CaveList.Add(new CaveItemViewer(null, null, null, headOfCaveChain, false, currentCaveLinkedItems, true, canDeleteCaveRecords, false, canEditCave, Context.Patient.Id,null,false,Edit, DeleteCaveRecord, null, null, null, null, Context));
            }
        }

        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            if (isContextUpdated == false)
            {
                // The view stays busy until callbackManager reports that every pending call has
                // returned.
                IsViewBusy = true;
                callbackManager = new CallbackManager(() => IsViewBusy = false);
                callbackManager.AboutToCallService();
                patientService.GetPatient(Context.Patient.Id, FindPatientFromIdsAndEditIndicatedRecordCallback);

                // Hidden keeps the layout space of the search and edit controls while hiding them
                // when cave editing is off.
                SearchAndEditVisibility = Context.IsCaveEditingEnabled ? Visibility.Visible : Visibility.Hidden;
                isContextUpdated = true;
            }
        }

        // callback method for GetPatient in OnContextChanged
        // 1. Update the Context.Patient
        // 2. Popoulate the cave list with all cave info (one list item per cave head-of-chain, including its linked sub-records).
        // 3. If the context says that we should edit an existing cave record: Look it up in the CaveList and open the edit window (S49).
        private void FindPatientFromIdsAndEditIndicatedRecordCallback(IResult<PatientItem> result)
        {
            // This extra call pairs with the one in the finally block, while the return inside
            // FindPatientFromIdsCallback pairs with the call made in OnContextChanged, so the view
            // stays busy through this whole method, including any S49 dialog it opens.
            callbackManager.AboutToCallService();

            try
            {
                FindPatientFromIdsCallback(result);

                // if an initial cave item is specified, it is sent to the Edit method.
                if (!string.IsNullOrWhiteSpace(Context.InitialCaveItemSelection))
                {
                    // Guid.Parse throws on a string that is not a GUID; the finally block still
                    // runs before the exception leaves.
                    var initialCaveItemSelection = string.IsNullOrWhiteSpace(Context.InitialCaveItemSelection) ? Guid.Empty : Guid.Parse(Context.InitialCaveItemSelection);
                    // CaveList holds only chain heads, so a match on any group id opens that
                    // group's head record.
                    var caveItem = CaveList.Where(x => x.CaveInfo.CaveGroupId == initialCaveItemSelection).FirstOrDefault();
                    if (caveItem != null)
                    {
                        Edit(caveItem.CaveInfo);
                    }
                }
                else if (!string.IsNullOrWhiteSpace(LegemiddelMerkevareIdToOpen))
                {
                    var caveItem = CaveList.Where(x => x.CaveInfo.BrandNameId == LegemiddelMerkevareIdToOpen).FirstOrDefault();
                    if (caveItem != null)
                    {
                        Edit(caveItem.CaveInfo);
                    }
                    else
                    {
                        // Nothing matched the brand, so a new registration starts after an
                        // asynchronous lookup by id, which does not go through callbackManager.
                        OpenNewLegemiddelMerkevareById(LegemiddelMerkevareIdToOpen);
                    }

                    LegemiddelMerkevareIdToOpen = String.Empty;
                }
                else if (!string.IsNullOrWhiteSpace(LegemiddelPakningVarenummerToOpen))
                {
                    // Opened here and closed in GetOppfLegemiddelMerkevareCallback, so the view
                    // stays busy until that lookup has returned.
                    callbackManager.AboutToCallService();
                    medicationService.GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(LegemiddelPakningVarenummerToOpen, GetOppfLegemiddelMerkevareCallback);
                    LegemiddelPakningVarenummerToOpen = String.Empty;
                }
                else if (!string.IsNullOrWhiteSpace(LegemiddelVirkestoffIdToOpen))
                {
                    // Opened here and closed in GetLegemiddelVirkestoffInfoCallback, so the view
                    // stays busy until that lookup has returned.
                    callbackManager.AboutToCallService();
                    medicationService.GetLegemiddelVirkestoffInfo(LegemiddelVirkestoffIdToOpen, GetLegemiddelVirkestoffInfoCallback);
                    LegemiddelVirkestoffIdToOpen = String.Empty;
                }
            }
            finally
            {
                callbackManager.ReturnedFromServiceCall();
            }
        }

        /// <summary>
        /// Pressing Return with no modifier runs the search.
        /// </summary>
        [KeyGesture(Key.Return, ModifierKeys.None)]
        public void Search()
        {
            // The S11 dialog blocks until it closes; a null result means the user cancelled, which
            // leaves both selections null so OpenNew does nothing.
            var result = navnSearchPresenter.ShowS11InCaveMode(null, MedicationType.AnyDrug, SearchText);
            SearchText = String.Empty;
            // check if user cancelled the search
            Virkestoff virkestoff = null;
            LegemiddelMerkevare legemiddelMerkevare = null;
            if (result != null)
            {
                virkestoff = result.SelectedVirkestoff;
                legemiddelMerkevare = result.SelectedLegemiddelMerkevare;
            }

            OpenNew(virkestoff, legemiddelMerkevare);
        }

        private void GetLegemiddelVirkestoffInfoCallback(IResult<Tuple<string, IList<OppfVirkestoff>>> result)
        {
            callbackManager.ReturnedFromServiceCall();

            if (result.Successful)
            {
                bool newRecordCreated = false;
                // Each entry opens its own S49 registration in turn with reload turned off, and
                // the list is reloaded once at the end if any was saved; with three substances
                // where only the second is saved, ReloadCave runs once.
                var legemiddelVirkestoffs = result.Value.Item2.Select(x => x.Virkestoff).ToList();
                // Item1 is passed on as AbstractMedicationName for every record registered from
                // this result.
                string legemiddelVirkestoffName = result.Value.Item1;

                foreach (var legemiddelVirkestoff in legemiddelVirkestoffs)
                {
                    var success = OpenNew(legemiddelVirkestoff, null, legemiddelVirkestoffName, false);
                    newRecordCreated |= success;
                }

                if (newRecordCreated)
                    ReloadCave();
            }
        }

        private void GetOppfLegemiddelMerkevareCallback(IResult<IEnumerable<OppfLegemiddelMerkevare>> res)
        {
            callbackManager.ReturnedFromServiceCall();

            if (res.Successful)
            {
                bool newRecordCreated = false;
                // Same pattern as the virkestoff callback: one S49 dialog per brand and a single
                // reload if any registration was saved.
                var legemiddelMerkevares = res.Value.Select(x => x.LegemiddelMerkevare).ToList();
                foreach (var legemiddelMerkevare in legemiddelMerkevares)
                {
                    var success = OpenNew(null, legemiddelMerkevare, null, false);
                    newRecordCreated |= success;
                }

                if (newRecordCreated)
                    ReloadCave();
            }
        }

        private void OpenNewLegemiddelMerkevareById(string legemiddelMerkevareId)
        {
            // The callback uses the default reload setting of OpenNew, so a saved registration
            // reloads the list at once.
            medicationService.GetOppfLegemiddelMerkevareByMerkevareId(legemiddelMerkevareId, res =>
            {
                if (res.Successful && res.Value != null)
                {
                    OpenNew(null, res.Value.LegemiddelMerkevare, null);
                }
            });
        }

        private bool OpenNew(Virkestoff virkestoff, LegemiddelMerkevare legemiddelMerkevare,
            string legemiddelVirkestoffName = null, bool reloadPatientIfRegistrationIsSuccessful = true)
        {
            // Returns false when nothing was selected, so callers count it as no new record.
            if (virkestoff == null && legemiddelMerkevare == null)
                return false;

            // For a brand, its ingredients are fetched by a blocking service call and their names
            // become the preset Details; a substance alone gives empty Details.
            var virkestoffs =
                legemiddelMerkevare == null
                    ? new List<OppfVirkestoff>()
                    : medicationService.GetOppfVirkestoffsByLegemiddelMerkevareIds(new List<string> { legemiddelMerkevare.Id });

            var caveInfoPreset = new CaveInfo
            {
                ActiveSubstanceId = virkestoff?.Id,
                BrandNameId = legemiddelMerkevare?.Id,
                IsActive = true,
                Name = virkestoff != null ? virkestoff.Navn : legemiddelMerkevare.NavnFormStyrke,
                AbstractMedicationName = legemiddelVirkestoffName,
                BrandNameAtc = legemiddelMerkevare?.Atc, 

                Details = new List<string>(virkestoffs.Select(item => item.Virkestoff.Navn).ToList())
            };

            // True when the user saved the new record in S49.
            var recordWasEdited = editPresenter.ShowS49InRegisterMode(caveInfoPreset);

            // if information has been edited, reload patient information:
            if (recordWasEdited && reloadPatientIfRegistrationIsSuccessful)
                ReloadCave();


            return recordWasEdited;
        }

        public void UpdateSearchButton()
        {
            // Searching is off when there is no context or it is read-only; otherwise "ab" gives
            // false and " abc " trims to 3 and gives true.
            var contextIsReadonly = Context == null || Context.IsReadOnly;
            CanSearch = !contextIsReadonly && !String.IsNullOrWhiteSpace(SearchText) &&
                        SearchText.Trim().Length >= MinimumSearchStringLength;
        }
        private void DeleteCaveRecord(CaveInfo cave)
        {
            // Only a successful delete shows the notification and reloads; a failed or refused
            // delete leaves the list as it is.
            if (this.deleteCaveAndVibItem.DeleteFromCave(cave))
            {
                messageBoxPresenter.ShowNotification(I18N.S25DeleteCaveSuccess);
                ReloadCave();
            }
        }
    }
}
