/*
 * Validates a SkrivBrukerInfo batch by walking each BrukerInfo entry in order and returning a
 * failed ValidationResponse with a localized message at the first rule that breaks. Once one rule
 * fails, no later rule or entry is checked. For each entry the order is: username, status value,
 * password, a non-empty role list with no blank values, identifiers, at most one exclusive role,
 * then all roles known. An empty BrukerInfo list yields success, as does a batch where every entry
 * passes.
 */
using System.Collections.Generic;
using System.Linq;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.EpjApi.ValidatorHelpers;
using FM.Common.DataModel.Felleskomponent.V1;
using FM.Common.DataModel.Stds;
using FM.Common.Framework.I18N;
using I18NProperties = FM.Client.ViewModel.I18NProperties;
using FM.Common.DataModel;

namespace FM.Client.Model.EpjApi.ValidatorHelpers
{
    public class SkrivBrukerInfoValidatorHelper
    {
        public static IValidationResponse Validate(SkrivBrukerInfo input)
        {
            var res = I18NProperties.Instance;
            foreach (var brukerInfo in input.BrukerInfo)
            {
                if (string.IsNullOrWhiteSpace(brukerInfo.BrukerNavn))
                {
                    return new ValidationResponse(false, res.EpjApiSkrivBrukerInfoValidationFailedUsername);
                }

                if (string.IsNullOrWhiteSpace(brukerInfo.Status.V))
                {
                    return new ValidationResponse(false, res.EpjApiSkrivBrukerInfoValidationFailedStatus);
                }

                if (string.IsNullOrWhiteSpace(brukerInfo.Passord))
                {
                    return new ValidationResponse(false, res.EpjApiSkrivBrukerInfoValidationFailedPassword);
                }

                // Role presence is checked before the two role rules below, so an entry with no
                // roles reports the role message, not the unknown-type one.
                if (!ValidateCsList(brukerInfo.Role))
                {
                    return new ValidationResponse(false, res.EpjApiSkrivBrukerInfoValidationFailedRole);
                }

                // An empty Id list passes this check, unlike an empty role list.
                if (!ValidateIds(brukerInfo.Id))
                {
                    return new ValidationResponse(false, res.EpjApiSkrivBrukerInfoValidationFailedId);
                }

                if (!ValidateUserIsNotBothDoctorAssistantNurseOrReadOnly(brukerInfo.Role))
                {
                    return new ValidationResponse(false, res.EpjApiSkrivBrukerInfoValidationFailedDoctorAndNurseOrAssistant);
                }

                if (!ValidateUserRolesAreDefined(brukerInfo.Role))
                {
                    return new ValidationResponse(false, res.EpjApiSkrivBrukerInfoValidationFailedUnknownUserType);
                }
            }

            return new ValidationResponse(true);
        }

        private static bool ValidateUserRolesAreDefined(IEnumerable<CS> roles)
        {
            return !roles.Any(r => !UserType.IsValidType(r));
        }

        /// <summary>
        /// Counts how many of seven mutually exclusive role kinds appear. Any makes repeated codes
        /// of one kind count once, so Doctor listed twice gives a count of 1 and passes, while
        /// Doctor plus Nurse gives a count of 2 and fails.
        /// </summary>
        private static bool ValidateUserIsNotBothDoctorAssistantNurseOrReadOnly(IEnumerable<CS> roles)
        {
            var isDoctor = roles.Any(r => r.V == UserType.Doctor.V);
            var isDentist = roles.Any(r => r.V == UserType.Dentist.V);
            var isNurse = roles.Any(r => r.V == UserType.Nurse.V);
            var isMidwife = roles.Any(r => r.V == UserType.Midwife.V);
            var isHealthTherapist = roles.Any(r => r.V == UserType.Helsesoster.V);
            var isAssistant = roles.Any(r => r.V == UserType.Assistant.V);
            var isReadOnly = roles.Any(r => r.V == UserType.ReadOnly.V);

            var count = isDoctor ? 1 : 0;
            count = isDentist ? count + 1 : count;
            count = isNurse ? count + 1 : count;
            count = isMidwife ? count + 1 : count;
            count = isHealthTherapist ? count + 1 : count;
            count = isAssistant ? count + 1 : count;
            count = isReadOnly ? count + 1 : count;
            return count <= 1;
        }

        private static bool ValidateIds(IEnumerable<Ident> list)
        {
            var valid = true;

            foreach (var id in list)
            {
                // Reassigned on each pass, and the loop stops at the first failure. So valid ends
                // false exactly when some id has a blank Id or a TypeId missing from
                // Identity.AllIdentities.
                valid = !string.IsNullOrWhiteSpace(id.Id) && IsTypeIdValid(id.TypeId);
                if (!valid)
                {
                    break;
                }
            }

            return valid;
        }

        private static bool IsTypeIdValid(CV typeId)
        {
            return Identity.AllIdentities.Contains(typeId);
        }

        private static bool ValidateCsList(IEnumerable<CS> list)
        {
            // Needs at least one entry and none with a blank V. Count() enumerates the sequence
            // once, and Where enumerates it again.
            return list.Count() >= 1 && list.Where(cs => string.IsNullOrWhiteSpace(cs.V)).Count() == 0;
        }
    }
}
