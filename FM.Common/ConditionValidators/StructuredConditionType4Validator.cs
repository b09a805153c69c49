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
    ///     cref="https://kith.kith.no/stasys/BasisDocuments/M30/TekniskeSpesifikasjoner_20131008/8_M_vilkar__.htm#_Toc374877098" />
    /// ).
    /// </summary>
    public class StructuredConditionType4Validator : IStructuredConditionValidator
    {

        /// <summary>
        /// Validate that that Structured condition type 4.1.0 is valid for the supplied prescription.
        /// The prescription has to have a <see cref="User"/> with at least one specialty matching the ones
        /// provided in the <see cref="structuredCondition"/> argument
        /// (M30 <see
        ///     cref="https://kith.kith.no/stasys/BasisDocuments/M30/TekniskeSpesifikasjoner_20131008/8_M_vilkar__.htm#_Toc374877098" />
        /// ).
        /// </summary>
        /// <param name="structuredCondition">The <see cref="StrukturertVilkar"/> to validate against <see cref="user"/></param>
        /// <param name="patient">The <see cref="Patient"/> of relevance for the condition.</param>
        /// <param name="user">The <see cref="User"/> to validate <see cref="structuredCondition"/> against.</param>
        /// <param name="institutedBy">The <see cref="InstitutedBy"/> to validate <see cref="structuredCondition"/> against.</param>
        /// <param name="institution">The <see cref="Institution"/> of relevance for the condition.</param>
        /// <param name="isHospital">Flags the <see cref="user"/> as a hospital user</param>
        /// <returns>A <see cref="ValidationResponse"/> that indicates if validation succeeded or failed.</returns>
        public ValidationResponse Validate(StrukturertVilkar structuredCondition, PatientLimitedInfo patient, User user, InstitutedBy institutedBy, Institution institution, bool isHospital)
        {
            // The coded values in the condition are the allowed specialties, matched by code V.
            var validSpecialitiesCv = structuredCondition.VerdiKodet;

            // since this is institutedby no need to validate further
            if (institutedBy != null)
            {
                // When something is set as instituted by, the condition passes without looking at
                // the user.
                return new ValidationResponse();
            }

            if (user != null)
            {
                // Success is returned on the first specialty whose code appears in the condition.
                var doctorList = user.Specialities;
                foreach (var currentSpeciality in doctorList)
                {
                    if (validSpecialitiesCv.Any(x => x.V == currentSpeciality.Speciality.V))
                    {
                        return new ValidationResponse();
                    }
                }
            }

            // Reached with no user, or with a user who has no listed specialty; the hospital flag
            // does not help here.
            return new ValidationResponse(
               false,
               "Krav til at legemiddelbehandling er startet av lege med identifisert spesialitet",
               StructuredConditions.StructuredCondition4);
        }
    }
}
