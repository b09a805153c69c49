/*
 * Backs a list screen of medication preparations in one of three scopes: a user's personal list,
 * one organization's list, or the global list. Each public View method records the scope in userId
 * and organizationId and then loads the service results, sorted by name, into a fresh Preparations
 * collection. That collection's default view hides inactive items unless ShowDeleted is set.
 * Button flags are recomputed from the user's privileges when the user, the selection or read-only
 * mode changes, and after each load. Add, edit, delete and undelete go through s14Presenter or the
 * preparation service, then reload the same scope, reselect an item and notify count listeners.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using FM.Client.Components;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    public class C06ManagePreparationListViewModel : ViewModelBase<C06ManagePreparationListViewModel>, IManagePreparationList
    {
        private Preparation selectedpreparation;
        private ObservableCollection<Preparation> preparations;
        private DataProgressState preparationsdataprogressstate;
        private PreparationSearchCriteria currentcriteria;
        private bool canadd;
        private bool canedit;
        private bool candelete;
        private bool canundelete;
        private Visibility caneditorganizationvisibility;
        private Visibility editvisibility;
        private Guid? organizationrootnodeid;
        private bool showdeleted;
        private bool isreadonly;

        private readonly IMessageBoxPresenter messageBox;
        private readonly IPreparationService preparationService;
        private readonly IS14RegisterMedicationPreparationPresenter s14Presenter;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private ICollectionView preparationViewSource;
        private bool globalTemplates;

        /// <summary>
        /// Current scope. The View methods set at most one of organizationId and userId. When both
        /// are null, the withGlobalTemplates flag tells the global view apart from a cleared one.
        /// </summary>
        private Guid? organizationId;
        private Guid? userId;
        /// <summary>
        /// Set only by ViewOrganizationPreparations. It is passed to the presenter when creating,
        /// and it is used in the move and copy dialog texts.
        /// </summary>
        private string organizationName;
        private User user;
        public Preparation SelectedPreparation { get => selectedpreparation; set { selectedpreparation = value; RaisePropertyChanged(nameof(SelectedPreparation)); } }
        public ObservableCollection<Preparation> Preparations { get => preparations; set { preparations = value; RaisePropertyChanged(nameof(Preparations)); } }
        public DataProgressState PreparationsDataProgressState { get => preparationsdataprogressstate; set { preparationsdataprogressstate = value; RaisePropertyChanged(nameof(PreparationsDataProgressState)); } }
        public PreparationSearchCriteria CurrentCriteria { get => currentcriteria; set { currentcriteria = value; RaisePropertyChanged(nameof(CurrentCriteria)); } }
        public bool CanAdd { get => canadd; set { canadd = value; RaisePropertyChanged(nameof(CanAdd)); } }
        public bool CanEdit { get => canedit; set { canedit = value; RaisePropertyChanged(nameof(CanEdit)); } }
        public bool CanDelete { get => candelete; set { candelete = value; RaisePropertyChanged(nameof(CanDelete)); } }
        public bool CanUnDelete { get => canundelete; set { canundelete = value; RaisePropertyChanged(nameof(CanUnDelete)); } }
        public Visibility CanEditOrganizationVisibility { get => caneditorganizationvisibility; set { caneditorganizationvisibility = value; RaisePropertyChanged(nameof(CanEditOrganizationVisibility)); } }
        public Visibility EditVisibility { get => editvisibility; set { editvisibility = value; RaisePropertyChanged(nameof(EditVisibility)); } }
        public Guid? OrganizationRootNodeId { get => organizationrootnodeid; set { organizationrootnodeid = value; RaisePropertyChanged(nameof(OrganizationRootNodeId)); } }
        public bool ShowDeleted { get => showdeleted; set { showdeleted = value; RaisePropertyChanged(nameof(ShowDeleted)); } }
        public bool IsReadOnly { get => isreadonly; set { isreadonly = value; RaisePropertyChanged(nameof(IsReadOnly)); } }

        public C06ManagePreparationListViewModel(
            IMessageBoxPresenter messageBox,
            IPreparationService preparationService,
            IS14RegisterMedicationPreparationPresenter s14Presenter,
            ICheckUserPrivilege checkUserPrivilege)
        {
            this.messageBox = messageBox;
            this.preparationService = preparationService;
            this.s14Presenter = s14Presenter;
            this.checkUserPrivilege = checkUserPrivilege;

            // Registers SetButtonState for changes to User, SelectedPreparation and IsReadOnly. A
            // change to ShowDeleted re-filters the view and tells count listeners instead.
            CallbackFor<User>(x => x.User).Is(SetButtonState);
            CallbackFor<Preparation>(x => x.SelectedPreparation).Is(SetButtonState);
            CallbackFor<bool>(x => x.ShowDeleted).Is(PreparationCountChangedInvoke);
            CallbackFor<bool>(x => x.IsReadOnly).Is(SetButtonState);
            Preparations = new ObservableCollection<Preparation>();
        }

        /// <summary>
        /// Reads User.Id, so User must be assigned before this is called.
        /// </summary>
        public void ViewPersonalPreparations(Guid? organizationRootNodeId = null)
        {
            OrganizationRootNodeId = organizationRootNodeId;
            SetUserOrOrganization(User.Id, null);
        }

        /// <summary>
        /// Leaves OrganizationRootNodeId as it was. NewPreparation and EditPreparation prefer
        /// organizationId over it anyway.
        /// </summary>
        public void ViewOrganizationPreparations(Guid id, string orgName)
        {
            organizationName = orgName;
            SetUserOrOrganization(null, id);
        }

        public void ViewGlobalPreparations(Guid? organizationRootNodeId = null)
        {
            OrganizationRootNodeId = organizationRootNodeId;
            SetUserOrOrganization(null, null, true);
        }


        /// <summary>
        /// Both ids are null and the global flag is false, so the load stops early with an empty
        /// list and OkNoData, without calling the service.
        /// </summary>
        public void ClearView()
        {
            SetUserOrOrganization(null, null);
        }

        /// <summary>
        /// Optional hooks for the hosting view. Each is null-checked before it is invoked.
        /// </summary>
        public Action PreparationCountChanged { get; set; }
        public Action PreparationsLoaded { get; set; }


        private void SetUserOrOrganization(Guid? userId, Guid? organizationId, bool withGlobalTemplates = false)
        {
            this.userId = userId;
            this.organizationId = organizationId;
            LoadPreparations(withGlobalTemplates);
        }




        /// <summary>
        /// Always swaps in a new collection first, so bound lists go empty before the service is
        /// called.
        /// </summary>
        private void LoadPreparations(bool withGlobalTemplates)
        {
            Preparations = new ObservableCollection<Preparation>();
            // Only the flag lets a global load through. In that case the criteria below carry null
            // UserId and OrganizationId, the same as a cleared view.
            if (!withGlobalTemplates && !userId.HasValue && !organizationId.HasValue)
            {
                PreparationsDataProgressState = DataProgressState.OkNoData;
                return;
            }

            PreparationsDataProgressState = DataProgressState.Loading;
            CurrentCriteria = new PreparationSearchCriteria { UserId = userId, OrganizationId = organizationId };
            // A null result is treated as a failed load. An empty sequence is a successful load
            // with no data.
            var templates = preparationService.GetPreparations(CurrentCriteria);
            if (templates != null)
            {
                var templateList = templates.OrderBy(x => x.Name);
                // Sorts by name before adding, so index order in Preparations matches the sorted
                // view. ReloadPreparations relies on this when it picks the first item.
                PreparationsDataProgressState = templateList.Any()
                    ? DataProgressState.Ok
                    : DataProgressState.OkNoData;

                foreach (var template in templateList)
                {
                    Preparations.Add(template);
                }

                // Remembers the scope so that the parameterless LoadPreparations reloads the same
                // view. A failed load keeps it, so later reloads retry the same scope.
                globalTemplates = withGlobalTemplates;
            }
            else
            {
                PreparationsDataProgressState = DataProgressState.LoadingFailed;
                globalTemplates = withGlobalTemplates;
            }

            // A fresh default view is needed because the collection instance changed. The old
            // view's filter and sort would not apply to it.
            SetViewSourceOnList(Preparations);

            // Fires on both success and failure, before the button state is recomputed.
            PreparationsLoadedInvoke();

            SetButtonState();
        }

        private void SetViewSourceOnList(ObservableCollection<Preparation> preparationList)
        {
            preparationViewSource = CollectionViewSource.GetDefaultView(preparationList);
            preparationViewSource.SortDescriptions.Add(new System.ComponentModel.SortDescription("Name", System.ComponentModel.ListSortDirection.Ascending));
            preparationViewSource.Filter = DeletedFilter;
        }

        /// <summary>
        /// Filter for the default view. It is re-applied when PreparationCountChangedInvoke
        /// refreshes the view.
        /// </summary>
        private bool DeletedFilter(object obj)
        {
            var preparation = obj as Preparation;
            return ShowDeleted || preparation.Active;
        }

        public void LoadPreparations()
        {
            LoadPreparations(globalTemplates);
        }

        public User User { get => user; set { user = value; RaisePropertyChanged(x => x.User); } }
        /// <summary>
        /// Matches the filter: with ShowDeleted false, only active items are counted. For example,
        /// five loaded items with two inactive give 3.
        /// </summary>
        public int Count => ShowDeleted ? Preparations.Count : Preparations.Count(p => p.Active);

        public bool PersonalOnly { get; set; }
        /// <summary>
        /// Supplied by the host. It gets a dialog title and message and returns the source and
        /// target node ids.
        /// </summary>
        public Func<string, string, Tuple<Guid, Guid>> GetFromAndToOrganizationNodes { get; set; }

        private void SetButtonState()
        {
            // Adding needs a writable view and a user, plus either the personal scope with the
            // personal-template privilege or the local-medication privilege. For example, in the
            // personal scope a user with only the local-medication privilege still gets CanAdd
            // true.
            CanAdd = !IsReadOnly && User!=null && ((userId.HasValue && checkUserPrivilege.CanCreatePersonalTemplates(User)) || checkUserPrivilege.CanManageLocalMedications(User, true, false));
            CanEdit = CanAdd && SelectedPreparation != null;
            EditVisibility = CanAdd ? Visibility.Visible : Visibility.Collapsed;
            CanDelete = CanEdit && SelectedPreparation.Active;
            // True only when a selection exists, editing is allowed and the selected item is
            // inactive.
            CanUnDelete = CanEdit && !CanDelete;
            // Shown only in the organization scope and only for users with the local-medication
            // privilege.
            CanEditOrganizationVisibility = !IsReadOnly
                                            && User != null
                                            && organizationId.HasValue
                                            && checkUserPrivilege.CanManageLocalMedications(User, true, false)
                ? Visibility.Visible
                : Visibility.Collapsed;
        }


        public void NewPreparation()
        {
            // The organization root is chosen in order: the scoped organization, then
            // OrganizationRootNodeId, then, for the personal scope only, the user's default
            // organization.
            var organizationRootId = organizationId ?? OrganizationRootNodeId;

            
            if (organizationRootId == null && userId != null)
            {
                
                // A default organization equal to Guid.Empty counts as unset.
                if (User.Preferences?.DefaultOrganization != null && User.Preferences.DefaultOrganization != Guid.Empty)
                {
                    organizationRootId = User.Preferences.DefaultOrganization.Value;
                }
            }
            
            
            var preparation = s14Presenter.CreateNewPreparationFromAdmin(userId, organizationRootId, organizationName, PersonalOnly);

            // Only a returned tuple with a non-null first item triggers a reload, which selects
            // the new preparation by id.
            if (preparation != null && preparation.Item1 != null)
            {
                ReloadPreparations(preparation.Item1.Id);
            }
        }

        /// <summary>
        /// Guid.Empty means select the first item. Otherwise the item with that id is looked up in
        /// the freshly loaded list, which gives null if it is absent.
        /// </summary>
        private void ReloadPreparations(Guid selectPreparationId)
        {
            LoadPreparations();
            SelectedPreparation = selectPreparationId != Guid.Empty ? Preparations.FirstOrDefault(x => x.Id == selectPreparationId) : Preparations.FirstOrDefault();
            PreparationCountChangedInvoke();
        }

        /// <summary>
        /// Refreshing re-runs DeletedFilter. Listeners then read Count, which uses the same
        /// ShowDeleted rule.
        /// </summary>
        private void PreparationCountChangedInvoke()
        {
            preparationViewSource?.Refresh();
            PreparationCountChanged?.Invoke();
        }


        private void PreparationsLoadedInvoke()
        {
            PreparationsLoaded?.Invoke();
        }

        public void EditPreparation()
        {
            var organizationRootId = organizationId ?? OrganizationRootNodeId;

            s14Presenter.EditPreparationFromAdmin(SelectedPreparation, organizationRootId);
            // Reloads and reselects by id, so the selection points at the newly loaded instance
            // rather than the old object.
            ReloadPreparations(SelectedPreparation.Id);
        }

        public void DeletePreparation()
        {
            if (SelectedPreparation != null)
            {

                // Button 1 (No) is both the default and the cancel choice. Only index 0 (Yes)
                // proceeds, and the reload then selects the first item.
                if (messageBox.ShowQuestion(I18N.C06DeactivatePreparationTitle, I18N.C06DeactivatePreparationMessage(SelectedPreparation.Name), MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo).DefaultAndCancelButtonIndexesAre(1, 1)) == 0)
                {
                    preparationService.DeletePreparation(SelectedPreparation.Id);
                    ReloadPreparations(Guid.Empty);
                }
            }
        }

        /// <summary>
        /// Runs without a confirmation dialog and keeps the same item selected after the reload.
        /// </summary>
        public void UndeleteDeletePreparation()
        {
            if (SelectedPreparation != null)
            {
                preparationService.UnDeletePreparation(SelectedPreparation.Id);
                ReloadPreparations(SelectedPreparation.Id);
            }
        }

        public void DeleteAll()
        {
            // Available only in the organization scope. It does nothing in the personal or global
            // view.
            if (organizationId.HasValue)
            {
                if (messageBox.ShowQuestion(I18N.C06DeactivateFromScopeTitle, I18N.C06DeactivateFromScopeMessage, MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo).DefaultAndCancelButtonIndexesAre(1, 1)) == 0)
                {
                    // On success the collection is reloaded from the service, and the view and the
                    // count listeners are refreshed.
                    preparationService.DeleteAllPreparations(organizationId.Value, (result) => { if (result.Successful) ReloadPreparations(Guid.Empty); });
                }
            }
        }

        public void MoveAll()
        {
            PerformToFromAction(preparationService.MovePreparations, I18N.C06MoveFromTitle(organizationName), I18N.C06MoveFromMessage(organizationName));
        }

        public void CopyAll()
        {
            PerformToFromAction(preparationService.CopyPreparations, I18N.C06CopyFromTitle(organizationName), I18N.C06CopyFromMessage(organizationName));
        }

        private void PerformToFromAction(Action<Guid, Guid, Action<IResult>> action, string title, string message)
        {
            if (GetFromAndToOrganizationNodes != null)
            {
                var fromAndOrganizationNodes = GetFromAndToOrganizationNodes.Invoke(title, message);

                // A Guid.Empty in either position skips the action, so the service is called only
                // when both nodes were chosen.
                if (fromAndOrganizationNodes.Item1 != Guid.Empty && fromAndOrganizationNodes.Item2 != Guid.Empty)
                {
                    action.Invoke(fromAndOrganizationNodes.Item1, fromAndOrganizationNodes.Item2, (result) =>
                    {
                        // Success only refreshes the view and the count. The
                        // list itself is not reloaded.
                        if (result.Successful) PreparationCountChangedInvoke();
                    });
                }
            }
        }
    }
}
