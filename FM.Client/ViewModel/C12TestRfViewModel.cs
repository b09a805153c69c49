/*
 * A view model that tests the connection to an RF web service for one institution, optionally
 * sending a test message signed with a smart card and optionally waiting for an asynchronous
 * reply. Init loads the RF URL, DNS identity and certificate from system parameters, registers the
 * signer and computes CanRFTest. Property callbacks keep CanRFTest current as the user, the signer
 * and the signing checkbox change. TestRf checks its inputs, has the configuration service run the
 * test, turns the result code into a message, and TestConnectionFinished composes the final text.
 * After a successful asynchronous test, a progress dialog is shown and a DispatcherTimer polls
 * every two seconds for a reply to the returned message id until a reply arrives, an error occurs
 * or the user cancels.
 */
using System;
using System.Linq.Expressions;
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.SmartCard;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi.Admin;
using FM.Common.DataModel;
using FM.Common.Framework;
using System.Windows;
using System.Windows.Threading;
using FM.Common.ClientServerApi;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    public class C12TestRfViewModel : ContextAwareViewModelBase<C12TestRfViewModel>, IHaveDocumentsToSignUsingSmartCard, ITestRf
    {
        #region private fields
        private readonly IConfigurationService configurationService;
        private readonly IS17SearchInHerPresenter s17SearchInHerPresenter;
        private readonly ISmartCardManager smartCardManager;

        private readonly IS60ProgressPresenter s60ProgressPresenter;

        private readonly IClock clock;
        /// <summary>
        /// Message id returned by a successful test. TestRf resets it to null on each run, and
        /// every timer tick reads it to poll for the asynchronous reply.
        /// </summary>
        private string generatedMessageId;
        /// <summary>
        /// Runs on the UI dispatcher so ticks can update bound properties directly. It is started
        /// only after a successful asynchronous test and stopped on a reply, an error or a cancel.
        /// </summary>
        private readonly DispatcherTimer dispatcherTimer;
        /// <summary>
        /// Set from the injected clock at the moment polling starts.
        /// </summary>
        private DateTime? lastAsyncTestRun;
        /// <summary>
        /// Poll interval in seconds, so CheckForAsyncMessageReply is called once every two seconds
        /// while waiting.
        /// </summary>
        private const int CheckForAsycnPoolTimeSeconds = 2;

        #endregion

        #region construction

        public C12TestRfViewModel(
            IConfigurationService configurationService,
            IS17SearchInHerPresenter s17SearchInHerPresenter,
            ISmartCardManager smartCardManager,
            IS60ProgressPresenter s60ProgressPresenter, IClock clock)
        {
            this.configurationService = configurationService;
            this.s17SearchInHerPresenter = s17SearchInHerPresenter;
            this.smartCardManager = smartCardManager;
            this.s60ProgressPresenter = s60ProgressPresenter;
            this.clock = clock;

            // A signed test needs a user, so a user change rebuilds the caption (null when no user
            // is selected) and recomputes CanRFTest.
            CallbackFor(x => x.TestRfSelectedUser).Is
            (
                () =>
                {
                    TestRfSelectedUserText = TestRfSelectedUser != null ? I18N.C12TestRFSignMessageSelectedUser(TestRfSelectedUser.FullName) : null;
                    UpdateCanTestRf();
                }
            );

            // Each signer assigned to the property gets a CanSignChanged handler, so CanRFTest
            // follows the card state, for example when a card is inserted or removed.
            CallbackFor(x => x.SmartCardDocumentSigner).Is
            (
                () =>
                {
                    SmartCardDocumentSigner.CanSignChanged += (obj, arg) => UpdateCanTestRf();
                }
            );

            // Ticking the box enables the signer and validates the PIN at once, and clearing it
            // disables the signer. The callback dereferences SmartCardDocumentSigner, so a signer
            // must be assigned before the checkbox can change.
            CallbackFor(x => x.IsCheckedTestRFSignMessage).Is
            (
                () =>
                {
                    if (IsCheckedTestRFSignMessage)
                    {
                        SmartCardDocumentSigner.IsEnabled = true;
                        SmartCardDocumentSigner.ValidatePin();
                        return;
                    }
                    SmartCardDocumentSigner.IsEnabled = false;
                }
            );

            // The timer is created here but started only in TestRf, once polling is needed.
            dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Tick += DispatcherTimerTick;
            dispatcherTimer.Interval = new TimeSpan(0, 0, CheckForAsycnPoolTimeSeconds);
        }

        /// <summary>
        /// Configuration is loaded before anything else. Setting the user fires its callback, which
        /// already recomputes CanRFTest. The signer is registered with the smart card manager and
        /// stays disabled until signing is ticked. A null context leaves no user preselected.
        /// </summary>
        public void Init(IContext context, Institution selectedInstitution, bool canSelectUser)
        {
            LoadRfConfigurations();
            SelectedInstitution = selectedInstitution;
            TestRfSearchUserVisibility = canSelectUser ? Visibility.Visible : Visibility.Collapsed;
            TestRfSelectedUser = context?.User;

            smartCardManager.Register(SmartCardDocumentSigner);
            SmartCardDocumentSigner.IsEnabled = false;
            UpdateCanTestRf();
        }

        /// <summary>
        /// Called from outside with the result of the certificate check; the test stays blocked
        /// until a valid encryption certificate is reported.
        /// </summary>
        public void UpdateHasEncryptionCertificate(bool validCertificate)
        {
            HasEncryptionCertificate = validCertificate;
            UpdateCanTestRf();
        }

        /// <summary>
        /// Scans every system parameter and keeps only the three RF keys. If a key appears twice,
        /// the later value wins. A missing key leaves the property at its previous value (null at
        /// first), which ValidateRfConfigurationParameters then rejects.
        /// </summary>
        public void LoadRfConfigurations()
        {
            var configuration = configurationService.GetConfig();
            foreach (var configurationItem in configuration.SystemParameters)
            {
                var key = configurationItem.Key;
                var value = configurationItem.Value.Value;

                switch (key)
                {
                    case "RF.WebServiceUrl":
                        RfWebServiceUrl = value;
                        break;
                    case "RF.DnsIdentity":
                        RfDnsIdentity = value;
                        break;
                    case "RF.Certificate":
                        RfCertificate = value;
                        break;
                }

            }
        }

        /// <summary>
        /// Example: certificate present, institution RF-enabled and signing unticked gives true
        /// whether or not a user is selected. With signing ticked, both a user and a signer that
        /// reports CanSign are also required.
        /// </summary>
        public void UpdateCanTestRf()
        {
            CanRFTest = HasEncryptionCertificate && SelectedInstitution != null && SelectedInstitution.RfEnabled && (!IsCheckedTestRFSignMessage || (TestRfSelectedUser != null && SmartCardDocumentSigner.CanSign));
        }

        /// <summary>
        /// With no institution or no certificate it returns before touching the UI. Otherwise it
        /// shows a "trying" text and clears the old result and error messages.
        /// </summary>
        public void TestRf()
        {
            if (SelectedInstitution == null || !HasEncryptionCertificate) return;

            TestConnectionResultTxtVisible = Visibility.Visible;
            TestConnectionResultTxt = I18N.C12RfTestTrying;
            TestConnectionResultMsg = null;
            TestConnectionErrorMsg = null;
            IsTestingConnection = true;

            // The button is disabled while the test runs. TestConnectionFinished sets it back to
            // true directly rather than through UpdateCanTestRf.
            CanRFTest = false;
            // Only a Success result sets this, and polling also requires the async checkbox.
            bool startPolling = false;
            generatedMessageId = null;

            try
            {
                // The early returns still pass through the finally block, so their message is
                // composed and shown.
                if (!SelectedInstitution.RfEnabled)
                {
                    TestConnectionResultMsg = I18N.C12RfTestRfNotEnabledForInstallation;
                    return;
                }
                
                if (!ValidateRfConfigurationParameters())
                {
                    return;
                }

                XElement unsignedTestMessage = null;


                // When signing is off, null is sent as the test message. When it is on, the
                // generated element is passed to Sign and the same element is then sent to
                // TestRfConnection. Sign can throw the PIN and blocked-card exceptions caught
                // below.
                if (IsCheckedTestRFSignMessage)
                {
                    unsignedTestMessage = configurationService.GenerateUnsignedTestMessage(
                        SelectedInstitution, TestRfSelectedUser, IsCheckedTestRFAsync);

                    SmartCardDocumentSigner.Sign((FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead)unsignedTestMessage, true);
                }

                var testConnectionResult = configurationService.TestRfConnection(RfWebServiceUrl, RfDnsIdentity, RfCertificate, SelectedInstitution, unsignedTestMessage, IsCheckedTestRFAsync);

                switch (testConnectionResult.Result)
                {
                    case TestConnectionResult.Success:
                        // On success, the message notes that the reply is awaited when the test is
                        // asynchronous. Any ErrorMessage carried by a TestRfConnectionResult is
                        // appended on a new line.
                        TestConnectionResultMsg = IsCheckedTestRFAsync ? I18N.C12RfTestSuccessfulWaitingForAsyncMessage : I18N.C12RfTestSuccessful;
                        var generatedTestRfConnectionResult = testConnectionResult as TestRfConnectionResult;
                        var generatedTestRfResultMessage = generatedTestRfConnectionResult?.ErrorMessage;
                        if (!string.IsNullOrWhiteSpace(generatedTestRfResultMessage))
                        {
                            TestConnectionResultMsg = $"{TestConnectionResultMsg}{Environment.NewLine}{generatedTestRfResultMessage}";
                        }

                        startPolling = true;
                        // Kept for polling. It is null when the result does not implement
                        // ITestRfConnectionResult, which makes the first tick fail and end
                        // polling.
                        generatedMessageId = (testConnectionResult as ITestRfConnectionResult)?.MessageId;
                        break;
                    case TestConnectionResult.RfResult:
                        HandleRfResult(testConnectionResult as ITestRfConnectionResult);
                        break;
                    case TestConnectionResult.UnknownFault:
                        TestConnectionResultMsg = I18N.C12RfTestUnknownFault;
                        break;
                }

            }
            catch (FM.Client.Model.SmartCard.SmartCardPinIncorrectException)
            {
                // The PIN and blocked-card exceptions map to their own texts. Any other failure
                // shows the unknown-fault text followed by the full exception text.
                TestConnectionResultMsg = I18N.S30WrongPinCode;
            }
            catch (FM.Client.Model.SmartCard.SmartCardBlockedException)
            {
                TestConnectionResultMsg = I18N.S30CardBlocked;
            }
            catch (Exception ex)
            {
                TestConnectionResultMsg = $"{I18N.C12RfTestUnknownFault}: {ex.ToString()}";
            }
            finally
            {
                // Runs on every path, including the early returns and the exceptions, so the busy
                // flag is always cleared and the result text always composed.
                TestConnectionFinished();
            }

            // Polling starts after the finally block, so the result text is already shown under
            // the dialog. The dialog's cancel action is routed to CancelAsycnTest.
            if (startPolling && IsCheckedTestRFAsync)
            {
                lastAsyncTestRun = clock.Now;
                s60ProgressPresenter.ShowProgressDialogAndDoNothing(I18N.C12TestRFAsync, true, true, CancelAsycnTest);
                S60ProgressViewModel.ReportProgress(I18N.C12TestRFAsyncWaiting);
                dispatcherTimer.Start();
            }
        }

        /// <summary>
        /// Checks the URL, then the DNS identity, then the certificate. The first empty one sets
        /// its message and stops the test.
        /// </summary>
        private bool ValidateRfConfigurationParameters()
        {
            if (string.IsNullOrEmpty(RfWebServiceUrl))
            {
                TestConnectionResultMsg = I18N.C12RfWebServiceUrlMustHaveValue;
                return false;
            }

            if (string.IsNullOrEmpty(RfDnsIdentity))
            {
                TestConnectionResultMsg = I18N.C12RfDnsIdentityMustHaveValue;
                return false;
            }

            if (string.IsNullOrEmpty(RfCertificate))
            {
                TestConnectionResultMsg = I18N.C12RfCertificateMustHaveValue;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Example: result message "X" with error message "Y" gives "X", two newlines, the
        /// see-error label and a colon, a newline, then "Y". A blank error message gives just "X".
        /// </summary>
        private void TestConnectionFinished()
        {
            IsTestingConnection = false;
            CanRFTest = true;

            var testRfMsg = string.IsNullOrWhiteSpace(TestConnectionErrorMsg) ?
                string.Empty : $"{Environment.NewLine}{Environment.NewLine}{I18N.C12RfTestSeeErrorMessage}:{Environment.NewLine}{TestConnectionErrorMsg}";

            TestConnectionResultTxt = $"{TestConnectionResultMsg}{testRfMsg}";
        }

        /// <summary>
        /// Hides and clears only the displayed text. TestConnectionResultMsg and
        /// TestConnectionErrorMsg keep their values until the next TestRf.
        /// </summary>
        public void CloseRfTestMessage()
        {
            TestConnectionResultTxtVisible = Visibility.Collapsed;
            TestConnectionResultTxt = null;
        }

        /// <summary>
        /// The unknown-fault text is the default. A null result, or a code not matched below,
        /// leaves it in place. The service's ErrorMessage is stored so that TestConnectionFinished
        /// appends it under the main message.
        /// </summary>
        private void HandleRfResult(ITestRfConnectionResult testRfConnectionResult)
        {
            TestConnectionResultMsg = I18N.C12RfTestUnknownFault;
            if (testRfConnectionResult != null)
            {
                var rfResultCode = testRfConnectionResult.RfResult;
                var certificateErrorCode = testRfConnectionResult.CertificateCode;
                TestConnectionErrorMsg = testRfConnectionResult.ErrorMessage;

                switch (rfResultCode)
                {
                    case TestRfConnectionResult.ResultCode.CertificateNotFound:
                        TestConnectionResultMsg = I18N.C12RfTestCertificateNotFound(GetTranslationForCertificateError(certificateErrorCode));
                        break;
                    case TestRfConnectionResult.ResultCode.CertificateExpired:
                        TestConnectionResultMsg = I18N.C12RfTestCertificateExpired(GetTranslationForCertificateError(certificateErrorCode));
                        break;
                    case TestRfConnectionResult.ResultCode.CertificatePrivateKeyNotFound:
                        TestConnectionResultMsg = I18N.C12RfTestCertPrivateKeyNotFound(I18N.S82LocalOrgCertificate); // Only our own org cert can have a private key
                        break;
                    case TestRfConnectionResult.ResultCode.CertificateChainInvalid:
                        TestConnectionResultMsg = I18N.C12RfTestCertificateChainInvalid(GetTranslationForCertificateError(certificateErrorCode));
                        break;
                    case TestRfConnectionResult.ResultCode.CertificateInvalid:
                        TestConnectionResultMsg = I18N.C12RfTestCertificateInvalid(GetTranslationForCertificateError(certificateErrorCode));
                        break;
                    case TestRfConnectionResult.ResultCode.UrlNotReachable:
                        TestConnectionResultMsg = I18N.C12RfTestServiceNotReachable(RfWebServiceUrl, I18N.C12RfWebServiceUrl);
                        break;
                    case TestRfConnectionResult.ResultCode.InvalidDnsId:
                        TestConnectionResultMsg = I18N.C12RfTestDnsIdNotMatching(RfDnsIdentity, I18N.C12RfDnsIdentity, I18N.C12RfCertificate);
                        break;
                    case TestRfConnectionResult.ResultCode.SecurityFault:
                        TestConnectionResultMsg = I18N.C12RfTestSecurityFault(I18N.C12LocalOrgCertificate, I18N.C12RfCertificate);
                        break;
                    case TestRfConnectionResult.ResultCode.Timeout:
                        TestConnectionResultMsg = I18N.C12RfTestTimeOut(RfWebServiceUrl);
                        break;
                    case TestRfConnectionResult.ResultCode.MessageRejected:
                        TestConnectionResultMsg = I18N.C12RfTestMessageRejected(I18N.C12InstitutionEnhId, I18N.C12InstitutionHerId);
                        break;
                    case TestRfConnectionResult.ResultCode.RfUnknownError:
                        TestConnectionResultMsg = I18N.C12RfTestUnknownFault;
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the format arguments for the certificate messages. The RfCertificate code gives
        /// the RF certificate and RF labels; any other code gives the local organisation
        /// certificate and institution labels.
        /// </summary>
        private object[] GetTranslationForCertificateError(TestRfConnectionResult.ResultCertificateCode code)
        {
            return code == TestRfConnectionResult.ResultCertificateCode.RfCertificate ? new object[] {I18N.C12RfCertificate, I18N.C12Rf} : new object[] {I18N.C12LocalOrgCertificate , I18N.C12Institution};
        }

        /// <summary>
        /// The search is limited to local entries. A cancelled search, or one without a user, keeps
        /// the current selection.
        /// </summary>
        public void TestRfSearchUser()
        {
            var user = s17SearchInHerPresenter.SearchForPrescriber(searchLocalOnly: true)?.User;

            if(user != null )
            {
                TestRfSelectedUser = user;
            }
        }

        /// <summary>
        /// Cancel action of the progress dialog: it stops polling before closing the dialog and
        /// replaces the result text with the cancelled message.
        /// </summary>
        private void CancelAsycnTest()
        {
            dispatcherTimer.Stop();
            s60ProgressPresenter.CloseProgressDialog();
            TestConnectionResultTxt = I18N.C12TestRfAsyncUserCancelled;
        }

        /// <summary>
        /// A missing message id is raised as an exception so the catch path stops the timer and
        /// closes the dialog. A null reply means no answer yet and the timer keeps ticking. A reply
        /// stops polling and shows the reply time.
        /// </summary>
        private void DispatcherTimerTick(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(generatedMessageId))
                {
                    throw new ArgumentNullException(nameof(generatedMessageId));
                }

                DateTime? asyncmessageReply = configurationService.CheckForAsyncMessageReply(generatedMessageId);

                if (asyncmessageReply != null)
                {
                    dispatcherTimer.Stop();
                    s60ProgressPresenter.CloseProgressDialog();
                    TestConnectionResultTxt = I18N.C12TestRFAsyncSuccess(I18N.ShortDateTime(asyncmessageReply.Value));
                }
            }
            catch (Exception ex)
            {
                TestConnectionResultTxt = ex.ToString();
                s60ProgressPresenter.CloseProgressDialog();
                dispatcherTimer.Stop();
            }
        }
        #endregion

        #region observable properties

        private Institution selectedinstitution;
        public Institution SelectedInstitution
        {
            get { return selectedinstitution; }
            set
            {
                selectedinstitution = value;
                RaisePropertyChanged(nameof(SelectedInstitution));
            }
        }

        private bool hasencryptioncertificate;
        public bool HasEncryptionCertificate
        {
            get { return hasencryptioncertificate; }
            set
            {
                hasencryptioncertificate = value;
                RaisePropertyChanged(nameof(HasEncryptionCertificate));
            }
        }

        private User testrfselecteduser;
        public User TestRfSelectedUser
        {
            get { return testrfselecteduser; }
            set
            {
                testrfselecteduser = value;
                RaisePropertyChanged(nameof(TestRfSelectedUser));
            }
        }

        private string testrfselectedusertext;
        public string TestRfSelectedUserText
        {
            get => testrfselectedusertext;
            set
            {
                testrfselectedusertext = value;
                RaisePropertyChanged(nameof(TestRfSelectedUserText));
            }
        }

        private ISignDocumentsUsingSmartCard smartcarddocumentsigner;
        public ISignDocumentsUsingSmartCard SmartCardDocumentSigner
        {
            get { return smartcarddocumentsigner; }
            set
            {
                smartcarddocumentsigner = value;
                RaisePropertyChanged(nameof(SmartCardDocumentSigner));
            }
        }

        /// <summary>
        /// Every set raises a change notification, which runs the constructor callback that enables
        /// or disables the signer.
        /// </summary>
        private bool ischeckedtestrfsignmessage;
        public bool IsCheckedTestRFSignMessage
        {
            get { return ischeckedtestrfsignmessage; }
            set
            {
                ischeckedtestrfsignmessage = value;
                RaisePropertyChanged(nameof(IsCheckedTestRFSignMessage));
            }
        }

        private bool ischeckedtestrfasync;
        public bool IsCheckedTestRFAsync
        {
            get { return ischeckedtestrfasync; }
            set
            {
                ischeckedtestrfasync = value;
                RaisePropertyChanged(nameof(IsCheckedTestRFAsync));
            }
        }

        private string testconnectionresulttxt;
        public string TestConnectionResultTxt
        {
            get { return testconnectionresulttxt; }
            set
            {
                testconnectionresulttxt = value;
                RaisePropertyChanged(nameof(TestConnectionResultTxt));
            }
        }

        private Visibility testconnectionresulttxtvisible;
        public Visibility TestConnectionResultTxtVisible
        {
            get { return testconnectionresulttxtvisible; }
            set
            {
                testconnectionresulttxtvisible = value;
                RaisePropertyChanged(nameof(TestConnectionResultTxtVisible));
            }
        }

        private Visibility testrfsearchuservisibility;
        public Visibility TestRfSearchUserVisibility
        {
            get { return testrfsearchuservisibility; }
            set
            {
                testrfsearchuservisibility = value;
                RaisePropertyChanged(nameof(TestRfSearchUserVisibility));
            }
        }

        /// <summary>
        /// Intermediate result text. The view shows TestConnectionResultTxt, which
        /// TestConnectionFinished builds from this value and TestConnectionErrorMsg.
        /// </summary>
        private string testconnectionresultmsg;
        public string TestConnectionResultMsg
        {
            get => testconnectionresultmsg;
            set
            {
                testconnectionresultmsg = value;
                RaisePropertyChanged(nameof(TestConnectionResultMsg));
            }
        }

        private string testconnectionerrormsg;
        public string TestConnectionErrorMsg
        {
            get => testconnectionerrormsg;
            set
            {
                testconnectionerrormsg = value;
                RaisePropertyChanged(nameof(TestConnectionErrorMsg));
            }
        }

        private bool istestingconnection;
        public bool IsTestingConnection
        {
            get => istestingconnection;
            set
            {
                istestingconnection = value;
                RaisePropertyChanged(nameof(IsTestingConnection));
            }
        }

        /// <summary>
        /// Set by UpdateCanTestRf, and also directly by TestRf (false) and TestConnectionFinished
        /// (true).
        /// </summary>
        private bool canrftest;
        public bool CanRFTest
        {
            get => canrftest;
            set
            {
                canrftest = value;
                RaisePropertyChanged(nameof(CanRFTest));
            }
        }

        private string rfwebserviceurl;
        public string RfWebServiceUrl
        {
            get => rfwebserviceurl;
            set
            {
                rfwebserviceurl = value;
                RaisePropertyChanged(nameof(RfWebServiceUrl));
            }
        }

        private string rfdnsidentity;
        public string RfDnsIdentity
        {
            get => rfdnsidentity;
            set
            {
                rfdnsidentity = value;
                RaisePropertyChanged(nameof(RfDnsIdentity));
            }
        }

        private string rfcertificate;
        public string RfCertificate
        {
            get => rfcertificate;
            set
            {
                rfcertificate = value;
                RaisePropertyChanged(nameof(RfCertificate));
            }
        }
        #endregion
    }
}
