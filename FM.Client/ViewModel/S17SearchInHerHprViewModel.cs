/*
 * Backs a popup for searching and picking an organisation, person or service from an address
 * register, a health-personnel registry or the local user list, and for returning the pick as a
 * selected item and optionally a prescriber. Search, Select and the paging commands call into the
 * injected search services. Their asynchronous results come back through SearchCallback,
 * ValidateItemsCallback and ArLoadDetailCallback, which rebuild Items, ResultPaging and
 * SearchResultState. Most bindable properties are wired together in RegisterCallbacks, so setting
 * one property, such as a search-type flag, registry choice or filter, re-lays out the view or
 * clears paging. A host must call Initialize or InitForFaxReseptRecipient after construction to
 * pick the mode before showing the popup.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using FM.Client.Components;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.DataModel;

#endregion

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS17)]
    public class S17SearchInHerHprViewModel : ViewModelBase<S17SearchInHerHprViewModel>, IPopupViewModel
    {
        /// <summary>
        /// Searches are enabled only once the text has at least this many characters: "ab" keeps
        /// the search button disabled, "abc" enables it if CanSearch is also true.
        /// </summary>
        private const int MinimumSearchStringLength = 3;

        /// <summary>
        /// Role names passed to the local user search, and as a role filter to both registry person
        /// searches when AllowLocalUsers is set; otherwise those searches get an empty list.
        /// </summary>
        private readonly List<string> localRoles = new List<string> { "Doctor", "Dentist", "Midwife", "Helsesoster" };

        private bool canSelect;

        private bool canSearch;

        private string searchString;

        private string searchResults;

        private SearchResultPaging resultPagingInfo;

        private Visibility nextResultPageVisibility;

        private Visibility previousResultPageVisibility;

        private int pageSize;

        private int page;

        private string title;

        private List<CodedString> organizationTypes;

        private ObservableCollection<CodedValueWithHeader> serviceTypes;

        private List<CodedString> municipalities;

        private CodedString selectedOrganizationType;

        private CodedValueWithHeader selectedServiceType;

        private CodedString selectedMunicipality;

        private SearchItem selectedItem;

        private ObservableCollection<SearchItem> items;

        private ICollectionView itemsCollectionView;

        private bool isSearchingForOrganization;

        private Visibility organizationFilteringVisibility;

        private bool isSearchingForPerson;

        private bool isSearchingForService;

        private bool canSearchForServices;

        private bool canSearchForPersons;

        private bool canSearchForOrganizations;

        private bool allowLocalUsers;

        private bool allowRemotePersons;

        private Visibility serviceFilteringVisibility;

        private Visibility registryFilteringVisibility;

        private bool searchingForServiceEnabled;

        private bool includeInactiveItems;

        private bool canIncludeInactiveItems;

        private bool excludeBandagistInSearch;

        private bool shouldFocusPersonOrOrganization;

        private bool isSearchEnabled;

        private IList<CodedString> allowedOrganizationTypes;

        private Visibility showLocalUserVisibility;

        private bool searchAr;

        private bool searchLocalUsers;

        private bool canSearchRegister;

        private Prescriber selectedPrescriber;

        private bool searchForPrescriber;

        private Visibility searchByVisibility;

        private bool searchHpRegistry;

        private string searchHintWaterMarkText;

        private Visibility hprVisibility;

        private Visibility arVisibility;

        private Visibility inactiveVisibility;

        /// <summary>
        /// Null when the current user has no stored preference; the AllowRemotePersons callback
        /// then clears both registry flags.
        /// </summary>
        private LastSearchRegistrySelection? lastRegistrySelected;

        /// <summary>
        /// Set to true before every search and local load; nothing in this class reads it back.
        /// </summary>
        private bool setDefaultSorting;

        /// <summary>
        /// OkNoData until a load or search returns at least one item, then Ok.
        /// </summary>
        private DataProgressState searchResultState;

        private string selectBtnCaption;

        private string cancelBtnCaption;

        private readonly IViewNavigator navigator;

        private readonly IAddressRegisterSearchService arService;

        private readonly IUserService userService;

        private readonly IHpRegistrySearchService hprService;

        private readonly IClock clock;

        /// <summary>
        /// Hook supplied by the host through Initialize, or forced to always return true by
        /// InitForFaxReseptRecipient. Select calls it for address-register items without an HPR id.
        /// A false return or a null hook skips the detail fetch, and the dialog still closes.
        /// </summary>
        private Func<IArItem, bool> LoadDetailForSelectedItem { get; set; }

        public bool CanSelect
        {
            get => canSelect;

            set
            {
                canSelect = value;
                RaisePropertyChanged("CanSelect");
            }
        }

        public bool CanSearch
        {
            get => canSearch;

            set
            {
                canSearch = value;
                RaisePropertyChanged("CanSearch");
            }
        }

        public string SearchString
        {
            get => searchString;

            set
            {
                searchString = value;
                RaisePropertyChanged("SearchString");
            }
        }

        public string SearchResults
        {
            get => searchResults;

            set
            {
                searchResults = value;
                RaisePropertyChanged("SearchResults");
            }
        }

        public SearchResultPaging ResultPaging
        {
            get => resultPagingInfo;

            set
            {
                resultPagingInfo = value;
                RaisePropertyChanged("ResultPaging");
            }
        }

        public Visibility NextResultPageVisibility
        {
            get => nextResultPageVisibility;

            set
            {
                nextResultPageVisibility = value;
                RaisePropertyChanged("NextResultPageVisibility");
            }
        }

        public Visibility PreviousResultPageVisibility
        {
            get => previousResultPageVisibility;

            set
            {
                previousResultPageVisibility = value;
                RaisePropertyChanged("PreviousResultPageVisibility");
            }
        }

        public int PageSize
        {
            get => pageSize;

            set
            {
                pageSize = value;
                RaisePropertyChanged("PageSize");
            }
        }

        public int Page
        {
            get => page;

            set
            {
                page = value;
                RaisePropertyChanged("Page");
            }
        }

        public string Title
        {
            get => title;

            set
            {
                title = value;
                RaisePropertyChanged("Title");
            }
        }

        public List<CodedString> OrganizationTypes
        {
            get => organizationTypes;

            set
            {
                organizationTypes = value;
                RaisePropertyChanged("OrganizationTypes");
            }
        }

        public ObservableCollection<CodedValueWithHeader> ServiceTypes
        {
            get => serviceTypes;

            set
            {
                serviceTypes = value;
                RaisePropertyChanged("ServiceTypes");
            }
        }

        public List<CodedString> Municipalities
        {
            get => municipalities;

            set
            {
                municipalities = value;
                RaisePropertyChanged("Municipalities");
            }
        }

        public CodedString SelectedOrganizationType
        {
            get => selectedOrganizationType;

            set
            {
                selectedOrganizationType = value;
                RaisePropertyChanged("SelectedOrganizationType");
            }
        }

        public CodedValueWithHeader SelectedServiceType
        {
            get => selectedServiceType;

            set
            {
                selectedServiceType = value;
                RaisePropertyChanged("SelectedServiceType");
            }
        }

        public CodedString SelectedMunicipality
        {
            get => selectedMunicipality;

            set
            {
                selectedMunicipality = value;
                RaisePropertyChanged("SelectedMunicipality");
            }
        }

        public SearchItem SelectedItem
        {
            get => selectedItem;

            set
            {
                selectedItem = value;
                RaisePropertyChanged("SelectedItem");
            }
        }

        public ObservableCollection<SearchItem> Items
        {
            get => items;

            set
            {
                items = value;
                RaisePropertyChanged("Items");
                // The view is rebuilt for every new collection, so sorting and grouping must be
                // applied again each time Items is replaced.
                ItemsCollectionView = CollectionViewSource.GetDefaultView(Items);

                // Set initial sorting embed within the code, since sorting on those header coloumns is suppose to be unavaliable.
                SortColumn = string.Empty;
                // Because SortColumn was just emptied, SortItemSource sees a column change and
                // always starts at Ascending. Without the reset, a second search would flip the
                // Name sort to Descending.
                SortItemSource("Name");
            }
        }

        public ICollectionView ItemsCollectionView
        {
            get => itemsCollectionView;

            set
            {
                itemsCollectionView = value;
                RaisePropertyChanged("ItemsCollectionView");
            }
        }

        public bool IsSearchingForOrganization
        {
            get => isSearchingForOrganization;

            set
            {
                isSearchingForOrganization = value;
                RaisePropertyChanged("IsSearchingForOrganization");
            }
        }

        public Visibility OrganizationFilteringVisibility
        {
            get => organizationFilteringVisibility;

            set
            {
                organizationFilteringVisibility = value;
                RaisePropertyChanged("OrganizationFilteringVisibility");
            }
        }

        public bool IsSearchingForPerson
        {
            get => isSearchingForPerson;

            set
            {
                isSearchingForPerson = value;
                RaisePropertyChanged("IsSearchingForPerson");
            }
        }

        public bool IsSearchingForService
        {
            get => isSearchingForService;

            set
            {
                isSearchingForService = value;
                RaisePropertyChanged("IsSearchingForService");
            }
        }

        public bool CanSearchForServices
        {
            get => canSearchForServices;

            set
            {
                canSearchForServices = value;
                RaisePropertyChanged("CanSearchForServices");
            }
        }

        public bool CanSearchForPersons
        {
            get => canSearchForPersons;

            set
            {
                canSearchForPersons = value;
                RaisePropertyChanged("CanSearchForPersons");
            }
        }

        public bool CanSearchForOrganizations
        {
            get => canSearchForOrganizations;

            set
            {
                canSearchForOrganizations = value;
                RaisePropertyChanged("CanSearchForOrganizations");
            }
        }

        public bool AllowLocalUsers
        {
            get => allowLocalUsers;

            set
            {
                allowLocalUsers = value;
                RaisePropertyChanged("AllowLocalUsers");
            }
        }

        public bool AllowRemotePersons
        {
            get => allowRemotePersons;

            set
            {
                allowRemotePersons = value;
                RaisePropertyChanged("AllowRemotePersons");
            }
        }

        public Visibility ServiceFilteringVisibility
        {
            get => serviceFilteringVisibility;

            set
            {
                serviceFilteringVisibility = value;
                RaisePropertyChanged("ServiceFilteringVisibility");
            }
        }

        public Visibility RegistryFilteringVisibility
        {
            get => registryFilteringVisibility;

            set
            {
                registryFilteringVisibility = value;
                RaisePropertyChanged("RegistryFilteringVisibility");
            }
        }

        public bool SearchingForServiceEnabled
        {
            get => searchingForServiceEnabled;

            set
            {
                searchingForServiceEnabled = value;
                RaisePropertyChanged("SearchingForServiceEnabled");
            }
        }

        public bool IncludeInactiveItems
        {
            get => includeInactiveItems;

            set
            {
                includeInactiveItems = value;
                RaisePropertyChanged("IncludeInactiveItems");
            }
        }

        public bool CanIncludeInactiveItems
        {
            get => canIncludeInactiveItems;

            set
            {
                canIncludeInactiveItems = value;
                RaisePropertyChanged("CanIncludeInactiveItems");
            }
        }

        public bool ExcludeBandagistInSearch
        {
            get => excludeBandagistInSearch;

            set
            {
                excludeBandagistInSearch = value;
                RaisePropertyChanged("ExcludeBandagistInSearch");
            }
        }

        public bool ShouldFocusPersonOrOrganization
        {
            get => shouldFocusPersonOrOrganization;

            set
            {
                shouldFocusPersonOrOrganization = value;
                RaisePropertyChanged("ShouldFocusPersonOrOrganization");
            }
        }

        public bool IsSearchEnabled
        {
            get => isSearchEnabled;
            set
            {
                isSearchEnabled = value;
                RaisePropertyChanged("IsSearchEnabled");
            }
        }

        public IList<CodedString> AllowedOrganizationTypes
        {
            get => allowedOrganizationTypes;
            set
            {
                allowedOrganizationTypes = value;
                RaisePropertyChanged("AllowedOrganizationTypes");
            }
        }

        public Visibility ShowLocalUserVisibility
        {
            get => showLocalUserVisibility;
            set
            {
                showLocalUserVisibility = value;
                RaisePropertyChanged("ShowLocalUserVisibility");
            }
        }

        /// <summary>
        /// Remembers the last sorted column so SortItemSource can tell whether a repeated call on
        /// the same column should toggle the direction.
        /// </summary>
        private string SortColumn { get; set; }

        public ListSortDirection SortDirection { get; set; }

        public bool SearchAr
        {
            get => searchAr;
            set
            {
                searchAr = value;
                RaisePropertyChanged("SearchAr");
            }
        }

        public bool SearchLocalUsers
        {
            get => searchLocalUsers;
            set
            {
                searchLocalUsers = value;
                RaisePropertyChanged("SearchLocalUsers");
            }
        }

        public bool CanSearchRegister
        {
            get => canSearchRegister;
            set
            {
                canSearchRegister = value;
                RaisePropertyChanged("CanSearchRegister");
            }
        }

        public Prescriber SelectedPrescriber
        {
            get => selectedPrescriber;
            set
            {
                selectedPrescriber = value;
                RaisePropertyChanged("SelectedPrescriber");
            }
        }

        public bool SearchForPrescriber
        {
            get => searchForPrescriber;
            set
            {
                searchForPrescriber = value;
                RaisePropertyChanged("SearchForPrescriber");
            }
        }

        public Visibility SearchByVisibility
        {
            get => searchByVisibility;
            set
            {
                searchByVisibility = value;
                RaisePropertyChanged("SearchByVisibility");
            }
        }

        public bool SearchHpRegistry
        {
            get => searchHpRegistry;
            set
            {
                searchHpRegistry = value;
                RaisePropertyChanged("SearchHpRegistry");
            }
        }

        public string SearchHintWaterMarkText
        {
            get => searchHintWaterMarkText;
            set
            {
                searchHintWaterMarkText = value;
                RaisePropertyChanged("SearchHintWaterMarkText");
            }
        }

        public Visibility HprVisibility
        {
            get => hprVisibility;
            set
            {
                hprVisibility = value;
                RaisePropertyChanged("HprVisibility");
            }
        }
        public Visibility ArVisibility
        {
            get => arVisibility;
            set
            {
                arVisibility = value;
                RaisePropertyChanged("ArVisibility");
            }
        }

        public Visibility InactiveVisibility
        {
            get => inactiveVisibility;
            set
            {
                inactiveVisibility = value;
                RaisePropertyChanged("InactiveVisibility");
            }
        }

        public LastSearchRegistrySelection? LastRegistrySelected
        {
            get => lastRegistrySelected;
            set
            {
                lastRegistrySelected = value;
                RaisePropertyChanged("LastRegistrySelected");
            }
        }

        public bool SetDefaultSorting
        {
            get => setDefaultSorting;
            set
            {
                setDefaultSorting = value;
                RaisePropertyChanged("SetDefaultSorting");
            }
        }

        public DataProgressState SearchResultState
        {
            get => searchResultState;

            set
            {
                searchResultState = value;
                RaisePropertyChanged("SearchResultState");
            }
        }

        public string SelectBtnCaption
        {
            get => selectBtnCaption;

            set
            {
                selectBtnCaption = value;
                RaisePropertyChanged("SelectBtnCaption");
            }
        }

        public string CancelBtnCaption
        {
            get => cancelBtnCaption;

            set
            {
                cancelBtnCaption = value;
                RaisePropertyChanged("CancelBtnCaption");
            }
        }

        /// <summary>
        /// All collaborators are held for the lifetime of the popup. The Initialize* calls run
        /// before RegisterCallbacks, so their initial selections are made before any callback is
        /// registered.
        /// </summary>
        public S17SearchInHerHprViewModel(IViewNavigator navigator, IAddressRegisterSearchService arService, IUserService userService, IHpRegistrySearchService hprService, IClock clock)
        {
            this.navigator = navigator;
            this.arService = arService;
            this.userService = userService;
            this.hprService = hprService;
            this.clock = clock;

            InitializeOrganizationTypes();
            InitializeMunicipalCodes();
            InitializeServiceTypes();
            // Organisation search is the starting mode, with all three search types allowed.
            // SetSearchTypeLayout matches none of its branches for that combination, so the filter
            // visibilities are left unchanged until a host narrows the allowed types.
            IsSearchingForOrganization = true;

            CanSearchForOrganizations = true;
            CanSearchForPersons = true;
            CanSearchForServices = true;
            CanIncludeInactiveItems = true;
            CanSearch = true;

            // Page size sent to every remote search. Local storage and local-user results use
            // their own sizes of 10 and 100.
            PageSize = 50;

            Title = I18N.S17Title;
            SearchHintWaterMarkText = I18N.S17SearchFieldWatermark;
            SelectBtnCaption = I18N.S17SelectBtnText;
            CancelBtnCaption = I18N.S17CancelBtnText;

            SearchResults = string.Empty;

            // Must run before RegisterCallbacks, because the AllowRemotePersons callback reads
            // LastRegistrySelected to restore the registry choice.
            LoadLastRegistrySelection();
            RegisterCallbacks();
            InactiveVisibility = Visibility.Collapsed;
            SearchResultState = DataProgressState.OkNoData;

            // Validation fails while nothing is selected, using the localised message.
            RuleFor(x => x.SelectedItem)
                .Must(x => x != null)
                .WithMessage(I18N.S17ValidationErrorSelectedItem, false);
        }

        private void LoadLastRegistrySelection()
        {
            // Null-conditional reads give null when there is no user or no preferences, which the
            // AllowRemotePersons switch treats as no remembered registry.
            LastRegistrySelected = navigator.CurrentContext.User?.Preferences?.LastSearchRegistrySelection;
        }

        private void RegisterCallbacks()
        {
            // Any change to one of the three search-type flags rebuilds the filter layout. Only
            // the last registration is chained with ExecuteNow.
            CallbackFor(x => x.IsSearchingForOrganization).Is(SetSearchTypeLayout);
            CallbackFor(x => x.IsSearchingForPerson).Is(SetSearchTypeLayout);
            CallbackFor(x => x.IsSearchingForService).Is(SetSearchTypeLayout).ExecuteNow();
            // Every assignment to ResultPaging, including clearing it to null, refreshes the
            // result text and the next and previous page buttons.
            CallbackFor(x => x.ResultPaging).Is(UpdateResultPagingInfo);
            // CanSelect always follows the selection, so Select does nothing until a valid item,
            // or an item from the Lookup source, is selected.
            CallbackFor(x => x.SelectedItem).Is(() => CanSelect = IsItemValidForSelection());
            CallbackFor(x => x.SearchString).Is(() =>
            {
                // Editing the text drops the paging of the previous search, so the page buttons do
                // not page through results for a query that no longer matches the box.
                ClearSearchPagingResults();
                IsSearchEnabled = CanSearch && SearchString.Length >= MinimumSearchStringLength;
            });
            // Any filter change also invalidates paging, because the next page would otherwise be
            // fetched with the new filter but old page numbers.
            CallbackFor(x => x.IncludeInactiveItems).Is(ClearSearchPagingResults);
            CallbackFor(x => x.SelectedOrganizationType).Is(ClearSearchPagingResults);
            CallbackFor(x => x.ExcludeBandagistInSearch).Is(ClearSearchPagingResults);
            CallbackFor(x => x.SelectedServiceType).Is(ClearSearchPagingResults);
            CallbackFor(x => x.SelectedMunicipality).Is(ClearSearchPagingResults).ExecuteNow();
            // When the allowed types change, the organisation-type list is narrowed and the
            // selection is reset to its first entry.
            CallbackFor(x => x.AllowedOrganizationTypes).Is(FilterOrganizationTypes);
            // The local-user option stays hidden until AllowLocalUsers becomes true.
            ShowLocalUserVisibility = Visibility.Hidden;

            CallbackFor(x => x.AllowLocalUsers).Is(() =>
                {
                    ShowLocalUserVisibility = AllowLocalUsers ? Visibility.Visible : Visibility.Hidden;
                });

            CallbackFor(x => x.AllowRemotePersons).Is(() =>
            {
                // Enabling remote persons exposes the registry choice and restores the last
                // registry used. For example, a stored HpRegistry preference turns on HPR search
                // only in person mode, because organisation search is not offered against that
                // registry.
                if (AllowRemotePersons)
                {
                    CanSearchRegister = AllowRemotePersons;
                    RegistryFilteringVisibility = Visibility.Visible;

                    switch (LastRegistrySelected)
                    {
                        case LastSearchRegistrySelection.AddressRegister:
                            SearchAr = true;
                            break;
                        case LastSearchRegistrySelection.HpRegistry:
                            if (!IsSearchingForOrganization)
                            {
                                SearchHpRegistry = true;
                            }
                            break;
                        default:
                            SearchAr = SearchHpRegistry = false;
                            break;
                    }
                }
                else
                {
                    // Without remote persons, search falls back to local users and the registry
                    // selector is hidden.
                    SearchLocalUsers = !AllowRemotePersons;
                    RegistryFilteringVisibility = Visibility.Collapsed;
                }
            });

            // Switching registry clears the shown items and paging, because they came from the
            // other source, then updates the watermark and column visibility.
            CallbackFor(x => x.SearchAr).Is(() =>
            {
                ClearSearchResults();
                SetWaterMarkSearchText();
            });

            CallbackFor(x => x.SearchHpRegistry).Is(() =>
                {
                    ClearSearchResults();
                    SetWaterMarkSearchText();
                });
        }

        /// <summary>
        /// Only when the address register alone is chosen do the AR watermark and AR columns show.
        /// Every other combination, including both flags or neither, shows the HPR columns with
        /// either the HPR watermark or the generic one.
        /// </summary>
        private void SetWaterMarkSearchText()
        {
            if ((SearchAr) && (!SearchHpRegistry))
            {
                SearchHintWaterMarkText = I18N.S17ArSearchWaterMarkText;
                SetHpVisibility(Visibility.Collapsed);
            }
            else
            {
                SearchHintWaterMarkText = SearchHpRegistry ? I18N.S17HprSearchWaterMarkText : I18N.S17SearchFieldWatermark;
                SetHpVisibility(Visibility.Visible);
            }
        }

        /// <summary>
        /// The selection is cleared before closing so the caller reads no result after a cancel.
        /// </summary>
        public void Cancel()
        {
            SelectedItem = null;
            navigator.Close(this);
        }

        private bool IsItemValidForSelection()
        {
            // Items that failed validation can still be picked when they come from the Lookup
            // source.
            return SelectedItem != null && (SelectedItem.IsValid || SelectedItem.SourceId == ArItem.SearchItemSource.Lookup);
        }

        /// <summary>
        /// CanSelect is cleared at once so a second Select during the same close does nothing.
        /// </summary>
        public void Select()
        {
            if (CanSelect)
            {
                CanSelect = false;
                // Address-register items without an HPR id first go through the host hook. When it
                // succeeds and HerId parses as an integer, the full detail is requested, and
                // ArLoadDetailCallback later replaces SelectedItem, builds the prescriber and
                // closes the dialog.
                if (SelectedItem.Item.Source == ArItem.SearchItemSource.AddressRegister && string.IsNullOrWhiteSpace(SelectedItem.HprId))
                {
                    var loadDetailSucceeded = false;
                    if (SearchAr && LoadDetailForSelectedItem != null)
                    {
                        loadDetailSucceeded = LoadDetailForSelectedItem(SelectedItem.Item);
                    }
                    int selectedItemId;
                    if (loadDetailSucceeded && int.TryParse(SelectedItem.HerId, out selectedItemId))
                    {
                        arService.GetDetail(selectedItemId, ArLoadDetailCallback);
                    }
                }
                else
                {
                    // Items that already carry an HPR id, or that come from another source, are
                    // used as they are, and a prescriber is built right away.
                    CreatePrescriberIfNeeded();
                }
                // The popup is closed here on both paths, without waiting for the detail request
                // started above.
                navigator.Close(this);
            }
        }

        [KeyGesture(Key.Return, ModifierKeys.None)]
        public void Search()
        {
            // IsSearchEnabled combines CanSearch with the minimum length, so Enter does nothing
            // while a search is running or the text is too short.
            if (IsSearchEnabled)
            {
                DoSearch();
                // The registry preference is stored only when a search is actually started.
                SaveLastSearchRegistrySelection();
            }
        }

        /// <summary>
        /// Fills the list from locally stored register entries when no search text was given. It
        /// shows at most 10 entries and keeps only local users when local-user search is active.
        /// Valid entries are then revalidated against the two remote services.
        /// </summary>
        public void InitializeFromLocalStorage(ArItemUseCase useCase)
        {
            SetDefaultSorting = true;

            const int numberOfResultsToShow = 10;
            var allItems = arService.GetAddressRegisterItemsLocal(useCase, numberOfResultsToShow);
            if (AllowLocalUsers && SearchLocalUsers)
            {
                allItems = allItems.Where(li => li.Source == ArItem.SearchItemSource.Local).ToList();
            }

            // Paging is reported as page 1 of up to 10 entries, with true as the last argument,
            // where the remote search callback passes false. For example, 4 stored entries give a
            // total of 4.
            ResultPaging = new SearchResultPaging(1, numberOfResultsToShow, Math.Min(allItems.Count, numberOfResultsToShow), true);
            Items = new ObservableCollection<SearchItem>(allItems.Select(x => new SearchItem(x)));
            // The state stays OkNoData when nothing was stored.
            if (Items.Any())
            {
                SearchResultState = DataProgressState.Ok;
            }

            //Get validation information about valid items
            var validItems = allItems.Where(x => x.Validity == ArItemValidity.Valid)
                .ToList();

            // HPR items which are not already validated, will also need validation
            var hprItems = validItems.Where(x => x.Source == ArItem.SearchItemSource.Hpr).ToList();
            // Local person entries with a real HPR id, meaning neither null nor "0", are validated
            // through HPR rather than through the address register.
            var hprItemsAlreadyValidated = validItems.Where(x =>
                 x.Source == ArItem.SearchItemSource.Local && x is AdrRegPersonLocal person && person.HprId != null && person.HprId != 0.ToString()
                ).ToList();
            hprItems.AddRange(hprItemsAlreadyValidated);

            //Only validate AR items
            var arItems = validItems.Except(hprItems).Where(x => x.Source == ArItem.SearchItemSource.AddressRegister);

            arService.ValidateArItems(arItems.ToList(), ValidateItemsCallback);
            hprService.ValidateHpItems(hprItems.Cast<IArPersonLocal>().ToList(), ValidateItemsCallback);
        }

        /// <summary>
        /// The AR and HPR column sets are mutually exclusive: showing HPR collapses AR and the
        /// reverse. Both cases make the inactive column visible.
        /// </summary>
        private void SetHpVisibility(Visibility visibility)
        {
            ArVisibility = visibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
            HprVisibility = visibility;
            InactiveVisibility = Visibility.Visible;
        }


        /// <summary>
        /// HPR validation results replace the item of the matching row in place, matched by Id
        /// among rows whose item is a local item. Validated entries without a matching row are
        /// ignored, and a failed result changes nothing.
        /// </summary>
        private void ValidateItemsCallback(IResult<IList<IArPersonLocal>> result)
        {
            if (result.Successful)
            {
                foreach (var validatedItem in result.Value)
                {
                    // The loop variable is copied into a local before the lambda captures it.
                    var validatedItemCopy = validatedItem;
                    var matchingItem = Items.Where(invalidItem => invalidItem.Item is IArItemLocal && (invalidItem.Item as IArItemLocal).Id == validatedItemCopy.Id).FirstOrDefault();
                    if (matchingItem != null)
                    {
                        matchingItem.Item = validatedItem;
                    }
                }
            }
        }
        /// <summary>
        /// Same in-place replacement as the HPR overload, for results from the address-register
        /// validation.
        /// </summary>
        private void ValidateItemsCallback(IResult<IList<IArItemLocal>> result)
        {
            if (result.Successful)
            {
                foreach (var validatedItem in result.Value)
                {
                    var validatedItemCopy = validatedItem;
                    var matchingItem = Items.Where(invalidItem => invalidItem.Item is IArItemLocal && (invalidItem.Item as IArItemLocal).Id == validatedItemCopy.Id).FirstOrDefault();
                    if (matchingItem != null)
                    {
                        matchingItem.Item = validatedItem;
                    }
                }
            }

        }

        /// <summary>
        /// A new command is returned on each read.
        /// </summary>
        public ICommand NextResultPage
        {
            get
            {
                return Command.Is(() =>
                {
                    if (ResultPaging != null && CanSearch)
                    {
                        // Another page exists while the rows shown so far are fewer than the
                        // total. For example, on page 2 of size 50 with 120 results, 100 is less
                        // than 120, so page 3 is fetched.
                        if (ResultPaging.CurrentPage * ResultPaging.PageSize < ResultPaging.TotalNumberOfResults)
                        {
                            DoSearch(ResultPaging.CurrentPage + 1);
                        }
                    }
                });
            }
        }

        public ICommand PreviousResultPage
        {
            get
            {
                return Command.Is(() =>
                {
                    if (ResultPaging != null && CanSearch)
                    {
                        // Page 1 has no previous page, so the command does nothing there.
                        if (ResultPaging.CurrentPage > 1)
                        {
                            DoSearch(ResultPaging.CurrentPage - 1);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Sets the host hook and turns off service search before laying out the view. A non-empty
        /// text is placed in the search box, and its callback then enables the search button; empty
        /// or null text loads recent entries from local storage instead.
        /// </summary>
        public void Initialize(string searchText, Func<IArItem, bool> loadDetailForSelectedItem, ArItemUseCase useCase)
        {
            LoadDetailForSelectedItem = loadDetailForSelectedItem;
            CanSearchForServices = false;
            SetSearchTypeLayout();

            if (!string.IsNullOrEmpty(searchText))
            {
                SearchString = searchText;
            }
            else
            {
                InitializeFromLocalStorage(useCase);
            }
            // With neither registry chosen, the HPR column set is shown, matching the else branch
            // of SetWaterMarkSearchText.
            if (!(SearchAr) && !(SearchHpRegistry))
            {
                HprVisibility = Visibility.Visible;
                ArVisibility = Visibility.Collapsed;
            }
        }


        /// <summary>
        /// Kaller metoden i S17 for søk til fax resepter. Søker først i lokal AdrReg-cache og i tillegg i nasjonalt AdrReg.
        /// </summary>
        /// <param name="includeBandasjister">Resultatet inneholder også bandasjister hvis denne er true</param>
        public void InitForFaxReseptRecipient(bool includeBandasjister)
        {
            Title = I18N.S17TitleFaxReseptRecipient;
            SelectBtnCaption = I18N.S17SelectBtnFrpRecipient;
            CancelBtnCaption = I18N.S17CancelBtnFrpRecipient;
            SearchHintWaterMarkText = I18N.S17ArSearchWaterMarkText;
            CanIncludeInactiveItems = false;
            IsSearchingForService = false;
            CanSearchForServices = false;
            // Setting SearchAr fires its callback, which clears results and sets the AR watermark
            // and columns.
            SearchAr = true;        // Setter ar-søk og skjuler muligheten til å bytte til hprregister
            CanSearchRegister = true;
            IsSearchingForPerson = false;
            CanSearchForPersons = false;
            IsSearchingForOrganization = true;
            CanSearchForOrganizations = true;
            // Every selected address-register item without an HPR id then proceeds to the detail
            // fetch in Select.
            LoadDetailForSelectedItem = f => true;
            OrganizationFilteringVisibility = Visibility.Collapsed;
            RegistryFilteringVisibility = Visibility.Collapsed;

            //Organizaion types
            if (!includeBandasjister)
            {
                // A single allowed type leaves FilterOrganizationTypes without the "all" entry, so
                // that type is preselected and is the only filter sent.
                AllowedOrganizationTypes = new List<CodedString> { CodingSystems.OrganizationType.Apotek() };
            }
            else
            {
                // With two allowed types, the "all" entry is added and selected, and DoSearch then
                // sends both types.
                AllowedOrganizationTypes = new List<CodedString> { CodingSystems.OrganizationType.Apotek(), CodingSystems.OrganizationType.Bandagist() };
            }
        }

        /// <summary>
        /// Remote branches leave CanSearch false until SearchCallback restores it. The local-user
        /// branch and the fall-through branch restore it before returning.
        /// </summary>
        private void DoSearch(int pageToFetch = 1)
        {
            CanSearch = false;
            Page = pageToFetch;
            SetDefaultSorting = true;

            if (IsSearchingForOrganization)
            {
                var orgType = new List<CodedString>();
                // An empty V marks the "all" placeholder. With a restricted list and the
                // placeholder chosen, every allowed type is sent. A specific choice sends only
                // that type, and the placeholder with no restriction sends an empty list.
                if (AllowedOrganizationTypes != null
                        && (SelectedOrganizationType == null
                           || string.IsNullOrWhiteSpace(SelectedOrganizationType.V)))
                {
                    orgType.AddRange(AllowedOrganizationTypes);
                }
                else if (
                    SelectedOrganizationType != null
                    && !String.IsNullOrWhiteSpace(SelectedOrganizationType.V))
                {
                    orgType.Add(SelectedOrganizationType);
                }

                arService.SearchForOrganization(SearchString, PageSize, Page, orgType, IncludeInactiveItems, SearchCallback);
            }
            else if (IsSearchingForPerson)
            {
                if (AllowLocalUsers && SearchLocalUsers)
                {
                    // Local users are searched synchronously, with no paging, and are turned into
                    // local register items stamped with the current clock time.
                    var localHealthcareWorkers = userService.SearchUsers(SearchString, localRoles);
                    if (localHealthcareWorkers != null)
                    {
                        // A fixed page size of 100 with the full count, so a single page holds
                        // every local match.
                        ResultPaging = new SearchResultPaging(1, 100, localHealthcareWorkers.Count(), false);
                        Items = new ObservableCollection<SearchItem>(localHealthcareWorkers.Select(x => ConvertLocalUserToArItem(x, clock.Now)));
                        SetSearchResultState();
                    }

                    CanSearch = true;
                    IsSearchEnabled = SearchString.Length >= MinimumSearchStringLength;
                }
                else if (SearchHpRegistry)
                {
                    hprService.SearchForHelsePerson(SearchString, PageSize, Page, IncludeInactiveItems, AllowLocalUsers ? localRoles : new List<string>(), SearchCallback);
                }
                else if (SearchAr)
                {
                    arService.SearchForPerson(SearchString, PageSize, Page, null, null, IncludeInactiveItems, AllowLocalUsers ? localRoles : new List<string>(), SearchCallback);
                }

            }
            else if (IsSearchingForService)
            {
                // The inactive column is hidden for service results.
                InactiveVisibility = Visibility.Hidden;
                // Empty-code placeholders for "all service types" and "all municipalities" are
                // sent as null, meaning no filter.
                var selServType = SelectedServiceType.Value.V == string.Empty ? null : SelectedServiceType.Value;
                var selMunicipality = SelectedMunicipality.V == string.Empty ? null : SelectedMunicipality;
                arService.SearchForService(SearchString, PageSize, Page, selServType, selMunicipality, IncludeInactiveItems, SearchCallback);
            }
            else
            {
                CanSearch = true;
                IsSearchEnabled = SearchString.Length >= MinimumSearchStringLength;
            }
        }

        private void SetSearchResultState()
        {
            // When Items is null, the lifted comparison is false and the state becomes Ok.
            SearchResultState = Items?.Count <= 0 ? DataProgressState.OkNoData : DataProgressState.Ok;
        }

        private void SaveLastSearchRegistrySelection()
        {
            // Saved only when exactly one of the two registries is chosen and a user is logged in.
            // Missing preferences are created so the choice can be stored, and the updated user is
            // then handed to the user service.
            if ((SearchAr || SearchHpRegistry) && !(SearchAr && SearchHpRegistry) && navigator.CurrentContext?.User != null)
            {
                var lastSearchRegistrySelection = SearchAr
                    ? LastSearchRegistrySelection.AddressRegister
                    : LastSearchRegistrySelection.HpRegistry;

                if (navigator.CurrentContext.User.Preferences == null)
                {
                    navigator.CurrentContext.User.Preferences = new Preferences
                    {
                        LastSearchRegistrySelection = lastSearchRegistrySelection
                    };
                }
                else
                {
                    navigator.CurrentContext.User.Preferences.LastSearchRegistrySelection = lastSearchRegistrySelection;
                }

                userService.UpdateUserPreferences(navigator.CurrentContext.User);
            }
        }

        #region static methods

        /// <summary>
        /// Local users are always marked active and tagged with the Local source, which
        /// CreatePrescriberIfNeeded later uses to look up the full user record.
        /// </summary>
        private static SearchItem ConvertLocalUserToArItem(UserListItem user, DateTime queryTime)
        {
            var data = new AdrRegPersonLocal
            {
                Id = user.Id,
                HerId = user.HerId,
                HprId = user.HprId,
                Name = user.FullName,
                Speciality = user.Specialities,
                HealthcareProfessionTypes = user.Roles,
                Active = true,
                Source = ArItem.SearchItemSource.Local,
                QueryTime = queryTime
            };

            return new SearchItem(data);
        }

        #endregion

        /// <summary>
        /// An "all service types" entry with an empty code and an empty header is put first and
        /// preselected. The default view is grouped by Header, so the list shows one group per
        /// coding system.
        /// </summary>
        private void InitializeServiceTypes()
        {
            ServiceTypes = new ObservableCollection<CodedValueWithHeader>(GetAllAllowedServiceTypes());
            var item = new CodedValueWithHeader
            {
                Value = new CodedValue { V = string.Empty, DN = I18N.S17AllServiceTypes },
                Header = string.Empty
            };
            ServiceTypes.Insert(0, item);
            SelectedServiceType = item;

            var view = CollectionViewSource.GetDefaultView(ServiceTypes);
            view.GroupDescriptions.Add(new PropertyGroupDescription("Header"));
        }

        /// <summary>
        /// Entries from five coding systems are joined in a fixed order, each labelled with its
        /// system's name as the group header.
        /// </summary>
        private List<CodedValueWithHeader> GetAllAllowedServiceTypes()
        {
            var list = CodingSystems.NonClinicalServices.All.Select(item => new CodedValueWithHeader
            {
                Value = item,
                Header = CodingSystems.NonClinicalServices.Name
            }).ToList();

            list.AddRange(CodingSystems.ClinicalAndMedicalServices.All.Select(item => new CodedValueWithHeader
            {
                Value = item,
                Header = CodingSystems.ClinicalAndMedicalServices.Name
            }));

            list.AddRange(CodingSystems.MunicipalHealthCareServices.All.Select(item => new CodedValueWithHeader
            {
                Value = item,
                Header = CodingSystems.MunicipalHealthCareServices.Name
            }));

            list.AddRange(CodingSystems.ServiceTypesWithinSpecialistHealthcareService.All.Select(item => new CodedValueWithHeader
            {
                Value = item,
                Header = CodingSystems.ServiceTypesWithinSpecialistHealthcareService.Name
            }));

            list.AddRange(CodingSystems.GeneralClinicalServices.All.Select(item => new CodedValueWithHeader
            {
                Value = item,
                Header = CodingSystems.GeneralClinicalServices.Name
            }));

            return list;
        }

        /// <summary>
        /// Municipal codes get an "all municipalities" placeholder with an empty code at the top,
        /// and it is preselected.
        /// </summary>
        private void InitializeMunicipalCodes()
        {
            Municipalities = CodingSystems.MunicipalCodes.All.ToList();
            var old = new CodedString { V = string.Empty, DN = I18N.S17AllMunicipalities };
            Municipalities.Insert(0, old);
            SelectedMunicipality = old;
        }

        /// <summary>
        /// On success the selection is replaced by the loaded detail. On failure the earlier
        /// selection is kept. The prescriber is built and the popup closed either way.
        /// </summary>
        private void ArLoadDetailCallback(IResult<IArItemAr> result)
        {
            if (result.Successful)
            {
                SelectedItem = new SearchItem(result.Value);
            }
            CreatePrescriberIfNeeded();
            navigator.Close(this);
        }


        private void ClearSearchPagingResults()
        {
            ResultPaging = null;
        }

        /// <summary>
        /// Empties the current collection instead of replacing it, so Items keeps its view and no
        /// re-sort happens. The state is reset to OkNoData even when Items is null.
        /// </summary>
        private void ClearSearchResults()
        {
            ClearSearchPagingResults();

            if (Items != null)
            {
                if (Items.Any())
                {
                    Items.Clear();
                }
            }
            SearchResultState = DataProgressState.OkNoData;
        }

        /// <summary>
        /// Picks filter visibility from the allowed search types. Organisations only shows the
        /// organisation filter. Persons only shows no filters. Persons with organisations shows the
        /// search-by radio buttons, and registry choice is allowed only in person mode. Services
        /// with organisations shows the service filter only while searching services.
        /// </summary>
        private void SetSearchTypeLayout()
        {
            if (CanSearchForOrganizations && !CanSearchForPersons && !CanSearchForServices)
            {
                SetFilterVisibility(organizationFilter: Visibility.Visible, serviceFilter: Visibility.Collapsed, searchByRadioButtonsVisibility: Visibility.Collapsed);
            }
            else if (CanSearchForPersons && !CanSearchForOrganizations && !CanSearchForServices)
            {
                SetFilterVisibility(organizationFilter: Visibility.Collapsed, serviceFilter: Visibility.Collapsed, searchByRadioButtonsVisibility: Visibility.Collapsed);
            }
            else if (CanSearchForPersons && CanSearchForOrganizations && !CanSearchForServices)
            {
                SetFilterVisibility(organizationFilter: Visibility.Collapsed, serviceFilter: Visibility.Collapsed, searchByRadioButtonsVisibility: Visibility.Visible);
                CanSearchRegister = IsSearchingForPerson;
                //Set standard to AR if searching for organization, as lookup/hpr does not support organizations.
                if (!SearchAr && IsSearchingForOrganization)
                {
                    // Organisation mode always forces the address register, because the other
                    // registries hold no organisations.
                    SearchAr = true;
                }
            }
            else if (CanSearchForServices && CanSearchForOrganizations && !CanSearchForPersons)
            {
                SetFilterVisibility(organizationFilter: Visibility.Collapsed, serviceFilter: IsSearchingForService ? Visibility.Visible : Visibility.Collapsed, searchByRadioButtonsVisibility: Visibility.Visible);
            }
            // Any layout change clears the result text.
            SearchResults = string.Empty;
        }

        private void SetFilterVisibility(Visibility organizationFilter, Visibility serviceFilter, Visibility searchByRadioButtonsVisibility)
        {
            OrganizationFilteringVisibility = organizationFilter;
            ServiceFilteringVisibility = serviceFilter;
            SearchByVisibility = searchByRadioButtonsVisibility;
        }

        /// <summary>
        /// A placeholder with an empty code stands for all organisation types and is preselected,
        /// and DoSearch reads that empty code as no type filter.
        /// </summary>
        private void InitializeOrganizationTypes()
        {
            OrganizationTypes = CodingSystems.OrganizationType.All;
            var old = new CodedString { V = string.Empty, DN = I18N.S17AllOrganizationTypes };
            OrganizationTypes.Insert(0, old);
            SelectedOrganizationType = old;
        }

        private void FilterOrganizationTypes()
        {
            if (AllowedOrganizationTypes == null)
            {
                OrganizationTypes = CodingSystems.OrganizationType.All;
            }
            else
            {
                OrganizationTypes = CodingSystems.OrganizationType.All.Where(organizationType =>
                    AllowedOrganizationTypes.Contains(organizationType)).ToList();
            }

            // The "all" placeholder is only added when there is more than one type to choose
            // between.
            if (OrganizationTypes.Count > 1)
            {
                var missingOrganizationType = new CodedString { V = string.Empty, DN = I18N.S17AllOrganizationTypes };
                OrganizationTypes.Insert(0, missingOrganizationType);
            }

            // Selects the placeholder when one was added, otherwise the only allowed type. An
            // empty list leaves nothing selected.
            SelectedOrganizationType = OrganizationTypes.FirstOrDefault();
        }

        /// <summary>
        /// Rebuilds paging and items from the service result, so the list is re-sorted through the
        /// Items setter. On failure, paging is cleared and an empty list is shown. In both cases
        /// search is enabled again, subject to the minimum text length.
        /// </summary>
        private void SearchCallback(IResult<ArServiceSearchResult> result)
        {
            if (result.Successful)
            {
                var searchResult = result.Value;
                ResultPaging = new SearchResultPaging(searchResult.CurrentPage, searchResult.PageSize, searchResult.TotalNumberOfResults, false);
                Items = new ObservableCollection<SearchItem>(searchResult.Items.Select(x => new SearchItem(x)));
                SetSearchResultState();
            }
            else
            {
                ResultPaging = null;
                Items = new ObservableCollection<SearchItem>();
                SearchResultState = DataProgressState.OkNoData;
            }

            CanSearch = true;
            IsSearchEnabled = SearchString.Length >= MinimumSearchStringLength;
        }

        private void UpdateResultPagingInfo()
        {
            // Null paging or a zero total hides both page buttons and clears the result text.
            if (ResultPaging != null && ResultPaging.TotalNumberOfResults > 0)
            {
                var paging = ResultPaging;

                // Paging from local storage shows no result text and leaves the page buttons as
                // they were.
                if (paging.IsLocalContent)
                {
                    SearchResults = string.Empty;
                }
                else
                {
                    // For example, page 3 with 50 per page and 120 results gives first 101 and
                    // lastResultOnPage 150, capped to 120. The next button is hidden and the
                    // previous button shown.
                    var firstResult = ((paging.CurrentPage - 1) * paging.PageSize) + 1;
                    var lastResultOnPage = paging.CurrentPage * paging.PageSize;
                    var lastResult = lastResultOnPage < paging.TotalNumberOfResults ? lastResultOnPage : paging.TotalNumberOfResults;
                    SearchResults = I18N.S17SearchResultInfoText(firstResult, lastResult, paging.TotalNumberOfResults);
                    NextResultPageVisibility = lastResultOnPage < paging.TotalNumberOfResults ? Visibility.Visible : Visibility.Collapsed;
                    PreviousResultPageVisibility = paging.CurrentPage > 1 ? Visibility.Visible : Visibility.Collapsed;
                }
            }
            else
            {
                SearchResults = string.Empty;
                NextResultPageVisibility = Visibility.Collapsed;
                PreviousResultPageVisibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The prescriber is reset first, so it stays null unless prescriber search is on and the
        /// selected item carries an HPR id.
        /// </summary>
        private void CreatePrescriberIfNeeded()
        {
            SelectedPrescriber = null;
            if (SearchForPrescriber && SelectedItem?.Item != null && !string.IsNullOrWhiteSpace(SelectedItem.HprId))
            {
                switch (SelectedItem.SourceId)
                {
                    case ArItem.SearchItemSource.Local:
                        User prescriberUser = null;
                        // Local items are matched to a user by Id first and by HPR id second. If
                        // neither finds a user, a prescriber is built from the shown name and HPR
                        // id.
                        var itemId = (SelectedItem.Item as AdrRegPersonLocal)?.Id;
                        if (itemId != null)
                        {
                            prescriberUser = userService.GetUserById(itemId.Value);
                        }

                        if (prescriberUser == null)
                        {
                            prescriberUser = userService.GetUserByHprId(SelectedItem.HprId);
                        }

                        SelectedPrescriber = prescriberUser != null ? new Prescriber(prescriberUser) : new Prescriber(SelectedItem.Name, SelectedItem.HprId);
                        break;
                    default:
                        SelectedPrescriber = new Prescriber(SelectedItem.Name, SelectedItem.HprId);
                        break;
                }
            }
        }

        /// <summary>
        /// Sorting the same column again flips the direction, and a new column starts Ascending.
        /// For example, sorting Name after Name Ascending gives Descending, and then Ascending
        /// again.
        /// </summary>
        public void SortItemSource(string columnName)
        {
            // We only check if the column name is equal, to mimic behaviour in S4 selection list, etc.
            SortDirection = !string.Equals(SortColumn, columnName, StringComparison.OrdinalIgnoreCase) ||
                            SortDirection != ListSortDirection.Ascending
                ? ListSortDirection.Ascending
                : ListSortDirection.Descending;
            SortColumn = columnName;
            // DeferRefresh batches the group and sort changes into a single refresh when the block
            // ends.
            using (ItemsCollectionView.DeferRefresh())
            {
                if (ItemsCollectionView.CanGroup)
                {
                    ItemsCollectionView.GroupDescriptions.Clear();
                    // Rows are always grouped by source.
                    ItemsCollectionView.GroupDescriptions.Add(new PropertyGroupDescription("Source"));
                }

                if (ItemsCollectionView.CanSort)
                {
                    ItemsCollectionView.SortDescriptions.Clear();
                    // Source is always the primary sort key, in descending order, so the chosen
                    // column only orders rows within each source group.
                    ItemsCollectionView.SortDescriptions.Add(new SortDescription("Source", ListSortDirection.Descending));
                    ItemsCollectionView.SortDescriptions.Add(new SortDescription(SortColumn, SortDirection));
                }
            }

            ItemsCollectionView.Refresh();
        }
    }
}
