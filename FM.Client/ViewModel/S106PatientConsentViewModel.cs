/*
 * Asks in a popup whether patient consent is given, using one of three wordings. Init picks the
 * heading, the body text and the patient-facing text from the ConsentType. Each of the three
 * actions stores a ConsentValue in GivenConsent and closes the popup, so the answer is read from
 * GivenConsent once the popup is closed. The text properties stay null until Init runs.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS106)]
    public class S106PatientConsentViewModel : ContextAwareViewModelBase<S106PatientConsentViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;

        public string Title { get { return I18N.S106Title; } }

        public S106PatientConsentViewModel(IViewNavigator navigator)
        {
            this.navigator = navigator;
        }

        public enum ConsentType
        {
            LookupConsent,
            RestrictedMedications,
            LockedMedications
        }

        public void Init(ConsentType consentType)
        {
            // Any value other than RestrictedMedications or LockedMedications, LookupConsent
            // included, gets the lookup wording.
            if (consentType == ConsentType.RestrictedMedications)
            {
                Heading = I18N.S106RestrictedMedicationsHeading;
                Text = I18N.S106RestrictedMedicationsText;
                PatientConsentText = I18N.S106RestrictedMedicationsPatientText;
            }
            else if (consentType == ConsentType.LockedMedications)
            {
                Heading = I18N.S106LockedMedicationsHeading;
                Text = I18N.S106LockedMedicationsText;
                PatientConsentText = I18N.S106LockedMedicationsPatientText;
            }
            else
            {
                Heading = I18N.S106LookupConsentHeading;
                Text = I18N.S106LookupConsentText;
                PatientConsentText = I18N.S106LookupConsentPatientText;
            }
        }

        /// <summary>
        /// Closing without choosing an answer records No.
        /// </summary>
        public void Close()
        {
            GivenConsent = ConsentValue.No;
            navigator.Close(this);
        }

        /// <summary>
        /// Ordinary consent records YesOnce.
        /// </summary>
        public void GiveConsent()
        {
            GivenConsent = ConsentValue.YesOnce;
            navigator.Close(this);
        }

        /// <summary>
        /// The acute-situation path records YesOnceFake, a value separate from YesOnce, so the two
        /// outcomes stay distinguishable.
        /// </summary>
        public void AccuteSituation()
        {
            GivenConsent = ConsentValue.YesOnceFake;
            navigator.Close(this);
        }

        private string heading;
        public string Heading
        {
            get { return heading; }
            set { heading = value; RaisePropertyChanged(() => Heading); }
        }

        private string text;
        public string Text
        {
            get { return text; }
            set { text = value; RaisePropertyChanged(() => Text); }
        }

        private string patientconsenttext;
        public string PatientConsentText
        {
            get { return patientconsenttext; }
            set { patientconsenttext = value; RaisePropertyChanged(() => PatientConsentText); }
        }

        /// <summary>
        /// Holds the default ConsentValue until one of the three actions sets it.
        /// </summary>
        private ConsentValue givenconsent;
        public ConsentValue GivenConsent
        {
            get { return givenconsent; }
            set { givenconsent = value; RaisePropertyChanged(() => GivenConsent); }
        }
    }
}
