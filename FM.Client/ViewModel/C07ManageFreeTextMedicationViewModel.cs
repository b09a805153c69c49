/*
 * Keeps a filtered, sorted list of free-text medications for one scope (a user's personal list, an
 * organization's list or the global list) and works out which edit commands are open to the
 * current user. The View and ClearView methods store the scope ids through SetUserOrOrganization,
 * which starts an asynchronous service query; LoadCallback rebuilds the list and its collection
 * view, then raises FreeTextLoaded and sets the progress state. Button flags are worked out again
 * in SetButtonState whenever User, SelectedFreeText or IsReadOnly changes. Add, edit, delete, copy
 * and move change the list in place and then go through FreeTextCountChangedInvoke, which
 * refreshes the filter and notifies FreeTextCountChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Data;
using FM.Client.Components;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.ClientServerApi;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    public class C07ManageFreeTextMedicationViewModel :
        ViewModelBase<C07ManageFreeTextMedicationViewModel>,
        IManageFreeTextMedication
    {
        private User user;

        private ObservableCollection<FreeTextMedicationData> freetextlist;

        private FreeTextMedicationData selectedfreetext;

        private DataProgressState freetextdataprogressstate;

        private string freetextheading;

        private bool showdeleted;

        private Visibility caneditorganizationvisibility;

        private Visibility editvisibility;

        private bool isfreetextselected;

        private bool candeleteselected;

        private bool canundeleteselected;

        private bool canadd;

        private bool canedit;

        private bool caneditorganization;

        private Guid? institutionsorgnodeid;

        private bool isreadonly;

        private readonly IFreeTextMedicationService freeTextMedicationService;

        private readonly IS13RegisterFreeTextMedicationPresenter freeTextMedicationPresenter;

        private readonly IMessageBoxPresenter messageBox;

        private readonly ICheckUserPrivilege checkUserPrivilege;

        /// <summary>
        /// True only after ViewGlobalFreeText; it lets a load go ahead even when userId and
        /// organizationId are both null.
        /// </summary>
        private bool globalFreeText;

        /// <summary>
        /// Set only in personal scope; together with organizationId it decides which query runs and
        /// which creation path AddFreeText takes.
        /// </summary>
        private Guid? userId;

        private Guid? organizationId;

        /// <summary>
        /// Organization name from ViewOrganizationFreeText; AddFreeText needs it to be non-empty
        /// before it creates an item for the organization node.
        /// </summary>
        private string orgName;

        /// <summary>
        /// Scope of the list on show; new or edited items whose Scope differs are not kept in this
        /// list.
        /// </summary>
        private TemplateScope currentScope;

        /// <summary>
        /// Default view of the current FreeTextList; it stays null until LoadCallback runs for the
        /// first time.
        /// </summary>
        private ICollectionView freeTextViewSource;

        public User User
        {
            get
            {
                return this.user;
            }

            set
            {
                this.user = value;
                this.RaisePropertyChanged("User");
            }
        }

        public ObservableCollection<FreeTextMedicationData> FreeTextList
        {
            get
            {
                return this.freetextlist;
            }

            set
            {
                this.freetextlist = value;
                this.RaisePropertyChanged("FreeTextList");
            }
        }

        public FreeTextMedicationData SelectedFreeText
        {
            get
            {
                return this.selectedfreetext;
            }

            set
            {
                this.selectedfreetext = value;
                this.RaisePropertyChanged("SelectedFreeText");
            }
        }

        public DataProgressState FreeTextDataProgressState
        {
            get
            {
                return this.freetextdataprogressstate;
            }

            set
            {
                this.freetextdataprogressstate = value;
                this.RaisePropertyChanged("FreeTextDataProgressState");
            }
        }
        
        public string FreeTextHeading
        {
            get
            {
                return this.freetextheading;
            }

            set
            {
                this.freetextheading = value;
                this.RaisePropertyChanged("FreeTextHeading");
            }
        }

        public bool ShowDeleted
        {
            get
            {
                return this.showdeleted;
            }

            set
            {
                this.showdeleted = value;
                this.RaisePropertyChanged("ShowDeleted");
            }
        }

        public Visibility CanEditOrganizationVisibility
        {
            get
            {
                return this.caneditorganizationvisibility;
            }

            set
            {
                this.caneditorganizationvisibility = value;
                this.RaisePropertyChanged("CanEditOrganizationVisibility");
            }
        }

        public Visibility EditVisibility
        {
            get
            {
                return this.editvisibility;
            }

            set
            {
                this.editvisibility = value;
                this.RaisePropertyChanged("EditVisibility");
            }
        }

        public bool IsFreeTextSelected
        {
            get
            {
                return this.isfreetextselected;
            }

            set
            {
                this.isfreetextselected = value;
                this.RaisePropertyChanged("IsFreeTextSelected");
            }
        }

        public bool CanDeleteSelected
        {
            get
            {
                return this.candeleteselected;
            }

            set
            {
                this.candeleteselected = value;
                this.RaisePropertyChanged("CanDeleteSelected");
            }
        }

        public bool CanUndeleteSelected
        {
            get
            {
                return this.canundeleteselected;
            }

            set
            {
                this.canundeleteselected = value;
                this.RaisePropertyChanged("CanUndeleteSelected");
            }
        }

        public bool CanAdd
        {
            get
            {
                return this.canadd;
            }

            set
            {
                this.canadd = value;
                this.RaisePropertyChanged("CanAdd");
            }
        }

        public bool CanEdit
        {
            get
            {
                return this.canedit;
            }

            set
            {
                this.canedit = value;
                this.RaisePropertyChanged("CanEdit");
            }
        }

        public bool CanEditOrganization
        {
            get
            {
                return this.caneditorganization;
            }

            set
            {
                this.caneditorganization = value;
                this.RaisePropertyChanged("CanEditOrganization");
            }
        }

        public Guid? InstitutionsOrgNodeId
        {
            get
            {
                return this.institutionsorgnodeid;
            }

            set
            {
                this.institutionsorgnodeid = value;
                this.RaisePropertyChanged("InstitutionsOrgNodeId");
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return this.isreadonly;
            }

            set
            {
                this.isreadonly = value;
                this.RaisePropertyChanged("IsReadOnly");
            }
        }

        public C07ManageFreeTextMedicationViewModel(
            IFreeTextMedicationService freeTextMedicationService,
            IS13RegisterFreeTextMedicationPresenter freeTextMedicationPresenter,
            IMessageBoxPresenter messageBox,
            ICheckUserPrivilege checkUserPrivilege)
        {
            this.freeTextMedicationService = freeTextMedicationService;
            this.freeTextMedicationPresenter = freeTextMedicationPresenter;
            this.messageBox = messageBox;
            this.checkUserPrivilege = checkUserPrivilege;
            // These registrations tie the button flags to User, the selection and the read-only
            // flag, and tie filter refreshing to ShowDeleted.
            this.CallbackFor(x => x.User).Is(this.SetButtonState);
            this.CallbackFor(x => this.SelectedFreeText).Is(this.SetButtonState);
            this.CallbackFor(x => x.IsReadOnly).Is(this.SetButtonState);
            this.CallbackFor(x => x.ShowDeleted).Is(this.FreeTextCountChangedInvoke);
        }

        private void SetButtonState()
        {
            // Adding needs a writable view and a known user. In personal scope (userId set) that
            // is enough; every other scope also needs the local-medication privilege. For example,
            // an organization list with a user who lacks that privilege gives CanAdd false, so the
            // edit controls collapse.
            this.CanAdd = !this.IsReadOnly && this.User != null && (this.userId != null || this.checkUserPrivilege.CanManageLocalMedications(this.User, true, false));
            this.CanEdit = this.CanAdd && this.SelectedFreeText != null;
            this.EditVisibility = this.CanAdd ? Visibility.Visible : Visibility.Collapsed;
            // CanEdit already guarantees a selection, so reading IsActive here cannot touch a null
            // item; an active selection can be deleted.
            this.CanDeleteSelected = this.CanEdit && this.SelectedFreeText.IsActive;
            // True exactly when an inactive item is selected in an editable view.
            this.CanUndeleteSelected = this.CanEdit && !this.CanDeleteSelected;
            // Organization editing is shown only in organization scope, for a privileged user in a
            // writable view.
            this.CanEditOrganizationVisibility = !this.IsReadOnly && this.User != null && this.organizationId != null && this.checkUserPrivilege.CanManageLocalMedications(this.User, true, false) ? Visibility.Visible : Visibility.Collapsed;
        }

        public void ViewPersonalFreeText()
        {
            this.currentScope = TemplateScope.User;
            // Needs User to be set, because its Id becomes the personal scope id.
            this.SetUserOrOrganization(this.User.Id, null, false);
        }
        
        public void ViewOrganizationFreeText(Guid id, string name)
        {
            this.currentScope = TemplateScope.Organization;
            this.orgName = name;
            // The organization id is the only scope id, so the query asks for that organization's
            // items.
            this.SetUserOrOrganization(null, id, false);
        }
        
        public void ViewGlobalFreeText()
        {
            this.currentScope = TemplateScope.Global;
            // Both ids are null here; the global flag alone keeps LoadFreeTextMedication from
            // treating this as "nothing to show".
            this.SetUserOrOrganization(null, null, true);
        }
        
        public void LoadFreeTextMedication()
        {
            this.LoadFreeTextMedication(this.globalFreeText);
        }

        public void ClearView()
        {
            // Clearing the institution node as well means that AddFreeText afterwards has no
            // creation path.
            this.InstitutionsOrgNodeId = null;
            this.SetUserOrOrganization(null, null, false);
        }

        private void LoadFreeTextMedication(bool loadGlobalFreeText)
        {
            // Reuses the existing collection when there is one, so the empty case below can clear
            // it without giving the view a new list.
            this.FreeTextList = this.FreeTextList ?? new ObservableCollection<FreeTextMedicationData>();
            this.SelectedFreeText = null;

            // With no scope at all, no query is sent. In that case LoadCallback does not run and
            // FreeTextLoaded is not raised.
            if (!loadGlobalFreeText && this.userId == null && this.organizationId == null)
            {
                this.FreeTextList.Clear();
                this.FreeTextDataProgressState = DataProgressState.OkNoData;
            }
            else
            {
                this.FreeTextDataProgressState = DataProgressState.Loading;

                // In global scope both ids are null, so the criteria carry no user or organization
                // filter.
                var criteria = new AllTypesTemplateSearchCriteria
                {
                    UserId = this.userId,
                    OrganizationId = this.organizationId
                };

                // The result arrives later in LoadCallback; until then the state stays Loading.
                this.freeTextMedicationService.GetFreeTextMedicationByCriteria(criteria, this.LoadCallback);
            }
        }

        private void LoadCallback(IResult<IList<FreeTextMedicationData>> result)
        {
            if (result.Successful)
            {
                // Sorted by Name and then ActiveIngredient, so items with the same name keep a
                // stable order by ingredient.
                var sortedResult = result.Value.OrderBy(r => r.Name).ThenBy(r => r.ActiveIngredient).ToList();

                // When deleted items are hidden, the list is always rebuilt. When they are shown,
                // it is rebuilt only if the set of ids has changed, so a reload that returns the
                // same ids keeps the current instances and view.
                if (!this.ShowDeleted || AreDifferent(sortedResult, this.FreeTextList))
                {
                    this.FreeTextList = new ObservableCollection<FreeTextMedicationData>();
                    foreach(var freeTextMedicationData in sortedResult)
                    {
                        this.FreeTextList.Add(freeTextMedicationData);
                    }
                    // Each rebuild makes a new collection, so the view, its sort and its filter
                    // have to be attached to it again.
                    this.SetViewSourceOnList(this.FreeTextList);
                }
            }
            else
            {
                // On failure the list is replaced by an empty one. LoadingFailed is set here and
                // FreeTextLoadedInvoke does not overwrite it.
                this.FreeTextList = new ObservableCollection<FreeTextMedicationData>();
                this.FreeTextDataProgressState = DataProgressState.LoadingFailed;
                this.SetViewSourceOnList(this.FreeTextList);
            }

            this.FreeTextLoadedInvoke();
        }

        /// <summary>
        /// Compares only counts and Ids, not the other fields. Current ids {A, B} against result
        /// {A, C}: the counts match, but C is not found, so the result is true. Against result {B,
        /// A} it is false.
        /// </summary>
        private static bool AreDifferent(ICollection<FreeTextMedicationData> sortedResult, ObservableCollection<FreeTextMedicationData> freeTextList)
        {
            var sortedResultHasSameCount = sortedResult.Count == freeTextList.Count;
            return !sortedResultHasSameCount || !sortedResult.All(s => freeTextList.Any(f => f.Id.Equals(s.Id)));
        }

        /// <summary>
        /// Three outcomes: an empty list gives OkNoData; items that are all hidden by the filter
        /// give OkNoDataDueToFiltering; otherwise Ok. For example, three items that are all
        /// inactive, with ShowDeleted false, give OkNoDataDueToFiltering.
        /// </summary>
        private void SetProgressState()
        {
            this.FreeTextDataProgressState = this.FreeTextList.Any()
                ? this.freeTextViewSource.IsEmpty
                    ? DataProgressState.OkNoDataDueToFiltering
                    : DataProgressState.Ok
                : DataProgressState.OkNoData;
        }

        private void SetViewSourceOnList(ObservableCollection<FreeTextMedicationData> freeTextList)
        {
            // GetDefaultView returns the view WPF binds to for this collection instance. Because
            // callers pass a new collection, the Name sort is added to a fresh view each time.
            this.freeTextViewSource = CollectionViewSource.GetDefaultView(freeTextList);
            this.freeTextViewSource.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
            // The filter is read on every Refresh, so changes to ShowDeleted or IsActive show up
            // only after FreeTextCountChangedInvoke refreshes the view.
            this.freeTextViewSource.Filter = this.DeletedFilter;
        }

        private bool DeletedFilter(object obj)
        {
            var freeTextMedicationData = obj as FreeTextMedicationData;
            // Inactive items are hidden unless ShowDeleted is on. The cast assumes the view holds
            // only FreeTextMedicationData.
            return (this.ShowDeleted || freeTextMedicationData.IsActive);
        }

        private void SetUserOrOrganization(Guid? newUserId, Guid? newOrganizationId, bool loadGlobalFreeText)
        {
            // The fields must be set before the load, because LoadFreeTextMedication reads them to
            // build its criteria.
            this.globalFreeText = loadGlobalFreeText;
            this.userId = newUserId;
            this.organizationId = newOrganizationId;
            this.LoadFreeTextMedication();
        }

        private void FreeTextLoadedInvoke()
        {
            // The progress state is recomputed only when a handler is attached; without one, the
            // state set before the query stays as it was.
            if (this.FreeTextLoaded != null)
            {
                this.FreeTextLoaded();
                // A failed load keeps LoadingFailed instead of becoming OkNoData because the list
                // is empty.
                if (this.FreeTextDataProgressState != DataProgressState.LoadingFailed)
                    this.SetProgressState();
            }
        }

        public Action FreeTextLoaded { get; set; }

        private void FreeTextCountChangedInvoke()
        {
            // Refresh reapplies DeletedFilter after IsActive or ShowDeleted changes, since the
            // filter is not re-run on item property changes. Nothing is done if no list has been
            // loaded yet, because freeTextViewSource is set only in LoadCallback.
            if (this.freeTextViewSource == null)
                return;
            this.freeTextViewSource.Refresh();
            if (this.FreeTextCountChanged != null)
            {
                // Loading is shown while the handler runs, and then the real state is worked out
                // from the refreshed view.
                this.FreeTextDataProgressState = DataProgressState.Loading;
                this.FreeTextCountChanged();
                this.SetProgressState();
            }
        }

        public Action FreeTextCountChanged { get; set; }

        /// <summary>
        /// Returns the source and target organization node ids picked through a prompt with the
        /// given title and message; Guid.Empty in either slot means nothing is done.
        /// </summary>
        public Func<string, string, Tuple<Guid, Guid>> GetFromAndToOrganizationNodes { get; set; }

        private void PerformToFromAction(Action<Guid, Guid, Action<IResult>> action, string title, string message)
        {
            if (this.GetFromAndToOrganizationNodes != null)
            {
                var fromAndTo = this.GetFromAndToOrganizationNodes(title, message);
                // Both nodes must be chosen before the service action runs.
                if (fromAndTo.Item1 != Guid.Empty && fromAndTo.Item2 != Guid.Empty)
                {
                    action(fromAndTo.Item1, fromAndTo.Item2, result =>
                    {
                        if (result.Successful)
                        {
                            // On success only the local view is refreshed and FreeTextCountChanged
                            // is raised; the service is not queried again from here.
                            this.FreeTextCountChangedInvoke();
                        }
                    });
                }
            }
        }

        #region Commands

        /// <summary>
        /// Gets the Count.
        /// </summary>
        public int Count
        {
            // Counts what the filter lets through. For example, five items with two inactive give
            // 5 when ShowDeleted is on and 3 when it is off.
            get { return this.ShowDeleted ? this.FreeTextList.Count : this.FreeTextList.Count(f => f.IsActive); }
        }

        public void Add()
        {
            // Plain free text.
            this.AddFreeText(false);
        }

        public void AddVaccine()
        {
            // Same creation path as Add, but with the vaccine flag set.
            this.AddFreeText(true);
        }
        
        private void AddFreeText(bool vaccine)
        {
            FreeTextMedicationData newFreeTextMedication = null;
            // Both privileges are false when there is no user; they are passed to the presenter to
            // limit what the creation dialog offers.
            var canCreatePersonalTemplates = this.User != null && this.checkUserPrivilege.CanCreatePersonalTemplates(this.User);
            var canManageLocalMedications = this.User != null && this.checkUserPrivilege.CanManageLocalMedications(this.User, true, false);

            // Organization scope, but only when a name is known, because the presenter is given
            // that name.
            if (this.userId == null && this.organizationId != null && !string.IsNullOrEmpty(this.orgName))
            {
                newFreeTextMedication = this.freeTextMedicationPresenter.NewFreeTextMedicationForHierarchyNode(vaccine, this.organizationId.Value, this.orgName, canCreatePersonalTemplates);
            }
            else if (this.userId != null && this.organizationId == null)
            {
                // Personal scope; the institution node is passed as well so the presenter can use
                // it.
                newFreeTextMedication = this.freeTextMedicationPresenter.NewFreeTextMedicationForUser(vaccine, this.userId, canManageLocalMedications, this.InstitutionsOrgNodeId);
            }
            else if (this.InstitutionsOrgNodeId != null)
            {
                // Other cases, such as global scope, fall back on the institution node with an
                // empty name when one is set. If none is set, nothing is created.
                newFreeTextMedication = this.freeTextMedicationPresenter.NewFreeTextMedicationForHierarchyNode(vaccine, this.InstitutionsOrgNodeId.Value, string.Empty, canCreatePersonalTemplates);
            }

            // A cancelled dialog gives null. An item created for a different scope from the list
            // on show is not added; for example, an organization item made while viewing the
            // personal list is left out.
            if (newFreeTextMedication != null && newFreeTextMedication.Scope == this.currentScope)
            {
                this.FreeTextList.Add(newFreeTextMedication);

                this.SelectedFreeText = newFreeTextMedication;

                // Refreshes the view so the new item is filtered and sorted by Name.
                this.FreeTextCountChangedInvoke();
            }
        }

        /// <summary>
        /// Assumes an item is selected and User is set, which CanEdit ensures for command-bound
        /// calls.
        /// </summary>
        public void EditFreeText()
        {
            var canCreatePersonalTemplates = this.checkUserPrivilege.CanCreatePersonalTemplates(this.User);
            var canManageLocalMedications = this.checkUserPrivilege.CanManageLocalMedications(this.User, true, false);
            // The organization id in organization scope, otherwise the institution node, so the
            // editor knows which organization node to work from.
            var currentScopeId = this.organizationId ?? this.InstitutionsOrgNodeId;

            var resultFreeTextMedicationData = this.freeTextMedicationPresenter.EditFreeTextMedication(this.SelectedFreeText.Id, currentScopeId, canCreatePersonalTemplates, canManageLocalMedications);

            if (resultFreeTextMedicationData != null)
            {
                // Was not changed - same view is open
                bool scopesIsTheSame = resultFreeTextMedicationData.Scope == this.currentScope
                                       && resultFreeTextMedicationData.OrganizationId == this.organizationId;

                // The edited item replaces the old instance. Add puts it at the end of the
                // collection, but the view still shows it in Name order.
                if (scopesIsTheSame)
                {
                    this.FreeTextList.Remove(this.SelectedFreeText);
                    this.FreeTextList.Add(resultFreeTextMedicationData);
                    this.SelectedFreeText = resultFreeTextMedicationData;
                }
                else
                {
                    // Was changed - view must be refreshed
                    this.FreeTextList.Remove(this.SelectedFreeText);
                    this.SelectedFreeText = null;
                    this.FreeTextCountChangedInvoke();
                }
            }
        }
        
        /// <summary>
        /// Delete the Selected FreeText Medication.
        /// </summary>
        public void DeleteFreeText()
        {
            if (this.SelectedFreeText.Id.HasValue)
            {
                // Button 1 (No) is both the default and the cancel choice, so only an explicit Yes
                // (index 0) deactivates.
                var idx = this.messageBox.ShowQuestion(I18N.C07DeactivatePreparationTitle, I18N.C07DeactivatePreparationMessage(this.SelectedFreeText.Name), MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo).DefaultAndCancelButtonIndexesAre(1, 1));
                var deletemed = idx == 0;
                if (deletemed)
                {
                    // The local flag is changed along with the service call so the filter and
                    // buttons reflect it at once. The service call is given no result callback.
                    this.SelectedFreeText.IsActive = false;
                    this.freeTextMedicationService.SetMedicationActive(this.SelectedFreeText.Id.Value, false);
                    // IsActive on the item is not one of the watched properties, so the buttons
                    // are updated by hand; after this, CanUndeleteSelected is true.
                    this.SetButtonState();
                    this.FreeTextCountChangedInvoke();
                }
            }
        }

        /// <summary>
        /// Undelete the Selected FreeText Medication.
        /// </summary>
        public void UnDeleteFreeText()
        {
            // Items with no Id are left alone. Unlike delete, this path asks for no confirmation.
            if (this.SelectedFreeText.Id.HasValue)
            {
                this.SelectedFreeText.IsActive = true;
                this.freeTextMedicationService.SetMedicationActive(this.SelectedFreeText.Id.Value, true);
                this.SetButtonState();
                this.FreeTextCountChangedInvoke();
            }
        }

        /// <summary>
        /// Copy all the FreeTextMedications from a specified scope to the current
        /// </summary>
        public void CopyAll()
        {
            // The service copy method is passed as the action, and the prompt texts name the
            // current organization.
            this.PerformToFromAction(this.freeTextMedicationService.CopyFreeTextMedication, I18N.C07CopyFromTitle(this.orgName), I18N.C07CopyFromMessage(this.orgName));
        }

        /// <summary>
        /// Move all FreeTextMedications from a specified scope to the current
        /// </summary>
        public void MoveAll()
        {
            // Same flow as CopyAll, with the service move method as the action.
            this.PerformToFromAction(this.freeTextMedicationService.MoveFreeTextMedication, I18N.C07MoveFromTitle(this.orgName), I18N.C07MoveFromMessage(this.orgName));
        }

        /// <summary>
        /// Deletes all the FreeTextMedications available in the current scope.
        /// </summary>
        public void DeleteAll()
        {
            // Prompt user to confirm
            var idx = this.messageBox.ShowQuestion(I18N.C07DeactivateFromScopeTitle, I18N.C07DeactivateFromScopeMessage, MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo).DefaultAndCancelButtonIndexesAre(1, 1));
            // Only Yes (index 0) goes ahead; No is both the default and the cancel choice.
            var deleteAll = idx == 0;
            if (deleteAll)
            {
                // Deactivate each FreeText
                foreach (var freeTextMedicationData in this.FreeTextList.Where(x => x.IsActive))
                {
                    if (freeTextMedicationData.Id != null)
                    {
                        this.freeTextMedicationService.SetMedicationActive(freeTextMedicationData.Id.Value, false);
                        freeTextMedicationData.IsActive = false;
                    }
                }

                // The selection is cleared because it may now be an inactive item that the filter
                // hides.
                this.SelectedFreeText = null;
                this.FreeTextCountChangedInvoke();
            }
        }
        #endregion
    }
}
