using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.Framework;
using System;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ConditionValidators
{
    /// <summary>
    /// For testing purposes: To validate that Structured condition type 1.1.1 is on the prescription
    /// the prescription has to have a patient younger than the age supplied
    /// with the structured condition specified in years.
    /// (M30 <see
    ///     cref="https://kith.kith.no/stasys/BasisDocuments/M30/TekniskeSpesifikasjoner_20131008/8_M_vilkar__.htm#_Toc374877094" />
    /// ).
    /// </summary>
    public class StructuredConditionType2Validator : IStructuredConditionValidator
    {
        private readonly IClock clock;

        /// <summary>
        /// The clock is injected so that "today" can be fixed, which makes age results repeatable.
        /// </summary>
        public StructuredConditionType2Validator(IClock clock)
        {
            this.clock = clock;
        }

        /// <summary>
        /// To validate that Structured condition type 1.1.1 is on the prescription
        /// the prescription has to have a patient younger than the age supplied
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
            
            DateTime dateOfBirth = (DateTime)patient.DateOfBirthExtended;
            DateTime now = this.clock.Today;

            // Age is counted in whole years: the year difference, minus one if the birthday has
            // not yet come this year.
            int patientAge = now.Year - dateOfBirth.Year;
            if (now.Month < dateOfBirth.Month || (now.Month == dateOfBirth.Month && now.Day < dateOfBirth.Day))
                patientAge--;

            int maxValidAge;
            try
            {
                // Only the first text value is read. A value that is not an integer, or is too
                // large, counts as met.
                maxValidAge = Convert.ToInt32(structuredCondition.VerdiTekst[0]);
            }
            catch (Exception )
            {
                return new ValidationResponse();
            }

            // The limit is strict. With a limit of 18, a patient aged 17 passes and a patient aged
            // 18 fails.
            var isValid = patientAge < maxValidAge;
            var errorMessage = isValid == false
                ? "Pasienten må være yngre enn det antall år, " + maxValidAge + ", som er oppgitt i vilkåret. (verdi: heltall)."
                : string.Empty;
            return new ValidationResponse(isValid, errorMessage, isValid ? default(StructuredConditions?) : StructuredConditions.StructuredCondition2);
        }
    }
}
