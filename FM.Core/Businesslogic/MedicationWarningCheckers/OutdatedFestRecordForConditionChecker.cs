/*
 * Checks whether the conditions stored on a prescription item are out of date compared with the
 * condition data loaded now, and whether each current condition is still met. Check builds a
 * baseline from PrescriptionProperties and compares it with the loaded conditions in
 * HaveConditionsBeenAltered. It then validates each loaded condition through
 * DoesAnyStructuredConditionFail. Every reason found goes into one OutdatedFestRecordWarning, or
 * no warning is returned.
 */
using FM.Common.ConditionValidators;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Core.Businesslogic.VibItems;
using FM.Core.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    public class OutdatedFestRecordForConditionChecker : IOutdatedFestRecordForConditionChecker
    {
        private readonly IConditionDataLoader conditionLoader;
        private readonly IConditionValidatorProvider conditionValidatorProvider;
        private readonly IVilkarRepository vilkarRepository;
        private readonly IWcfConfigurationService configurationService;
        private readonly IInstitutionInformation institutionInformation;

        public OutdatedFestRecordForConditionChecker(
            IConditionDataLoader conditionLoader,
            IConditionValidatorProvider conditionValidatorProvider,
            IVilkarRepository vilkarRepository,
            IWcfConfigurationService configurationService,
            IInstitutionInformation institutionInformation) {
            this.conditionLoader = conditionLoader;
            this.vilkarRepository = vilkarRepository;
            this.configurationService = configurationService;
            this.institutionInformation = institutionInformation;
            this.conditionValidatorProvider = conditionValidatorProvider;
        }

        /// <summary>
        /// Returns an empty list when no reason is found; otherwise it returns exactly one warning,
        /// with removed and added reasons first and not-met reasons after.
        /// </summary>
        public IEnumerable<OutdatedFestRecordWarning> Check(VibItem vibItem, PatientLimitedInfo patient, User user) {
            var reasons = new List<OutdatedFestRecordWarning.Reason>();

            var originalUpdateTime = vibItem.PrescriptionProperties.ConditionLatestUpdateDate;
            var originalHadNoConditions = vibItem.PrescriptionProperties.HasNoConditionInFest;

            // Only entries whose source type is StructuredCondition form the id baseline; entries
            // of any other source type are left out of the id comparison.
            var originalConditionsIds = vibItem.PrescriptionProperties.ConditionsInFest
                .Where(x => x.SourceType == PrescriptionProperties.FestCondition.ConditionSourceType.StructuredCondition)
                .Select(x => x.ConditionId)
                .ToList();

            // Fest conditions were recorded but none of them are structured, so the item counts as
            // having had none. Every current condition is then compared against an empty id list
            // and reported as added.
            if (vibItem.PrescriptionProperties.ConditionsInFest.Any() && !originalConditionsIds.Any()) {
                originalHadNoConditions = true;
            }

            var conditions = conditionLoader.GetConditions(vibItem, -1);

            var alteredReasons = HaveConditionsBeenAltered(conditions, originalConditionsIds, originalUpdateTime, originalHadNoConditions, vibItem.PrescriptionCreateTime);
            reasons.AddRange(alteredReasons);

            IEnumerable<Vilkar> oppfylteVilkar = conditions.Select(x => x.Vilkar);

            // Validators for items where IsLib is false get the type 21 structured condition as an
            // exclusion; items where IsLib is true pass null.
            var typeIs21 = !vibItem.IsLib
                ? new List<CodedValue> { CodingSystems.StructuredCondition.Type21 }
                : null;

            var failedStructuredConditions = DoesAnyStructuredConditionFail(oppfylteVilkar, patient, user, vibItem.PrescriptionProperties.InstitutedBy, typeIs21);
            reasons.AddRange(failedStructuredConditions.Select(vilkar => {
                return new OutdatedFestRecordWarning.ConditionNotMetReason(vilkar.Tekst);
            }));

            if (!reasons.Any()) return new List<OutdatedFestRecordWarning>();

            return new List<OutdatedFestRecordWarning>() {
                new OutdatedFestRecordWarning(reasons)
            };
        }

        /// <summary>
        /// Creates one validator per condition, using the current organization and institution, and
        /// keeps each condition whose ValidateWithUnstructuredConditions result is unsuccessful.
        /// ToList runs every validation once, here, rather than on each enumeration.
        /// </summary>
        public IEnumerable<Vilkar> DoesAnyStructuredConditionFail(IEnumerable<Vilkar> conditions, PatientLimitedInfo patient, User user, InstitutedBy institutedBy, IList<CodedValue> excludeConditions = null) {
            return conditions
                  .Select(vilkar => new {
                      vilkar,
                      validator = conditionValidatorProvider.GetConditionValidator(vilkar, patient, user, institutedBy, null, excludeConditions, configurationService.LocalOrganizationIsHospital(), institutionInformation.GetCurrentInstitution())
                  })
                  .Select(a => new {
                      a.vilkar,
                      result = a.validator.ValidateWithUnstructuredConditions()
                  })
                  .Where(a => !a.result.Successful)
                  .Select(a => a.vilkar)
                  .ToList();
        }

        public IEnumerable<OutdatedFestRecordWarning.Reason> HaveConditionsBeenAltered(IEnumerable<OppfVilkar> currentConditions,
            IEnumerable<string> originalConditionIds,
            DateTime? vibLatestFestUpdateTime,
            bool? vibHadNoConditions,
            DateTime vibItemPrescriptionCreateTime)
        {
            var reasons = new List<OutdatedFestRecordWarning.Reason>();
            var currentConditionsList = currentConditions.ToList();
            var originalIds = originalConditionIds.ToList();
            var currentIds = currentConditionsList.Select(vilkar => vilkar.Vilkar.Id).ToList();

            // Without any baseline (no original ids, no update time and no flag) the id and
            // timestamp comparisons are skipped, and only the valid-from check below runs.
            if (originalIds.Any() || vibLatestFestUpdateTime != null || vibHadNoConditions != null) { 
                // Example: original ids A and B against current ids B and C give C as added and A
                // as a candidate removal.
                if (originalIds.Any() || vibHadNoConditions == true)
                {
                    var createdVilkar = currentIds.Where(id => !originalIds.Contains(id));
                    var removedVilkarIds = originalIds.Where(id => !currentIds.Contains(id));
                    // Removal reasons come only from the records the repository returns for the
                    // removed ids; a null result adds none.
                    var removedVilkars = vilkarRepository.GetActiveAndValidOppfVilkarById(removedVilkarIds);

                    if (removedVilkars != null) {
                        reasons.AddRange(removedVilkars.Distinct().Select(deletedVilkar => {
                            return new OutdatedFestRecordWarning.ConditionRemovedReason(
                                deletedVilkar.Vilkar.Tekst);
                        }));
                    }

                    foreach (var id in createdVilkar)
                    {
                        // Matches on the condition id, so several current records can share
                        // one id; each is reported with the texts of all the others.
                        var newVilkar = currentConditionsList.Where(vilkar => vilkar.Vilkar.Id == id);
                        var otherVilkar = currentConditionsList.Except(newVilkar).Select(vilkar => vilkar.Vilkar.Tekst);
                        reasons.AddRange(newVilkar.Distinct().Select(vilkar => {
                            return new OutdatedFestRecordWarning.ConditionAddedReason(vilkar.Vilkar.Tekst, otherVilkar);
                        }));
                    }
                }

                // A current record whose Tidspunkt is later than the stored fest update time
                // counts as added even if its id was in the baseline. The same condition can
                // therefore be raised here and by the id comparison.
                if (vibLatestFestUpdateTime != null && currentConditionsList.Any()) {
                    var addVilkarByTidspunkt = currentConditionsList.Where(vilkar => {
                        var tidspunkt = ((typeEnkeltoppforingFest)vilkar).Tidspunkt;
                        return tidspunkt > vibLatestFestUpdateTime;
                    });
                    var otherVilkar = currentConditionsList.Except(addVilkarByTidspunkt).Select(vilkar => vilkar.Vilkar.Tekst);

                    reasons.AddRange(addVilkarByTidspunkt.Distinct().Select(vilkar => {
                        return new OutdatedFestRecordWarning.ConditionAddedReason(
                            vilkar.Vilkar.Tekst, otherVilkar);
                    }));
                }
            }

            // This runs even with no baseline. A condition whose GyldigFraDato falls after the
            // prescription's creation time, for example ten days after it, is reported as added.
            if (currentConditionsList.Any()) {
                var addedByDateFrom = currentConditionsList.Where(vilkar => vilkar.Vilkar.GyldigFraDato > vibItemPrescriptionCreateTime);
                var otherVilkar = currentConditionsList.Except(addedByDateFrom).Select(vilkar => vilkar.Vilkar.Tekst);
                reasons.AddRange(addedByDateFrom.Distinct().Select(vilkar => {
                    return new OutdatedFestRecordWarning.ConditionAddedReason(
                        vilkar.Vilkar.Tekst, otherVilkar);
                }));
            }

            // Distinct relies on the Reason type's own equality to merge reasons raised by more
            // than one check above.
            return reasons.Distinct();
        }
    }
}
