/*
 * Keeps a table of decisions about double-medication warnings: each row records whether one pair
 * of treatments was marked as handled, with the comment, handler, time and organization. Each
 * method opens its own data context from the provider and submits its own changes. SetHandledFlag
 * deactivates the pair's current active row and inserts a new active one, so older decisions
 * remain as inactive rows. Check and GetHandledTreatmentMitigation read the active rows back into
 * warnings and mitigations, and LoadHandledDoubleMedicationWarningHistory reads the inactive ones.
 * PersistItem stores warnings received from elsewhere, inactive as history or active for
 * forwarding.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public class DoubleMedicationsRepository : IDoubleMedicationsRepository
    {
        /// <summary>
        /// All dependencies are injected; no data context is kept in a field, because every method
        /// asks the provider for a new one.
        /// </summary>
        private readonly IDataContextProvider dataContextProvider;
        private readonly IUserInformation userInformation;
        private readonly IInstitutionInformation institutionInformation;
        private readonly IClock clock;
        private readonly IUserRepository userRepository;

        public DoubleMedicationsRepository(
            IDataContextProvider dataContextProvider,
            IUserInformation userInformation,
            IInstitutionInformation institutionInformation, 
            IClock clock,
            IUserRepository userRepository)
        {
            this.dataContextProvider = dataContextProvider;
            this.userInformation = userInformation;
            this.institutionInformation = institutionInformation;
            this.clock = clock;
            this.userRepository = userRepository;
        }

        /// <summary>
        /// Returns the id of the inserted row. That id equals knownId only when the rule at the Id
        /// initializer allows it.
        /// </summary>
        public Guid SetHandledFlag(Guid treatment1Id, Guid treatment2Id, string treatment1MedicationName,
            string treatment2MedicationName, bool isHandled, string additionalInfo, bool approving,
            Guid? knownId = null, InteractionWarningBase historyItem = null, bool isExternal = false)
        {
            var db = this.dataContextProvider.GetNewDataContext();
            // A historyItem that is null or not a DoubleMedicationWarning becomes null, which
            // PersistItem ignores. A usable one is written as an inactive row through its own
            // context and submit, before the new decision is saved.
            this.PersistForHistory(historyItem as DoubleMedicationWarning);

            // In the given order, the second treatment may match either Treatment2Id or
            // ExternalId. In the reversed order only Treatment2Id is compared, so an external pair
            // is found only when treatment1Id is its Treatment1Id.
            var itemToUpdate = db.DoubleMedicationsHandledEntities.FirstOrDefault(x =>
                ((x.Treatment1Id == treatment1Id && (x.Treatment2Id == treatment2Id || x.ExternalId==treatment2Id)) ||
                 (x.Treatment1Id == treatment2Id && x.Treatment2Id == treatment1Id)
                ) && x.IsActive);

            var currentUserId = this.userInformation.UserId;

            // The old row is changed on the same context as the insert below. The single
            // SubmitChanges then writes both the deactivation and the new row.
            var updated = itemToUpdate != null;
            if (updated)
                itemToUpdate.IsActive = false;

            var currentInstitution = this.institutionInformation.GetCurrentInstitution();

            // knownId is used only when it is non-empty, no active row was replaced and no row
            // already has that id. Example: with knownId X, no active row and X unused, the Id is
            // X; if an active row was deactivated, a new sequential GUID is used even though X was
            // given. For an external pair, treatment2Id goes into ExternalId and Treatment2Id
            // stays null.
            var newDoubleMedicationsHandled = new DoubleMedicationsHandledEntity
            {
                Id = knownId.HasValue && knownId.Value != Guid.Empty && !updated && !db.DoubleMedicationsHandledEntities.Any(i => i.Id == knownId) ? knownId.Value : SequentialGuid.NewGuid(),
                Treatment1Id = treatment1Id,
                Treatment2Id = isExternal ? (Guid?)null : treatment2Id,
                Treatment1MedicationName = treatment1MedicationName,
                Treatment2MedicationName = treatment2MedicationName,
                ExternalId = isExternal ? treatment2Id : (Guid?)null,
                IsActive = true,
                Comment = additionalInfo,
                HandledBy = currentUserId,
                HandledTimestamp = this.clock.Now,
                OrgDesc = currentInstitution.Name,
                OrgHerId = currentInstitution.HerId,
                OrgNr = currentInstitution.RshId,
                IsMarkedAsHandled = isHandled,
                
            };

            db.DoubleMedicationsHandledEntities.InsertOnSubmit(newDoubleMedicationsHandled);
            db.SubmitChanges();

            return newDoubleMedicationsHandled.Id;
        }

        /// <summary>
        /// Fills each warning in place from the active row for its pair. Either treatment may match
        /// by its Id or ExternalId, in both orders. Warnings with no active row are left unchanged,
        /// and the same sequence is returned.
        /// </summary>
        public IEnumerable<DoubleMedicationWarning> Check(IEnumerable<DoubleMedicationWarning> warnings)
        {
            var db = this.dataContextProvider.GetNewDataContext();

            foreach (var item in warnings)
            {
                var pair = db.DoubleMedicationsHandledEntities.FirstOrDefault(
                    x => x.IsActive &&
                        ((x.Treatment1Id == item.TreatmentA.Id || x.Treatment1Id == item.TreatmentA.ExternalId) && (x.Treatment2Id == item.TreatmentB.Id || x.Treatment2Id == item.TreatmentB.ExternalId || x.ExternalId == item.TreatmentB.Id) ||
                         (x.Treatment1Id == item.TreatmentB.Id || x.Treatment1Id == item.TreatmentB.ExternalId) && (x.Treatment2Id == item.TreatmentA.Id || x.Treatment2Id == item.TreatmentA.ExternalId || x.ExternalId == item.TreatmentA.Id)));

                if (pair != null)
                {
                    item.Id = pair.Id;
                    item.IsMarkedAsHandled = pair.IsMarkedAsHandled;
                    item.AdditionalInformation = pair.Comment;
                    // The handler is looked up by the stored user id first. If that finds no one,
                    // it is rebuilt from the HPR id and name columns that PersistItem fills, and
                    // it stays null when no HPR id was stored.
                    item.HandledByPractitioner = this.userRepository.GetPractitionerByUserId(pair.HandledBy) ?? (pair.HandledByHprIdPll != null ? new Practitioner(pair.HandledByGivenNamePll, pair.HandledByFamilyNamePll, pair.HandledByHprIdPll) : null);
                    item.HandledTimeStamp = pair.HandledTimestamp;
                    item.HandledByOrganization = new Organization(pair.OrgDesc, pair.OrgHerId, pair.OrgNr);
                    // Runs the full history query once for each matched warning.
                    item.HasHistory = this.HasInactiveHistory(item.TreatmentA, item.TreatmentB);
                }
            }

            return warnings;
        }

        /// <summary>
        /// Each id gets true when no active row has it as Treatment1Id or Treatment2Id, or when the
        /// active row the query returns first is not marked handled. Example: an id whose only
        /// active row has IsMarkedAsHandled false gives (id, true). Ids stored only in ExternalId
        /// are never matched.
        /// </summary>
        public IEnumerable<Tuple<Guid, bool>> CheckForTreatmentUnhandledConditions(IEnumerable<Guid> treatmentIds)
        {
            var db = this.dataContextProvider.GetNewDataContext();
            List<Tuple<Guid, bool>> result = new List<Tuple<Guid, bool>>();

            foreach (var tretmentId in treatmentIds)
            {
                var pair = db.DoubleMedicationsHandledEntities.FirstOrDefault(
                    x => x.IsActive &&
                        (x.Treatment1Id == tretmentId || x.Treatment2Id == tretmentId));

                bool notHandled = true;
                if (pair != null)
                {
                    notHandled = !pair.IsMarkedAsHandled;
                }

                result.Add(new Tuple<Guid, bool>(tretmentId, notHandled));
            }
            return result;
        }

        public List<LocalMitigation> GetHandledTreatmentMitigation(Guid treatmentId)
        {
            var result = new List<LocalMitigation>();
            var options = new DataLoadOptions();
            // The user is loaded together with each row, so that reading UserEntity in the loop
            // does not issue one query per row.
            options.LoadWith<DoubleMedicationsHandledEntity>(pe => pe.UserEntity);

            var db = this.dataContextProvider.GetNewDataContext();
            // LINQ to SQL requires LoadOptions to be set before the context runs any query.
            db.LoadOptions = options;

            // Both active and inactive handled rows are loaded. Active rows become mitigations,
            // and inactive rows with the same treatment columns are attached to them as earlier
            // entries.
            var warnings = db.DoubleMedicationsHandledEntities
                .Where(doubleWarning => (doubleWarning.Treatment1Id == treatmentId || doubleWarning.Treatment2Id == treatmentId) && doubleWarning.IsMarkedAsHandled)
                .ToList();

            if (warnings?.Count > 0)
            {
                // Holds the user id of the last lookup, so the user repository is queried again
                // only when the user changes between rows.
                var previousUserIdTries = Guid.Empty;
                result = new List<LocalMitigation>();
                // Declared outside the loop so consecutive rows by the same user reuse the
                // practitioner.
                Practitioner practitioner = null;
                foreach (var activeWarning in warnings.Where(i => i.IsActive))
                {
                    if (activeWarning.UserEntity != null)
                    {
                        // If the lookup returns no user, practitioner becomes null. Following rows
                        // by the same user then reuse that null and are skipped.
                        if (previousUserIdTries != activeWarning.UserEntity.Id)
                        {
                            previousUserIdTries = activeWarning.UserEntity.Id;
                            var user = this.userRepository.GetUserByUserId(previousUserIdTries);
                            if (user != null)
                            {
                                practitioner = new Practitioner(user.GivenName, user.FamilyName,
                                    user.HprId, user.HerIdent?.Id);
                            }
                            else
                                practitioner = null;
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(activeWarning.HandledByHprIdPll))
                    {
                        // A row without a user entity but with a stored HPR id, as written by
                        // PersistItem, builds its practitioner from the stored names.
                        practitioner = new Practitioner(activeWarning.HandledByGivenNamePll, activeWarning.HandledByFamilyNamePll,
                            activeWarning.HandledByHprIdPll);
                        // Resetting the cached id forces a fresh lookup for the next row that has
                        // a user, even if it is the same user as earlier.
                        previousUserIdTries = Guid.Empty;
                    }
                    else
                    {
                        // With neither a user nor an HPR id, the row produces no mitigation.
                        practitioner = null;
                        previousUserIdTries = Guid.Empty;
                    }

                    if (practitioner != null)
                    {
                        // Each treatment of the row is reported by its ExternalId when set,
                        // otherwise by its Id, as strings.
                        var warningTreatments = db.TreatmentEntities.Where(treatment =>
                            treatment.Id == activeWarning.Treatment1Id || treatment.Id == activeWarning.Treatment2Id)
                            .Select(treatment => (treatment.ExternalId ?? treatment.Id).ToString()).ToList();

                        // A row whose treatments are all missing from TreatmentEntities is
                        // skipped.
                        if (warningTreatments?.Count > 0)
                        {
                            // An external partner has no TreatmentEntities row, so its ExternalId
                            // is appended directly.
                            if(!activeWarning.Treatment2Id.HasValue)
                                warningTreatments.Add(activeWarning.ExternalId.ToString());

                            // The earlier ids are inactive rows whose three treatment columns are
                            // equal in the same order, so a row stored with the treatments swapped
                            // is not included. The last argument marks an external pair.
                            result.Add(
                                new LocalMitigation(activeWarning.Id, null, activeWarning.Comment,activeWarning.HandledTimestamp,
                                    new PractitionerRole(practitioner,
                                        new Organization(activeWarning.OrgDesc,
                                            activeWarning.OrgHerId,
                                            activeWarning.OrgNr)
                                    ), PrescriptionQuestionTypes.DoubleMedicationComment, 
                                    warningTreatments, warnings.Where(i=> !i.IsActive 
                                                                          && i.Treatment1Id == activeWarning.Treatment1Id 
                                                                          && i.Treatment2Id == activeWarning.Treatment2Id 
                                                                          && i.ExternalId == activeWarning.ExternalId)
                                    .Select(i => i.Id), !activeWarning.Treatment2Id.HasValue));
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns null when either reference is null or either side matches no treatment row.
        /// Otherwise it returns a list, possibly empty, of inactive handled rows for the pair in
        /// either order, newest first.
        /// </summary>
        public List<HandledInteractionWarningHistory> LoadHandledDoubleMedicationWarningHistory(TreatmentReferenceInfo treatmentA, TreatmentReferenceInfo treatmentB)
        {
            List<HandledInteractionWarningHistory> result = null;

            if (treatmentA != null && treatmentB != null)
            {
                var db = this.dataContextProvider.GetNewDataContext();

                // Collects every treatment row id whose Id equals the reference's Id or
                // ExternalId, or whose ExternalId equals the reference's ExternalId. tA and tB
                // stay queries, so Any and Contains below run in the database.
                var tA = db.TreatmentEntities.Where(t => t.Id == treatmentA.ExternalId || t.Id == treatmentA.Id || t.ExternalId == treatmentA.ExternalId).Select(t => t.Id).Distinct();
                var tB = db.TreatmentEntities.Where(t => t.Id == treatmentB.ExternalId || t.Id == treatmentB.Id || t.ExternalId == treatmentB.ExternalId).Select(t => t.Id).Distinct();

                if (tA.Any() && tB.Any())
                {
                    // For an external pair the partner is in ExternalId, so the coalesce compares
                    // whichever of the two columns is filled.
                    var lastEntries = db.DoubleMedicationsHandledEntities.Where(ih =>
                            ih.IsMarkedAsHandled == true &&
                            ih.IsActive == false &&
                            ((tA.Contains(ih.Treatment1Id) && tB.Contains((ih.Treatment2Id ?? ih.ExternalId).Value)) ||
                            (tB.Contains(ih.Treatment1Id) && tA.Contains((ih.Treatment2Id ?? ih.ExternalId).Value)))
                        ).Distinct().OrderByDescending(x => x.HandledTimestamp).ToList();

                    result = new List<HandledInteractionWarningHistory>();
                    foreach (var dw in lastEntries)
                    {
                        result.Add(new HandledInteractionWarningHistory
                        {
                            HandledInteractionId = dw.Id,
                            IsActive = dw.IsActive,
                            IsMarkedAsHandled = dw.IsMarkedAsHandled,
                            AdditionalInformation = dw.Comment,
                            HandledTimeStamp = dw.HandledTimestamp,
                            HandledByPractitioner = this.userRepository.GetPractitionerByUserId(dw.HandledBy) ?? (dw.HandledByHprIdPll != null ? new Practitioner(dw.HandledByGivenNamePll, dw.HandledByFamilyNamePll, dw.HandledByHprIdPll) : null),
                            HandledByOrganization = new Organization(dw.OrgDesc, dw.OrgHerId, dw.OrgNr)
                        });
                    }
                }
            }
            // HasInactiveHistory treats null and an empty list alike, as no history.
            return result;
        }

        /// <summary>
        /// Persists a warning for mitigation history
        /// </summary>
        /// <param name="warning">Object containing information about the interaction warning</param>
        /// <exception cref="ArgumentException">Thrown when the warning does not contain correct information</exception>
        public void PersistForHistory(DoubleMedicationWarning warning)
        {
            // History rows are inserted inactive, so Check and SetHandledFlag never treat them as
            // the current decision.
            PersistItem(warning, true);
        }


        /// <summary>
        /// Persists a warning for mitigation forwarding
        /// </summary>
        /// <param name="warning">Object containing information about the interaction warning</param>
        /// <exception cref="ArgumentException">Thrown when the warning does not contain correct information</exception>
        public void PersistForForwarding(DoubleMedicationWarning warning)
        {
            // Forwarded rows are inserted active, so Check picks them up as the current decision
            // for the pair.
            PersistItem(warning, false);
        }

        /// <summary>
        /// Persists a warning for mitigation forwarding or mitigation history
        /// </summary>
        /// <param name="warning">Object containing information about the interaction warning</param>
        /// <param name="isHistory">Whether persist for history or forwarding</param>
        /// <exception cref="ArgumentException">Thrown when the warning does not contain correct information</exception>
        public void PersistItem(DoubleMedicationWarning warning, bool isHistory)
        {
            // A null warning is ignored silently. A warning with a null or empty treatment id
            // throws instead.
            if (warning != null
                && warning.TreatmentA.Id != null
                && warning.TreatmentA.Id != Guid.Empty
                && warning.TreatmentB.Id != null
                && warning.TreatmentB.Id != Guid.Empty)
            {
                var db = this.dataContextProvider.GetNewDataContext();
                // The warning's own Id is kept when present; otherwise a new sequential GUID is
                // used.
                var newHandledId = warning.Id ?? SequentialGuid.NewGuid();

                // Skips the insert when an equal row already exists, so persisting the same
                // warning twice adds only one row.
                if (NeedsPersisting(db, warning))
                {
                    // Unlike SetHandledFlag, HandledBy is not set. The handler is stored as HPR id
                    // and names, and the timestamp is taken from the warning, not from the clock.
                    var entity = new DoubleMedicationsHandledEntity
                    {
                        Id = newHandledId,
                        Treatment1Id = warning.TreatmentA.Id.Value,
                        Treatment1MedicationName = warning.MedicationA,
                        Treatment2Id = warning.IsExternal ? (Guid?)null : warning.TreatmentB.Id,
                        ExternalId = warning.IsExternal ? warning.TreatmentB.Id.Value : (Guid?)null,
                        Treatment2MedicationName = warning.MedicationB,
                        Comment = warning.AdditionalInformation,
                        HandledTimestamp = warning.HandledTimeStamp,
                        HandledByHprIdPll = warning.HandledByPractitioner?.Hpr,
                        HandledByGivenNamePll = warning.HandledByPractitioner?.GivenName,
                        HandledByFamilyNamePll = warning.HandledByPractitioner?.FamilyName,
                        OrgDesc = warning.HandledByOrganization?.Name,
                        OrgNr = warning.HandledByOrganization?.OrgNr,
                        OrgHerId = warning.HandledByOrganization?.Her,
                        IsActive = !isHistory,
                        IsMarkedAsHandled = warning.IsMarkedAsHandled
                    };


                    db.DoubleMedicationsHandledEntities.InsertOnSubmit(entity);
                    db.SubmitChanges();
                }
            }
            else if (warning != null)
            {
                throw new ArgumentException($"Missing treatment id(s) for warning of type : {warning.GetType().Name}");
            }
        }

        /// <summary>
        /// Checks if a record for this warning already exists in DoubleMedicationsHandled
        /// </summary>
        /// <param name="db">Database context to run check against</param>
        /// <param name="warning">Object containing information about the interaction warning to check against</param>
        /// <returns>True it nothing is found in the database</returns>
        private static bool NeedsPersisting(FmDataContextBase db, InteractionWarningBase warning)
        {
            // Because && binds tighter than ||, an Id match alone is enough. Otherwise the row
            // must involve the same pair and also have an equal comment and an equal timestamp.
            // Example: same pair and comment but a different timestamp means a new row is
            // persisted.
            var entity = db.DoubleMedicationsHandledEntities.Where(handled =>
                handled.Id == warning.Id ||
                ((handled.Treatment1Id == warning.TreatmentA.Id &&
                  (handled.Treatment2Id == warning.TreatmentB.Id || handled.ExternalId == warning.TreatmentB.Id))
                    ||
                 (handled.Treatment2Id == warning.TreatmentA.Id &&
                  (handled.Treatment1Id == warning.TreatmentB.Id || handled.ExternalId == warning.TreatmentA.Id)))
                 && handled.Comment == warning.AdditionalInformation
                 && handled.HandledTimestamp == warning.HandledTimeStamp).FirstOrDefault();

            return entity == null;
        }

        /// <summary>
        /// The chain is deactivated after the activation, so an id present in both ends up
        /// inactive. When no row has activeWarningId, the chain is still deactivated, and all
        /// changes go in one submit.
        /// </summary>
        public void SetHandledWarningAsActive(Guid activeWarningId, List<Guid> warningsInChainIds)
        {
            var db = this.dataContextProvider.GetNewDataContext();

            var dmHandled = db.DoubleMedicationsHandledEntities.Where(dm => dm.Id == activeWarningId).FirstOrDefault();

            if (dmHandled != null)
            {
                if (!dmHandled.IsActive)
                    dmHandled.IsActive = true;
            }

            db.DoubleMedicationsHandledEntities.Where(dm => warningsInChainIds.Contains(dm.Id)).ToList().ForEach(x => x.IsActive = false);

            db.SubmitChanges();
        }

        /// <summary>
        /// True only when history is non-null and non-empty.
        /// </summary>
        public bool HasInactiveHistory(TreatmentReferenceInfo treatmentA, TreatmentReferenceInfo treatmentB)
        {
            var history = this.LoadHandledDoubleMedicationWarningHistory(treatmentA, treatmentB); ;
            return history?.Any() == true;
        }
    }
}
