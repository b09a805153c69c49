namespace FM.Client.ViewModel.HelperClasses.S61
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Common.Framework.I18N;
    using I18NProperties = FM.Client.ViewModel.I18NProperties;

    /// <summary>
    /// The organization tree view model.
    /// </summary>
    public class OrganizationTreeViewModel : BaseTreeViewModel
    {
        private readonly OrganizationHierarchy item;

        private ObservableCollection<OrganizationTreeViewModel> children;
        private readonly I18NProperties i18N;

        /// <summary>
        /// Initializes a new instance of the <see cref="OrganizationTreeViewModel"/> class.
        /// </summary>
        /// <param name="parent">
        /// The parent.
        /// </param>
        /// <param name="item">
        /// The item.
        /// </param>
        /// <param name="action">
        /// The selected action.
        /// </param>
        /// <param name="i18N">
        /// The i18N.
        /// </param>
        /// <param name="treeNodePropertyChanged">
        /// The tree node property changed.
        /// </param>
        /// <param name="expand">
        /// The expand.
        /// </param>
        public OrganizationTreeViewModel(
            OrganizationTreeViewModel parent,
            OrganizationHierarchy item,
            Action<BaseTreeViewModel> action,
            I18NProperties i18N,
            PropertyChangedEventHandler treeNodePropertyChanged,
            bool expand = false)
            : base(action)
        {
            this.item = item;
            // The handler is attached before any child is built, so changes raised on this node
            // during construction reach it; each child attaches the same handler itself.
            this.PropertyChanged += treeNodePropertyChanged;
            this.Parent = parent;
            this.Children = new ObservableCollection<OrganizationTreeViewModel>();
            this.i18N = i18N;
            // A null item or an item without children gives a node with no children instead of
            // throwing.
            foreach (var child in item?.Children ?? new System.Collections.Generic.List<OrganizationHierarchy>())
            {
                // Child nodes share the selection action, translations and change handler, but not
                // the expand flag; ExpandLeaf below opens them when asked.
                this.Children.Add(new OrganizationTreeViewModel(this, child, action, this.i18N, treeNodePropertyChanged));
            }

            // Expansion runs only after all children exist, because ExpandLeaf walks the Children
            // collection.
            if (expand)
            {
                this.ExpandLeaf();
            }
        }

        /// <summary>
        /// Gets the parent.
        /// </summary>
        public OrganizationTreeViewModel Parent { get; private set; }

        /// <summary>
        /// Gets the children.
        /// </summary>
        public ObservableCollection<OrganizationTreeViewModel> Children
        {
            get
            {
                return this.children;
            }

            set
            {
                this.children = value;
                this.OnPropertyChanged(nameof(this.Children));
            }
        }

        /// <summary>
        /// Gets or sets the node type.
        /// </summary>
        public string NodeType
        {
            get
            {
                // The node type is shown as a one-character string so the radio-button properties
                // below can compare it by text.
                return NodeTypeConverter.ToChar(this.item.NodeType).ToString();
            }

            set
            {
                this.item.NodeType = NodeTypeConverter.FromString(value);
                this.OnPropertyChanged(nameof(this.NodeType));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the node is an institution.
        /// </summary>
        public bool IsInstitution
        {
            get
            {
                return this.NodeType == NodeTypeConverter.ToChar(FM.Common.DataModel.NodeType.Institution).ToString();
            }

            set
            {
                // Setting false does nothing, because the radio group clears one flag while it
                // sets another, and only the true value carries a choice.
                if (value)
                {
                    this.NodeType = NodeTypeConverter.ToChar(FM.Common.DataModel.NodeType.Institution).ToString();
                }

                this.OnPropertyChanged(nameof(this.IsInstitution));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is avdeling.
        /// </summary>
        public bool IsAvdeling
        {
            get
            {
                return this.NodeType == NodeTypeConverter.ToChar(FM.Common.DataModel.NodeType.Department).ToString();
            }

            set
            {
                if (value)
                {
                    this.NodeType = NodeTypeConverter.ToChar(FM.Common.DataModel.NodeType.Department).ToString();
                }

                this.OnPropertyChanged(nameof(this.IsAvdeling));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is post.
        /// </summary>
        public bool IsPost
        {
            get
            {
                return this.NodeType == NodeTypeConverter.ToChar(FM.Common.DataModel.NodeType.Post).ToString();
            }

            set
            {
                if (value)
                {
                    this.NodeType = NodeTypeConverter.ToChar(FM.Common.DataModel.NodeType.Post).ToString();
                }

                this.OnPropertyChanged(nameof(this.IsPost));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is other.
        /// </summary>
        public bool IsOther
        {
            get
            {
                return this.NodeType == NodeTypeConverter.ToChar(FM.Common.DataModel.NodeType.Other).ToString();
            }

            set 
            {
                if (value)
                {
                    this.NodeType = NodeTypeConverter.ToChar(FM.Common.DataModel.NodeType.Other).ToString();
                }

                this.OnPropertyChanged(nameof(this.IsOther));
            }
        }

        /// <inheritdoc />
        public override string Name
        {
            get
            {
                return this.item.Name;
            }
        }

        /// <inheritdoc />
        public override Guid Id
        {
            get
            {
                return this.item.Id;
            }
        }

        /// <summary>
        /// Gets IsDeleted flag.
        /// </summary>
        public bool IsDeleted
        {
            get
            {
                return this.item.IsDeleted;
            }
        }

        /// <summary>
        /// Gets IsDeleted text.
        /// </summary>
        public string DeletedText
        {
            get
            {
                return this.item.IsDeleted ? this.i18N.S61DeletedNode : string.Empty;
            }
        }

        /// <summary>
        /// Gets a value indicating whether linked to properties.
        /// </summary>
        public bool HasLinks
        {
            get
            {
                // This is recursive: a node counts as linked when it or any descendant at any
                // depth has links.
                return (this.item.HasLinks || this.Children.Any(c => c.HasLinks) == true);
            }
        }

        private bool DescendantsHaveLinks
        {
            // This looks only at descendants, so the tooltip can tell "links here" apart from
            // "links here and below".
            get { return this.Children.Any(c => c.HasLinks) == true; }
        }

        /// <summary>
        /// Gets user information string for nodes count.
        /// </summary>
        public string CountInfoString
        {
            get
            {
                var sb = string.Empty;

                // The star marks a node whose subtree has links, whether they sit on the node
                // itself or below it.
                if (this.HasLinks == true)
                {
                    sb = "*";
                }

                return sb;
            }
        }

        /// <summary>
        /// Gets tooltip information string for nodes count.
        /// </summary>
        public string CountInfoToolTip
        {
            get
            {
                var sb = string.Empty;

                // The own-links case is checked first, so a node with both its own and descendant
                // links gets the combined text; a node with neither gets an empty string.
                if (this.item.HasLinks == true)
                {
                    sb = this.i18N.S61LinksOnNode(this.item.Name);
                    if (this.DescendantsHaveLinks == true)
                    {
                        sb = this.i18N.S61LinksOnNodeAndDescendantsToolTip(this.item.Name);
                    }
                }
                else if (this.HasLinks == true)
                {
                    sb = this.i18N.S61LinksOnDescendantsToolTip(this.item.Name);
                }

                return sb;
            }
        }

        /// <summary>
        /// Gets or sets the default prescription type.
        /// </summary>
        public string DefaultPrescriptionType
        {
            get { return this.item.DefaultPrescriptionType != null ? this.item.DefaultPrescriptionType.V : null; }
            set
            {
                // An unknown code, or null, sets no default type, since FirstOrDefault then yields
                // null.
                this.item.DefaultPrescriptionType = CodingSystems.PrescriptionType.All.FirstOrDefault(x => x.V == value);
                this.OnPropertyChanged(nameof(this.DefaultPrescriptionType));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is prescription type registration only.
        /// </summary>
        public bool IsPrescriptionTypeReg
        {
            get { return this.DefaultPrescriptionType == CodingSystems.PrescriptionType.RegistrationOnly.V; }
            set
            {
                // Only a post node may take this default type; on other node types the setter only
                // raises the change notice.
                if (value && this.IsPost)
                {
                    this.DefaultPrescriptionType = CodingSystems.PrescriptionType.RegistrationOnly.V;
                }

                this.OnPropertyChanged(nameof(this.IsPrescriptionTypeReg));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is prescription type electronic or printout.
        /// </summary>
        public bool IsPrescriptionTypeElectronicOrPrintout
        {
            get { return this.DefaultPrescriptionType == CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription.V; }
            set
            {
                if (value && this.IsPost)
                {
                    this.DefaultPrescriptionType = CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription.V;
                }

                this.OnPropertyChanged(nameof(this.IsPrescriptionTypeElectronicOrPrintout));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is prescription type none.
        /// </summary>
        public bool IsPrescriptionTypeNone
        {
            // A type with an empty code counts as "none" here, the same as a missing type.
            get { return string.IsNullOrEmpty(this.DefaultPrescriptionType); }
            set
            {
                if (value)
                {
                    // Setting null clears the type, because a null value matches no code in the
                    // lookup.
                    this.DefaultPrescriptionType = null;
                }

                this.OnPropertyChanged(nameof(this.IsPrescriptionTypeNone));
            }
        }

        /// <inheritdoc />
        public override BaseTreeViewModel GetDescendantById(Guid nodeId)
        {
            if (this.Id == nodeId)
            {
                return this;
            }
            else
            {
                // This is a depth-first search that returns the first match in child order, or
                // null when nothing in the subtree matches.
                return this.Children.Select(child => child.GetDescendantById(nodeId)).FirstOrDefault(child => child != null);
            }
        }

        /// <summary>
        /// Expand all leaf nodes.
        /// </summary>
        public void ExpandLeaf()
        {
            this.IsExpanded = true;
            foreach (var child in this.Children)
            {
                child.ExpandLeaf();
            }
        }

        /// <summary>
        /// Gets the ancestor with the given id, or the root if there is none.
        /// </summary>
        /// <param name="nodeId">Node identifier for node in which we want to find ancestor.</param>
        /// <returns>
        /// The <see cref="OrganizationTreeViewModel"/>.
        /// </returns>
        public OrganizationTreeViewModel GetAncestorByIdOrRoot(Guid nodeId)
        {
            // The search walks up the tree; when no ancestor has the id it returns the top node.
            if ((this.Id == nodeId) ||
                (this.Parent == null))
            {
                return this;
            }

            return this.Parent.GetAncestorByIdOrRoot(nodeId);
        }

        /// <summary>
        /// Gets node with passed id.
        /// </summary>
        /// <param name="id">Id to find.</param>
        /// <returns>Node with matched id.</returns>
        public OrganizationTreeViewModel GetNodeById(Guid id)
        {
            // The subtree is searched first, then the ancestors. When neither holds the id the
            // result is the root, never null.
            var node = this.GetDescendantById(id);
            if (node != null)
            {
                return node as OrganizationTreeViewModel;
            }

            return this.GetAncestorByIdOrRoot(id);
        }

        /// <summary>
        /// Gets the root hierarchy object.
        /// </summary>
        public OrganizationHierarchy GetHierarchy
        {
            get
            {
                var node = this.item;
                // This follows the data model's parent links, not the view-model Parent, so it
                // reaches the top of the whole hierarchy even when this tree was built from a
                // sub-node.
                while (node.Parent != null)
                {
                    node = node.Parent;
                }

                return node;
            }
        }

        /// <summary>
        /// Gets the immediate institution for the node in question.
        /// </summary>
        /// <returns>
        /// The <see cref="OrganizationTreeViewModel"/>.
        /// </returns>
        public OrganizationTreeViewModel GetImmediateInstitution()
        {
            // When no institution sits above this node, the root is returned instead of null.
            if (this.IsInstitution || this.Parent == null)
            {
                return this;
            }

            return this.Parent.GetImmediateInstitution();
        }
    }
}
