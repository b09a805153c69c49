using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ConditionValidators
{
    /// <summary>
    /// For testing purposes: To validate that Structured condition type 6.1.0 is on the prescription
    /// the prescription has to have a <see cref="CodingSystems.Institution">institution</see> 
    /// matching the one provided in the <see cref="IStructuredConditionValidator.Validate"/> argument 
    /// (M30 <see href="https://kith.kith.no/stasys/BasisDocuments/M30/TekniskeSpesifikasjoner_20131008/8_M_vilkar__.htm#_Toc374877102" />
    ///  ).
    /// </summary>
    public class StructuredConditionType6Validator : IStructuredConditionValidator
    {
        /// <summary>
        /// Validate that that Structured condition type 6.1.0 is valid for the supplied <see cref="User"/>.
        /// To validate that Structured condition type 6.1.0 is on the prescription
        /// the prescription has to have a <see cref="CodingSystems.Institution">institution</see> 
        /// matching the one provided in the <see cref="StructuredConditionType20Validator.Validate"/> argument 
        /// (M30 <see href="https://kith.kith.no/stasys/BasisDocuments/M30/TekniskeSpesifikasjoner_20131008/8_M_vilkar__.htm#_Toc374877102" />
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
            // When something is set as instituted by, the condition passes without any institution
            // check.
            if (institutedBy != null)
            {
                return new ValidationResponse();
            }

            // An institution id that is empty or whitespace only is treated as missing, so
            // validation fails.
            if (user != null && !string.IsNullOrWhiteSpace(institution?.RshId))
            {
                // The institution's RshId is compared with every coded value, and any single match
                // passes.
                var validInstitutionCv = structuredCondition.VerdiKodet.FirstOrDefault(x => x.V == institution.RshId);
                if (validInstitutionCv != null)
                {
                    return new ValidationResponse();
                }
            }
            return new ValidationResponse(
               false,
               "Krav til at legemiddelbehandling er startet på navngitt sykehus",
               StructuredConditions.StructuredCondition6);
        }
    }
}
