/*
 * Presents a popup for recording a patient's consent. Loading and saving the consent go to the
 * RegisterPatientConsent object, and showing, hiding and closing the popup go to the navigator. A
 * context change loads the consent for the new context and starts listening for CanSave changes,
 * which are copied into CanRegister for the view. Register hides the popup while saving, then
 * closes it or shows it again depending on the save result. Cancel marks the popup as cancelled
 * before closing it.
 */
using FM.Client.Framework;
using FM.Client.Model.SmartCard;
using FM.Client;
using IRegisterPatientConsent = FM.Client.ViewModel.IRegisterPatientConsent;
namespace VALMEBEX.Client.ViewModel
{
    using VALMEBEX.Client.Framework;
    using VALMEBEX.Client.Model;
    using FM.Client.Model.SmartCard;
    using Model;
    using System;
    using System.Windows.Input;

    /// <summary>
    /// ViewModel for registering a patient's permission.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS18)]
    public class S18RegisterPermissionForPatientViewModel : ContextAwareViewModelBase<S18RegisterPermissionForPatientViewModel>, IPopupViewModel, IHaveDocumentsToSignUsingSmartCard
    {
        private string title;
        private bool canregister;
        private bool wascancelled;
        private IRegisterPatientConsent registerpatientconsent;
        private ISignDocumentsUsingSmartCard smartcarddocumentsigner;
        private readonly IViewNavigator navigator;

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged("Title");
            }
        }

        /// <summary>
        /// Copy of RegisterPatientConsent.CanSave, updated only by the CanSaveChanged handler, so
        /// it stays false until the consent object first raises that event.
        /// </summary>
        public bool CanRegister
        {
            get { return canregister; }
            set
            {
                canregister = value;
                RaisePropertyChanged("CanRegister");
            }
        }

        /// <summary>
        /// Set to true only by Cancel; a successful Register leaves it false, so the two ways the
        /// popup closes can be told apart.
        /// </summary>
        public bool WasCancelled
        {
            get { return wascancelled; }
            set
            {
                wascancelled = value;
                RaisePropertyChanged("WasCancelled");
            }
        }

        public IRegisterPatientConsent RegisterPatientConsent
        {
            get { return registerpatientconsent; }
            set
            {
                registerpatientconsent = value;
                RaisePropertyChanged("RegisterPatientConsent");
            }
        }

        /// <summary>
        /// Gets or sets the SmartCardDocumentSigner viewmodel.
        /// </summary>
        /// <value>The smart card.</value>
        public ISignDocumentsUsingSmartCard SmartCardDocumentSigner
        {
            get { return smartcarddocumentsigner; }
            set
            {
                smartcarddocumentsigner = value;
                RaisePropertyChanged("SmartCardDocumentSigner");
            }
        }



        /// <summary>
        /// Initializes a new instance of the <see cref="S18RegisterPermissionForPatientViewModel" /> class.
        /// </summary>
        /// <param name="navigator">The navigator.</param>
        public S18RegisterPermissionForPatientViewModel(IViewNavigator navigator)
        {
            this.navigator = navigator;
            Title = I18N.S18Title;
        }

        /// <summary>
        /// Saves the patient consent.
        /// </summary>
        [KeyGesture(Key.S, ModifierKeys.Control)]
        public void Register()
        {
            // The popup is hidden rather than closed while saving, so the same instance can be
            // shown again if the save fails.
            navigator.Hide<S18RegisterPermissionForPatientViewModel>(this);
            RegisterPatientConsent.Save(result =>
            {
                if (result)
                {
                    navigator.Close<S18RegisterPermissionForPatientViewModel>(this);
                }
                else
                {
                    // A false result brings back the hidden popup with its state intact, so the
                    // user can retry or cancel.
                    navigator.Show<S18RegisterPermissionForPatientViewModel>(this);
                }
            });
        }

        public void Cancel()
        {
            // Set before closing so that code reacting to the close already sees the cancelled
            // flag.
            WasCancelled = true;
            navigator.Close<S18RegisterPermissionForPatientViewModel>(this);
        }

        /// <summary>
        /// Called when the context changed.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            // RegisterPatientConsent must be assigned before a context is set, or this call throws
            // a NullReferenceException. The handler is attached after loading, so CanRegister
            // follows CanSave changes raised from then on.
            RegisterPatientConsent.Load(Context);
            RegisterPatientConsent.CanSaveChanged += RegisterPatientConsentOnCanSaveChanged;
        }

        private void RegisterPatientConsentOnCanSaveChanged(object sender, EventArgs eventArgs)
        {
            CanRegister = RegisterPatientConsent.CanSave;
        }
    }
}
