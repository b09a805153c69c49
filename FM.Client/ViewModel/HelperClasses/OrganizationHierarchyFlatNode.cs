using System;
using System.ComponentModel;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses
{
    /// <summary>
    /// One node of the organization structure as a row of the structure editor (S82): the
    /// node's name and the type the user picks for it, which is written back to the node when
    /// the selection changes (GetNodeType).
    /// </summary>
    public class OrganizationHierarchyFlatNode : INotifyPropertyChanged
    {
        private NodeType nodeType;

        public OrganizationHierarchyFlatNode(OrganizationHierarchy node)
        {
            Node = node;
            nodeType = node.NodeType;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public OrganizationHierarchy Node { get; }

        public Guid Id => Node.Id;

        public string Name => Node.Name;

        /// <summary>
        /// The root (the institution itself) has no parent.
        /// </summary>
        public bool IsRoot => Node.Parent == null;

        public NodeType NodeType
        {
            get { return nodeType; }
            set
            {
                nodeType = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(NodeType)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HasChanges)));
            }
        }

        /// <summary>
        /// True when the user has picked another type than the node has.
        /// </summary>
        public bool HasChanges => nodeType != Node.NodeType;

        public NodeType GetNodeType()
        {
            return nodeType;
        }
    }
}
