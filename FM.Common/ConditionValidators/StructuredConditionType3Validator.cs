using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using System;
using System.Linq;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ConditionValidators
{
    /// <summary>
    /// For testing purposes: To validate that Structured condition type 1.2.0 is on the prescription
    /// the prescription has to have a patient with the Gender (<see cref="UserGender"/>) specified
    /// with the structured condition (M30 <see
    ///     cref="https://kith.kith.no/stasys/BasisDocuments/M30/TekniskeSpesifikasjoner_20131008/8_M_vilkar__.htm#_Toc374877095" />
    /// ).
    /// </summary>
    public class StructuredConditionType3Validator : IStructuredConditionValidator
    {

        /// <summary>
        /// To validate that Structured condition type 1.2.0 is on the prescription
        /// the prescription has to have a patient with the Gender (<see cref="UserGender"/>) specified
        /// with the structured condition (M30 <see
        ///     cref="https://kith.kith.no/stasys/BasisDocuments/M30/TekniskeSpesifikasjoner_20131008/8_M_vilkar__.htm#_Toc374877095" />
        /// ).
        /// </summary>
        /// <param name="structuredCondition">The <see cref="StrukturertVilkar"/> to validate against <see cref="patient"/></param>
        /// <param name="patient">The <see cref="Patient"/> to validate <see cref="structuredCondition"/> against.</param>
        /// <param name="user">The <see cref="User"/> of relevance for the condition.</param>
        /// <param name="institutedBy">The <see cref="InstitutedBy"/> of relevance for the condition.</param>
        /// <param name="institution">The <see cref="Institution"/> of relevance for the condition.</param>
        /// <param name="isHospital">Flags the <see cref="user"/> as a hospital user</param>
        /// <returns>A <see cref="ValidationResponse"/> that indicates if validation succeeded or failed.</returns>
        public ValidationResponse Validate(StrukturertVilkar structuredCondition, PatientLimitedInfo patient, User user, InstitutedBy institutedBy, Institution institution, bool isHospital)
        {
            // The patient is used without a null check, so this validator expects a patient to be
            // supplied.
            var userGenderCv = CsGender.CreateGender(patient.Gender).V;

            var allowedValues = string.Empty;
            // A coded value takes precedence over a text value, and only the first value of either
            // kind is used.
            if (structuredCondition.VerdiKodet.Any())
            {
                allowedValues = structuredCondition.VerdiKodet.First().V;
            }
            else if (structuredCondition.VerdiTekst.Any())
            {
                allowedValues = structuredCondition.VerdiTekst.First();
            }

            // The gender code must equal the allowed value exactly, as a string comparison.
            var isValid = userGenderCv.Equals(allowedValues);
            var errorMessage = isValid == false
                                   ? "Mann eller kvinne (verdi: fra kodeverk 8459)"
                                   : string.Empty;
            return new ValidationResponse(isValid, errorMessage, isValid ? default(StructuredConditions?) : StructuredConditions.StructuredCondition3);
        }
    }
}
