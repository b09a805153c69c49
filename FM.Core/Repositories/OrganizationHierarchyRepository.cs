/*
 * Reads and writes organization hierarchy nodes through a fresh data context per call, and gives
 * them back either as rows or as OrganizationHierarchy trees built from a root downward. Lookups
 * by RESH id see only undeleted nodes, while lookups by node id also find deleted ones. Ancestors
 * climbs parent links from a node to its root, and InstitutionOf uses that chain to find the
 * nearest node with an institution. Writes go through StageNode, which inserts or updates one row
 * and derives its root from the in-memory parent chain, so the whole batch is written with one
 * SubmitChanges.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Core.Repositories.Impl;

    /// <summary>
    /// The organization hierarchies (dbo.OrganizationHierarchy): trees of nodes under a root, each node with its
    /// parent, root, RESH id, kind (stored as the NodeType's number in one character), default prescription type and
    /// deletion time; a node's institution is the institution configured on it or on its nearest ancestor.
    /// </summary>
    public class OrganizationHierarchyRepository : IOrganizationHierarchyRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IInstitutionRepository institutionRepository;
        private readonly IHyperlinkRepository hyperlinkRepository;
        private readonly IClock clock;

        public OrganizationHierarchyRepository(IDataContextProvider dataContextProvider, IInstitutionRepository institutionRepository, IHyperlinkRepository hyperlinkRepository, IClock clock)
        {
            this.dataContextProvider = dataContextProvider;
            this.institutionRepository = institutionRepository;
            this.hyperlinkRepository = hyperlinkRepository;
            this.clock = clock;
        }

        public OrganizationHierarchy Get(Guid id, bool includeDeletedNodes)
        {
            var db = dataContextProvider.GetNewDataContext();
            // Both root and descendants come from one query on RootId; the deleted filter runs in
            // memory afterwards. Build follows Parent links among the kept rows only, so the
            // subtree under an excluded deleted node is left out even where its descendants are
            // not deleted.
            var nodes = db.OrganizationHierarchyEntities.Where(n => n.Id == id || n.RootId == id).ToList()
                .Where(n => includeDeletedNodes || n.Deleted == null).ToList();
            var root = nodes.FirstOrDefault(n => n.Id == id);
            return root == null ? null : Build(root, null, nodes);
        }

        public OrganizationHierarchy GetBySubNode(Guid id, bool includeDeletedNodes)
        {
            // This lookup has no deleted filter, so a deleted node still leads to its tree; a root
            // has no RootId of its own and stands for itself.
            var node = dataContextProvider.GetNewDataContext().OrganizationHierarchyEntities.FirstOrDefault(n => n.Id == id);
            return node == null ? null : Get(node.RootId ?? node.Id, includeDeletedNodes);
        }

        public IList<OrganizationHierarchy> GetAll()
        {
            // RootIds skips deleted roots, and each tree is loaded without deleted nodes, one Get
            // call per root.
            return RootIds().Select(rootId => Get(rootId, false)).ToList();
        }

        /// <summary>
        /// For each organization, whether an institution is configured on it; (empty, false) when there is none.
        /// </summary>
        public IList<Tuple<Guid, bool>> GetCountInfoForOrganization()
        {
            var db = dataContextProvider.GetNewDataContext();
            // Runs one existence query per root on the same context.
            var result = RootIds()
                .Select(rootId => Tuple.Create(rootId, db.InstitutionConfigurationEntities.Any(i => i.OrganizationHierarchyId == rootId)))
                .ToList();
            return result.Any() ? result : new List<Tuple<Guid, bool>> { Tuple.Create(Guid.Empty, false) };
        }

        public IEnumerable<OrganizationHierarchyEntity> GetOrganizationHierarchyEntities(string reshIdOfRootNode)
        {
            var db = dataContextProvider.GetNewDataContext();
            // Only a node with no parent counts as the root here, and the returned rows include
            // deleted nodes.
            var root = db.OrganizationHierarchyEntities.FirstOrDefault(n => n.ReshId == reshIdOfRootNode && n.Parent == null);
            return root == null
                ? new List<OrganizationHierarchyEntity>()
                : db.OrganizationHierarchyEntities.Where(n => n.Id == root.Id || n.RootId == root.Id).ToList();
        }

        /// <summary>
        /// Stores each node under its parent (a node without parent is a root).
        /// </summary>
        public void UpdateNodes(IEnumerable<Tuple<OrganizationHierarchy, OrganizationHierarchy>> nodes)
        {
            var db = dataContextProvider.GetNewDataContext();
            // All pairs are staged on one context, so nothing is written unless every node stages
            // without error.
            foreach (var pair in nodes)
            {
                StageNode(db, pair.Item1, pair.Item2);
            }

            db.SubmitChanges();
        }

        /// <summary>
        /// Marks every node of the hierarchy deleted, then stores the nodes of the given tree (undeleting those it
        /// still holds) with their default prescription types and institutions.
        /// </summary>
        public void UpdateHiearchyAndDefaultPrescriptions(OrganizationHierarchy organizationHierarchy)
        {
            var db = dataContextProvider.GetNewDataContext();
            var now = clock.Now;
            // The flag set here is on the same tracked rows StageNode later looks up, so StageNode
            // overwrites it for every node still in the tree; rows absent from the tree stay
            // deleted with this time.
            foreach (var node in db.OrganizationHierarchyEntities.Where(n => n.Id == organizationHierarchy.Id || n.RootId == organizationHierarchy.Id))
            {
                node.Deleted = now;
            }

            var institutions = new List<Institution>();
            Walk(organizationHierarchy, null, (node, parent) =>
            {
                StageNode(db, node, parent);
                if (node.Institution != null)
                {
                    node.Institution.OrganizationHierarchyId = node.Id;
                    institutions.Add(node.Institution);
                }
            });
            db.SubmitChanges();

            // Institutions are saved through their own repository only after the node rows are
            // submitted, each already pointing at its node's id.
            institutions.ForEach(institutionRepository.Save);
        }

        /// <summary>
        /// An empty coded string when no node has the RESH id or it has no default type.
        /// </summary>
        public CodedString GetDefaultPrescriptionType(string reshId)
        {
            var node = FindByResh(dataContextProvider.GetNewDataContext(), reshId);
            // A stored code not found among the known prescription types still comes back,
            // carrying only its value V.
            return node?.DefaultPrescriptionType == null
                ? new CodedString()
                : CodingSystems.PrescriptionType.All.FirstOrDefault(t => t.V == node.DefaultPrescriptionType) ?? new CodedString { V = node.DefaultPrescriptionType };
        }

        public IEnumerable<Guid> FetchNodeIdWithAncestorsByNodeId(Guid nodeId)
        {
            var db = dataContextProvider.GetNewDataContext();
            // A missing node gives an empty list, since Ancestors returns nothing for null.
            return Ancestors(db, db.OrganizationHierarchyEntities.FirstOrDefault(n => n.Id == nodeId)).Select(n => n.Id).ToList();
        }

        public IEnumerable<Guid> FetchNodeIdWithAncestorsByReshId(string reshId)
        {
            var db = dataContextProvider.GetNewDataContext();
            return Ancestors(db, FindByResh(db, reshId)).Select(n => n.Id).ToList();
        }

        public IList<Hyperlink> GetHyperLinksbyReshId(string reshId)
        {
            var node = FindByResh(dataContextProvider.GetNewDataContext(), reshId);
            return node == null ? new List<Hyperlink>() : hyperlinkRepository.LoadAllbyOrganizationHierarchyId(node.Id);
        }

        public OrganizationHierarchy GetHierarchyOrganizationbyResh(string reshId)
        {
            var node = FindByResh(dataContextProvider.GetNewDataContext(), reshId);
            // Builds the whole undeleted tree of the node's root, then picks the node out of it.
            return node == null ? null : Get(node.RootId ?? node.Id, false)?.FindSubNodeById(node.Id);
        }

        public Institution GetInstitutionbyResh(string reshId)
        {
            var db = dataContextProvider.GetNewDataContext();
            return InstitutionOf(db, FindByResh(db, reshId));
        }

        public Guid? GetInstitutionIdByNodeId(Guid? nodeId)
        {
            var db = dataContextProvider.GetNewDataContext();
            // A null node id gives null.
            return nodeId == null ? null : InstitutionOf(db, db.OrganizationHierarchyEntities.FirstOrDefault(n => n.Id == nodeId.Value))?.InstitutionId;
        }

        public string GetReshId(Guid? nodeId)
        {
            return nodeId == null ? null : dataContextProvider.GetNewDataContext().OrganizationHierarchyEntities.Where(n => n.Id == nodeId.Value).Select(n => n.ReshId).FirstOrDefault();
        }

        /// <summary>
        /// Each RESH id of the stored nodes with the node's id and parent; a RESH id that stands twice keeps its
        /// first node.
        /// </summary>
        public Dictionary<string, Tuple<Guid, Guid?>> GetHierarchyMappings()
        {
            var result = new Dictionary<string, Tuple<Guid, Guid?>>();
            // No order is set, so when a RESH id appears twice, which node counts as first depends
            // on the order the database returns the rows in.
            foreach (var node in dataContextProvider.GetNewDataContext().OrganizationHierarchyEntities.Where(n => n.ReshId != null).ToList())
            {
                if (!result.ContainsKey(node.ReshId))
                {
                    result.Add(node.ReshId, Tuple.Create(node.Id, node.Parent));
                }
            }

            return result;
        }

        /// <summary>
        /// True when the top node is the child node or one of its ancestors.
        /// </summary>
        public bool NodesInSameBranch(string topNodeReshId, string childNodeReshId)
        {
            var db = dataContextProvider.GetNewDataContext();
            // False when no undeleted node has the child's RESH id. The ancestors themselves are
            // not filtered by deletion.
            return Ancestors(db, FindByResh(db, childNodeReshId)).Any(n => n.ReshId == topNodeReshId);
        }

        public Institution GetInstitutionByNodeRshId(string rshId)
        {
            // An institution found directly by the RESH id comes first; only when there is none is
            // the hierarchy searched upward.
            return institutionRepository.GetInstitutionByRshId(rshId) ?? GetInstitutionbyResh(rshId);
        }

        private IEnumerable<Guid> RootIds()
        {
            return dataContextProvider.GetNewDataContext().OrganizationHierarchyEntities
                .Where(n => n.Parent == null && n.Deleted == null)
                .Select(n => n.Id)
                .ToList();
        }

        private static OrganizationHierarchyEntity FindByResh(FmDataContext db, string reshId)
        {
            // With several undeleted nodes on one RESH id, the first row returned is used.
            return db.OrganizationHierarchyEntities.FirstOrDefault(n => n.ReshId == reshId && n.Deleted == null);
        }

        /// <summary>
        /// The node and its ancestors, the node first.
        /// </summary>
        private static List<OrganizationHierarchyEntity> Ancestors(FmDataContext db, OrganizationHierarchyEntity node)
        {
            var result = new List<OrganizationHierarchyEntity>();
            // The check against ids already collected stops the climb if a parent chain loops:
            // with A's parent B and B's parent A, the result is [A, B]. Each level costs one
            // query.
            while (node != null && result.All(n => n.Id != node.Id))
            {
                result.Add(node);
                var parentId = node.Parent;
                node = parentId == null ? null : db.OrganizationHierarchyEntities.FirstOrDefault(n => n.Id == parentId.Value);
            }

            return result;
        }

        private Institution InstitutionOf(FmDataContext db, OrganizationHierarchyEntity node)
        {
            var ancestorIds = Ancestors(db, node).Select(n => n.Id).ToList();
            // Nearest node first, so an institution on the node itself wins over one on an
            // ancestor; one repository call per node until a match is found.
            foreach (var id in ancestorIds)
            {
                var institution = institutionRepository.GetInstitutionByOrganizationHierarchyId(id);
                if (institution != null)
                {
                    return institution;
                }
            }

            return null;
        }

        private OrganizationHierarchy Build(OrganizationHierarchyEntity entity, OrganizationHierarchy parent, IList<OrganizationHierarchyEntity> nodes)
        {
            // Unlike GetDefaultPrescriptionType, an unknown stored code becomes no default type
            // here.
            var defaultType = entity.DefaultPrescriptionType == null ? null : CodingSystems.PrescriptionType.All.FirstOrDefault(t => t.V == entity.DefaultPrescriptionType);
            var node = new OrganizationHierarchy(entity.Name, entity.ReshId, entity.Id, entity.Type, ToNodeType(entity.NodeType), parent, entity.Deleted != null, null, defaultType)
            {
                Institution = institutionRepository.GetInstitutionByOrganizationHierarchyId(entity.Id),
                Hyperlinks = hyperlinkRepository.LoadAllbyOrganizationHierarchyId(entity.Id),
            };
            // Children are found by scanning the full row list on each level. Each node also costs
            // one institution and one hyperlink lookup.
            node.Children = nodes.Where(n => n.Parent == entity.Id).Select(child => Build(child, node, nodes)).ToList();
            return node;
        }

        private static void Walk(OrganizationHierarchy node, OrganizationHierarchy parent, Action<OrganizationHierarchy, OrganizationHierarchy> visit)
        {
            // Pre-order: a node is visited before its children, each with its parent; null
            // Children counts as none.
            visit(node, parent);
            foreach (var child in node.Children ?? new List<OrganizationHierarchy>())
            {
                Walk(child, node, visit);
            }
        }

        private void StageNode(FmDataContext db, OrganizationHierarchy node, OrganizationHierarchy parent)
        {
            // The existing row is found by id; a node without one becomes a new row inserted on
            // submit.
            var entity = db.OrganizationHierarchyEntities.FirstOrDefault(n => n.Id == node.Id);
            if (entity == null)
            {
                entity = new OrganizationHierarchyEntity { Id = node.Id };
                db.OrganizationHierarchyEntities.InsertOnSubmit(entity);
            }

            var root = parent;
            // The root is found by climbing the in-memory Parent links of the given parent, not
            // the stored rows: for grandchild G under C under root R, it climbs from C to R. A
            // node with no parent is its own root.
            while (root?.Parent != null)
            {
                root = root.Parent;
            }

            entity.Name = node.Name;
            entity.ReshId = node.ReshId;
            entity.Type = node.Type;
            // The NodeType number is written as its first character, so one digit is stored: 3
            // becomes '3', which ToNodeType reads back as 3.
            entity.NodeType = ((int)node.NodeType).ToString()[0];
            entity.Parent = parent?.Id;
            entity.RootId = root?.Id ?? node.Id;
            entity.DefaultPrescriptionType = node.DefaultPrescriptionType?.V;
            // A node marked deleted gets the current time even when it was deleted earlier.
            entity.Deleted = node.IsDeleted ? (DateTime?)clock.Now : null;
        }

        private static NodeType ToNodeType(char? stored)
        {
            // A digit character minus '0' gives the number, for example '4' to 4; null or a
            // non-digit gives Unknown.
            return stored.HasValue && char.IsDigit(stored.Value) ? (NodeType)(stored.Value - '0') : NodeType.Unknown;
        }
    }
}
