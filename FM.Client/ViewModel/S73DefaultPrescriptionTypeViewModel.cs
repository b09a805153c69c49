using System.Collections.ObjectModel;
using System.Linq;
using FM.Client.Framework;
using VALMEBEX.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.S61;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Default prescription type per organization node (S73): the organization trees are shown,
    /// the selected node's default prescription type is chosen (on the node's own radio
    /// properties), and Save stores each tree with its default types through the organization
    /// hierarchy service.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS73)]
    public class S73DefaultPrescriptionTypeViewModel : ViewModelBase<S73DefaultPrescriptionTypeViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly IOrganizationHierachyService organizationHierachyService;

        private ObservableCollection<OrganizationTreeViewModel> organizationTree;
        private OrganizationTreeViewModel currentNode;

        public S73DefaultPrescriptionTypeViewModel(IViewNavigator navigator, IOrganizationHierachyService organizationHierachyService)
        {
            this.navigator = navigator;
            this.organizationHierachyService = organizationHierachyService;

            LoadOrganizationTree();
        }

        public string Title => I18N.S61AvailableOrgHier;

        public ObservableCollection<OrganizationTreeViewModel> OrganizationTree
        {
            get { return organizationTree; }
            set
            {
                organizationTree = value;
                RaisePropertyChanged(() => OrganizationTree);
            }
        }

        /// <summary>
        /// The node selected in the tree; its default prescription type is the one edited.
        /// </summary>
        public OrganizationTreeViewModel CurrentNode
        {
            get { return currentNode; }
            set
            {
                currentNode = value;
                RaisePropertyChanged(() => CurrentNode);
            }
        }

        public void LoadOrganizationTree()
        {
            var roots = organizationHierachyService.GetAll() ?? new System.Collections.Generic.List<FM.Common.DataModel.OrganizationHierarchy>();
            OrganizationTree = new ObservableCollection<OrganizationTreeViewModel>(
                roots.Where(x => x.Parent == null).Select(x => new OrganizationTreeViewModel(null, x, NodeSelected, I18N, null, true)));
        }

        private void NodeSelected(BaseTreeViewModel node)
        {
            CurrentNode = node as OrganizationTreeViewModel;
        }

        public void Save()
        {
            foreach (var tree in OrganizationTree ?? new ObservableCollection<OrganizationTreeViewModel>())
            {
                organizationHierachyService.SaveOrganizationHierarchyAndDefaultPrescriptionTypes(tree.GetHierarchy);
            }

            navigator.Close(this);
        }

        public void Cancel()
        {
            navigator.Close(this);
        }
    }
}
