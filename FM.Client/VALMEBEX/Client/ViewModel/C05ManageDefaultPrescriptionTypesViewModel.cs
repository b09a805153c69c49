/*
 * Maintains the list of organization nodes that carry a default prescription type, limited to the
 * institution of the node currently selected in the tree. Setting CurrentNode resolves its
 * institution and rebuilds the list when that institution changes. It also subscribes to the node,
 * so a change of its default type rebuilds the list again. Picking a different list entry records
 * its id and raises NodeSelectedFromGlobalList for the host to handle. Save hands the node's
 * hierarchy to the organization service, and Cancel only raises ChangesCancelled.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.Model;
using FM.Client.ViewModel.HelperClasses.S61;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;

namespace VALMEBEX.Client.ViewModel
{
    public class C05ManageDefaultPrescriptionTypesViewModel : ViewModelBase<C05ManageDefaultPrescriptionTypesViewModel>, IManageDefaultPrescriptionTypes
    {
        private ObservableCollection<OrganizationTreeViewModel> nodeswithdefaultprescriptiontype;

        public ObservableCollection<OrganizationTreeViewModel> NodesWithDefaultPrescriptionType
        {
            get { return nodeswithdefaultprescriptiontype; }
            set { nodeswithdefaultprescriptiontype = value; RaisePropertyChanged("NodesWithDefaultPrescriptionType"); }
        }


        private OrganizationTreeViewModel selectednodewithdefaultprescriptiontype;

        public OrganizationTreeViewModel SelectedNodeWithDefaultPrescriptionType
        {
            get { return selectednodewithdefaultprescriptiontype; }
            set { selectednodewithdefaultprescriptiontype = value; RaisePropertyChanged("SelectedNodeWithDefaultPrescriptionType"); }
        }


        private OrganizationTreeViewModel currentinstitution;

        public OrganizationTreeViewModel CurrentInstitution
        {
            get { return currentinstitution; }
            set { currentinstitution = value; RaisePropertyChanged("CurrentInstitution"); }
        }

        private OrganizationTreeViewModel currentnode;

        public OrganizationTreeViewModel CurrentNode
        {
            get { return currentnode; }
            set { currentnode = value; RaisePropertyChanged("CurrentNode"); }
        }

        private string currentnodename;

        public string CurrentNodeName
        {
            get { return currentnodename; }
            set { currentnodename = value; RaisePropertyChanged("CurrentNodeName"); }
        }

        /// <summary>
        /// Set only by AnotherNodeSelected, just before NodeSelectedFromGlobalList fires, so
        /// handlers can read which node was picked.
        /// </summary>
        private Guid? selectedidfromgloballist;

        public Guid? SelectedIdFromGlobalList
        {
            get { return selectedidfromgloballist; }
            set { selectedidfromgloballist = value; RaisePropertyChanged("SelectedIdFromGlobalList"); }
        }

        private bool isreadable;

        public bool IsReadable
        {
            get { return isreadable; }
            set { isreadable = value; RaisePropertyChanged("IsReadable"); }
        }

        private readonly IOrganizationHierachyService organizationHierachy;

        public C05ManageDefaultPrescriptionTypesViewModel(IOrganizationHierachyService organizationHierachy)
        {
            this.organizationHierachy = organizationHierachy;

            CallbackFor(x => x.CurrentInstitution).Is(LoadDefaultPrescriptionTypes);
            CallbackFor(x => x.CurrentNode).Is(SelectedChanged);
            CallbackFor(x => x.SelectedNodeWithDefaultPrescriptionType).Is(AnotherNodeSelected);
        }

        public void LoadDefaultPrescriptionTypes()
        {
            if (CurrentInstitution != null)
            {
                // A new collection replaces the old one, so each rebuild starts empty; a null
                // institution leaves the previous list in place.
                NodesWithDefaultPrescriptionType = new ObservableCollection<OrganizationTreeViewModel>();

                AddToGlobalList(CurrentInstitution);
            }
        }

        /// <summary>
        /// Pre-order walk, adding a node before its descendants. For example, institution A with a
        /// type, child B without one and grandchild C with one gives [A, C]. A null or empty type
        /// excludes only that node, and its children are still visited.
        /// </summary>
        private void AddToGlobalList(OrganizationTreeViewModel node)
        {
            if (!String.IsNullOrEmpty(node.DefaultPrescriptionType))
            {
                NodesWithDefaultPrescriptionType.Add(node);
            }

            foreach (OrganizationTreeViewModel organizationTreeViewModel in node.Children)
            {
                AddToGlobalList(organizationTreeViewModel);
            }
        }

        public Action NodeSelectedFromGlobalList { get; set; }

        private void NodeSelectedFromGlobalListInvoke()
        {
            if (NodeSelectedFromGlobalList != null)
            {
                NodeSelectedFromGlobalList();
            }
        }

        public Action ChangesCancelled { get; set; }

        private void ChangesCancelledInvoke()
        {
            if (ChangesCancelled != null)
            {
                ChangesCancelled();
            }
        }

        /// <summary>
        /// The node that currently has OnCurrentNodePropertyChanged attached; it is kept when
        /// CurrentNode becomes null, so the next selection can detach it.
        /// </summary>
        private OrganizationTreeViewModel PreviousNode { get; set; }

        private void SelectedChanged()
        {
            // Detaching first keeps each node to at most one subscription from this view model and
            // stops earlier nodes from triggering rebuilds.
            if (PreviousNode != null)
            {
                PreviousNode.PropertyChanged -= OnCurrentNodePropertyChanged;
            }

            if (CurrentNode != null)
            {
                OrganizationTreeViewModel node = CurrentNode.GetImmediateInstitution();

                // The institution is assigned only when its id differs, because assigning it
                // triggers a full rebuild; moving between nodes of the same institution keeps the
                // current list.
                if (CurrentInstitution == null || CurrentInstitution.Id != node.Id)
                {
                    CurrentInstitution = node;
                }

                CurrentNodeName = CurrentNode.Name;
                PreviousNode = CurrentNode;
                CurrentNode.PropertyChanged += OnCurrentNodePropertyChanged;
            }
            else
            {
                CurrentNodeName = String.Empty;
            }
        }

        private void OnCurrentNodePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the default type affects list membership, so other property changes are
            // ignored; the rebuild walks the whole institution again.
            if (e.PropertyName == "DefaultPrescriptionType")
            {
                //load list again
                LoadDefaultPrescriptionTypes();
            }
        }

        private void AnotherNodeSelected()
        {
            if (SelectedNodeWithDefaultPrescriptionType != null)
            {
                // Picking the node that is already current does nothing.
                if (CurrentNode == null || CurrentNode.Id != SelectedNodeWithDefaultPrescriptionType.Id)
                {
                    SelectedIdFromGlobalList = SelectedNodeWithDefaultPrescriptionType.Id;
                    
                    NodeSelectedFromGlobalListInvoke();
                }
            }
        }

        public void ClearView()
        {
            // Nulling CurrentNode blanks the name and clears the institution callback's input; the
            // institution callback does nothing for null, so the list is cleared explicitly below.
            CurrentNode = null;
            CurrentInstitution = null;

            if (NodesWithDefaultPrescriptionType != null && NodesWithDefaultPrescriptionType.Any())
            {
                NodesWithDefaultPrescriptionType.Clear();
            }
        }

        public void Save()
        {
            if (CurrentNode != null)
            {
                // Nothing is saved without a current node or when its hierarchy is null; the whole
                // hierarchy goes to the service, not just the node.
                var hierarchy = CurrentNode.GetHierarchy;
                if (hierarchy != null)
                {
                    organizationHierachy.SaveOrganizationHierarchyAndDefaultPrescriptionTypes(CurrentNode.GetHierarchy);
                }
            }
        }
     
        public void Cancel()
        {
            ChangesCancelledInvoke();
        }
    }
}
