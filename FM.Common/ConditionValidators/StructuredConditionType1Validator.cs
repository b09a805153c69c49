using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.Framework;
using System;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ConditionValidators
{
    /// <summary>
    /// For testing purposes: To validate that Structured condition type 1.1.1 is on the prescription
    /// the prescription has to have a patient at the age or higher that the supplied
    /// with the structured condition specified in years.
    /// (M30 <see
    ///     cref="https://kith.kith.no/stasys/BasisDocuments/M30/TekniskeSpesifikasjoner_20131008/8_M_vilkar__.htm#_Toc374877093"/>
    /// ).
    /// </summary>
    public class StructuredConditionType1Validator : IStructuredConditionValidator
    {
        /// <summary>
        /// The clock is injected so that "today" can be fixed, which makes age results repeatable.
        /// </summary>
        public IClock Clock { get; set; }
        public StructuredConditionType1Validator(IClock clock)
        {
            this.Clock = clock;
        }

        /// <summary>
        /// To validate that Structured condition type 1.1.1 is on the prescription
        /// the prescription has to have a patient at the age or higher that the supplied
        /// with the structured condition specified in years.
        /// (M30 <see
        ///     cref="https://kith.kith.no/stasys/BasisDocuments/M30/TekniskeSpesifikasjoner_20131008/8_M_vilkar__.htm#_Toc374877093"/>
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
            // Without a birth date or an age value the condition cannot be checked, so it is
            // treated as met rather than failed.
            if (patient == null ||
                patient.DateOfBirthExtended == null ||
                structuredCondition.VerdiTekst == null ||
                structuredCondition.VerdiTekst.Count == 0)
            {
                return new ValidationResponse();
            }

            int validAge;
            try
            {
                // Only the first text value is read as the minimum age; any further values are
                // ignored.
                validAge = Convert.ToInt32(structuredCondition.VerdiTekst[0]);
            }
            catch (Exception )
            {
                // A value that is not an integer, or is too large for Int32, also counts as met.
                return new ValidationResponse();
            }

            DateTime dateOfBirth = (DateTime)patient.DateOfBirthExtended;
            DateTime now = this.Clock.Today;

            // Age is counted in whole years: the year difference, minus one if the birthday has
            // not yet come this year. Someone born on 15 June, checked on 14 June twenty years
            // later, is 19; on 15 June they are 20.
            int patientAge = now.Year - dateOfBirth.Year;
            if (now.Month < dateOfBirth.Month || (now.Month == dateOfBirth.Month && now.Day < dateOfBirth.Day))
                patientAge--;

            // The limit is inclusive, so a patient exactly at the stated age passes.
            var isValid = patientAge >= validAge;
            var errorMessage = isValid
                ? string.Empty
                : "Pasientens alder må være lik eller høyere enn det antall år, " +
                  validAge + ", som er oppgitt i vilkåret (verdi: heltall).";
            // A failed condition is reported only on failure; a success carries null.
            return new ValidationResponse(isValid, errorMessage, isValid ? default(StructuredConditions?) : StructuredConditions.StructuredCondition1);
        }
    }
}
