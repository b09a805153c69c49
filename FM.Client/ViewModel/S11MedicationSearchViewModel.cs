/*
 * Runs a medication search dialog whose mode is set by its presenter before PrepareCallbacks is
 * called. SearchType and the other mode properties choose which search service call Search makes
 * and which result fields Select fills. The unfiltered hits are kept in searchResultItems, and
 * ApplyFilter rebuilds the shown rows from them through the check boxes; each row carries a
 * callback into Select with a chosen short dose. Highlighting a row loads its conditions,
 * reimbursement groups and details for the side boxes. Select and Cancel both clear the result
 * fields before closing, so the presenter reads either a fresh pick or nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S11;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using FM.Common.Utilities;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The medication search (S11): the search text is searched in FEST, the internal list,
    /// preparations and free text medications (the way the S11 presenter's mode sets: SearchType),
    /// the hits shown by the "search in" and type check boxes; Select picks the highlighted hit (or
    /// one of its short doses) and hands it to the presenter as the selected legemiddel, active
    /// ingredient, brand, free text, preparation or internal list template, with the medication
    /// warnings for it.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS11)]
    public class S11MedicationSearchViewModel : ContextAwareViewModelBase<S11MedicationSearchViewModel>, IPopupViewModel
    {
        /// <summary>
        /// Compared with the trimmed text: "  ab " trims to 2 characters, so it is not searched and
        /// the hits are emptied. The validation message uses the same number.
        /// </summary>
        private const int MinimumSearchStringLength = 3;

        private readonly IViewNavigator navigator;
        private readonly IMedicationSearchService medicationSearchService;
        private readonly IInteractionMedicationBuilder interactionMedicationBuilder;
        private readonly ICaveTooltipDecorator caveTooltipDecorator;
        private readonly IStartWebBrowser webBrowser;
        private readonly IS13RegisterFreeTextMedicationPresenter s13Presenter;
        private readonly IS14RegisterMedicationPreparationPresenter s14Presenter;
        private readonly IS50MedicationWarningsPresenter s50Presenter;
        private readonly IVibService vibService;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IMessageBoxPresenter messageBoxPresenter;

        /// <summary>
        /// Null until the presenter sets a title; the getter then falls back to the localised S11
        /// title.
        /// </summary>
        private string title;
        private string searchString = string.Empty;
        /// <summary>
        /// The trimmed text of the last Search call, used by SearchIfChanged to skip repeats. It
        /// starts null, so the first SearchIfChanged searches even for an empty text.
        /// </summary>
        private string lastSearchString;
        /// <summary>
        /// Every hit of the last search, before filtering. ApplyFilter rebuilds the rows from it,
        /// and RemoveFromInternListe drops an item from it without searching again.
        /// </summary>
        private IList<MedicineSearchResultItem> searchResultItems = new List<MedicineSearchResultItem>();
        private ObservableCollection<DataGridItem> searchResult = new ObservableCollection<DataGridItem>();
        private DataGridItem selectedItem;
        private bool canSelect;
        private bool canDefaultSort;
        /// <summary>
        /// All type check boxes start checked; PrepareCallbacks may overwrite them from the user's
        /// saved choices.
        /// </summary>
        private bool isCheckedFest = true;
        private bool isCheckedInternListe = true;
        private bool isCheckedMerkevare = true;
        private bool isCheckedPakning = true;
        private bool isCheckedVirkestoff = true;
        private bool isCheckedPreparation = true;
        private IList<Vilkar> conditions = new List<Vilkar>();
        private IList<Refusjonsgruppe> reimbursements = new List<Refusjonsgruppe>();
        private SearchItemDetails selectedItemDetails;
        /// <summary>
        /// Guards PrepareCallbacks so the reactions are registered only once.
        /// </summary>
        private bool callbacksPrepared;

        public S11MedicationSearchViewModel(IViewNavigator navigator, IMedicationSearchService medicationSearchService,
            IInteractionMedicationBuilder interactionMedicationBuilder, ICaveTooltipDecorator caveTooltipDecorator, IStartWebBrowser webBrowser,
            IS13RegisterFreeTextMedicationPresenter s13Presenter, IS14RegisterMedicationPreparationPresenter s14Presenter,
            IS50MedicationWarningsPresenter s50Presenter, IVibService vibService, ICheckUserPrivilege checkUserPrivilege,
            IMessageBoxPresenter messageBoxPresenter)
        {
            this.navigator = navigator;
            this.medicationSearchService = medicationSearchService;
            this.interactionMedicationBuilder = interactionMedicationBuilder;
            this.caveTooltipDecorator = caveTooltipDecorator;
            this.webBrowser = webBrowser;
            this.s13Presenter = s13Presenter;
            this.s14Presenter = s14Presenter;
            this.s50Presenter = s50Presenter;
            this.vibService = vibService;
            this.checkUserPrivilege = checkUserPrivilege;
            this.messageBoxPresenter = messageBoxPresenter;

            // Defaults for the normal search; the presenter overrides these to set a narrower
            // mode.
            SearchType = S11SearchType.Normal;
            IsSearchPreferencesAllowed = true;
            SearchInFilterEnabled = true;
            SearchInternalEnabled = true;
            CanSelectOrganization = true;
            CanRemoveFromInternListe = true;
            CanPrescribeFreetext = true;
            UserCanChangeSearchTypeOptions = true;

            // An empty text raises no error; any other text needs at least
            // MinimumSearchStringLength characters after trimming. For example "ab" shows the
            // message. Search applies its own length check and does not consult this rule.
            RuleFor(x => x.SearchString)
                .When(x => !string.IsNullOrEmpty(x.SearchString))
                .Must(x => x.Trim().Length >= MinimumSearchStringLength)
                .WithMessage(I18N.S11SearchConstraint(MinimumSearchStringLength));
        }

        #region Mode (set by the S11 presenter)

        public string Title
        {
            get { return title ?? I18N.S11Title; }
            set
            {
                title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        /// <summary>
        /// Chooses the service call in Search, whether ApplyFilter skips the check boxes, and
        /// whether a "V" hit is a substance in IsSubstanceHit.
        /// </summary>
        public S11SearchType SearchType { get; set; }

        /// <summary>
        /// Select fetches warnings for the picked hit only when this is true and a patient is in
        /// context.
        /// </summary>
        public bool ShowMedicationWarnings { get; set; }

        public bool ShowMedicationWarningDetails { get; set; }

        /// <summary>
        /// Passed to the normal, new template and same-active-ingredient searches, and to the free
        /// text registration.
        /// </summary>
        public bool SearchVaccinations { get; set; }

        public bool SearchInFilterEnabled { get; set; }

        /// <summary>
        /// ANDed into both the saved internal list choice and the internal list filter, so internal
        /// list hits stay hidden while this is false.
        /// </summary>
        public bool SearchInternalEnabled { get; set; }

        public bool CanSelectOrganization { get; set; }

        /// <summary>
        /// The user's saved search choices (User.Preferences.MedicineSearch) set the check boxes.
        /// </summary>
        public bool IsSearchPreferencesAllowed { get; set; }

        public bool UserCanChangeSearchTypeOptions { get; set; }

        public bool UseFreetextLabelForMerkevareFilter { get; set; }

        /// <summary>
        /// Sets the filter's free text flag in ApplyFilter and is passed on to the free text
        /// registration dialog.
        /// </summary>
        public bool CanPrescribeFreetext { get; set; }

        /// <summary>
        /// Checked again in RemoveFromInternListe, so the action does nothing while this is false.
        /// </summary>
        public bool CanRemoveFromInternListe { get; set; }

        public string OriginalNameLabel { get; set; }

        /// <summary>
        /// The patient's current medications (the interaction and double medication warnings of the hits).
        /// </summary>
        public List<LibItemInfo> CurrentMedications { get; set; }

        /// <summary>
        /// Passed to the Helfo and fixed-list searches only.
        /// </summary>
        public IList<string> IgnoreLegemiddelIds { get; set; }

        /// <summary>
        /// The three fixed lists feed only the LimitedResultSet search; each null list is sent as
        /// an empty one.
        /// </summary>
        public List<Tuple<string, Guid>> FixedListOfMedicationOppfIds { get; set; }

        public List<Guid> FixedListOfFreetextIds { get; set; }

        public IList<Guid> FixedListOfPreparationIds { get; set; }

        /// <summary>
        /// Passed to the Helfo and fixed-list searches only.
        /// </summary>
        public MedicineTypeFilter OpioidFilter { get; set; }

        /// <summary>
        /// CurrentSearchMedicationId is used by the same-active-ingredient search.
        /// CurrentSearchMedicationType is used by that search and by the cave search.
        /// </summary>
        public string CurrentSearchMedicationId { get; set; }

        public MedicationType CurrentSearchMedicationType { get; set; }

        /// <summary>
        /// Used only by the cave search.
        /// </summary>
        public string ExistingCaveMedicationId { get; set; }

        /// <summary>
        /// The institution whose internal list a new template is searched in.
        /// </summary>
        public Guid? InstitutionId { get; set; }

        /// <summary>
        /// The presenter sets these and the view binds them. Of them, only SideBoxesVisibility is
        /// read here, in LoadSelectedItemDetails.
        /// </summary>
        public Visibility OriginalNameLabelVisibility { get; set; } = Visibility.Collapsed;
        public Visibility AddPreparationButtonVisibility { get; set; } = Visibility.Visible;
        public Visibility AddFreeTextMedicationButtonVisibility { get; set; } = Visibility.Visible;
        public Visibility SearchInFilterVisibility { get; set; } = Visibility.Visible;
        public Visibility PreparationCheckBoxVisibility { get; set; } = Visibility.Visible;
        public Visibility DosingColumnVisibility { get; set; } = Visibility.Visible;
        public Visibility MengdeColumnVisibility { get; set; } = Visibility.Visible;
        public Visibility AtcColumnVisibility { get; set; } = Visibility.Visible;
        public Visibility StrengthColumnVisibility { get; set; } = Visibility.Visible;
        public Visibility FormColumnVisibility { get; set; } = Visibility.Visible;
        public Visibility VirkestoffColumnVisibility { get; set; } = Visibility.Visible;
        public Visibility IColumnVisibility { get; set; } = Visibility.Visible;
        public Visibility TdlColumnVisibility { get; set; } = Visibility.Visible;
        public Visibility RemoveFromInternListeButtonVisibility { get; set; } = Visibility.Visible;
        public Visibility ExternalInformationVisibility { get; set; } = Visibility.Visible;
        public Visibility MedicationWarningsVisibility { get; set; } = Visibility.Visible;
        public Visibility FilterAreaVisibility { get; set; } = Visibility.Visible;
        public Visibility SideBoxesVisibility { get; set; } = Visibility.Visible;
        public Visibility TypeFilterVisibility { get; set; } = Visibility.Visible;
        public Visibility SimpleSearchVisibility { get; set; } = Visibility.Visible;

        #endregion

        #region Search

        public string SearchString
        {
            get { return searchString; }
            set
            {
                // A null text is stored as empty, so the getter does not return null.
                searchString = value ?? string.Empty;
                RaisePropertyChanged(() => SearchString);
            }
        }

        public bool IsCheckedFest
        {
            get { return isCheckedFest; }
            // Each check box setter raises its change. Once PrepareCallbacks has run, that change
            // re-filters the kept hits without a new search.
            set { isCheckedFest = value; RaisePropertyChanged(() => IsCheckedFest); }
        }

        public bool IsCheckedInternListe
        {
            get { return isCheckedInternListe; }
            set { isCheckedInternListe = value; RaisePropertyChanged(() => IsCheckedInternListe); }
        }

        public bool IsCheckedMerkevare
        {
            get { return isCheckedMerkevare; }
            set { isCheckedMerkevare = value; RaisePropertyChanged(() => IsCheckedMerkevare); }
        }

        public bool IsCheckedPakning
        {
            get { return isCheckedPakning; }
            set { isCheckedPakning = value; RaisePropertyChanged(() => IsCheckedPakning); }
        }

        public bool IsCheckedVirkestoff
        {
            get { return isCheckedVirkestoff; }
            set { isCheckedVirkestoff = value; RaisePropertyChanged(() => IsCheckedVirkestoff); }
        }

        public bool IsCheckedPreparation
        {
            get { return isCheckedPreparation; }
            set { isCheckedPreparation = value; RaisePropertyChanged(() => IsCheckedPreparation); }
        }

        /// <summary>
        /// The hits shown (the search's hits through the check boxes).
        /// </summary>
        public ObservableCollection<DataGridItem> SearchResult
        {
            get { return searchResult; }
            private set
            {
                searchResult = value;
                RaisePropertyChanged(() => SearchResult);
            }
        }

        /// <summary>
        /// The highlighted hit; after Select, the chosen one.
        /// </summary>
        public DataGridItem SelectedItem
        {
            get { return selectedItem; }
            set
            {
                // Each new highlight updates CanSelect and CanViewHyperlink and calls the search
                // service for the side boxes. Setting null clears them.
                selectedItem = value;
                RaisePropertyChanged(() => SelectedItem);
                CanSelect = value != null;
                RaisePropertyChanged(() => CanViewHyperlink);
                LoadSelectedItemDetails();
            }
        }

        public bool CanSelect
        {
            get { return canSelect; }
            set
            {
                canSelect = value;
                RaisePropertyChanged(() => CanSelect);
            }
        }

        /// <summary>
        /// The user has sorted the hits by a column: the default order can be restored.
        /// </summary>
        public bool CanDefaultSort
        {
            get { return canDefaultSort; }
            set
            {
                canDefaultSort = value;
                RaisePropertyChanged(() => CanDefaultSort);
            }
        }

        public IList<Vilkar> Conditions
        {
            get { return conditions; }
            private set { conditions = value; RaisePropertyChanged(() => Conditions); }
        }

        public IList<Refusjonsgruppe> Reimbursements
        {
            get { return reimbursements; }
            private set { reimbursements = value; RaisePropertyChanged(() => Reimbursements); }
        }

        public SearchItemDetails SelectedItemDetails
        {
            get { return selectedItemDetails; }
            private set { selectedItemDetails = value; RaisePropertyChanged(() => SelectedItemDetails); }
        }

        /// <summary>
        /// The external information sources of the user's institution (the view's menu).
        /// </summary>
        public IList<Hyperlink> Hyperlinks
        {
            // Returns a new empty list when there is no context or it has no hyperlinks.
            get { return Context != null && Context.ResponsibleInstitutionHyperlinks != null ? Context.ResponsibleInstitutionHyperlinks : new List<Hyperlink>(); }
        }

        public bool CanViewHyperlink
        {
            get { return SelectedItem != null; }
        }

        #endregion

        #region Result (read by the S11 presenter)

        /// <summary>
        /// The result fields the presenter reads after the dialog closes. Select, the prescribe
        /// paths of AddFreeTextMedication and AddPreparation, and Cancel reset them all through
        /// ClearSelection first.
        /// </summary>
        public Common.DataModel.Forskrivning.V2013_10_08.Virkestoff SelectedVirkestoff { get; private set; }
        public LegemiddelMerkevare SelectedLegemiddelMerkevare { get; private set; }
        public IOppfLegemiddel SelectedLegemiddel { get; private set; }
        public string SelectedDose { get; private set; }
        public IList<KortdoseAndDoseUnit> SelectedItemKortdoses { get; private set; }
        public MedicationWarnings MedicationWarnings { get; private set; }
        public bool ShouldNewFreetextMedicationBePrescribed { get; private set; }
        public Preparation SelectedPreparation { get; private set; }
        public FreeTextMedication SelectedFreeTextMedication { get; private set; }
        /// <summary>
        /// Guid.Empty means the pick was not an internal list template.
        /// </summary>
        public Guid SelectedTemplateId { get; private set; }
        public bool IsDefinedAsAnticoagulant { get; private set; }
        public MedicineSearchResultItem CurrentSearchMedicineSearchResultItem { get; private set; }

        #endregion

        /// <summary>
        /// Called once the mode is set: the user's saved choices (where allowed) and the reactions
        /// to the search text and check boxes.
        /// </summary>
        public void PrepareCallbacks()
        {
            if (callbacksPrepared)
            {
                return;
            }

            callbacksPrepared = true;
            var preferences = GetSearchPreferences();
            // Saved choices apply only when the mode allows them, they exist, and the user has
            // searched before. Otherwise the check boxes keep their current values.
            if (IsSearchPreferencesAllowed && preferences != null && !preferences.IsFirstSearch)
            {
                // These setters run before the callbacks below are registered, so loading the
                // choices does not trigger ApplyFilter.
                IsCheckedMerkevare = preferences.SearchMedicine;
                IsCheckedPakning = preferences.SearchPackage;
                IsCheckedVirkestoff = preferences.SearchActiveIngredient;
                IsCheckedFest = preferences.SearchFest;
                // The internal list stays unchecked in a mode that disables it, even if the user
                // saved it as checked.
                IsCheckedInternListe = preferences.SearchInternalList && SearchInternalEnabled;
                IsCheckedPreparation = preferences.SearchPreparation;
            }

            // A text change searches only when the trimmed text differs from the last one
            // searched.
            CallbackFor(x => x.SearchString).Is(SearchIfChanged);
            CallbackFor(x => x.IsCheckedFest).Is(ApplyFilter);
            CallbackFor(x => x.IsCheckedInternListe).Is(ApplyFilter);
            CallbackFor(x => x.IsCheckedMerkevare).Is(ApplyFilter);
            CallbackFor(x => x.IsCheckedPakning).Is(ApplyFilter);
            CallbackFor(x => x.IsCheckedVirkestoff).Is(ApplyFilter);
            CallbackFor(x => x.IsCheckedPreparation).Is(ApplyFilter);

            // The first search runs only when no hits are shown yet. Because lastSearchString is
            // still null, SearchIfChanged does search, even with an empty text.
            if (SearchResult.Count == 0)
            {
                SearchIfChanged();
            }
        }

        /// <summary>
        /// Searches the text the way the mode says. Fixed-list and same-active-ingredient modes search
        /// without a text; the others need MinimumSearchStringLength characters.
        /// </summary>
        public void Search()
        {
            var criteria = (SearchString ?? string.Empty).Trim();
            // Recorded before the length check, so a too short text is not searched again until it
            // changes.
            lastSearchString = criteria;
            // The fixed-list and same-active-ingredient modes search even with fewer than
            // MinimumSearchStringLength characters, including an empty text.
            var searchesWithoutText = SearchType == S11SearchType.LimitedResultSet || SearchType == S11SearchType.ConstrainedByVirkestoffList;
            if (!searchesWithoutText && criteria.Length < MinimumSearchStringLength)
            {
                // A too short text clears the shown hits rather than leaving the previous ones.
                SetSearchResult(new List<MedicineSearchResultItem>());
                return;
            }

            // Guid.Empty stands for no patient in context; the same-active-ingredient search turns
            // it into null below.
            var patientId = Context != null && Context.Patient != null ? Context.Patient.Id : Guid.Empty;
            var simple = IsSimpleSearch();
            Action<IResult<IEnumerable<MedicineSearchResultItem>>> callback = result =>
            {
                // A null or failed result leaves the previous hits in place. A successful one with
                // a null Value shows no hits.
                if (result != null && result.Successful)
                {
                    SetSearchResult((result.Value ?? Enumerable.Empty<MedicineSearchResultItem>()).ToList());
                }
            };

            // The default branch covers the normal search and any other mode not listed.
            switch (SearchType)
            {
                case S11SearchType.Cave:
                    medicationSearchService.SearchForCaveMedicine(ExistingCaveMedicationId, CurrentSearchMedicationType, criteria, patientId, simple, callback);
                    break;
                case S11SearchType.Virkestoff:
                case S11SearchType.DynamicReportsVirkestoffFilter:
                    medicationSearchService.SearchForActiveIngredients(criteria, simple, callback);
                    break;
                case S11SearchType.Helfo:
                    medicationSearchService.SearchForMerkevareOnly(criteria, patientId, OpioidFilter, IgnoreLegemiddelIds, simple, callback);
                    break;
                case S11SearchType.LimitedResultSet:
                    // Each null fixed list is sent as an empty list.
                    medicationSearchService.SearchUsingIds(FixedListOfMedicationOppfIds ?? new List<Tuple<string, Guid>>(), FixedListOfFreetextIds ?? new List<Guid>(),
                        FixedListOfPreparationIds ?? new List<Guid>(), patientId, GetInteractionMedications(), IgnoreLegemiddelIds, OpioidFilter, simple, callback);
                    break;
                case S11SearchType.ConstrainedByVirkestoffList:
                    medicationSearchService.SearchBySameVirkestoffList(criteria, CurrentSearchMedicationId, CurrentSearchMedicationType, SearchVaccinations,
                        patientId != Guid.Empty ? (Guid?)patientId : null, GetInteractionMedications(), callback);
                    break;
                case S11SearchType.PreparationItem:
                    medicationSearchService.SearchForPreparationIngredient(criteria, simple, callback);
                    break;
                case S11SearchType.NewTemplate:
                    medicationSearchService.SearchForNewTemplateMedication(criteria, SearchVaccinations, simple, InstitutionId, callback);
                    break;
                case S11SearchType.NoPatient:
                    medicationSearchService.SearchNoPatient(criteria, simple, callback);
                    break;
                case S11SearchType.DynamicReportsMedicationFilter:
                    medicationSearchService.SearchForDynamicReportsFiltering(criteria, simple, callback);
                    break;
                default:
                    medicationSearchService.Search(criteria, SearchVaccinations, patientId, GetInteractionMedications(), simple, GetInstitutionId(), callback);
                    break;
            }
        }

        /// <summary>
        /// New templates of an administrator are searched in the given institution's internal list,
        /// else in that of the user's institution.
        /// </summary>
        public void GetInstitutionIdForAdmin(Guid? institutionId, Guid? initialOrgId)
        {
            // Example: with institutionId null, the user's responsible institution id is used, or
            // null when the context has none.
            InstitutionId = institutionId ?? GetInstitutionId();
        }

        /// <summary>
        /// Picks the highlighted hit (with no particular short dose).
        /// </summary>
        public void Select()
        {
            Select(SelectedItem, null);
        }

        public void Cancel()
        {
            // Clearing first makes the presenter see that nothing was picked.
            ClearSelection();
            navigator.Close(this);
        }

        /// <summary>
        /// Restores the hits' default order after the user sorted by a column.
        /// </summary>
        public void DefaultSort()
        {
            var selected = SelectedItem;
            // Rebinding a copy of the same rows as a new collection replaces the grid's source.
            // The highlight is put back afterwards, which reloads its side boxes.
            SearchResult = new ObservableCollection<DataGridItem>(SearchResult);
            SelectedItem = selected;
            CanDefaultSort = false;
        }

        /// <summary>
        /// Registers a free text medication (S13); one the user chose to prescribe is picked at once.
        /// </summary>
        public void AddFreeTextMedication()
        {
            // The last argument is true when the user cannot manage local medications. A null
            // tuple or a null Item1 means nothing was registered.
            var result = s13Presenter.CreateNewFreeTextMedication(SearchVaccinations, CanPrescribeFreetext, !CanManageLocalMedications());
            if (result == null || result.Item1 == null)
            {
                return;
            }

            // Item2 asks for the new medication to be prescribed at once: it becomes the pick,
            // flagged by ShouldNewFreetextMedicationBePrescribed, and the dialog closes.
            if (result.Item2)
            {
                ClearSelection();
                SelectedFreeTextMedication = result.Item1;
                SelectedLegemiddelMerkevare = result.Item1.LegemiddelMerkevare;
                ShouldNewFreetextMedicationBePrescribed = true;
                navigator.Close(this);
                return;
            }

            // Otherwise the search runs again so the new medication can show among the hits. With
            // a too short text in the normal mode, this empties the hits instead.
            Search();
        }

        /// <summary>
        /// Registers a preparation (S14); one the user chose to prescribe is picked at once.
        /// </summary>
        public void AddPreparation()
        {
            // As with free text: the argument is true when the user cannot manage local
            // medications, and Item2 asks for the new preparation to be picked at once.
            var result = s14Presenter.CreateNewPreparation(!CanManageLocalMedications());
            if (result == null || result.Item1 == null)
            {
                return;
            }

            if (result.Item2)
            {
                ClearSelection();
                SelectedPreparation = result.Item1;
                navigator.Close(this);
                return;
            }

            Search();
        }

        /// <summary>
        /// Takes the highlighted internal list item (a template) off the internal list.
        /// </summary>
        public void RemoveFromInternListe()
        {
            var item = SelectedItem;
            // Only an internal list hit can be removed, and only while the mode allows it.
            if (!CanRemoveFromInternListe || item == null || !item.IsInternallist)
            {
                return;
            }

            // Index 0 is Yes. No (index 1) is both the default and the cancel button, so Enter or
            // Escape keeps the item.
            if (messageBoxPresenter.ShowQuestion(I18N.S11RemoveFromInternalList, item.Name, MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo).DefaultAndCancelButtonIndexesAre(1, 1)) != 0)
            {
                return;
            }

            // An internal list hit's search id is its template's id.
            vibService.DeleteTemplate(item.Item.Id);
            // The item is dropped from the kept hits and the rows are rebuilt without a server
            // search; the rebuild also resets the highlight.
            searchResultItems.Remove(item.Item);
            ApplyFilter();
        }

        /// <summary>
        /// Shows the medication warnings of the highlighted hit for the context patient (S50).
        /// </summary>
        public void ViewMedicationWarnings()
        {
            var item = SelectedItem;
            if (item == null || Context == null || Context.Patient == null)
            {
                return;
            }

            // Substance and vaccine hits have no warnings, so nothing is shown for them.
            if (!HasWarnings(item.Item))
            {
                return;
            }

            var warnings = medicationSearchService.GetMedicationWarningsBySearchId(Context.Patient.Id, item.Item.Id, GetServerItemType(item.Item), GetInteractionMedications());
            // A null answer is shown as an empty warning list; the active ingredient names come
            // from the hit.
            s50Presenter.ShowMedicationWarningList(warnings ?? new MedicationWarnings(), item.Name, null, GetActiveIngredientNames(item.Item));
        }

        public void ViewSpcInformation()
        {
            var item = SelectedItem;
            if (item == null)
            {
                return;
            }

            // Only a FEST legemiddel with an SPC link opens a page. Templates, substances, free
            // texts and preparations resolve to null here and open nothing.
            var legemiddel = GetOppfLegemiddel(item.Item);
            if (legemiddel != null && legemiddel.Legemiddel != null && legemiddel.Legemiddel.SpcLink != null)
            {
                webBrowser.ViewSpcInformation(legemiddel.Legemiddel.SpcLink.ToString());
            }
        }

        public void OpenHyperlink(Hyperlink hyperlink)
        {
            var item = SelectedItem;
            if (hyperlink == null || item == null)
            {
                return;
            }

            // The link is opened with the highlighted hit's name, form and strength, ATC code,
            // name and active ingredient.
            webBrowser.OpenExternalLink(hyperlink.Url, item.NavnFormStyrke, item.Atc, item.Name, item.Virkestoff);
        }

        /// <summary>
        /// Shared by the Select button (with no dose) and each row's dose callback (with its short
        /// dose). It fills the result fields and closes the dialog.
        /// </summary>
        private void Select(DataGridItem item, DataGridItemDosage dosage)
        {
            if (item == null)
            {
                return;
            }

            // Cleared first so fields from an earlier pick cannot mix with this one.
            ClearSelection();
            var hit = item.Item;
            CurrentSearchMedicineSearchResultItem = hit;
            SelectedItemKortdoses = hit.Dosing;
            // For example, a dose whose ShortDose has V set gives SelectedDose that V; with no
            // dosage, SelectedDose is null.
            SelectedDose = dosage != null && dosage.ShortDose != null ? dosage.ShortDose.V : null;

            // Only one branch runs, so only one of the template id, substance, free text,
            // preparation or FEST legemiddel is filled.
            if (SearchResultTypeFilter.IsInternalListHit(hit))
            {
                SelectedTemplateId = medicationSearchService.GetTemplateIdBySearchId(hit.Id);
            }
            else if (IsSubstanceHit(hit))
            {
                var virkestoff = medicationSearchService.GetOppfVirkestoffBySearchId(hit.Id);
                SelectedVirkestoff = virkestoff != null ? virkestoff.Virkestoff : null;
            }
            else
            {
                switch (hit.Type)
                {
                    case MedicineSearchResultItemType.FreeTextMedication:
                        SelectedFreeTextMedication = medicationSearchService.GetFreeTextMedicationBySearchId(hit.Id);
                        SelectedLegemiddelMerkevare = SelectedFreeTextMedication != null ? SelectedFreeTextMedication.LegemiddelMerkevare : null;
                        break;
                    case MedicineSearchResultItemType.Preparation:
                        SelectedPreparation = medicationSearchService.GetPreparation(hit.Id);
                        break;
                    default:
                        SelectedLegemiddel = GetOppfLegemiddel(hit);
                        // SelectedLegemiddelMerkevare stays null when the legemiddel found is not
                        // an OppfLegemiddelMerkevare.
                        var merkevare = SelectedLegemiddel as OppfLegemiddelMerkevare;
                        SelectedLegemiddelMerkevare = merkevare != null ? merkevare.LegemiddelMerkevare : null;
                        break;
                }
            }

            // A template or a brand, package or legemiddelvirkestoff hit stands for FEST medication:
            // whether it is an anticoagulant goes with it.
            if (SelectedLegemiddel != null || SelectedTemplateId != Guid.Empty)
            {
                // A hit with no active ingredient list sends an empty id list together with its
                // ATC code.
                var ingredientIds = (hit.ActiveIngredients ?? new List<MedicationSearchResultActiveIngredient>()).Select(x => x.VirkestoffId).ToList();
                IsDefinedAsAnticoagulant = medicationSearchService.GetIsDefinedAsAnticoagulant(ingredientIds, hit.AtcCode);
            }

            // Warnings are fetched only in modes that ask for them, with a patient in context, and
            // for hit types that have warnings.
            if (ShowMedicationWarnings && Context != null && Context.Patient != null && HasWarnings(hit))
            {
                MedicationWarnings = medicationSearchService.GetMedicationWarningsBySearchId(Context.Patient.Id, hit.Id, GetServerItemType(hit), GetInteractionMedications());
            }

            // The field is set directly rather than the property, so no change is raised and no
            // side box details are reloaded while the dialog closes.
            selectedItem = item;
            navigator.Close(this);
        }

        private void ClearSelection()
        {
            SelectedVirkestoff = null;
            SelectedLegemiddelMerkevare = null;
            SelectedLegemiddel = null;
            SelectedDose = null;
            SelectedItemKortdoses = null;
            MedicationWarnings = null;
            ShouldNewFreetextMedicationBePrescribed = false;
            SelectedPreparation = null;
            SelectedFreeTextMedication = null;
            SelectedTemplateId = Guid.Empty;
            IsDefinedAsAnticoagulant = false;
            CurrentSearchMedicineSearchResultItem = null;
            // The field is set directly, so clearing raises no change and loads no side box
            // details.
            selectedItem = null;
        }

        private void SearchIfChanged()
        {
            // Example: after searching "abc", typing "abc " trims to the same text and does not
            // search again.
            if ((SearchString ?? string.Empty).Trim() != lastSearchString)
            {
                Search();
            }
        }

        private void SetSearchResult(IList<MedicineSearchResultItem> items)
        {
            searchResultItems = items;
            ApplyFilter();
        }

        /// <summary>
        /// The hits through the check boxes; modes that hide the type filter show every hit.
        /// </summary>
        private void ApplyFilter()
        {
            // These modes hide the type filter, so every non-null hit is shown whatever the check
            // boxes say.
            var showAll = SearchType == S11SearchType.Virkestoff || SearchType == S11SearchType.DynamicReportsVirkestoffFilter
                          || SearchType == S11SearchType.LimitedResultSet || SearchType == S11SearchType.ConstrainedByVirkestoffList;
            var filter = new SearchResultTypeFilter
            {
                Fest = IsCheckedFest,
                InternalList = IsCheckedInternListe && SearchInternalEnabled,
                Merkevare = IsCheckedMerkevare,
                Pakning = IsCheckedPakning,
                Virkestoff = IsCheckedVirkestoff,
                Preparation = IsCheckedPreparation,
                FreeText = CanPrescribeFreetext
            };

            var rows = new ObservableCollection<DataGridItem>();
            // Null hits are skipped in every mode.
            foreach (var hit in searchResultItems.Where(x => x != null && (showAll || filter.Shows(x))))
            {
                // The row variable is declared before it is assigned. The dose callback captures
                // the variable, so when it runs it sees this row.
                DataGridItem row = null;
                row = new DataGridItem(hit, dosage => Select(row, dosage), I18N, caveTooltipDecorator);
                rows.Add(row);
            }

            SearchResult = rows;
            // Fresh rows are in default order, so there is no sort to undo.
            CanDefaultSort = false;
            // A single hit is highlighted at once, which enables Select and loads its side boxes.
            // With zero or several hits, nothing is highlighted.
            SelectedItem = rows.Count == 1 ? rows[0] : null;
        }

        private void LoadSelectedItemDetails()
        {
            var item = SelectedItem;
            // The side boxes are emptied when nothing is highlighted, when they are hidden, or
            // when the hit is a substance.
            if (item == null || SideBoxesVisibility != Visibility.Visible || IsSubstanceHit(item.Item))
            {
                Conditions = new List<Vilkar>();
                Reimbursements = new List<Refusjonsgruppe>();
                SelectedItemDetails = null;
                return;
            }

            var type = GetServerItemType(item.Item);
            // Free text, preparation and vaccine hits count as not in FEST; templates and the
            // other FEST types do.
            var inFest = type != MedicineSearchResultItemType.FreeTextMedication && type != MedicineSearchResultItemType.Preparation
                         && type != MedicineSearchResultItemType.Vaccine;
            // Conditions are fetched for every type, with the inFest flag passed along.
            // Reimbursement groups and details are fetched only for FEST hits.
            Conditions = (medicationSearchService.GetVilkarBySearchId(type, item.Item.Id, inFest) ?? Enumerable.Empty<Vilkar>()).ToList();
            Reimbursements = inFest
                ? (medicationSearchService.GetRefusjonsgruppeBySearchId(type, item.Item.Id) ?? Enumerable.Empty<Refusjonsgruppe>()).ToList()
                : new List<Refusjonsgruppe>();
            SelectedItemDetails = inFest ? medicationSearchService.GetDetailsBySearchId(type, item.Item.Id) : null;
        }

        private IOppfLegemiddel GetOppfLegemiddel(MedicineSearchResultItem hit)
        {
            // Templates and substances have no FEST legemiddel, so callers get null for them.
            if (SearchResultTypeFilter.IsInternalListHit(hit) || IsSubstanceHit(hit))
            {
                return null;
            }

            switch (hit.Type)
            {
                case MedicineSearchResultItemType.LegemiddelMerkevare:
                // A vaccine hit is looked up as a brand.
                case MedicineSearchResultItemType.Vaccine:
                    return medicationSearchService.GetOppfLegemiddelMerkevareBySearchId(hit.Id);
                case MedicineSearchResultItemType.LegemiddelPakning:
                    return medicationSearchService.GetOppfLegemiddelpakningBySearchId(hit.Id);
                case MedicineSearchResultItemType.LegemiddelVirkestoff:
                // Outside the substance modes, a "V" hit is a legemiddelvirkestoff and is looked
                // up as one.
                case MedicineSearchResultItemType.Virkestoff:
                    return medicationSearchService.GetOppfLegemiddelvirkestoffBySearchId(hit.Id);
                default:
                    return null;
            }
        }

        /// <summary>
        /// In the active ingredient and intolerance searches a "V" hit is an active ingredient (a
        /// substance); elsewhere it is a legemiddelvirkestoff.
        /// </summary>
        private bool IsSubstanceHit(MedicineSearchResultItem hit)
        {
            // Example: a Virkestoff hit counts as a substance in the Virkestoff,
            // DynamicReportsVirkestoffFilter and Cave modes. In the normal mode it does not.
            return hit.Type == MedicineSearchResultItemType.Virkestoff
                   && (SearchType == S11SearchType.Virkestoff || SearchType == S11SearchType.DynamicReportsVirkestoffFilter || SearchType == S11SearchType.Cave);
        }

        /// <summary>
        /// The item type the search service's detail, condition and warning look-ups take: a
        /// template for an internal list hit, "Virkestoff" for a legemiddelvirkestoff.
        /// </summary>
        private static MedicineSearchResultItemType GetServerItemType(MedicineSearchResultItem hit)
        {
            // An internal list hit becomes Template whatever its own type is.
            if (SearchResultTypeFilter.IsInternalListHit(hit))
            {
                return MedicineSearchResultItemType.Template;
            }

            // Example: LegemiddelVirkestoff becomes Virkestoff; any other type is passed on
            // unchanged.
            return hit.Type == MedicineSearchResultItemType.LegemiddelVirkestoff ? MedicineSearchResultItemType.Virkestoff : hit.Type;
        }

        /// <summary>
        /// The search service has warnings for brands, packages, legemiddelvirkestoff, free texts,
        /// preparations and templates.
        /// </summary>
        private bool HasWarnings(MedicineSearchResultItem hit)
        {
            return !IsSubstanceHit(hit) && hit.Type != MedicineSearchResultItemType.Vaccine;
        }

        private static IList<string> GetActiveIngredientNames(MedicineSearchResultItem hit)
        {
            // When the hit has no active ingredient list, its single ActiveIngredient is used
            // instead.
            return hit.ActiveIngredients != null && hit.ActiveIngredients.Any()
                ? hit.ActiveIngredients.Select(x => x.Name).ToList()
                : new List<string> { hit.ActiveIngredient };
        }

        private IList<InteractionMedication> GetInteractionMedications()
        {
            // A null medication list is sent as empty before filtering.
            return interactionMedicationBuilder.FilterAndGetInteractionMedications(CurrentMedications ?? new List<LibItemInfo>());
        }

        private Guid? GetInstitutionId()
        {
            // Null when there is no context or no responsible institution.
            return Context != null && Context.ResponsibleInstitution != null ? (Guid?)Context.ResponsibleInstitution.InstitutionId : null;
        }

        /// <summary>
        /// The user's saved search choices; null when the user has none.
        /// </summary>
        private MedicineSearch GetSearchPreferences()
        {
            return Context != null && Context.User != null && Context.User.Preferences != null ? Context.User.Preferences.MedicineSearch : null;
        }

        private bool IsSimpleSearch()
        {
            var preferences = GetSearchPreferences();
            // A user with no saved choices gets the full search.
            return preferences != null && preferences.SimpleSearch;
        }

        private bool CanManageLocalMedications()
        {
            // With no context or no user this returns false, so the dialogs are told the user
            // cannot manage local medications.
            return Context != null && Context.User != null && checkUserPrivilege.CanManageLocalMedications(Context.User);
        }
    }
}
