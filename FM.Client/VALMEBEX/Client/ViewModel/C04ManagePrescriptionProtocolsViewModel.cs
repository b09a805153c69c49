/*
 * Lists prescription protocols for one scope and drives their add, edit and delete commands. One
 * of the three View methods, or ClearView, picks the scope by setting a user id, an organization
 * id or a global flag. LoadProtocols then fetches the list synchronously from the protocol
 * service, sorts it by name and wraps each entry for display. SetButtonState derives the command
 * flags from the scope, the user's privileges, the read-only flag and the selection. Create and
 * edit go through the edit presenter, whose callback reloads the list and reselects the saved
 * protocol; delete asks for confirmation and removes the row once the service reports success.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using VALMEBEX.Client.Components;
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.Model;
using VALMEBEX.Client.View.Presenters;
using VALMEBEX.Client.ViewModel.HelperClasses;
using VALMEBEX.Common.DataModel;
using VALMEBEX.Common.Framework;
using FM.Client.Components;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using FM.Common.Framework;
using FM.Common.DataModel;

namespace VALMEBEX.Client.ViewModel
{
    public class C04ManagePrescriptionProtocolsViewModel : ViewModelBase<C04ManagePrescriptionProtocolsViewModel>, IManagePrescriptionProtocols
    {
        private ProtocolInfoDetail selectedprotocol;

        public ProtocolInfoDetail SelectedProtocol
        {
            get { return selectedprotocol; }
            set { selectedprotocol = value; RaisePropertyChanged("SelectedProtocol"); }
        }

        private ObservableCollection<ProtocolInfoDetail> protocols;

        public ObservableCollection<ProtocolInfoDetail> Protocols
        {
            get { return protocols; }
            set { protocols = value; RaisePropertyChanged("Protocols"); }
        }


        private DataProgressState protocolsdataprogressstate;

        public DataProgressState ProtocolsDataProgressState
        {
            get { return protocolsdataprogressstate; }
            set { protocolsdataprogressstate = value; RaisePropertyChanged("ProtocolsDataProgressState"); }
        }


        /// <summary>
        /// Criteria built by the last load that reached the service; it is handed unchanged to the
        /// presenter on create and edit, so it stays null until such a load has happened.
        /// </summary>
        private BaseTemplateSearchCriteria currentcriteria;

        public BaseTemplateSearchCriteria CurrentCriteria
        {
            get { return currentcriteria; }
            set { currentcriteria = value; RaisePropertyChanged("CurrentCriteria"); }
        }

        private bool canadd;

        public bool CanAdd
        {
            get { return canadd; }
            set { canadd = value; RaisePropertyChanged("CanAdd"); }
        }

        private bool canedit;

        public bool CanEdit
        {
            get { return canedit; }
            set { canedit = value; RaisePropertyChanged("CanEdit"); }
        }

        private bool candelete;

        public bool CanDelete
        {
            get { return candelete; }
            set { candelete = value; RaisePropertyChanged("CanDelete"); }
        }

        /// <summary>
        /// Visible only after ViewProtocolsWithOrganizationTemplates; the personal and global views
        /// collapse it.
        /// </summary>
        private Visibility organizationcolumnvisibility;

        public Visibility OrganizationColumnVisibility
        {
            get { return organizationcolumnvisibility; }
            set { organizationcolumnvisibility = value; RaisePropertyChanged("OrganizationColumnVisibility"); }
        }


        /// <summary>
        /// Forwarded to the presenter on create and edit; the personal and global views overwrite
        /// it, while the organization view keeps whatever value was set before.
        /// </summary>
        private Guid? organizationrootnodeid;

        public Guid? OrganizationRootNodeId
        {
            get { return organizationrootnodeid; }
            set { organizationrootnodeid = value; RaisePropertyChanged("OrganizationRootNodeId"); }
        }


        private Visibility canaddvisibility;

        public Visibility CanAddVisibility
        {
            get { return canaddvisibility; }
            set { canaddvisibility = value; RaisePropertyChanged("CanAddVisibility"); }
        }

        private Visibility caneditvisibility;

        public Visibility CanEditVisibility
        {
            get { return caneditvisibility; }
            set { caneditvisibility = value; RaisePropertyChanged("CanEditVisibility"); }
        }

        private Visibility candeletevisibility;

        public Visibility CanDeleteVisibility
        {
            get { return candeletevisibility; }
            set { candeletevisibility = value; RaisePropertyChanged("CanDeleteVisibility"); }
        }

        /// <summary>
        /// When true, SetButtonState disables and hides all three commands regardless of
        /// privileges.
        /// </summary>
        private bool isreadonly;

        public bool IsReadOnly
        {
            get { return isreadonly; }
            set { isreadonly = value; RaisePropertyChanged("IsReadOnly"); }
        }

        private readonly IS75EditPrescriptionProtocolPresenter protocolPresenter;
        private readonly IMessageBoxPresenter messageBox;
        private readonly IPrescriptionProtocolService protocolService;
        private readonly ICheckUserPrivilege checkUserPrivilege;

        /// <summary>
        /// Scope flag remembered so the parameterless LoadProtocols can repeat the last load; a
        /// failed fetch resets it to false, and an empty scope leaves it untouched.
        /// </summary>
        private bool globalTemplates;
        /// <summary>
        /// At most one of these ids is set by the View methods; both null means the global scope or
        /// the cleared scope, depending on the flag passed to LoadProtocols.
        /// </summary>
        private Guid? organizationId;
        private Guid? userId;
        /// <summary>
        /// Set only by the organization view and forwarded to the presenter, so other views keep
        /// the name from an earlier organization view.
        /// </summary>
        private string organizationName;
        private User user;

        public C04ManagePrescriptionProtocolsViewModel(IS75EditPrescriptionProtocolPresenter protocolPresenter,
                                                       IMessageBoxPresenter messageBox,
                                                       IPrescriptionProtocolService protocolService,
                                                       ICheckUserPrivilege checkUserPrivilege)
        {
            this.protocolPresenter = protocolPresenter;
            this.messageBox = messageBox;
            this.protocolService = protocolService;
            this.checkUserPrivilege = checkUserPrivilege;

            //react on selection change to enable/ disable edit/ delete button
            CallbackFor(x => x.SelectedProtocol).Is(SetButtonState);
            // User and IsReadOnly feed the same privilege check as the selection, so a change to
            // either reruns it too.
            CallbackFor(x => x.User).Is(SetButtonState);
            CallbackFor(x => x.IsReadOnly).Is(SetButtonState);
        }

        /// <summary>
        /// This method is called, if the view of prescription templates is opened by open on S61 for a node.
        /// </summary>
        public void ViewProtocolsWithPersonalTemplates(Guid? organizationRootNodeId = null)
        {
            OrganizationRootNodeId = organizationRootNodeId;
            OrganizationColumnVisibility = Visibility.Collapsed;
            // User must already be set, since its Id becomes the user filter.
            SetUserOrOrganization(User.Id, null, false);
        }

        public void ViewProtocolsWithOrganizationTemplates(Guid id, string orgName)
        {
            OrganizationColumnVisibility = Visibility.Visible;
            organizationName = orgName;
            SetUserOrOrganization(null, id, false);
        }

        public void ViewProtocolsWithGlobalTemplates(Guid? organizationRootNodeId = null)
        {
            OrganizationRootNodeId = organizationRootNodeId;
            OrganizationColumnVisibility = Visibility.Collapsed;
            SetUserOrOrganization(null, null, true);
        }

        public void ClearView()
        {
            // With both ids null and no global flag, LoadProtocols shows an empty no-data list
            // without calling the service.
            SetUserOrOrganization(null, null, false);
        }

        /// <summary>
        /// Raised after a successful create, edit or delete, so hosts can refresh a displayed
        /// count.
        /// </summary>
        public Action ProtocolCountChanged { get; set; }

        /// <summary>
        /// Raised after every load that queried the service, including a failed one, but not for an
        /// empty scope.
        /// </summary>
        public Action ProtocolsLoaded { get; set; }

        private void SetUserOrOrganization(Guid? uId, Guid? orgId, bool withGlobalTemplates)
        {
            userId = uId;
            organizationId = orgId;
            LoadProtocols(withGlobalTemplates);
        }

        /// <summary>
        /// This method is called if the view of prescription templates is opened by clicking 'Show templates' on S00 tab.
        /// </summary>
        /// <param name="withGlobalTemplates"></param>
        private void LoadProtocols(bool withGlobalTemplates)
        {
            // A fresh collection replaces the old one, so bindings show an empty list even when no
            // fetch follows.
            Protocols = new ObservableCollection<ProtocolInfoDetail>();

            // Empty scope: no fetch and no ProtocolsLoaded, and the command flags keep their
            // previous values.
            if (!withGlobalTemplates && !userId.HasValue && !organizationId.HasValue)
            {
                ProtocolsDataProgressState = DataProgressState.OkNoData;
            }
            else
            {
                ProtocolsDataProgressState = DataProgressState.Loading;

                // Only the two ids go into the criteria, so the global case reaches the service as
                // both ids being null.
                AllTypesTemplateSearchCriteria searchCriteria = new AllTypesTemplateSearchCriteria();
                searchCriteria.UserId = userId;
                searchCriteria.OrganizationId = organizationId;
                CurrentCriteria = searchCriteria;

                // The call blocks until the service returns; null signals a failure, while an
                // empty sequence means the scope has no protocols.
                var list = protocolService.Get(CurrentCriteria);

                if (list != null)
                {
                    var orderedList = list.OrderBy(x => x.Name);

                    ProtocolsDataProgressState = orderedList.Any() ? DataProgressState.Ok : DataProgressState.OkNoData;

                    foreach (var item in orderedList)
                    {
                        Protocols.Add(new ProtocolInfoDetail(item, I18N));
                    }

                    globalTemplates = withGlobalTemplates;
                }
                else
                {
                    ProtocolsDataProgressState = DataProgressState.LoadingFailed;
                    globalTemplates = false;
                }

                // Runs after both success and failure, before the command flags are recomputed.
                ProtocolsLoadedInvoke();

                // set button state for new
                SetButtonState();
            }
        }

        /// <summary>
        /// Repeats the last scope using the stored ids and global flag, as the create and edit
        /// callback needs.
        /// </summary>
        public void LoadProtocols()
        {
            LoadProtocols(globalTemplates);
        }

        public User User
        {
            get { return user; }
            set { user = value; this.RaisePropertyChanged(x => x.User); }
        }

        /// <summary>
        /// Valid only once a View method or ClearView has created the collection; before that
        /// Protocols is null.
        /// </summary>
        public int Count
        {
            get { return Protocols.Count; }
        }

        /// <summary>
        /// Latched by SetButtonState: it becomes true once the user lacks the manage-templates
        /// privilege and is never set back to false there. It is forwarded to the presenter on
        /// create only.
        /// </summary>
        public bool PersonalOnly { get; set; }

        /// <summary>
        /// Adding requires a view that is not read-only, a set User, and either a personal scope
        /// with the create-personal privilege or the manage-templates privilege. For example, a
        /// user holding only the create-personal privilege may add in the personal view but not in
        /// the organization or global views.
        /// </summary>
        private void SetButtonState()
        {
            // only personal user can create personal and organization templates
            CanAdd = !IsReadOnly && User != null && ((userId.HasValue && checkUserPrivilege.CanCreatePersonalTemplates(User)) || checkUserPrivilege.CanManagePrescriptionTemplates(User));
            // Edit and delete also need a selection. The three buttons share one visibility driven
            // by CanAdd alone, so edit and delete stay visible but disabled while nothing is
            // selected.
            CanEdit = CanDelete = CanAdd && SelectedProtocol != null;

            CanAddVisibility = CanEditVisibility = CanDeleteVisibility = CanAdd ? Visibility.Visible : Visibility.Collapsed;

            PersonalOnly = PersonalOnly || !checkUserPrivilege.CanManagePrescriptionTemplates(User);
        }

        //called by button click
        public void NewProtocol()
        {
            // The owner argument is the organization id in the organization view, null in the
            // personal view, and Guid.Empty when neither id is set.
            protocolPresenter.CreateNewProtocol(CurrentCriteria, organizationId ?? (userId != null ? (Guid?)null : Guid.Empty), organizationName, NewEditCallback, OrganizationRootNodeId, PersonalOnly);
        }

        /// <summary>
        /// On success, reloads the current scope and selects the row whose protocol id matches the
        /// returned id, or sets no selection if none matches. On failure, the list and selection
        /// stay unchanged.
        /// </summary>
        private void NewEditCallback(IResult<Guid?> result)
        {
            if (result.Successful)
            {
                LoadProtocols();

                //set last editted as selected
                SelectedProtocol = Protocols.FirstOrDefault(x => x.Protocol.Id == result.Value);

                ProtocolCountChangedInvoke();
            }
        }

        private void ProtocolCountChangedInvoke()
        {
            if (ProtocolCountChanged != null)
            {
                ProtocolCountChanged();
            }
        }

        private void ProtocolsLoadedInvoke()
        {
            if (ProtocolsLoaded != null)
            {
                ProtocolsLoaded();
            }
        }

        //called by button click
        public void EditProtocol()
        {
            // Expects SelectedProtocol to be set, which CanEdit requires before the button is
            // enabled; the owner argument resolves as in NewProtocol.
            protocolPresenter.EditProtocol(CurrentCriteria, SelectedProtocol.Protocol, organizationId ?? (userId != null ? (Guid?)null : Guid.Empty),
                organizationName, NewEditCallback, OrganizationRootNodeId);
        }

        //called by button click
        public void DeleteProtocol()
        {
            var answer = messageBox.ShowQuestion(
                I18N.C04DeleteProtocolTitle(SelectedProtocol.Protocol.Name),
                I18N.C04DeleteProtocolMessage(SelectedProtocol.Protocol.Name),
                MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo));

            // Index 0 is the first button created, the Yes answer; any other index skips the
            // deletion.
            var contentResult = answer == 0;

            if (contentResult)
            {
                // On success, the callback removes whichever row is selected when it runs and
                // clears the selection; on failure nothing changes.
                protocolService.Delete(SelectedProtocol.Protocol.Id, result =>
                                                                     {
                                                                         if (result.Successful)
                                                                         {
                                                                             Protocols.Remove(SelectedProtocol);
                                                                             SelectedProtocol = null;
                                                                             ProtocolCountChangedInvoke();
                                                                         }
                                                                     });
            }
        }
    }
}
