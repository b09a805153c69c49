using System;

namespace FM.Core.Businesslogic
{
    /// <summary>
    /// Kept as an interface so callers can be given a different consent rule.
    /// </summary>
    public interface ICheckPatientsConsent
    {
        /// <summary>
        /// Returns whether the patients consent to query RF can be considered valid.
        /// </summary>
        bool IsConsentValid(bool? isConsentGiven, DateTime? dateOfConsent, DateTime? patientsDateOfBirth, int ageWhenConsentExpires);
    }
}
