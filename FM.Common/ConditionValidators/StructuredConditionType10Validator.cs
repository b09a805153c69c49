using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Stds;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ConditionValidators
{
    /// <summary>
    /// For testing purposes: To validate that Structured condition type 4.1.0 is on the prescription
    /// the prescription has to have a <see cref="User"/> with at least one specialty matching the ones
    /// provided in the <see cref="IStructuredConditionValidator.Validate"/> argument <see cref="StrukturertVilkar"/> 
    /// (Norsk Helsenett <see
    ///     cref="https://kith.kith.no/stasys/BasisDocuments/M30/TekniskeSpesifikasjoner_20131008/8_M_vilkar__.htm#_Toc374877099" />
    /// ).
    /// </summary>
    public class StructuredConditionType10Validator : IStructuredConditionValidator
    {

        /// <summary>
        /// Validate that that Structured condition type 4.1.0 is valid for the supplied prescription.
        /// The prescription has to have a <see cref="User"/> with at least one specialty matching the ones
        /// provided in the <see cref="structuredCondition"/> argument
        /// (M30 <see
        ///     cref="https://kith.kith.no/stasys/BasisDocuments/M30/TekniskeSpesifikasjoner_20131008/8_M_vilkar__.htm#_Toc374877099" />
        /// ).
        /// </summary>
        /// <param name="structuredCondition">The <see cref="StrukturertVilkar"/> to validate against <see cref="user"/></param>
        /// <param name="patient">The <see cref="PatientLimitedInfo"/> of relevance for the condition.</param>
        /// <param name="user">The <see cref="User"/> to validate <see cref="structuredCondition"/> against.</param>
        /// <param name="institutedBy">The <see cref="InstitutedBy"/> of relevance for the condition.</param>
        /// <param name="institution">The <see cref="Institution"/> of relevance for the condition.</param>
        /// <param name="isHospital">Flags the <see cref="user"/> as a hospital user</param>
        /// <returns>A <see cref="ValidationResponse"/> that indicates if validation succeeded or failed.</returns>
        public ValidationResponse Validate(StrukturertVilkar structuredCondition, PatientLimitedInfo patient, User user, InstitutedBy institutedBy, Institution institution, bool isHospital)
        {
            // Each coded value in the condition is an allowed specialty. Matching compares only
            // the code V, so display names never change the result.
            var validSpecialitiesCv = structuredCondition.VerdiKodet;
            if (user != null)
            {
                // Success is returned on the first specialty whose code appears in the condition,
                // so the order of the user's specialties does not matter.
                foreach (var currentSpeciality in user.Specialities)
                {
                    if (validSpecialitiesCv.Any(x => x.V == currentSpeciality.Speciality.V))
                    {
                        return new ValidationResponse();
                    }
                }

                // A hospital user passes even without a matching specialty. The flag only counts
                // when a user is present; with no user it is ignored and validation fails.
                if (isHospital)
                {
                    return new ValidationResponse();
                }
            }

            // This placeholder appears in the message when the condition lists no coded values.
            var allowedValues = "[undefined]";
            if (validSpecialitiesCv.Any())
            {
                // The message joins display names, not codes. For example, two allowed values give
                // "A, B".
                allowedValues = string.Join(", ", validSpecialitiesCv.Select(x => x.DN));
            }

            return new ValidationResponse(
               false,
               $"Krav til at resept er forskrevet av lege med identifisert spesialitet, {allowedValues}",
               StructuredConditions.StructuredCondition10);
        }
    }
}
