using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ConditionValidators
{
    /// <summary>
    /// For testing purposes: To validate that Structured condition type 4.1.0 is on the prescription
    /// the prescription has to have a used combined with user of hospital or <see cref="User"/> with at least one specialty
    /// (M30 <see
    ///     cref="https://kith.kith.no/stasys/BasisDocuments/M30/TekniskeSpesifikasjoner_20131008/8_M_vilkar__.htm#_Toc374877098" />
    /// ).
    /// </summary>
    public class StructuredConditionType5Validator : IStructuredConditionValidator
    {
        /// <summary>
        /// Validate that that Structured condition type 4.1.0 is valid for the supplied prescription.
        /// To validate that Structured condition type 5.1.0 is on the prescription
        /// the prescription has to have a used combined with user of hospital or <see cref="User"/> with at least one specialty.
        /// (M30 <see href="https://kith.kith.no/stasys/BasisDocuments/M30/TekniskeSpesifikasjoner_20131008/8_M_vilkar__.htm#_Toc374877098" />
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
            // A hospital user passes whatever the condition value is.
            if (user != null && isHospital)
            {
                return new ValidationResponse();
            }

            // Only the first coded value is compared with TrueCv. Validation fails only when no
            // hospital user is present, nothing is instituted by, and that first value is true.
            if (institutedBy != null || structuredCondition.VerdiKodet.FirstOrDefault() != CodingSystems.Boolean.TrueCv)
            {
                // since this is institutedby or condition not true no need to validate further
                return new ValidationResponse();
            }

            return new ValidationResponse(
               false,
               "Krav til at legemiddelbehandling er startet på sykehus",
               StructuredConditions.StructuredCondition5);
        }
    }
}
