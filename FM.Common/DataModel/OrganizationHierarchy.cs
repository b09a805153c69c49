using System;
using System.Collections.Generic;
using System.IO;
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
            this.Hyperlinks = new List<Hyperlink>();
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
        public IList<Hyperlink> Hyperlinks { get; set; }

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
        /// copy keeps this node's parent). Institution settings and links are copied, so editing
        /// the copy leaves this node as it was.
        /// </summary>
        public OrganizationHierarchy Clone()
        {
            return this.CloneWithParent(this.Parent);
        }

        private OrganizationHierarchy CloneWithParent(OrganizationHierarchy parent)
        {
            var copy = new OrganizationHierarchy(this.Name, this.ReshId, this.Id, this.Type, this.NodeType, parent, this.IsDeleted, null, this.DefaultPrescriptionType)
            {
                Institution = CloneInstitution(this.Institution),
                Hyperlinks = this.Hyperlinks == null
                    ? null
                    : new List<Hyperlink>(this.Hyperlinks.Select(link => new Hyperlink
                    {
                        Id = link.Id,
                        Name = link.Name,
                        Url = link.Url,
                        OrganizationHierarchyId = link.OrganizationHierarchyId
                    }).ToList())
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

            var mine = this.Hyperlinks ?? new List<Hyperlink>();
            var theirs = other.Hyperlinks ?? new List<Hyperlink>();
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

        /// <summary>
        /// True when the other node has the same name, RESH id, type, node type, deleted flag and
        /// default prescription type, the same institution data (apart from printing, VIB
        /// confirmation and links, which the other comparisons cover), and equal sub nodes in the
        /// same order.
        /// </summary>
        public bool EqualsHierarchies(OrganizationHierarchy other)
        {
            if (other == null)
            {
                return false;
            }

            if (this.Name != other.Name || this.ReshId != other.ReshId || this.Type != other.Type ||
                this.NodeType != other.NodeType || this.IsDeleted != other.IsDeleted ||
                this.DefaultPrescriptionType?.V != other.DefaultPrescriptionType?.V)
            {
                return false;
            }

            if (!EqualsInstitution(this.Institution, other.Institution, (a, b) =>
                    a.InstitutionId == b.InstitutionId && a.Name == b.Name && a.RshId == b.RshId &&
                    a.PhoneNumber == b.PhoneNumber && a.EMailAddress == b.EMailAddress &&
                    a.StreetAddress == b.StreetAddress && a.PostalCode == b.PostalCode && a.City == b.City &&
                    a.EnhId == b.EnhId && a.HerId == b.HerId && a.RfEnabled == b.RfEnabled &&
                    a.EncryptionCertificateThumbprint == b.EncryptionCertificateThumbprint &&
                    a.SigningCertificateThumbprint == b.SigningCertificateThumbprint &&
                    a.ReadStructureFromService == b.ReadStructureFromService &&
                    a.IsReasonMandatoryWhenStopping == b.IsReasonMandatoryWhenStopping &&
                    a.PatientDischargeTimeout == b.PatientDischargeTimeout &&
                    a.PllAvailability == b.PllAvailability &&
                    a.HelseIdClientId == b.HelseIdClientId && a.HelseIdRedirectUri == b.HelseIdRedirectUri))
            {
                return false;
            }

            var mine = this.Children ?? new List<OrganizationHierarchy>();
            var theirs = other.Children ?? new List<OrganizationHierarchy>();
            return mine.Count == theirs.Count && mine.Zip(theirs, (a, b) => a.EqualsHierarchies(b)).All(equal => equal);
        }

        /// <summary>
        /// True when the institutions print alike: logo, chart printout variant, duplex and the
        /// FENBENOR variants of the medication list and its history.
        /// </summary>
        public bool EqualsPrinting(OrganizationHierarchy other)
        {
            return other != null && EqualsInstitution(this.Institution, other.Institution, (a, b) =>
                a.Logo?.Id == b.Logo?.Id && a.KurvePrintoutVariant == b.KurvePrintoutVariant &&
                a.IsKurvePrintModeDuplex == b.IsKurvePrintModeDuplex &&
                a.UseFENBENORVariantOfLibVib == b.UseFENBENORVariantOfLibVib &&
                a.UseFENBENORVariantOfLibHistorikk == b.UseFENBENORVariantOfLibHistorikk);
        }

        /// <summary>
        /// True when the institutions have the same VIB confirmation settings.
        /// </summary>
        public bool EqualsVibConfirmation(OrganizationHierarchy other)
        {
            return other != null && EqualsInstitution(this.Institution, other.Institution, (a, b) =>
                a.IsVibConfirmationEnabled == b.IsVibConfirmationEnabled &&
                a.HasPreliminaryAdmissionVibConfirmation == b.HasPreliminaryAdmissionVibConfirmation &&
                a.HasAdmissionVibConfirmation == b.HasAdmissionVibConfirmation &&
                a.HasDischargeVibConfirmation == b.HasDischargeVibConfirmation &&
                a.HasOtherChangesVibConfirmation == b.HasOtherChangesVibConfirmation);
        }

        /// <summary>
        /// Two missing institutions are equal; one missing is not.
        /// </summary>
        private static bool EqualsInstitution(Institution a, Institution b, Func<Institution, Institution, bool> equalFields)
        {
            if (a == null || b == null)
            {
                return a == null && b == null;
            }

            return equalFields(a, b);
        }

        /// <summary>
        /// A copy of all the institution's data members, made by the data contract serializer.
        /// </summary>
        private static Institution CloneInstitution(Institution institution)
        {
            if (institution == null)
            {
                return null;
            }

            var serializer = new DataContractSerializer(typeof(Institution));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, institution);
                stream.Position = 0;
                return (Institution)serializer.ReadObject(stream);
            }
        }
    }
}
