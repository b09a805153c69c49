/*
 * Asks the user for patient consents, and each call returns a RegisterPatientConsentResult. The
 * general method covers every missing consent, while the two narrower methods are marked obsolete.
 */
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.S00;
using FM.Common;

namespace FM.Client.ViewModel.HelperClasses
{
    public interface IRegisterKjPatientConsent
    {
        /// <summary>
        /// Ask for all the consent that are missing
        /// </summary>
        RegisterPatientConsentResult AskForPatientsConsentIfNeeded(IContext context);

        /// <summary>
        /// Obsolete without the error flag, so existing calls still compile but raise a compiler
        /// warning.
        /// </summary>
        [System.Obsolete("Use S109 instead to ask for specific patient consents")]
        RegisterPatientConsentResult AskForPatientsConsentForRestrictedMedicationInformation(IContext context);

        [System.Obsolete("Use S109 instead to ask for specific patient consents")]
        RegisterPatientConsentResult AskForPatientsConsentForLockedPrescriptionsAccess(IContext context);
    }
}
