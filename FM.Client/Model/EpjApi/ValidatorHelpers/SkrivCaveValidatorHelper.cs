/*
 * Validates a SkrivCave request before it is used, returning a ValidationResponse. First it asks
 * the medication service whether the LegemiddelMerkevare ids exist, then it looks for ATC entries
 * without a code. Only the first failing check is reported.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.EpjApi;
using FM.Common.Framework.I18N;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace FM.Client.Model.EpjApi.ValidatorHelpers
{
    public class SkrivCaveValidatorHelper
    {
        /// <summary>
        /// input.CAVE must not be null, because both checks enumerate it. When both problems are
        /// present, only the id error is returned.
        /// </summary>
        public static IValidationResponse IsValid(SkrivCave input, IWcfMedicationService medicationService)
        {
            var i18N = I18NProperties.Instance;

            var invalidLegemiddelIds = IsAnyLegemiddelIdInvalid(input, medicationService);
            if (invalidLegemiddelIds.Any())
            {
                // For example, ids "A" and "B" give the message argument "A, B".
                var invalidIds = string.Join(", ", invalidLegemiddelIds);
                return new ValidationResponse(false, i18N.EpjApiSkrivCaveValidationFailedMerkevareId(invalidIds));
            }

            if (DoesSkrivCaveIncludeEmptyAtcCodes(input.CAVE))
            {
                return new ValidationResponse(false, i18N.EpjApiSkrivCaveValidationFailedEmptyAtc);
            }

            return new ValidationResponse();
        }

        private static bool DoesSkrivCaveIncludeEmptyAtcCodes(IEnumerable<CAVE> caveList)
        {
            // CAVE entries without an ATC object are skipped. An entry whose ATC has a null
            // ATCKode or a blank V fails the check.
            return caveList
                .Where(cave => cave.ATC != null)
                .Any(cave => cave.ATC.ATCKode == null || string.IsNullOrWhiteSpace(cave.ATC.ATCKode.V));
        }

        private static IEnumerable<string> IsAnyLegemiddelIdInvalid(SkrivCave input,
            IWcfMedicationService medicationService)
        {
            // Collects the ids of every CAVE entry that has a LegemiddelMerkevare, and skips
            // entries without one.
            var invalidIds = (from cave in input.CAVE where cave.LegemiddelMerkevare != null select cave.LegemiddelMerkevare.LegemiddelId).ToList();
            // The second item of the service's tuple is treated as the invalid ids. Any element in
            // it makes IsValid fail.
            return medicationService.DoLegemiddelMerkevareIdsExist(invalidIds).Item2;
        }
    }
}
