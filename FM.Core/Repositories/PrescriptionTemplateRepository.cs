/*
 * Looks up, copies, moves, renames and soft-deletes prescription templates stored in
 * PrescriptionTemplateEntities, each of which points at a prescription through PrescriptionId. The
 * scope of a template comes from its two owner columns: user templates have a UserId and no
 * OrganizationId, organization templates have the reverse, and global templates have neither. The
 * search helpers select (Name, Id, PrescriptionId) tuples, load item infos for those prescription
 * ids, and then stamp the template name and id back onto each info. Each method opens its own data
 * context. Changes that touch templates also update the medication search index, which is resolved
 * through the service locator.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using VALMEBEX.Common.ClientServerApi;
using FM.Common.ClientServerApi;
using VALMEBEX.Common.DataModel;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.Businesslogic.Medication.SearchIndexing;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public partial class PrescriptionTemplateRepository : IPrescriptionTemplateRepository
    {
        /// <summary>
        /// Loads item infos and prescription items by prescription id, and persists copied
        /// templates through SaveAsTemplate.
        /// </summary>
        private readonly IVibItemRepository vibItemRepository;

        /// <summary>
        /// Every method asks this for a fresh data context, so tracked changes exist only inside
        /// that call and must be submitted there.
        /// </summary>
        private readonly IDataContextProvider dataContextProvider;

        /// <summary>
        /// Used only to resolve IMedicationSearchIndexer at call time, which keeps the search index
        /// in step with deletes, moves and renames.
        /// </summary>
        private readonly IServiceLocator serviceLocator;

        /// <summary>
        /// Supplies the DeletedTime stamp written on soft delete.
        /// </summary>
        private readonly IClock clock;

        /// <summary>
        /// Supplies the list of organization ids that is matched against a template's
        /// OrganizationId when hierarchy lookups are wanted.
        /// </summary>
        private readonly IOrganizationHierarchyRepository organizationHierarchyRepository;

        public PrescriptionTemplateRepository(
            IVibItemRepository vibItemRepository,
            IDataContextProvider dataContextProvider,
            IServiceLocator serviceLocator,
            IClock clock,
            IOrganizationHierarchyRepository organizationHierarchyRepository)
        {
            this.vibItemRepository = vibItemRepository;
            this.dataContextProvider = dataContextProvider;
            this.serviceLocator = serviceLocator;
            this.clock = clock;
            this.organizationHierarchyRepository = organizationHierarchyRepository;
        }

        /// <summary>
        /// The user, organization and global flags are tested in that order, and the first true one
        /// decides the scope. For example, criteria with both IsForUser and IsForOrganization set
        /// return only user templates. The global scope also needs the caller-supplied privilege
        /// flag.
        /// </summary>
        private IEnumerable<VibItemInfoBase> GetAllTemplatesForCriteria(BaseTemplateSearchCriteria criteria, bool hasPrivilegesToGetGlobalTemplates)
        {
            var dataContext = this.dataContextProvider.GetNewDataContext();
            var resultItems = new List<VibItemInfoBase>();

            // for user
            if (criteria.IsForUser)
            {
                // The query requires OrganizationId to be null, so a template carrying both a user
                // and an organization is not returned here. Distinct drops duplicate tuples before
                // the prescription ids are passed on.
                var userTemplates = (from t in dataContext.PrescriptionTemplateEntities
                                     where t.UserId == criteria.UserId &&
                                           t.OrganizationId == null &&
                                           !t.IsDeleted
                                     select new Tuple<string, Guid, Guid>(t.Name, t.Id, t.PrescriptionId)).Distinct().ToList();

                // load vibItemInfos for templates collection.
                resultItems = this.vibItemRepository.LoadVibItemInfoByIds(userTemplates.Select(x => x.Item3)).ToList();

                // Names are matched back by prescription id, so an info with no matching tuple
                // keeps its existing template fields.
                this.AddTemplateNameToItemInfo(resultItems, userTemplates);

                return resultItems;
            }

            // for organization
            if (criteria.IsForOrganization)
            {
                // This is the mirror of the user query: OrganizationId must match and UserId must
                // be null.
                var organizationTemplates = (from t in dataContext.PrescriptionTemplateEntities
                                             where t.OrganizationId == criteria.OrganizationId &&
                                                   t.UserId == null &&
                                                   !t.IsDeleted
                                             select new Tuple<string, Guid, Guid>(t.Name, t.Id, t.PrescriptionId)).Distinct().ToList();

                // load vibItemInfos for templates collection.
                resultItems = this.vibItemRepository.LoadVibItemInfoByIds(organizationTemplates.Select(x => x.Item3)).ToList();

                this.AddTemplateNameToItemInfo(resultItems, organizationTemplates);

                return resultItems;
            }

            // for all
            if (criteria.IsGlobal && hasPrivilegesToGetGlobalTemplates)
            {
                // Global templates are those with neither owner column set.
                var globalTemplates = (from t in dataContext.PrescriptionTemplateEntities
                                       where t.OrganizationId == null &&
                                             t.UserId == null &&
                                             !t.IsDeleted
                                       select new Tuple<string, Guid, Guid>(t.Name, t.Id, t.PrescriptionId)).Distinct().ToList();

                // load vibItemInfos for templates collection.
                resultItems = this.vibItemRepository.LoadVibItemInfoByIds(globalTemplates.Select(x => x.Item3)).ToList();

                this.AddTemplateNameToItemInfo(resultItems, globalTemplates);

                return resultItems;
            }

            // Reached when no flag is set, or when IsGlobal is set without privileges; the result
            // is an empty list, not null.
            return resultItems;
        }

        /// <summary>
        /// Works like GetAllTemplatesForCriteria, but it keeps only templates whose prescription is
        /// flagged IsLib and that match the requested medication. Its branches are chained with
        /// else-if, so only one scope is ever searched.
        /// </summary>
        private IList<VibItemInfoBase> GetLibTemplates(LibTemplateSearchCriteria criteria, bool hasPrivilegesToGetGlobalTemplates = false)
        {
            var dataContext = this.dataContextProvider.GetNewDataContext();
            var resultItems = new List<VibItemInfoBase>();

            // The type stays null for MedicationType.None, which switches off the type half of the
            // medication filter below.
            char? medicationType = null;
            if (criteria.MedicationType != MedicationType.None)
            {
                medicationType = MedicationTypeConverter.ToChar(criteria.MedicationType);
            }

            // for user
            if (criteria.IsForUser)
            {
                // A row matches when the prescription has the same non-null MedicationId, or when
                // a type was requested and the type char is equal. If criteria has no MedicationId
                // and the type is None, no row can match. Unlike the non-library query,
                // OrganizationId is not checked here.
                var userTemplates = (from t in dataContext.PrescriptionTemplateEntities
                                     join p in dataContext.PrescriptionEntities on t.PrescriptionId equals p.Id
                                     where p.IsLib &&
                                           t.UserId == criteria.UserId &&
                                           (criteria.MedicationId != null && p.MedicationId != null && p.MedicationId == criteria.MedicationId
                                            || medicationType != null && p.MedicationType == medicationType) &&
                                           !t.IsDeleted
                                     select new Tuple<string, Guid, Guid>(t.Name, t.Id, t.PrescriptionId)).Distinct().ToList();

                // load vibItemInfos for templates collection.
                resultItems = this.vibItemRepository.LoadVibItemInfoByIds(userTemplates.Select(x => x.Item3)).ToList();

                this.AddTemplateNameToItemInfo(resultItems, userTemplates);
            }

            // for organization
            else if (criteria.IsForOrganization)
            {
                // With no OrganizationId, this branch leaves the result empty.
                if (criteria.OrganizationId != null)
                {
                    //reverse recursive hierarchy org
                    var orgIds = criteria.OnlyCurrentOrganizationNode
                        ? new List<Guid>() {criteria.OrganizationId.Value}
                        : this.organizationHierarchyRepository.FetchNodeIdWithAncestorsByNodeId(criteria.OrganizationId.Value);

                    // Template OrganizationIds are tested against orgIds, a local list that LINQ
                    // to SQL sends as an IN list. OnlyCurrentOrganizationNode narrows that list to
                    // the single requested node.
                    var organizationTemplates = (from t in dataContext.PrescriptionTemplateEntities
                                                 join p in dataContext.PrescriptionEntities on t.PrescriptionId equals p.Id
                                                 where p.IsLib &&
                                                       (t.OrganizationId.HasValue && orgIds.Contains(t.OrganizationId.Value)) &&
                                                       (criteria.MedicationId != null && p.MedicationId != null && p.MedicationId == criteria.MedicationId
                                                        || medicationType != null && p.MedicationType == medicationType) &&
                                                       !t.IsDeleted
                                                 select new Tuple<string, Guid, Guid>(t.Name, t.Id, t.PrescriptionId)).Distinct().ToList();

                    // load vibItemInfos for templates collection.
                    resultItems = this.vibItemRepository.LoadVibItemInfoByIds(organizationTemplates.Select(x => x.Item3)).ToList();

                    this.AddTemplateNameToItemInfo(resultItems, organizationTemplates);
                }
            }

            // for all
            else if (criteria.IsGlobal && hasPrivilegesToGetGlobalTemplates)
            {
                // Like GetAllTemplatesForCriteria, this branch checks OrganizationId, so only
                // global library templates are returned here.
                var globalTemplates = (from t in dataContext.PrescriptionTemplateEntities
                                       join p in dataContext.PrescriptionEntities on t.PrescriptionId equals p.Id
                                       where p.IsLib &&
                                             t.UserId == null &&
                                             t.OrganizationId == null &&
                                             (criteria.MedicationId != null && p.MedicationId != null && p.MedicationId == criteria.MedicationId
                                              || medicationType != null && p.MedicationType == medicationType) &&
                                             !t.IsDeleted
                                       select new Tuple<string, Guid, Guid>(t.Name, t.Id, t.PrescriptionId)).Distinct().ToList();

                // load vibItemInfos for templates collection.
                resultItems = this.vibItemRepository.LoadVibItemInfoByIds(globalTemplates.Select(x => x.Item3)).ToList();

                // Same name stamping as the other scopes. Any prescription that matches several
                // tuples takes the first one.
                this.AddTemplateNameToItemInfo(resultItems, globalTemplates);
            }

            // An empty list is returned when no scope applies or nothing matched.
            return resultItems;
        }

        /// <summary>
        /// Returns every non-deleted library template of any scope as entities, not item infos. The
        /// join on PrescriptionId drops templates with no prescription row.
        /// </summary>
        public IList<PrescriptionTemplateEntity> GetLibTemplates()
        {
            var dataContext = this.dataContextProvider.GetNewDataContext();

            var prescriptionTemplateEntities =
                dataContext.PrescriptionTemplateEntities
                    .Join(
                        dataContext.PrescriptionEntities,
                        t => t.PrescriptionId,
                        p => p.Id,
                        (t, p) => new { t, p })
                .Where(h => h.p.IsLib && !h.t.IsDeleted)
                .Select(a => a.t)
                    .ToList();

            return prescriptionTemplateEntities;
        }

        /// <summary>
        /// Returns the user's own library templates. With hasAccessToGlobal, any template whose
        /// UserId is null is also returned; OrganizationId is not tested, so organization-owned
        /// templates qualify too.
        /// </summary>
        public IList<PrescriptionTemplateEntity> GetLibTemplatesByUser(Guid? userId, bool hasAccessToGlobal = false)
        {
            var dataContext = this.dataContextProvider.GetNewDataContext();

            var prescriptionTemplateEntities =
                dataContext.PrescriptionTemplateEntities
                    .Join(
                        dataContext.PrescriptionEntities,
                        t => t.PrescriptionId,
                        p => p.Id,
                        (t, p) => new { t, p })
                .Where(h => h.p.IsLib &&
                            (h.t.UserId == userId || hasAccessToGlobal && h.t.UserId == null) &&
                            !h.t.IsDeleted)
                .Select(a => a.t)
                    .ToList();

            return prescriptionTemplateEntities;
        }

        /// <summary>
        /// Returns null rather than an empty list when organizationId is null, so callers must
        /// handle both.
        /// </summary>
        public IList<PrescriptionTemplateEntity> GetLibTemplatesByOrganization(Guid? organizationId, bool hasAccessToGlobal = false)
        {
            var dataContext = this.dataContextProvider.GetNewDataContext();

            if (organizationId != null)
            {
                //reverse recursive hierarchy org
                var orgIds = this.organizationHierarchyRepository.FetchNodeIdWithAncestorsByNodeId(organizationId.Value);

                // The organization branch matches any id from the hierarchy list. The global
                // branch here requires both owner columns to be null, which is stricter than the
                // user variant.
                var prescriptionTemplateEntities =
                    dataContext.PrescriptionTemplateEntities
                        .Join(
                            dataContext.PrescriptionEntities,
                            t => t.PrescriptionId,
                            p => p.Id,
                            (t, p) => new { t, p })
                    .Where(h => h.p.IsLib &&
                                (h.t.OrganizationId != null && orgIds.Contains(h.t.OrganizationId.Value) ||
                                 hasAccessToGlobal && h.t.OrganizationId == null && h.t.UserId == null) &&
                                !h.t.IsDeleted)
                    .Select(a => a.t)
                        .ToList();

                return prescriptionTemplateEntities;
            }

            return null;
        }

        /// <summary>
        /// Returns library templates with neither owner set, excluding soft-deleted ones.
        /// </summary>
        public IList<PrescriptionTemplateEntity> GetGlobalLibTemplates()
        {
            var dataContext = this.dataContextProvider.GetNewDataContext();

            var prescriptionTemplateEntities =
                dataContext.PrescriptionTemplateEntities
                    .Join(
                        dataContext.PrescriptionEntities,
                        t => t.PrescriptionId,
                        p => p.Id,
                        (t, p) => new { t, p })
                .Where(h => h.p.IsLib && h.t.UserId == null && h.t.OrganizationId == null && !h.t.IsDeleted)
                .Select(a => a.t)
                    .ToList();

            return prescriptionTemplateEntities;
        }

        /// <summary>
        /// Guid.Parse throws on a string that is not a GUID, and First throws when no row has this
        /// id. The row is only flagged, not removed, and already-deleted rows are not excluded.
        /// </summary>
        public void DeleteTemplate(string templateId)
        {
            var dataContext = this.dataContextProvider.GetNewDataContext();
            var tempId = Guid.Parse(templateId);
            var templateEntity = (from tmp in dataContext.PrescriptionTemplateEntities
                                 where tmp.Id == tempId
                                 select tmp).First();

            templateEntity.IsDeleted = true;
            templateEntity.DeletedTime = this.clock.Now;

            // The index entry is removed before SubmitChanges. If the submit throws, the index no
            // longer lists a template that is still stored as not deleted.
            this.serviceLocator.Get<IMedicationSearchIndexer>().DeleteTemplateIndex(tempId);

            dataContext.SubmitChanges();
        }

        /// <summary>
        /// Soft-deletes all live templates owned directly by the organization node; ancestor or
        /// descendant nodes are not touched.
        /// </summary>
        public void DeleteTemplates(Guid organizationId, bool preserveProtocols = true)
        {
            var dataContext = this.dataContextProvider.GetNewDataContext();

            var templates = from templateEntity in dataContext.PrescriptionTemplateEntities
                            where templateEntity.OrganizationId == organizationId && !templateEntity.IsDeleted
                            select templateEntity;

            if (preserveProtocols)
            {
                // Except is composed into the same query, so the set difference is evaluated by
                // the database when the foreach enumerates it. Templates that have any row in the
                // protocol link table are left alone.
                templates = templates.Except((from templateEntity in dataContext.PrescriptionTemplateEntities
                                              join p in dataContext.PrescriptionProtocolsTemplatesEntities on templateEntity.Id equals p.TemplateId
                                              where templateEntity.OrganizationId == organizationId
                                              select templateEntity));
            }

            var indexer = this.serviceLocator.Get<IMedicationSearchIndexer>();
            // Enumerating the query attaches each entity to this context, so the flag changes are
            // written by the single SubmitChanges after the loop. The clock is read once per
            // template, so the stamps may differ slightly.
            foreach (var templateEntity in templates)
            {
                templateEntity.IsDeleted = true;
                templateEntity.DeletedTime = this.clock.Now;

                indexer.DeleteTemplateIndex(templateEntity.Id);
            }

            dataContext.SubmitChanges();
        }

        /// <summary>
        /// First throws when no template has this id. Deleted templates are not filtered out.
        /// </summary>
        public Guid GetPrescriptionIdFromTemplateId(Guid templateId)
        {
            return this.dataContextProvider.GetNewDataContext().PrescriptionTemplateEntities.Where(template => template.Id == templateId).Select(template => template.PrescriptionId).First();
        }

        /// <summary>
        /// Reassigns live templates from one organization node to another. An equal source and
        /// target returns at once, which also skips the index update.
        /// </summary>
        public void MoveTemplates(Guid fromOrgNodeId, Guid toOrgNodeId)
        {
            if (fromOrgNodeId == toOrgNodeId)
            {
                return;
            }

            var dataContext = this.dataContextProvider.GetNewDataContext();

            // ToList materializes the rows before they are changed, so the loop does not iterate a
            // query whose filter column it is editing.
            var templates = (from templateEntity in dataContext.PrescriptionTemplateEntities
                            where templateEntity.OrganizationId == fromOrgNodeId && !templateEntity.IsDeleted
                            select templateEntity).ToList();

            foreach (var templateEntity in templates)
            {
                templateEntity.OrganizationId = toOrgNodeId;
            }

            // The index is updated by node ids in one call, not per template, and before the
            // database submit.
            this.serviceLocator.Get<IMedicationSearchIndexer>().UpdateOrganizationUnitForTemplates(fromOrgNodeId, toOrgNodeId);

            dataContext.SubmitChanges();
        }

        /// <summary>
        /// Creates a new template in the target node for each live template of the source node.
        /// UserId is kept and Original points at the source template. Persistence goes through
        /// SaveAsTemplate, so this context has nothing to submit.
        /// </summary>
        public void CopyTemplates(Guid fromOrgNodeId, Guid toOrgNodeId)
        {
            var dataContext = this.dataContextProvider.GetNewDataContext();

            var templates = (from templateEntity in dataContext.PrescriptionTemplateEntities
                             where templateEntity.OrganizationId == fromOrgNodeId && !templateEntity.IsDeleted
                             select templateEntity).ToList();

            foreach (var templateEntity in templates)
            {
                var prescriptionItem = this.vibItemRepository.LoadVibItemById(templateEntity.PrescriptionId);
                if (prescriptionItem == null)
                {
                    // This returns from the whole method, not just the loop iteration. Templates
                    // already copied stay copied, and the remaining ones are not copied.
                    return;
                }
                var newTemplateData = new PrescriptionTemplateData()
                {
                    Name = templateEntity.Name,
                    OrganizationId = toOrgNodeId,
                    UserId = templateEntity.UserId,
                    Original = templateEntity.Id
                };

                this.vibItemRepository.SaveAsTemplate(newTemplateData, prescriptionItem);
            }
        }

        /// <summary>
        /// Returns the new template id from SaveAsTemplate, or null when newName is empty, the
        /// template is missing or deleted, or its prescription cannot be loaded.
        /// </summary>
        public Guid? CopyTemplate(Guid? templateId, string newName, BaseTemplateSearchCriteria criteria)
        {
            if (!string.IsNullOrEmpty(newName))
            {
                var dataContext = this.dataContextProvider.GetNewDataContext();
                var templateEntity = dataContext.PrescriptionTemplateEntities.FirstOrDefault(t => t.Id == templateId && !t.IsDeleted);
                if (templateEntity != null)
                {
                    var prescriptionItem = this.vibItemRepository.LoadVibItemById(templateEntity.PrescriptionId);
                    if (prescriptionItem != null)
                    {
                        // A non-null criteria replaces both owner columns, even with null values.
                        // For example, criteria holding only UserId X turns a copy of an
                        // organization template into a user template for X.
                        var newTemplateData = new PrescriptionTemplateData()
                        {
                            Name = newName,
                            OrganizationId = criteria != null ? criteria.OrganizationId : templateEntity.OrganizationId,
                            UserId = criteria != null ? criteria.UserId : templateEntity.UserId,
                            Original = templateId
                        };

                        return this.vibItemRepository.SaveAsTemplate(newTemplateData, prescriptionItem);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns null for a null id, an unknown id, or a prescription with no item info.
        /// IsDeleted is not checked, so soft-deleted templates resolve too.
        /// </summary>
        public VibItemInfoBase GetVibItemByTemplateId(Guid? id)
        {
            if (id != null)
            {
                var dataContext = this.dataContextProvider.GetNewDataContext();

                var prescriptionTemplateEntity = dataContext.PrescriptionTemplateEntities.Where(t => t.Id == id.Value).FirstOrDefault();
                if (prescriptionTemplateEntity != null)
                {
                    var vibItemInfoBase = this.vibItemRepository.LoadVibItemInfoByIds(new List<Guid>() { prescriptionTemplateEntity.PrescriptionId }).FirstOrDefault();
                    if (vibItemInfoBase != null)
                    {
                        vibItemInfoBase.TemplateId = id.ToString();
                        vibItemInfoBase.TemplateName = prescriptionTemplateEntity.Name;

                        // The scope is derived from the owner pair. User only gives User,
                        // organization only gives Organization, neither gives Global, and both set
                        // gives None.
                        vibItemInfoBase.Scope = (prescriptionTemplateEntity.UserId != null) ? ((prescriptionTemplateEntity.OrganizationId == null) ? TemplateScope.User : TemplateScope.None) : ((prescriptionTemplateEntity.OrganizationId != null) ? TemplateScope.Organization : TemplateScope.Global);

                        return vibItemInfoBase;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Guid.Parse throws on a string that is not a GUID. The indexer receives this context and
        /// the entity, whether or not it was found, before the rename is submitted.
        /// </summary>
        public void UpdateTemplateName(string templateId, string templateName)
        {
            var dataContext = this.dataContextProvider.GetNewDataContext();
            var tempId = Guid.Parse(templateId);
            var templateEntity = dataContext.PrescriptionTemplateEntities.FirstOrDefault(x => x.Id == tempId);
            if (templateEntity != null)
            {
                templateEntity.Name = templateName;
            }
            this.serviceLocator.Get<IMedicationSearchIndexer>().ReindexTemplate(dataContext, templateEntity);

            dataContext.SubmitChanges();
        }

        /// <summary>
        /// For each item, this does a linear search over the tuples by prescription id, so the cost
        /// is items times tuples. When two templates share a prescription, the earlier tuple wins:
        /// with tuples (A, id1, P) and (B, id2, P), the item for P gets name A and id1.
        /// </summary>
        private void AddTemplateNameToItemInfo(IEnumerable<VibItemInfoBase> items, List<Tuple<string, Guid, Guid>> tuples)
        {
            foreach (var item in items)
            {
                var template = tuples.FirstOrDefault(x => x.Item3 == item.VibItemId);

                if (template != null)
                {
                    item.TemplateName = template.Item1;
                    item.TemplateId = template.Item2.ToString();
                }
            }
        }
    }
}
