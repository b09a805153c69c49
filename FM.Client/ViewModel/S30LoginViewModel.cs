/*
 * Runs a login popup that authenticates the user either with a smart card or with a user name and
 * password, and the selected tab decides which. Sign starts background work: the smart-card path
 * signs a placeholder XML document with the card and sends it as the password under a fixed marker
 * user name, while the password path sends the typed name and a marked password. Both paths end in
 * CheckCredentials, which stores the credentials on the shared user context before asking the user
 * service who is logged in. SigningDone then closes the popup on success or turns the failure into
 * an error message. Property callbacks keep the busy indicator, error visibility and the Sign and
 * Cancel buttons in step with the inputs.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Windows;
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.SmartCard;
using FM.Client.Model.WcfProxies;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Faults;
using FM.Common.DataModel;
using FM.Common.Framework.Wcf;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS30)]
    public class S30LoginViewModel : ViewModelBase<S30LoginViewModel>, IPopupViewModel, IHaveDocumentsToSignUsingSmartCard, INotifyViewWhenOpened
    {
        string title;
        Visibility statusbarvisibility;
        string errormessage;
        Visibility errormessagevisibility;
        bool cansign;
        bool cancancel;
        string busymessage;
        Visibility busyvisibility;
        bool userwasauthenticated;
        ISignDocumentsUsingSmartCard smartcarddocumentsigner;
        string username;
        string password;
        int selectedtabindex;
        AuthenticatedUserInformation authenticateduser;

        public string Title { get { return title; } set { title = value; RaisePropertyChanged("Title"); } }
        public Visibility StatusbarVisibility { get { return statusbarvisibility; } set { statusbarvisibility = value; RaisePropertyChanged("StatusbarVisibility"); } }
        public string ErrorMessage { get { return errormessage; } set { errormessage = value; RaisePropertyChanged("ErrorMessage"); } }
        public Visibility ErrorMessageVisibility { get { return errormessagevisibility; } set { errormessagevisibility = value; RaisePropertyChanged("ErrorMessageVisibility"); } }
        public bool CanSign { get { return cansign; } set { cansign = value; RaisePropertyChanged("CanSign"); } }
        public bool CanCancel { get { return cancancel; } set { cancancel = value; RaisePropertyChanged("CanCancel"); } }
        public string BusyMessage { get { return busymessage; } set { busymessage = value; RaisePropertyChanged("BusyMessage"); } }
        public Visibility BusyVisibility { get { return busyvisibility; } set { busyvisibility = value; RaisePropertyChanged("BusyVisibility"); } }
        public bool UserWasAuthenticated { get { return userwasauthenticated; } set { userwasauthenticated = value; RaisePropertyChanged("UserWasAuthenticated"); } }
        public ISignDocumentsUsingSmartCard SmartCardDocumentSigner { get { return smartcarddocumentsigner; } set { smartcarddocumentsigner = value; RaisePropertyChanged("SmartCardDocumentSigner"); } }
        public string UserName { get { return username; } set { username = value; RaisePropertyChanged("UserName"); } }
        public string Password { get { return password; } set { password = value; RaisePropertyChanged("Password"); } }
        public int SelectedTabIndex { get { return selectedtabindex; } set { selectedtabindex = value; RaisePropertyChanged("SelectedTabIndex"); } }
        public AuthenticatedUserInformation AuthenticatedUser { get { return authenticateduser; } set { authenticateduser = value; RaisePropertyChanged("AuthenticatedUser"); } }
        /// <summary>
        /// Reads from the shared user context, so it reflects whatever CheckCredentials last stored
        /// there; null when there is no context.
        /// </summary>
        public IWcfServiceCredentials Credentials { get { return userContext == null ? null : userContext.CurrentCredentials; } }

        readonly IUserContext userContext;
        readonly IViewNavigator viewNavigator;
        readonly IWcfUserService userService;
        readonly WcfGenericAdminServiceProxy genericAdminService;

        public S30LoginViewModel(IUserContext userContext,
                                 IViewNavigator viewNavigator,
                                 IWcfUserService userService, WcfGenericAdminServiceProxy genericAdminService)
        {
            this.viewNavigator = viewNavigator;
            this.userService = userService;
            this.genericAdminService = genericAdminService;
            this.userContext = userContext;

            Title = I18N.S30Title;

            // Each time a signer is assigned, its CanSignChanged event is hooked to UpdateCanSign,
            // so the Sign button follows the card state.
            CallbackFor(x => x.SmartCardDocumentSigner).Is(() => { SmartCardDocumentSigner.CanSignChanged += (o, arg) => UpdateCanSign(); });

            // A non-empty busy message shows the busy indicator and, through UpdateCanSign,
            // disables both Sign and Cancel. ExecuteNow applies this once at construction, while
            // the message is still null, so the indicator starts collapsed.
            CallbackFor(x => x.BusyMessage).Is(() =>
                                                   {
                                                       BusyVisibility = string.IsNullOrEmpty(BusyMessage)
                                                                            ? Visibility.Collapsed
                                                                            : Visibility.Visible;
                                                       UpdateCanSign();
                                                   }).ExecuteNow();
            CallbackFor(x => x.ErrorMessage).Is(() => ErrorMessageVisibility = string.IsNullOrEmpty(ErrorMessage) ? Visibility.Collapsed : Visibility.Visible).ExecuteNow();

            // Any change to the inputs or to the selected mode recomputes whether Sign is allowed.
            CallbackFor(x => x.UserName).Is(UpdateCanSign);
            CallbackFor(x => x.Password).Is(UpdateCanSign);
            CallbackFor(x => x.SelectedTabIndex).Is(UpdateCanSign);

            RuleFor(x => x.UserName).MustNotBeEmpty().WithMessage(I18N.S30UserNameMissing);
            RuleFor(x => x.Password).MustNotBeEmpty().WithMessage(I18N.S30PasswordMissing);
        }

        /// <summary>
        /// Sign is allowed only when nothing is busy and either smart-card mode has a signer
        /// reporting CanSign, or password mode has both fields non-empty. For example, with tab 1,
        /// user "a" and an empty password, CanSign is false. Any call also clears ErrorMessage, so
        /// editing an input removes the last error.
        /// </summary>
        void UpdateCanSign()
        {
            CanSign = string.IsNullOrWhiteSpace(BusyMessage) && ((IsSmartCardValidation && SmartCardDocumentSigner != null && SmartCardDocumentSigner.CanSign) || (!IsSmartCardValidation && !string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(Password)));
            CanCancel = string.IsNullOrWhiteSpace(BusyMessage);
            ErrorMessage = null;
        }

        public void Sign()
        {
            // BusyMessage is set first so the callback disables the buttons before the background
            // work starts. Because that callback clears ErrorMessage, the explicit reset follows
            // it.
            BusyMessage = I18N.S30BusyMessage;
            ErrorMessage = string.Empty;
            if (IsSmartCardValidation)
            {
                ExecuteInBackground(SignAndSend, SigningDone, true);
            }
            else
            {
                ExecuteInBackground(CheckUsernameAndPassword, SigningDone, true);
            }
        }

        void CheckUsernameAndPassword()
        {
            // Password mode sends the typed user name unchanged and prefixes the password with a
            // fixed marker string.
            CheckCredentials(UserName, "__$$LocalAuthentication$$__" + Password);
        }

        void SigningDone(IResult<object> result)
        {
            // Clearing the busy message reruns UpdateCanSign, which nulls ErrorMessage. The error
            // text is therefore assigned only after this line, so that it survives.
            BusyMessage = string.Empty;
            if (result.Successful)
            {
                UserWasAuthenticated = true;
                viewNavigator.Close(this);
            }
            else
            {
                // Failures are matched from the most specific case to a fallback that shows the
                // exception's own message.
                if (result.Exception is SmartCardPinIncorrectException)
                {
                    // A wrong PIN also clears the stored PIN code, so the user must type it again
                    // before retrying.
                    SmartCardDocumentSigner.ClearPinCode();
                    ErrorMessage = I18N.S30WrongPinCode;
                }
                else if (result.Exception is SmartCardBlockedException)
                {
                    ErrorMessage = I18N.S30CardBlocked;
                }
                else if (result.Exception is MessageSecurityException)
                {
                    ErrorMessage = IsSmartCardValidation ? I18N.S30UnableToAuthenticateUser : I18N.S30UnableToAuthenticateUsernameAndPassword;
                }
                else if (result.Exception is SecurityAccessDeniedException)
                {
                    ErrorMessage = I18N.S30AccessDeniedToUser;
                }
                else if (result.Exception is CommunicationObjectFaultedException)
                {
                    ErrorMessage = I18N.S30CommunicationFaulted;
                }
                else
                {
                    ErrorMessage = result.Exception.Message;
                }
                // Marks the failure as dealt with here, since it is already shown in the popup.
                result.Handled = true;
            }
        }

        void SignAndSend()
        {
            // Builds a one-element XML document. After the card signs it, it is serialized without
            // formatting and passed as the password under a fixed marker user name.
            var dummyxml = new XDocument(new XElement(XName.Get("dummy")));
            SmartCardDocumentSigner.Sign(dummyxml, false, null, null);
            CheckCredentials("__$$SignedDocumentUserName$$__", dummyxml.ToString(SaveOptions.DisableFormatting));
        }

        void CheckCredentials(string userName, string passwrd)
        {
            // Credentials go onto the user context before the service call, so the call is made
            // with them. They stay set even if the call throws.
            userContext.SetCredentials(userName, passwrd);
            try
            {
                AuthenticatedUser = userService.GetAuthenticatedUser();
            }
            catch (FaultException<SystemUnavailableInStagingModeFault>)
            {
                AuthenticatedUser = genericAdminService.GetAuthenticatedUser();
            }
        }

        public void Cancel()
        {
            // Cancel reports that no authentication happened before closing.
            UserWasAuthenticated = false;
            viewNavigator.Close(this);
        }

        /// <summary>
        /// Tab 0 means smart-card mode. Any other index counts as password mode, and the private
        /// setter maps true to 0 and false to 1.
        /// </summary>
        public bool IsSmartCardValidation
        {
            get { return SelectedTabIndex == 0; }
            private set { SelectedTabIndex = (value ? 0 : 1); }
        }

        public void ViewOpened()
        {
            // The smart-card tab is chosen only when a signer exists and reports that a card is
            // available. The SelectedTabIndex callback then recomputes CanSign.
            IsSmartCardValidation = SmartCardDocumentSigner != null && SmartCardDocumentSigner.IsSmartCardAvailable;
        }
    }
}
