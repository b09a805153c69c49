/*
 * Keeps the stored handled-state rows for a patient's cave entries in step with mitigations
 * received from PLL. InsertAndUpdateHandledCavesPll matches each mitigation to one of the
 * patient's cave entries by evidence. It then updates the matching stored row, or builds a new one
 * through GetCaveHandledEntity. Finally it lets SetIsActive mark which rows are active before
 * queuing the new rows for insert on the data context.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel.Warnings;
    using FM.Common.Utilities;
    using FM.Core.Repositories.Impl;

    public static class CaveEntityUtils
    {
        /// <summary>
        /// Makes the cave handled entity.
        /// </summary>
        public static CaveHandledEntity GetCaveHandledEntity(
            Mitigation mitigation,
            Guid treatmentId,
            Guid caveGroupId,
            string name,
            bool isActive = false)
        {
            // Mitigation.Id becomes the row Id, which is how InsertAndUpdateHandledCavesPll later
            // finds this row again. A row counts as handled only when HandledTime has a value, and
            // when PractitionerRole, its Organization or its Practitioner is null, the matching
            // organisation and practitioner fields stay null.
            return new CaveHandledEntity()
            {
                Id = mitigation.Id,
                TreatmentId = treatmentId,
                TreatmentMedicationName = name,
                CaveGroupId = caveGroupId,
                IsMarkedAsHandled = mitigation.HandledTime.HasValue,
                IsActive = isActive,
                Comment = mitigation.Comment,
                HandledTimestamp = mitigation.HandledTime,
                OrgHerId = mitigation.PractitionerRole?.Organization?.Her,
                OrgNr = mitigation.PractitionerRole?.Organization?.OrgNr,
                OrgDesc = mitigation.PractitionerRole?.Organization?.Name,
                HandledByFamilyNamePll = mitigation.PractitionerRole?.Practitioner?.FamilyName,
                HandledByGivenNamePll = mitigation.PractitionerRole?.Practitioner?.GivenName,
                HandledByHprIdPll = mitigation.PractitionerRole?.Practitioner?.Hpr
            };
        }

        /// <summary>
        /// Inserts and updates mitigations from PLL.
        /// </summary>        
        public static void InsertAndUpdateHandledCavesPll(FmDataContext db, Guid patientId, Guid treatmentId, List<Mitigation> pllCaveWarnings)
        {
            // Materialised once, so the loop below searches memory rather than the database.
            // Evidence puts the brand name id, active substance id and ATC code side by side, so a
            // mitigation matches a cave entry when its evidence equals any one of the three.
            var activeSubstanceInfo = db.CaveEntities
                .Where(cave => cave.PatientId == patientId)
                .Select(cave => new { cave.Id, cave.GroupId, cave.Name, Evidence = new[] { cave.BrandNameId, cave.ActiveSubstanceId, cave.ATC } })
                .ToList();

            // Left as a deferred query, so it runs as a subquery inside the next query rather than
            // on its own.
            var activeSubstanceGroupIds = db.CaveEntities.Where(cave => cave.PatientId == patientId).Select(cave => cave.GroupId);

            // Holds rows for any of the patient's cave groups, whatever their treatment; these are
            // the rows that can be updated and they also take part in the active check below.
            var existingHandledCaveWarnings = db.CaveHandledEntities
               .Where(caveHandled => activeSubstanceGroupIds.Contains(caveHandled.CaveGroupId)).ToList();

            var missingHandledWarnings = new List<CaveHandledEntity>();
            foreach (var pllWarning in pllCaveWarnings)
            {
                // Mitigations whose evidence matches none of the patient's cave entries are
                // ignored; when several entries match, the first in the loaded list supplies the
                // group and name.
                var handledCave = activeSubstanceInfo.FirstOrDefault(c => c.Evidence.Contains(pllWarning.Evidence));
                if (handledCave != null)
                {
                    // If not found we should create it
                    var existing = existingHandledCaveWarnings.FirstOrDefault(e => e.Id == pllWarning.Id);
                    // Rows are matched by Id alone, not by group or treatment.
                    if (existing == null)
                    {
                        // isActive keeps its default of false here; SetIsActive decides the real
                        // value below.
                        missingHandledWarnings.Add(GetCaveHandledEntity(pllWarning, treatmentId, handledCave.GroupId, handledCave.Name));
                    }
                    else
                    {
                        // Existing rows are changed in place on the tracked entity, while
                        // TreatmentId, CaveGroupId and the medication name keep their stored
                        // values.
                        existing.IsMarkedAsHandled = pllWarning.HandledTime.HasValue;
                        existing.Comment = pllWarning.Comment;
                        existing.HandledTimestamp = pllWarning.HandledTime;
                        existing.OrgHerId = pllWarning.PractitionerRole?.Organization?.Her;
                        existing.OrgNr = pllWarning.PractitionerRole?.Organization?.OrgNr;
                        existing.OrgDesc = pllWarning.PractitionerRole?.Organization?.Name;
                        existing.HandledByFamilyNamePll = pllWarning.PractitionerRole?.Practitioner?.FamilyName;
                        existing.HandledByGivenNamePll = pllWarning.PractitionerRole?.Practitioner?.GivenName;
                        existing.HandledByHprIdPll = pllWarning.PractitionerRole?.Practitioner?.Hpr;
                    }
                }
            }

            // Runs before the insert so new and existing rows are judged together; the latest row
            // per cave group is set active and the others inactive.
            SetIsActive(existingHandledCaveWarnings.Concat(missingHandledWarnings).GroupBy(a => a.TreatmentId));
            // Only queues the inserts; the rows reach the database when the context's changes are
            // submitted.
            db.CaveHandledEntities.InsertAllOnSubmit(missingHandledWarnings);
        }

        /// <summary>
        /// Set the handling active for all "latest" handling for a treatment
        /// </summary>
        private static void SetIsActive(IEnumerable<IGrouping<Guid, CaveHandledEntity>> all)
        {
            foreach (var handledByTreatment in all)
            {
                // Uses one dictionary per treatment, so the latest row is picked per pair of
                // treatment and cave group. A row replaces the held one only when IsAfter reports
                // its timestamp as later, so on equal timestamps the first row seen stays.
                // Example: rows at 10:00 and 11:00 for the same group and treatment leave the
                // 11:00 row active and the 10:00 row inactive.
                var handledByCaveGroup = new Dictionary<Guid, CaveHandledEntity>();
                foreach (var caveHandled in handledByTreatment)
                {
                    if (!handledByCaveGroup.ContainsKey(caveHandled.CaveGroupId) || caveHandled.HandledTimestamp.IsAfter(handledByCaveGroup[caveHandled.CaveGroupId].HandledTimestamp))
                    {
                        handledByCaveGroup[caveHandled.CaveGroupId] = caveHandled;
                    }
                }

                foreach (var caveHandled in handledByTreatment)
                {
                    // Compares by reference rather than Id, so exactly one row per cave group in
                    // each treatment ends up active.
                    caveHandled.IsActive = ReferenceEquals(handledByCaveGroup[caveHandled.CaveGroupId], caveHandled);
                }
            }
        }

        /// <summary>
        /// Like the grouped overload, this one also sets IsActive false on every row that is not
        /// the latest in its cave group, but it does not split rows by treatment.
        /// </summary>
        private static void SetIsActive(IEnumerable<CaveHandledEntity> all)
        {
            // Keeps the Id and timestamp of the latest row per cave group across all treatments
            // together.
            var activeIdByCaveGroup = new Dictionary<Guid, Tuple<Guid, DateTime?>>();
            foreach (var caveHandled in all)
            {
                if (!activeIdByCaveGroup.ContainsKey(caveHandled.CaveGroupId) || caveHandled.HandledTimestamp.IsAfter(activeIdByCaveGroup[caveHandled.CaveGroupId].Item2))
                {
                    activeIdByCaveGroup[caveHandled.CaveGroupId] = new Tuple<Guid, DateTime?>(caveHandled.Id, caveHandled.HandledTimestamp);
                }
            }

            foreach (var caveHandled in all)
            {
                // Compares by Id, so every row sharing the chosen row's Id is set active; all is
                // enumerated twice, once per loop.
                caveHandled.IsActive = !activeIdByCaveGroup.ContainsKey(caveHandled.CaveGroupId) || caveHandled.Id == activeIdByCaveGroup[caveHandled.CaveGroupId].Item1;
            }
        }
    }
}
