using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using System.Linq;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ConditionValidators
{
    /// <summary>
    /// For testing purposes: To validate that Structured condition type 5.1.0 is on the prescription
    /// the prescription has to have a used combined with user of hospital or <see cref="User"/> with at least one specialty.
    /// (M30 <see cref="https://kith.kith.no/stasys/BasisDocuments/M30/TekniskeSpesifikasjoner_20131008/8_M_vilkar__.htm#_Toc374877096" />
    ///  ).
    /// </summary>
    public class StructuredConditionType21Validator : IStructuredConditionValidator
    {
        /// <summary>
        /// To validate that Structured condition type 5.1.0 is on the prescription
        /// the prescription has to have a used combined with user of hospital or <see cref="User"/> with at least one specialty.
        /// (M30 <see cref="https://kith.kith.no/stasys/BasisDocuments/M30/TekniskeSpesifikasjoner_20131008/8_M_vilkar__.htm#_Toc374877096" />
        ///  ).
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
            // Valid is the default, so the condition only restricts when both the type and the
            // true-flag checks below hold.
            var valid = true;
            // The check applies only when the type is Type21, some coded value equals TrueCv, and
            // nothing is set as instituted by.
            var conditionType = structuredCondition.Type == CodingSystems.StructuredCondition.Type21;
            var conditionTrue = structuredCondition.VerdiKodet.Any(x => x == CodingSystems.Boolean.TrueCv);
            if (conditionType && conditionTrue && institutedBy == null)
            {
                // Any specialty is enough here, not a particular one. Being a hospital user also
                // passes, but only when a user is present.
                valid = user != null && (isHospital || user.Specialities.Any());
            }

            if (!valid)
            {
                return new ValidationResponse(
                    false,
                    "Krav til at behandling er startet av lege med en spesialitet eller på sykehus.",
                    StructuredConditions.StructuredCondition21);
            }
            return new ValidationResponse();
        }
    }
}
