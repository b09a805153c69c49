using FM.Client.ViewModel;

namespace FM.Client.View.Presenters
{
    /// <summary>
    /// The consent type decides which consent question the dialog asks.
    /// </summary>
    public interface IS106PatientConsentPresenter
    {
        /// <summary>
        /// Opens a dialog that asks for patient's consent.
        /// </summary>
        KjConsentResult AskForPatientConsent(S106PatientConsentViewModel.ConsentType type);
    }
}
