using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ConditionValidators
{
    /// <summary>
    /// For testing purposes: To validate that Structured condition type 7.1.0 is on the prescription
    /// the prescription has to have a  <see cref="Institution"/> or <see cref="User"/> with at least one specialty or property specified in structured condition
    /// (M30 <see href="https://kith.kith.no/stasys/BasisDocuments/M30/TekniskeSpesifikasjoner_20131008/8_M_vilkar__.htm#_Toc374877101" />
    ///  ).
    /// </summary>
    public class StructuredConditionType7Validator : IStructuredConditionValidator
    {
        /// <summary>
        /// Validate that that Structured condition type 7.1.0 is valid for the supplied <see cref="User"/>.
        /// To validate that Structured condition type 7.1.0 is on the prescription
        /// the prescription has to have a  <see cref="Institution"/> or <see cref="User"/> with at least one specialty or property specified in structured condition
        /// (M30 <see href="https://kith.kith.no/stasys/BasisDocuments/M30/TekniskeSpesifikasjoner_20131008/8_M_vilkar__.htm#_Toc374877101" />
        ///  ).
        /// </summary>
        /// <param name="structuredCondition">The <see cref="StrukturertVilkar"/> to validate against <see cref="user"/></param>
        /// <param name="patient">The <see cref="Patient"/> of relevance for the condition.</param>
        /// <param name="user">The <see cref="User"/> to validate <see cref="structuredCondition"/> against.</param>
        /// <param name="institutedBy">The <see cref="InstitutedBy"/> of relevance for the condition.</param>
        /// <param name="institution">The <see cref="Institution"/> of relevance for the condition.</param>
        /// <param name="isHospital">Flags the <see cref="user"/> as a hospital user</param>
        /// <returns>A <see cref="ValidationResponse"/> that indicates if validation succeeded or failed.</returns>
        public ValidationResponse Validate(StrukturertVilkar structuredCondition, PatientLimitedInfo patient, User user, InstitutedBy institutedBy, Institution institution, bool isHospital)
        {
            // When something is set as instituted by, the condition passes without further checks.
            if (institutedBy != null)
            {
                return new ValidationResponse();
            }

            if (user != null)
            {
                // The same coded list serves both as allowed specialties and as allowed
                // institution ids.
                var validSpecialitiesCv = structuredCondition.VerdiKodet;
                var doctorList = user.Specialities;
                foreach (var currentSpeciality in doctorList)
                {
                    if (validSpecialitiesCv.Any(x => x.V == currentSpeciality.Speciality.V))
                    {
                        return new ValidationResponse();
                    }
                }
            }

            // A user with no matching specialty can still pass when the institution id is among
            // the coded values.
            if (user != null && !string.IsNullOrWhiteSpace(institution?.RshId))
            {
                var validInstitutionCv = structuredCondition.VerdiKodet.FirstOrDefault(x => x.V == institution.RshId);
                if (validInstitutionCv != null)
                {
                    return new ValidationResponse();
                }
            }

            // Reached with no user, or with a user who matches neither a specialty nor the
            // institution.
            return new ValidationResponse(
               false,
               "Krav til at legemiddelbehandling er startet av lege med identifisert spesialitet eller på sykehus",
               StructuredConditions.StructuredCondition7);
        }
    }
}
