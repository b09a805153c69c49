using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using VALMEBEX.Client.Framework;
using FM.Client;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.S61;
using FM.Common.DataModel;

namespace VALMEBEX.Client.ViewModel
{
    /// <summary>
    /// Organization hierarchy (S61): a tree of the user's own lists, the global lists and the
    /// organization units. The node chosen in the tree decides which lists the five tabs (templates,
    /// protocols, default prescription types, preparations, free-text medications) show; the view
    /// hands this view model the tabs' own view models.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS61)]
    public class S61OrganizationHierarchyViewModel : ContextAwareViewModelBase<S61OrganizationHierarchyViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly IOrganizationHierachyService organizationHierachyService;

        private ObservableCollection<BaseTreeViewModel> organizationTree;
        private BaseTreeViewModel selectedNode;
        private IManageDefaultPrescriptionTypes managePrescriptionTypes;

        public S61OrganizationHierarchyViewModel(IViewNavigator navigator, IOrganizationHierachyService organizationHierachyService)
        {
            this.navigator = navigator;
            this.organizationHierachyService = organizationHierachyService;
            OrganizationTree = new ObservableCollection<BaseTreeViewModel>();
        }

        public string Title => I18N.S61AvailableOrgHier;

        public IManagePrescriptionTemplateList ManageTemplates { get; set; }
        public IManagePrescriptionProtocols ManageProtocols { get; set; }
        public IManagePreparationList ManagePreparations { get; set; }
        public IManageFreeTextMedication ManageFreeText { get; set; }

        /// <summary>
        /// The default prescription type tab; a node picked in its list of nodes with a default
        /// type is selected in the tree.
        /// </summary>
        public IManageDefaultPrescriptionTypes ManagePrescriptionTypes
        {
            get { return managePrescriptionTypes; }
            set
            {
                managePrescriptionTypes = value;
                if (managePrescriptionTypes != null)
                {
                    managePrescriptionTypes.NodeSelectedFromGlobalList = SelectNodeFromGlobalList;
                }
            }
        }

        /// <summary>
        /// Roots of the tree: the user's own lists, the global lists, then each organization tree.
        /// </summary>
        public ObservableCollection<BaseTreeViewModel> OrganizationTree
        {
            get { return organizationTree; }
            set
            {
                organizationTree = value;
                RaisePropertyChanged(() => OrganizationTree);
            }
        }

        public BaseTreeViewModel SelectedNode
        {
            get { return selectedNode; }
            private set
            {
                selectedNode = value;
                RaisePropertyChanged(() => SelectedNode);
            }
        }

        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            if (newValue != null && newValue.User != null)
            {
                LoadTree(newValue.User);
            }
        }

        /// <summary>
        /// Builds the tree for the user and hands the user to every tab.
        /// </summary>
        public void LoadTree(User user)
        {
            if (ManageTemplates != null) ManageTemplates.User = user;
            if (ManageProtocols != null) ManageProtocols.User = user;
            if (ManagePreparations != null) ManagePreparations.User = user;
            if (ManageFreeText != null) ManageFreeText.User = user;

            var tree = new ObservableCollection<BaseTreeViewModel>
            {
                new UserTreeViewModel(user.UserName, user.Id, NodeSelected),
                new GlobalTreeViewModel(I18N.S61GlobalTemplates, NodeSelected)
            };

            var roots = organizationHierachyService.GetAll() ?? new List<OrganizationHierarchy>();
            foreach (var root in roots.Where(x => x.Parent == null))
            {
                tree.Add(new OrganizationTreeViewModel(null, root, NodeSelected, I18N, null));
            }

            OrganizationTree = tree;
        }

        /// <summary>
        /// Shows the lists of the chosen node in every tab: the user's own lists, the global
        /// lists, or the organization unit's lists (within its institution).
        /// </summary>
        public void NodeSelected(BaseTreeViewModel node)
        {
            SelectedNode = node;

            var organizationNode = node as OrganizationTreeViewModel;
            if (organizationNode != null)
            {
                var institutionId = organizationNode.GetImmediateInstitution().Id;
                ManageTemplates?.ViewOrganizationTemplates(organizationNode.Id, organizationNode.Name, institutionId);
                ManageProtocols?.ViewProtocolsWithOrganizationTemplates(organizationNode.Id, organizationNode.Name);
                ManagePreparations?.ViewOrganizationPreparations(organizationNode.Id, organizationNode.Name);
                ManageFreeText?.ViewOrganizationFreeText(organizationNode.Id, organizationNode.Name);
                if (ManagePrescriptionTypes != null)
                {
                    ManagePrescriptionTypes.CurrentNode = organizationNode;
                }
            }
            else if (node is UserTreeViewModel)
            {
                ManageTemplates?.ViewPersonalTemplates(null);
                ManageProtocols?.ViewProtocolsWithPersonalTemplates();
                ManagePreparations?.ViewPersonalPreparations();
                ManageFreeText?.ViewPersonalFreeText();
                ManagePrescriptionTypes?.ClearView();
            }
            else if (node is GlobalTreeViewModel)
            {
                ManageTemplates?.ViewGlobalTemplates(null);
                ManageProtocols?.ViewProtocolsWithGlobalTemplates();
                ManagePreparations?.ViewGlobalPreparations();
                ManageFreeText?.ViewGlobalFreeText();
                ManagePrescriptionTypes?.ClearView();
            }
        }

        private void SelectNodeFromGlobalList()
        {
            var id = ManagePrescriptionTypes.SelectedIdFromGlobalList;
            if (id == null)
            {
                return;
            }

            var node = OrganizationTree.Select(x => x.GetDescendantById(id.Value)).FirstOrDefault(x => x != null) as OrganizationTreeViewModel;
            if (node != null)
            {
                // Opening the branch down to the node lets the view bring it into view.
                for (var parent = node.Parent; parent != null; parent = parent.Parent)
                {
                    parent.IsExpanded = true;
                }

                node.IsSelected = true;
            }
        }

        public void Close()
        {
            navigator.Close(this);
        }
    }
}
