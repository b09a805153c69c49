/*
 * Reads and writes prescription protocols and their links to prescription templates through a LINQ
 * to SQL data context. Each public method gets a new data context from the provider, and the
 * methods that write commit through a single SubmitChanges call. Protocol rows and their
 * protocol-template link rows are kept in step: saving and updating delete all link rows for a
 * protocol and insert the supplied list again. Loaded protocols get item info for their linked
 * templates from the item repository, each item tagged with its template's name, id and a scope
 * derived from the template's user and organization ids.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Text.RegularExpressions;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Utilities;
using static FM.Common.DataModel.CodingSystems;
using FM.Core.Businesslogic.MedicationWarningCheckers;
using FM.Core.Repositories.Impl;
using VALMEBEX.Common.DataModel;
using CodedValue = FM.Common.DataModel.CodedValue;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Knows how to perform database operations on Prescription Protocols. 
    /// </summary>
    internal partial class PrescriptionProtocolRepository : IPrescriptionProtocolRepository
    {
        /// <summary>
        /// Source of data contexts; every method below asks it for a new context rather than
        /// keeping one, so no tracked entities carry over between calls.
        /// </summary>
        private readonly FM.Core.Repositories.Impl.IDataContextProvider dataContextProvider;
        private readonly IPrescriptionTemplateRepository templateRepository;
        private readonly IClock clock;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IUserInformation userInformation;
        private readonly IOrganizationHierarchyRepository organizationHierarchyRepository;
        private readonly ICaveChecker caveChecker;
        private readonly IDoubleMedicationChecker doubleMedicationChecker;
        private readonly IInteractionMedicationBuilder interactionMedicationBuilder;
        private readonly ICodingSystems codingSystems;

        public PrescriptionProtocolRepository(Impl.IDataContextProvider dataContextProvider, IPrescriptionTemplateRepository templateRepository,
                                              IClock clock, IVibItemRepository vibItemRepository, IUserInformation userInformation, 
                                              IOrganizationHierarchyRepository organizationHierarchyRepository, 
                                              ICaveChecker caveChecker, IDoubleMedicationChecker doubleMedicationChecker,
                                              IInteractionMedicationBuilder interactionMedicationBuilder, ICodingSystems codingSystems) 
        {
            this.dataContextProvider = dataContextProvider;
            this.templateRepository = templateRepository;
            this.clock = clock;
            this.vibItemRepository = vibItemRepository;
            this.userInformation = userInformation;
            this.organizationHierarchyRepository = organizationHierarchyRepository;
            this.caveChecker = caveChecker;
            this.doubleMedicationChecker = doubleMedicationChecker;
            this.interactionMedicationBuilder = interactionMedicationBuilder;
            this.codingSystems = codingSystems;
        }

        /// <summary>
        /// Builds the query for one scope only, checked in the order user, organization, global, so
        /// criteria with several flags set use the first match. Each scope keeps rows whose owner
        /// columns match it exactly: a user's list excludes rows that also carry an organization,
        /// and an organization's list excludes rows that also carry a user. The query is deferred
        /// and runs at ToList, after which each protocol's linked templates are resolved to item
        /// info.
        /// </summary>
        public IList<PrescriptionProtocol> GetPrescriptionProtocols(BaseTemplateSearchCriteria criteria, bool hasAccessToGlobal = false)
        {
            var db = dataContextProvider.GetNewDataContext();
            IEnumerable<PrescriptionProtocol> protocols = null;

            if (criteria.IsForUser)
            {
                // Templates receives every linked template id, including ids of templates marked
                // deleted; those are filtered out only when item info is attached.
                protocols = from p in db.PrescriptionProtocolEntities
                            where p.OrganizationId == null && p.UserId == criteria.UserId
                            select new PrescriptionProtocol
                                       {
                                           Id = p.Id,
                                           UserId = p.UserId,
                                           Name = p.Name,
                                           DiagnoseKode = codingSystems.FindDiagnosis(p.Diagnosekode, p.DiagnosekodeKodeverk),
                                           Behandlingsfase = CodingSystems.Behandlingsfase.FromValue(p.Behandlingsfase),
                                           Oppmerksomhet = CodingSystems.Oppmerksomhed.FromValue(p.Oppmerksomhet),
                                           DoseresEtter = CodingSystems.DoseresEtter.FromValue(p.DoseresEtter),
                                           LowerLimit = p.LowerLimit,
                                           UpperLimit = p.UpperLimit,
                                           Unit = CodingSystems.UnitForLowerUpperLimit.FromValue(p.Unit),
                                           Beskrivelse = p.Beskrivelse,
                                           OrganizationId = p.OrganizationId,
                                           OrganizationName = p.OrganizationId != null ? db.OrganizationHierarchyEntities.FirstOrDefault(o => o.Id == p.OrganizationId).Name : null,
                                           Templates = (from t in db.PrescriptionProtocolsTemplatesEntities where p.Id == t.ProtocolId select t.TemplateId).ToList(),
                                       };
            }
            else if (criteria.IsForOrganization)
            {
                protocols = from p in db.PrescriptionProtocolEntities
                            where p.UserId == null && p.OrganizationId == criteria.OrganizationId
                            select new PrescriptionProtocol
                                       {
                                           Id = p.Id,
                                           UserId = p.UserId,
                                           Name = p.Name,
                                           DiagnoseKode = codingSystems.FindDiagnosis(p.Diagnosekode, p.DiagnosekodeKodeverk),
                                           Behandlingsfase = CodingSystems.Behandlingsfase.FromValue(p.Behandlingsfase),
                                           Oppmerksomhet = CodingSystems.Oppmerksomhed.FromValue(p.Oppmerksomhet),
                                           DoseresEtter = CodingSystems.DoseresEtter.FromValue(p.DoseresEtter),
                                           LowerLimit = p.LowerLimit,
                                           UpperLimit = p.UpperLimit,
                                           Unit = CodingSystems.UnitForLowerUpperLimit.FromValue(p.Unit),
                                           Beskrivelse = p.Beskrivelse,
                                           OrganizationId = p.OrganizationId,
                                           OrganizationName = p.OrganizationId != null ? db.OrganizationHierarchyEntities.FirstOrDefault(o => o.Id == p.OrganizationId).Name : null,
                                           Templates = (from t in db.PrescriptionProtocolsTemplatesEntities where p.Id == t.ProtocolId select t.TemplateId).ToList(),
                                       };
            }
            else if (criteria.IsGlobal)
            {
                // hasAccessToGlobal is part of the where clause, so without access the query still
                // runs but matches no rows and an empty list is returned.
                protocols = from p in db.PrescriptionProtocolEntities
                            where p.OrganizationId == null && p.UserId == null
                                        && hasAccessToGlobal
                            select new PrescriptionProtocol
                                       {
                                           Id = p.Id,
                                           UserId = p.UserId,
                                           Name = p.Name,
                                           DiagnoseKode = codingSystems.FindDiagnosis(p.Diagnosekode, p.DiagnosekodeKodeverk),
                                           Behandlingsfase = CodingSystems.Behandlingsfase.FromValue(p.Behandlingsfase),
                                           Oppmerksomhet = CodingSystems.Oppmerksomhed.FromValue(p.Oppmerksomhet),
                                           DoseresEtter = CodingSystems.DoseresEtter.FromValue(p.DoseresEtter),
                                           LowerLimit = p.LowerLimit,
                                           UpperLimit = p.UpperLimit,
                                           Unit = CodingSystems.UnitForLowerUpperLimit.FromValue(p.Unit),
                                           Beskrivelse = p.Beskrivelse,
                                           OrganizationId = p.OrganizationId,
                                           OrganizationName = p.OrganizationId != null ? db.OrganizationHierarchyEntities.FirstOrDefault(o => o.Id == p.OrganizationId).Name : null,
                                           Templates = (from t in db.PrescriptionProtocolsTemplatesEntities where p.Id == t.ProtocolId select t.TemplateId).ToList(),
                                       }; 
            }

            return AddVibItemInfoToProtocol(db, protocols.ToList());
        }

        /// <summary>
        /// Loads one protocol by id through the same entity-to-model mapping used by
        /// GetProtocolsByTemplateId, including its item info.
        /// </summary>
        public PrescriptionProtocol GetPrescriptionProtocol(Guid id)
        {
            var db = dataContextProvider.GetNewDataContext();
            var entity = db.PrescriptionProtocolEntities.Where(p => p.Id == id).FirstOrDefault();
            return CreatePrescriptionProtocolFromEntity(entity, db);
        }

        /// <summary>
        /// Resolves template ids to non-deleted template rows in one query, then hands them to the
        /// overload that attaches item info; an id with no row or with a deleted row contributes
        /// nothing.
        /// </summary>
        private IList<VibItemInfoBase> GetVibItemsByTemplates(FmDataContextBase db, IEnumerable<Guid> templates)
        {
            var templateEntities = db.PrescriptionTemplateEntities.Where(t => templates.Contains(t.Id) && !t.IsDeleted).ToList();
            return GetVibItemsByTemplates(templateEntities);
        }

        /// <summary>
        /// Loads item info for the prescription ids of the non-deleted templates, then pairs each
        /// returned item with the first template whose PrescriptionId equals its VibItemId. Items
        /// with no such template are dropped from the result.
        /// </summary>
        private IList<VibItemInfoBase> GetVibItemsByTemplates(IEnumerable<PrescriptionTemplateEntity> templates)
        {
            var vibItems = vibItemRepository.LoadVibItemInfoByIds(templates.Where(t => !t.IsDeleted).Select(t => t.PrescriptionId)).ToList();
            var vibItemsWithTemplateNames = new List<VibItemInfoBase>();
            foreach (var item in vibItems)
            {
                var template = templates.FirstOrDefault(t => t.PrescriptionId == item.VibItemId);
                if (template == null) continue;

                item.TemplateName = template.Name;
                item.TemplateId = template.Id.ToString();
                // Scope follows from which owner ids are set: neither gives Global, organization
                // only gives ForOrganization, user only gives CurrentUser, and both give
                // CurrentUserAndOrg.
                item.Scope = template.UserId == null ? (template.OrganizationId == null ? TemplateScope.Global : TemplateScope.ForOrganization) :
                     (template.OrganizationId == null ? TemplateScope.CurrentUser : TemplateScope.CurrentUserAndOrg);
                vibItemsWithTemplateNames.Add(item);
            }
            return vibItemsWithTemplateNames;
        }

        /// <summary>
        /// Picks one template source in the same scope order as GetPrescriptionProtocols. The last
        /// branch checks only hasAccessToGlobal, not criteria.IsGlobal, and when no branch matches
        /// the method returns null rather than an empty list.
        /// </summary>
        public IList<VibItemInfoBase> GetAvailableLibTemplates(BaseTemplateSearchCriteria criteria, bool hasAccessToGlobal = false)
        {
            IList<VibItemInfoBase> vibItems = null;

            if (criteria.IsForUser)
            {
                // The user lookup passes the literal true as its second argument, whatever
                // hasAccessToGlobal is.
                vibItems = GetVibItemsByTemplates(templateRepository.GetLibTemplatesByUser(criteria.UserId, true));
            }
            else if (criteria.IsForOrganization)
            {
                vibItems = GetVibItemsByTemplates(templateRepository.GetLibTemplatesByOrganization(criteria.OrganizationId, hasAccessToGlobal));
            }
            else if (hasAccessToGlobal)
            {
                vibItems = GetVibItemsByTemplates(templateRepository.GetGlobalLibTemplates());
            }

            return vibItems;
        }

        /// <summary>
        /// Keeps only non-null protocols that have a template list and fills VibItems on each, with
        /// one template query per protocol. Protocols from GetPrescriptionProtocols always have a
        /// list, even if empty, so none of them are dropped here.
        /// </summary>
        private IList<PrescriptionProtocol> AddVibItemInfoToProtocol(FmDataContextBase db, IEnumerable<PrescriptionProtocol> protocols)
        {
            IList<PrescriptionProtocol> retval = new List<PrescriptionProtocol>();

            foreach (var protocol in protocols.Where(x => x != null && x.Templates != null))
            {
                protocol.VibItems = GetVibItemsByTemplates(db, protocol.Templates);
                retval.Add(protocol);
            }

            return retval;
        }

        /// <summary>
        /// Inserts or updates a protocol and replaces its template links, all in one SubmitChanges.
        /// An existing row is matched by Id and overwritten field by field; otherwise a new row is
        /// inserted. Returns the id actually used, which for a new protocol with Guid.Empty is a
        /// newly generated sequential guid.
        /// </summary>
        public Guid? SavePrescriptionProtocol(PrescriptionProtocol prescriptionProtocol)
        {
            var protocolId = prescriptionProtocol.Id;

            var db = dataContextProvider.GetNewDataContext();
            var existingEntity = db.PrescriptionProtocolEntities.FirstOrDefault(p => p.Id == prescriptionProtocol.Id);
            if (existingEntity != null)
            {
                // The old link rows are queued for deletion here and the new ones are queued after
                // this branch, so the saved list replaces the stored one rather than adding to it.
                // CreatedBy and CreateTime are not touched on update.
                DeleteTemplates(db, existingEntity.Id);

                existingEntity.Name = prescriptionProtocol.Name;
                existingEntity.UserId = prescriptionProtocol.UserId;
                // A null DiagnoseKode clears all three diagnosis columns together, so none of them
                // keeps a part of an earlier diagnosis.
                existingEntity.Diagnosekode = prescriptionProtocol.DiagnoseKode == null ? null : prescriptionProtocol.DiagnoseKode.V;
                existingEntity.DiagnosekodeKodeverk = prescriptionProtocol.DiagnoseKode == null ? null : prescriptionProtocol.DiagnoseKode.S;
                existingEntity.DiagnoseDN = prescriptionProtocol.DiagnoseKode == null ? null: prescriptionProtocol.DiagnoseKode.DN; 
                // Behandlingsfase, Oppmerksomhet and DoseresEtter are read without a null check,
                // unlike DiagnoseKode and Unit, so callers must always supply them.
                existingEntity.Behandlingsfase = prescriptionProtocol.Behandlingsfase.V;
                existingEntity.Oppmerksomhet = prescriptionProtocol.Oppmerksomhet.V;
                existingEntity.DoseresEtter = prescriptionProtocol.DoseresEtter.V;
                existingEntity.LowerLimit = prescriptionProtocol.LowerLimit;
                existingEntity.UpperLimit = prescriptionProtocol.UpperLimit;
                existingEntity.Unit = prescriptionProtocol.Unit != null ? prescriptionProtocol.Unit.V : null;
                existingEntity.Beskrivelse = prescriptionProtocol.Beskrivelse;
                existingEntity.OrganizationId = prescriptionProtocol.OrganizationId;
            }
            else
            {
                // Example: an Id of Guid.Empty gets a new SequentialGuid, while a non-empty Id
                // that has no row yet is kept as it is.
                protocolId = prescriptionProtocol.Id != Guid.Empty ? prescriptionProtocol.Id : SequentialGuid.NewGuid();

                // CreatedBy falls back to Guid.Empty when the protocol has no user, as with
                // organization or global protocols; CreateTime comes from the injected clock.
                db.PrescriptionProtocolEntities.InsertOnSubmit(new PrescriptionProtocolEntity()
                    {
                        Id = protocolId,
                        Name = prescriptionProtocol.Name,
                        UserId = prescriptionProtocol.UserId,
                        Diagnosekode = prescriptionProtocol.DiagnoseKode == null ? null : prescriptionProtocol.DiagnoseKode.V,
                        DiagnosekodeKodeverk = prescriptionProtocol.DiagnoseKode == null ? null : prescriptionProtocol.DiagnoseKode.S,
                        DiagnoseDN = prescriptionProtocol.DiagnoseKode == null ? null : prescriptionProtocol.DiagnoseKode.DN,
                        Behandlingsfase = prescriptionProtocol.Behandlingsfase.V,
                        Oppmerksomhet = prescriptionProtocol.Oppmerksomhet.V,
                        DoseresEtter = prescriptionProtocol.DoseresEtter.V,
                        LowerLimit = prescriptionProtocol.LowerLimit,
                        UpperLimit = prescriptionProtocol.UpperLimit,
                        Unit = prescriptionProtocol.Unit != null ? prescriptionProtocol.Unit.V : null,
                        Beskrivelse = prescriptionProtocol.Beskrivelse,
                        CreatedBy = prescriptionProtocol.UserId ?? Guid.Empty,
                        OrganizationId = prescriptionProtocol.OrganizationId,
                        CreateTime = clock.Now,
                    });
            }

            // Runs on both paths; for an existing protocol it queues the full list again after the
            // deletion queued above.
            InsertTemplates(db, protocolId, prescriptionProtocol.Templates);
            db.SubmitChanges();

            return protocolId;
        }

        /// <summary>
        /// Replaces the template links of each given protocol without touching protocol columns.
        /// All protocols share one context and one SubmitChanges, so their link changes are written
        /// together.
        /// </summary>
        public void UpdateTemplateLists(IList<PrescriptionProtocol> prescriptionProtocols)
        {
            var db = dataContextProvider.GetNewDataContext();
            foreach (var prescriptionProtocol in prescriptionProtocols)
            {
                DeleteTemplates(db, prescriptionProtocol.Id);
                InsertTemplates(db, prescriptionProtocol.Id, prescriptionProtocol.Templates);
            }

            db.SubmitChanges();
        }

        /// <summary>
        /// The link rows are queued for deletion together with the protocol row, so no link row is
        /// left pointing at the removed protocol after the submit. First throws
        /// InvalidOperationException when no protocol has this id, before anything is submitted.
        /// </summary>
        public void DeletePrescriptionProtocol(Guid id)
        {
            var db = dataContextProvider.GetNewDataContext();
            DeleteTemplates(db, id);
            db.PrescriptionProtocolEntities.DeleteOnSubmit(db.PrescriptionProtocolEntities.Where(p => p.Id == id).First());
            db.SubmitChanges();
        }

        /// <summary>
        /// Retrieves the prescription protocols that contains a specific template
        /// </summary>
        /// <param name="templateId">A unique indentifier of the template</param>
        /// <returns>List of prescription protocols</returns>
        public IList<PrescriptionProtocol> GetProtocolsByTemplateId(Guid templateId)
        {
            var db = dataContextProvider.GetNewDataContext();
            // Joins the link rows for the template to their protocol rows, then builds each result
            // with GetPrescriptionProtocol, which opens its own data context per protocol and
            // loads its full template list and item info.
            return (from ptEntity in db.PrescriptionProtocolsTemplatesEntities
                   where ptEntity.TemplateId == templateId
                   from p in db.PrescriptionProtocolEntities
                   where p.Id == ptEntity.ProtocolId
                   select GetPrescriptionProtocol(p.Id))
                  .ToList();
        }

        /// <summary>
        /// Counts by building the complete list of protocols, so the cost grows with each
        /// protocol's templates and items.
        /// </summary>
        public int GetProtocolCountByTemplateId(Guid templateId)
        {
            return GetProtocolsByTemplateId(templateId).Count;
        }

        /// <summary>
        /// Counts the organization's templates that at least one protocol links to. Example: of
        /// three templates, if two appear in any protocol's link rows the result is 2, however many
        /// protocols link to each of them. TemplateId is a string here and is parsed back to a
        /// Guid, which throws FormatException for a value that is not a guid.
        /// </summary>
        public int GetProtocolRefCountByTemplateByOrganizationId(Guid organizationId)
        {
            return templateRepository.GetPrescriptionTemplates(new AllTypesTemplateSearchCriteria
                {
                    OrganizationId = organizationId
                }, false)
                .Count(template => GetProtocolCountByTemplateId(new Guid(template.TemplateId)) > 0);
        }

        /// <summary>
        /// Maps one entity to the model with the same conversions as the list query, but gets its
        /// item info by following the entity's link associations rather than by querying with
        /// template ids. The organization name uses First, so an OrganizationId with no
        /// organization row throws.
        /// </summary>
        private PrescriptionProtocol CreatePrescriptionProtocolFromEntity(PrescriptionProtocolEntity p, FmDataContext db)
        {
            var protocol = new PrescriptionProtocol();
            protocol.Id = p.Id;
            protocol.UserId = p.UserId;
            protocol.Name = p.Name;
            protocol.DiagnoseKode = codingSystems.FindDiagnosis(p.Diagnosekode, p.DiagnosekodeKodeverk);
            protocol.Behandlingsfase = CodingSystems.Behandlingsfase.FromValue(p.Behandlingsfase);
            protocol.Oppmerksomhet = CodingSystems.Oppmerksomhed.FromValue(p.Oppmerksomhet);
            protocol.DoseresEtter = CodingSystems.DoseresEtter.FromValue(p.DoseresEtter);
            protocol.LowerLimit = p.LowerLimit;
            protocol.UpperLimit = p.UpperLimit;
            protocol.Unit = CodingSystems.UnitForLowerUpperLimit.FromValue(p.Unit);
            protocol.Beskrivelse = p.Beskrivelse;
            protocol.OrganizationId = p.OrganizationId;
            protocol.OrganizationName = p.OrganizationId != null ? db.OrganizationHierarchyEntities.First(o=> o.Id == p.OrganizationId).Name : null;
            protocol.Templates = (from t in db.PrescriptionProtocolsTemplatesEntities where p.Id == t.ProtocolId select t.TemplateId).ToList();
            protocol.VibItems = GetVibItemsForProtocol(p);

            return protocol;
        }

        /// <summary>
        /// Follows the entity's link rows to their template rows; deleted templates are skipped
        /// inside GetVibItemsByTemplates.
        /// </summary>
        private List<VibItemInfoBase> GetVibItemsForProtocol(PrescriptionProtocolEntity entity)
        {
            IEnumerable<PrescriptionTemplateEntity> templates = from t in entity.PrescriptionProtocolsTemplatesEntities
                                                                select t.PrescriptionTemplateEntity;
            return GetVibItemsByTemplates(templates).ToList();
        }

        private static string MakeLike(string searchString)
        {
            var whiteSpaceRegex = new Regex("[ ]{1,}", RegexOptions.None);
            var temp = whiteSpaceRegex.Replace(searchString.Trim(), "%");
            return "%" + temp + "%";
        }

        /// <summary>
        /// Only queues inserts, and nothing is written until the caller's SubmitChanges. Each id in
        /// templates, duplicates included, queues one link row.
        /// </summary>
        private static void InsertTemplates(FmDataContext db, Guid id, IEnumerable<Guid> templates)
        {
            foreach (var templateGuid in templates)
                db.PrescriptionProtocolsTemplatesEntities.InsertOnSubmit
                         (new PrescriptionProtocolsTemplatesEntity()
                             {
                                 ProtocolId = id,
                                 TemplateId = templateGuid,
                             });
        }

        /// <summary>
        /// Queues deletion of every link row for the protocol id; when there are none, nothing is
        /// queued.
        /// </summary>
        private static void DeleteTemplates(FmDataContext db, Guid id)
        {
            db.PrescriptionProtocolsTemplatesEntities.DeleteAllOnSubmit(
                db.PrescriptionProtocolsTemplatesEntities.Where(t => t.ProtocolId == id));
        }
    }
}
