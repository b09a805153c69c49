/*
 * Opens the S17 address-register search view as a blocking dialog and returns what the user
 * picked. Each public entry point builds a SearchTypeOptions that says which item kinds may be
 * searched and which one is preselected. It then calls ShowS17 or ShowS17ForPrescriber, which copy
 * those options onto a fresh S17SearchInHerHprViewModel, navigate to it and run a nested WPF
 * dispatcher loop until the completion callback stops the frame. Afterwards, any non-null
 * selection is written to local storage under the caller's ArItemUseCase through PersistResult.
 * ShowS17 leaves that step to its callers, while the fax and prescriber paths do it themselves.
 */
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using System;
using System.Windows;
using System.Windows.Threading;

namespace FM.Client.View.Presenters
{
    public class S17SearchInHerPresenter : ViewModelPresenterBase, IS17SearchInHerPresenter
    {
        /// <summary>
        /// Used only by PersistResult, to save a chosen item to local storage keyed by its use
        /// case.
        /// </summary>
        private readonly IAddressRegisterSearchService arSearchService;

        /// <summary>
        /// Holds the search flags that ShowS17 and ShowS17ForPrescriber copy one to one onto the
        /// view model. The Is* properties derive from the fixed initial type. The Allow* properties
        /// start from those Is* values in the constructor and can then be overridden by object
        /// initializers, which run after the constructor.
        /// </summary>
        public class SearchTypeOptions
        {
            public bool AllowOrganizations { get; set; }

            public bool AllowPersons { get; set; }

            public bool AllowServices { get; set; }

            public bool IncludeInactiveItems { get; set; }

            /// <summary>
            /// Set only by the constructor, and every Is* property is computed from it, so changing
            /// the search focus means creating a new instance.
            /// </summary>
            public InitialSearchType InitialSearchSearchType { get; }
            /// <summary>
            /// This and AllowRemotePersons are not touched by the constructor, so they stay false
            /// unless an initializer sets them.
            /// </summary>
            public bool AllowLocalUsers { get; set; }
            public bool AllowRemotePersons { get; set; }

            /// <summary>
            /// PLO counts as a service search, so both Service and PLO give true here.
            /// </summary>
            public bool IsSearchingForService
            {
                get { return InitialSearchSearchType == InitialSearchType.Service || InitialSearchSearchType == InitialSearchType.PLO; }
            }

            /// <summary>
            /// PersonOrOrganization makes both this and IsSearchingForPerson true.
            /// </summary>
            public bool IsSearchingForOrganization
            {
                get { return InitialSearchSearchType == InitialSearchType.Organization || InitialSearchSearchType == InitialSearchType.PersonOrOrganization; }
            }

            public bool IsSearchingForPerson
            {
                get { return InitialSearchSearchType == InitialSearchType.Person || InitialSearchSearchType == InitialSearchType.PersonOrOrganization; }
            }

            /// <summary>
            /// Seeds each Allow* flag from its matching Is* flag, so by default only the
            /// preselected kinds are searchable. For example, Person gives AllowPersons true and
            /// the other two false, PersonOrOrganization gives persons and organizations true but
            /// services false, and PLO gives only AllowServices true. IncludeInactiveItems keeps
            /// its default false here.
            /// </summary>
            public SearchTypeOptions(InitialSearchType initialSearchSearchType)
            {
                InitialSearchSearchType = initialSearchSearchType;
                AllowOrganizations = IsSearchingForOrganization;
                AllowPersons = IsSearchingForPerson;
                AllowServices = IsSearchingForService;
            }
        }

        /// <summary>
        /// Chooses which item kind the search opens focused on, and several values map onto the
        /// same Is* flag.
        /// </summary>
        public enum InitialSearchType
        {
            Organization,
            Person,
            PersonOrOrganization,
            Service,
            PLO
        }

        public S17SearchInHerPresenter(IViewNavigator navigator, IViewAndModelProvider provider, IAddressRegisterSearchService arSearchService)
            : base(navigator, provider)
        {
            this.arSearchService = arSearchService;
        }

        public IArItem SearchForInstitutedBy(string searchTerm = null, bool searchedTypeIsPerson = true, bool canIncludeInactiveItems = true)
        {
            // Both branches end up allowing persons and organizations but no services, because the
            // initializer adds whichever kind the constructor left out. searchedTypeIsPerson
            // therefore only decides which kind is preselected: false gives an Organization focus
            // with AllowPersons forced to true.
            var searchTypeOptions = !searchedTypeIsPerson
                                        ? new SearchTypeOptions(InitialSearchType.Organization) { AllowPersons = true, IncludeInactiveItems = canIncludeInactiveItems }
                                        : new SearchTypeOptions(InitialSearchType.Person) { AllowOrganizations = true, IncludeInactiveItems = canIncludeInactiveItems };
            var useCase = ArItemUseCase.SearchForInstitutedBy;
            var item = ShowS17(searchTypeOptions, searchTerm, useCase);
            PersistResult(item, useCase);
            return item;
        }

        public IArItem SearchForInstitutedBy(InitialSearchType searchType, string searchTerm = null)
        {
            // The initializer fixes every Allow* flag whatever searchType is, so services and
            // local users stay off and remote persons stay on even when searchType is Service or
            // PLO. searchType only sets the Is* focus.
            var options = new SearchTypeOptions(searchType)
            {
                AllowOrganizations = true,
                IncludeInactiveItems = true,
                AllowLocalUsers = false,
                AllowServices = false,
                AllowPersons = true,
                AllowRemotePersons = true,
            };

            var useCase = ArItemUseCase.SearchForInstitutedBy;
            var item = ShowS17(options, searchTerm, useCase);
            PersistResult(item, useCase);
            return item;
        }

        public IArItem SearchForPlo()
        {
            var useCase = ArItemUseCase.SearchForPlo;

            // PLO makes IsSearchingForService true, and organizations are allowed as well.
            // Persons, local users, remote persons and inactive items are all excluded.
            var options = new SearchTypeOptions(InitialSearchType.PLO)
            {
                AllowPersons = false,
                AllowServices = true,
                AllowLocalUsers = false,
                AllowOrganizations = true,
                AllowRemotePersons = false,
                IncludeInactiveItems = false,
            };

            // Replaces the default person-only predicate with one that is true for any item that
            // is not an IArItemAr, and starts with no search text.
            var item = ShowS17(options, null, useCase, selectedItem => !(selectedItem is IArItemAr));
            PersistResult(item, useCase);
            return item;
        }

        public IArItem SearchForFaxReseptRecipient(bool includeBandasjister)
        {
            // Skips SearchTypeOptions entirely. The view model is prepared by
            // InitForFaxReseptRecipient and then by InitializeFromLocalStorage for this use case,
            // and no search is started here.
            IArItem ret = null;
            var useCase = ArItemUseCase.SearchForFaxReseptRecipient;

            var keepLooping = new DispatcherFrame();
            ViewAndViewModel<S17SearchInHerHprViewModel> s17 = provider.For<S17SearchInHerHprViewModel>();
            navigator.NavigateTo<S17SearchInHerHprViewModel>(s17,
                                                             vm =>
                                                                 {
                                                                     vm.InitForFaxReseptRecipient(includeBandasjister);
                                                                     vm.InitializeFromLocalStorage(useCase);
                                                                 },
                                                             vm =>
                                                             {
                                                                 ret = vm.SelectedItem?.Item;
                                                                 keepLooping.Continue = false;
                                                             });

            // Runs a nested dispatcher loop, so the UI keeps processing messages while this method
            // waits. It returns only after the completion callback sets Continue to false.
            Dispatcher.PushFrame(keepLooping);

            PersistResult(ret, useCase);
            return ret;
        }

        public IArItem SearchFor3Rekvirent(string searchTerm = null)
        {
            // Person-focused, with organizations also allowed and inactive items excluded. This is
            // the same set of flags as the person branch of SearchForInstitutedBy with
            // canIncludeInactiveItems false; only the use case under which the result is stored
            // differs.
            var options = new SearchTypeOptions(InitialSearchType.Person) { AllowOrganizations = true, IncludeInactiveItems = false };
            var useCase = ArItemUseCase.SearchFor3Rekvirent;
            var item = ShowS17(options, searchTerm, useCase);
            PersistResult(item, useCase);
            return item;
        }

        public Prescriber SearchForPrescriber(bool searchLocalOnly, string searchTerm = null)
        {
            // Organizations are never allowed here, and neither are services, since the Person
            // focus leaves AllowServices false. With searchLocalOnly true, both inactive items and
            // remote persons are switched off as well. Passing null for the predicate makes
            // ShowS17ForPrescriber apply its person-only default.
            var options = new SearchTypeOptions(InitialSearchType.Person)
            {
                AllowOrganizations = false,
                IncludeInactiveItems = !searchLocalOnly,
                AllowLocalUsers = true,
                AllowRemotePersons = !searchLocalOnly,
            };

            return ShowS17ForPrescriber(options, null, searchTerm);
        }

        /// <summary>
        /// Follows the same flow as ShowS17, but also sets SearchForPrescriber on the view model
        /// and returns its SelectedPrescriber. It persists the selected underlying item itself
        /// under ArItemUseCase.SearchForPrescriber instead of leaving that to the caller.
        /// </summary>
        private Prescriber ShowS17ForPrescriber(SearchTypeOptions options, Func<IArItem, bool> loadDetailForSelectedItem = null, string searchTerm = null)
        {
            Prescriber ret = null;
            IArItem searchItem = null;

            if (loadDetailForSelectedItem == null)
            {
                // Default predicate: true only for items whose Type is Person.
                loadDetailForSelectedItem = selectedItem => selectedItem.Type == ArItem.ItemType.Person;
            }

            var useCase = ArItemUseCase.SearchForPrescriber;

            var keepLooping = new DispatcherFrame();
            ViewAndViewModel<S17SearchInHerHprViewModel> s17 = provider.For<S17SearchInHerHprViewModel>();
            navigator.NavigateTo<S17SearchInHerHprViewModel>(s17,
                                                             vm =>
                                                             {
                                                                 // Every flag is assigned before Initialize, so
                                                                 // whatever Initialize or Search reads from them
                                                                 // already holds these values rather than the
                                                                 // defaults.
                                                                 vm.CanIncludeInactiveItems = options.IncludeInactiveItems;
                                                                 vm.IsSearchingForService = options.IsSearchingForService;
                                                                 vm.CanSearchForServices = options.AllowServices;
                                                                 vm.IsSearchingForOrganization = options.IsSearchingForOrganization;
                                                                 vm.CanSearchForOrganizations = options.AllowOrganizations;
                                                                 vm.CanSearchForPersons = options.AllowPersons;
                                                                 vm.IsSearchingForPerson = options.IsSearchingForPerson;
                                                                 vm.AllowLocalUsers = options.AllowLocalUsers;
                                                                 vm.AllowRemotePersons = options.AllowRemotePersons;
                                                                 vm.SearchForPrescriber = true;

                                                                 vm.Initialize(searchTerm, loadDetailForSelectedItem, useCase);

                                                                 // A search starts automatically only when the view
                                                                 // model reports IsSearchEnabled after Initialize.
                                                                 if (vm.IsSearchEnabled)
                                                                 {
                                                                     vm.Search();
                                                                 }
                                                             },
                                                             vm =>
                                                             {
                                                                 ret = vm.SelectedPrescriber;
                                                                 // The null-conditional means a completion with no
                                                                 // selection yields null, and PersistResult then
                                                                 // writes nothing.
                                                                 searchItem = vm.SelectedItem?.Item;
                                                                 keepLooping.Continue = false;
                                                             });

            Dispatcher.PushFrame(keepLooping);

            PersistResult(searchItem, useCase);
            return ret;
        }

        /// <summary>
        /// Shared by most of the public search methods: it applies the options, opens the view and
        /// blocks until completion, then returns the selected item or null. It does not persist
        /// anything; each caller passes the result to PersistResult.
        /// </summary>
        private IArItem ShowS17(SearchTypeOptions options, string searchText, ArItemUseCase useCase, Func<IArItem, bool> loadDetailForSelectedItem = null)
        {
            IArItem ret = null;

            if (loadDetailForSelectedItem == null)
            {
                // Uses the same person-only default as ShowS17ForPrescriber when no predicate is
                // supplied.
                loadDetailForSelectedItem = selectedItem => selectedItem.Type == ArItem.ItemType.Person;
            }

            var keepLooping = new DispatcherFrame();
            var s17 = provider.For<S17SearchInHerHprViewModel>();
            navigator.NavigateTo<S17SearchInHerHprViewModel>(s17,
                                                             vm =>
                                                                 {
                                                                     vm.CanIncludeInactiveItems = options.IncludeInactiveItems;
                                                                     vm.IsSearchingForService = options.IsSearchingForService;
                                                                     vm.CanSearchForServices = options.AllowServices;
                                                                     vm.IsSearchingForOrganization = options.IsSearchingForOrganization;
                                                                     vm.CanSearchForOrganizations = options.AllowOrganizations;
                                                                     vm.CanSearchForPersons = options.AllowPersons;
                                                                     vm.IsSearchingForPerson = options.IsSearchingForPerson;
                                                                     vm.AllowLocalUsers = options.AllowLocalUsers;
                                                                     vm.AllowRemotePersons = options.AllowRemotePersons;

                                                                     vm.Initialize(searchText, loadDetailForSelectedItem, useCase);

                                                                     if (vm.IsSearchEnabled)
                                                                     {
                                                                         vm.Search();
                                                                     }
                                                                 },
                                                             vm =>
                                                             {
                                                                 ret = vm.SelectedItem?.Item;
                                                                 keepLooping.Continue = false;
                                                             });

            Dispatcher.PushFrame(keepLooping);

            return ret;
        }

        private void PersistResult(IArItem ret, ArItemUseCase useCase)
        {
            // Skipping null means a completion without a selection leaves local storage untouched.
            if (ret != null)
            {
                arSearchService.PushToLocalStorage(ret, useCase);
            }
        }
    }
}
