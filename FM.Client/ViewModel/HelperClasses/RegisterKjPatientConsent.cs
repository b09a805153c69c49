/*
 * Decides whether a patient's consent is needed before KJ lookups and, if so, asks for it through
 * the S106 consent presenter. The answer is stored on the context. Consent is needed exactly when
 * the user privilege check fails; that check is given the configuration flag and the context's
 * organisation type flags. Two other methods ask unconditionally, for restricted medication and
 * for locked prescriptions, and store their answers in separate context fields. Every method
 * returns a RegisterPatientConsentResult that carries the consent value and the dialog's abort
 * flag. Only the lookup method also sets whether consent was needed.
 */
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.ViewModel.HelperClasses
{
  public class RegisterKjPatientConsent : IRegisterKjPatientConsent
  {
    private readonly IConfigurationService configurationService;
    private readonly ICheckUserPrivilege checkUserPrivileges;
    private readonly IMessageBoxPresenter messageBoxPresenter;
    private readonly FM.Common.Framework.I18N.I18NProperties i18N;
    private readonly IS106PatientConsentPresenter s106PatientConsentPresenter;

    public RegisterKjPatientConsent(
      ICheckUserPrivilege checkUserPrivileges,
      IConfigurationService configurationService,
      IMessageBoxPresenter messageBoxPresenter,
      IS106PatientConsentPresenter s106PatientConsentPresenter)
    {
      this.checkUserPrivileges = checkUserPrivileges;
      this.configurationService = configurationService;
      this.messageBoxPresenter = messageBoxPresenter;
      this.s106PatientConsentPresenter = s106PatientConsentPresenter;
      i18N = FM.Common.Framework.I18N.I18NProperties.Instance;
    }

    /// <summary>
    /// True when the user may not do KJ lookups without consent; all inputs go straight to the
    /// privilege check.
    /// </summary>
    private bool ShouldRegisterPatientConsent(
      User currentUser,
      bool allowKJLookupWithoutAskingForConsent,
      bool localInstallationIsPlo,
      bool localInstallationIsHospital,
      bool localOrganizationIsFastlege)
    {
      return !checkUserPrivileges.CanPerformKjLookupsWithoutConsent(currentUser,
        allowKJLookupWithoutAskingForConsent, localInstallationIsPlo, localInstallationIsHospital,
        localOrganizationIsFastlege);
    }

    public RegisterPatientConsentResult AskForPatientsConsentIfNeeded(IContext context)
    {
      RegisterPatientConsentResult registerPatientConsentResult = new RegisterPatientConsentResult()
      {
        ConsentNeeded = ShouldRegisterPatientConsent(context.User,
          configurationService.AllowKJLookupWithoutAskingForConsent(), context.LocalOrganizationIsPlo,
          context.LocalOrganizationIsHospital, context.LocalOrganizationIsFastlege)
      };
      // The dialog is shown only when consent is needed and the context holds no answer yet, so an
      // earlier stored answer is reused instead of asking again.
      if (context.PatientConsentForKjLookups == ConsentValue.Unknown && registerPatientConsentResult.ConsentNeeded)
      {
        KjConsentResult kjConsentResult =
          s106PatientConsentPresenter.AskForPatientConsent(S106PatientConsentViewModel.ConsentType.LookupConsent);
        registerPatientConsentResult.Abort = kjConsentResult.Aborted;
        // The chained assignment stores the answer on the context as well as in the result, even
        // when the dialog was aborted.
        registerPatientConsentResult.ConsentGiven = context.PatientConsentForKjLookups =
          kjConsentResult.GivenConsent;
      }
      else
      {
        // When no dialog is shown, ConsentGiven still mirrors the stored value, which may be
        // Unknown.
        registerPatientConsentResult.ConsentGiven = context.PatientConsentForKjLookups;
      }
      return registerPatientConsentResult;
    }

    public RegisterPatientConsentResult AskForPatientsConsentForRestrictedMedicationInformation(IContext context)
    {
      // Unlike the lookup consent, this always shows the dialog, whatever the context already
      // holds.
      KjConsentResult kjConsentResult =
        s106PatientConsentPresenter.AskForPatientConsent(S106PatientConsentViewModel.ConsentType
          .RestrictedMedications);
      return new RegisterPatientConsentResult()
      {
        Abort = kjConsentResult.Aborted,
        ConsentGiven = context.PatientConsentForRestrictedKjMedication = kjConsentResult.GivenConsent
      };
    }

    public RegisterPatientConsentResult AskForPatientsConsentForLockedPrescriptionsAccess(IContext context)
    {
      KjConsentResult kjConsentResult =
        s106PatientConsentPresenter.AskForPatientConsent(S106PatientConsentViewModel.ConsentType.LockedMedications);
      return new RegisterPatientConsentResult()
      {
        Abort = kjConsentResult.Aborted,
        ConsentGiven = context.PatientConsentForLockedKjPrescriptions = kjConsentResult.GivenConsent
      };
    }
  }

  /// <summary>
  /// Outcome of one consent step; Abort copies the dialog's Aborted flag, and ConsentNeeded stays
  /// false except in AskForPatientsConsentIfNeeded.
  /// </summary>
  public class RegisterPatientConsentResult
  {
    public ConsentValue ConsentGiven { get; set; }

    public bool ConsentNeeded { get; set; }

    public bool Abort { get; set; }
  }
}
