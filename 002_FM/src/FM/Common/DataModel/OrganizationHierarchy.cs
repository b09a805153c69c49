using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// One node of the organization tree (institution, department, ward, ...) with its sub nodes.
    /// A node knows its parent, so the tree is sent as references (IsReference) to keep the
    /// parent/child cycle serializable.
    /// </summary>
    [DataContract(IsReference = true)]
    public class OrganizationHierarchy
    {
        /// <summary>
        /// Parent, children and default prescription type may be left out: a node without parent
        /// is a root, a node without children is a leaf.
        /// </summary>
        public OrganizationHierarchy(string name, string reshId, Guid id, string type, NodeType nodeType, OrganizationHierarchy parent = null, bool isDeleted = false, List<OrganizationHierarchy> children = null, CodedString defaultPrescriptionType = null)
        {
            this.Name = name;
            this.ReshId = reshId;
            this.Id = id;
            this.Type = type;
            this.NodeType = nodeType;
            this.Parent = parent;
            this.IsDeleted = isDeleted;
            this.Children = children ?? new List<OrganizationHierarchy>();
            this.DefaultPrescriptionType = defaultPrescriptionType;
            this.Hyperlinks = new ObservableCollection<Hyperlink>();
        }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string ReshId { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public NodeType NodeType { get; set; }

        [DataMember]
        public bool IsDeleted { get; set; }

        [DataMember]
        public OrganizationHierarchy Parent { get; set; }

        [DataMember]
        public List<OrganizationHierarchy> Children { get; set; }

        /// <summary>
        /// The prescription type new prescriptions get by default on this node; null for none.
        /// </summary>
        [DataMember]
        public CodedString DefaultPrescriptionType { get; set; }

        /// <summary>
        /// The institution settings; set on institution nodes only.
        /// </summary>
        [DataMember]
        public Institution Institution { get; set; }

        [DataMember]
        public ObservableCollection<Hyperlink> Hyperlinks { get; set; }

        public bool HasLinks => this.Hyperlinks != null && this.Hyperlinks.Any();

        /// <summary>
        /// This node or the sub node with the given id, searched depth first; null when none has it.
        /// </summary>
        public OrganizationHierarchy FindSubNodeById(Guid id)
        {
            if (this.Id == id)
            {
                return this;
            }

            if (this.Children == null)
            {
                return null;
            }

            foreach (var child in this.Children)
            {
                var found = child.FindSubNodeById(id);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        /// <summary>
        /// The top of the tree this node stands in (the node itself when it has no parent).
        /// </summary>
        public OrganizationHierarchy GetRootNode()
        {
            var node = this;
            while (node.Parent != null)
            {
                node = node.Parent;
            }

            return node;
        }

        /// <summary>
        /// A deep copy of this node and its sub nodes (the sub nodes' parent is the copy; the
        /// copy keeps this node's parent). Links are copied, so editing the copy leaves this
        /// node as it was.
        /// </summary>
        public OrganizationHierarchy Clone()
        {
            return this.CloneWithParent(this.Parent);
        }

        private OrganizationHierarchy CloneWithParent(OrganizationHierarchy parent)
        {
            var copy = new OrganizationHierarchy(this.Name, this.ReshId, this.Id, this.Type, this.NodeType, parent, this.IsDeleted, null, this.DefaultPrescriptionType)
            {
                Institution = this.Institution,
                Hyperlinks = this.Hyperlinks == null
                    ? null
                    : new ObservableCollection<Hyperlink>(this.Hyperlinks.Select(link => new Hyperlink
                    {
                        Id = link.Id,
                        Name = link.Name,
                        Url = link.Url,
                        OrganizationHierarchyId = link.OrganizationHierarchyId
                    }))
            };

            if (this.Children != null)
            {
                copy.Children = this.Children.Select(child => child.CloneWithParent(copy)).ToList();
            }

            return copy;
        }

        /// <summary>
        /// True when this node and the other hold the same links (id, name and url, in any order),
        /// and so does every sub node of this one that the other also holds.
        /// </summary>
        public bool EqualsHyperlinks(OrganizationHierarchy other)
        {
            if (other == null)
            {
                return false;
            }

            var mine = this.Hyperlinks ?? new ObservableCollection<Hyperlink>();
            var theirs = other.Hyperlinks ?? new ObservableCollection<Hyperlink>();
            if (mine.Count != theirs.Count ||
                !mine.All(link => theirs.Any(o => o.Id == link.Id && o.Name == link.Name && o.Url == link.Url)))
            {
                return false;
            }

            return (this.Children ?? new List<OrganizationHierarchy>())
                .All(child =>
                {
                    var otherChild = other.FindSubNodeById(child.Id);
                    return otherChild == null || child.EqualsHyperlinks(otherChild);
                });
        }
    }
}
