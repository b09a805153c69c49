using System;
using FM.Common.Framework;

namespace FM.Core.Businesslogic
{
    /// <summary>
    /// Decides consent validity from given flag, consent date and birth date; the clock is injected
    /// so "today" can be fixed when testing.
    /// </summary>
    public class CheckPatientsConsent : ICheckPatientsConsent
    {
        private readonly IClock clock;

        public CheckPatientsConsent(IClock clock)
        {
            this.clock = clock;
        }

        /// <summary>
        /// Returns whether the patients consent to query RF can be considered valid.
        /// </summary>
        public bool IsConsentValid(bool? isConsentGiven, DateTime? dateOfConsent, DateTime? patientsDateOfBirth, int ageWhenConsentExpires)
        {
            // Consent counts only when explicitly given (null is treated as not given) and dated.
            var consentValid = isConsentGiven == true && dateOfConsent != null;

            // Without a birth date the age limit cannot be checked, so a given, dated consent
            // stays valid.
            if (consentValid && patientsDateOfBirth != null)
            {
                // Has the patient turned the ageWhenConsentExpires since the consent?
                var dateOfBirth = patientsDateOfBirth.Value;

                DateTime seventyYearsOldDate;
                // Feb 29 births only keep that date when the expiry year is also a leap year; e.g.
                // born 2000-02-29, age 70 gives 2070, which is not a leap year.
                if (dateOfBirth.Month == 2 && dateOfBirth.Day == 29 && !DateTime.IsLeapYear(dateOfBirth.Year + ageWhenConsentExpires))
                {
                    // If the birthday is February 29 and the 29th of Feb does not exist ageWhenConsentExpires years after the birth date, the birthday will move to the 1th of March.
                    seventyYearsOldDate = new DateTime(dateOfBirth.Year + ageWhenConsentExpires, dateOfBirth.Month + 1, 1);
                }
                else
                {
                    // Throws if the resulting year leaves the DateTime range, e.g. a negative age
                    // going below year 1.
                    seventyYearsOldDate = new DateTime(dateOfBirth.Year + ageWhenConsentExpires, dateOfBirth.Month, dateOfBirth.Day);
                }

                // Consent lapses only if it was given before the expiry birthday and that birthday
                // has already come; consent given on or after it is still valid.
                var consentIsInvalidDueToPatientAge = dateOfConsent.Value < seventyYearsOldDate && seventyYearsOldDate <= clock.Today;

                if (consentIsInvalidDueToPatientAge)
                {
                    consentValid = false;
                }
            }

            return consentValid;
        }
    }
}
