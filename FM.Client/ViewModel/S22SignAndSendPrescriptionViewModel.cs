/*
 * Signs a patient's queued prescription messages with a smart card, sends them, and drives the
 * screen that shows what will be sent. OnContextChanged loads the M1 and M5 queue entries and,
 * when the user may send it, an unsigned M251 message. The property callbacks wired in the
 * constructor then recompute the preview HTML, the info texts, their visibilities and CanSign.
 * Sign hides the view and runs SignAndSendAll under a progress dialog. Each item is signed on that
 * thread and sent on its own task, a completion method counts it under a shared lock, and M251 is
 * sent only after every other task has finished. Static flags allow one sign-and-send run at a
 * time across all instances, and let a run report to the patient screen or the inbox after the
 * main view has closed.
 */
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.HtmlPreview;
using FM.Client.Model.Printing;
using FM.Client.Model.SmartCard;
using FM.Client.View;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M251.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using VALMEBEX.Client.Framework;
using S89InsertEditGeneralCommentViewModel = FM.Client.ViewModel.S82InsertEditGeneralCommentViewModel;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Popup view model that takes part in context changes through CanContextChange, hands its
    /// documents to a smart card signer, and is told when the main view closes so that a running
    /// send can finish without on-screen progress.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS22)]
    public class S22SignAndSendPrescriptionViewModel : ContextAwareViewModelBase<S22SignAndSendPrescriptionViewModel>, IPopupViewModel, IContextChangeParticipant, IHaveDocumentsToSignUsingSmartCard, IWantToBeNotifiedWhenMainViewHasClosed
    {
        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged("Title");
            }
        }
        private string title;

        /// <summary>
        /// Set only by UpdateReadyToSendMessage, which splits the ready-to-send sentence into three
        /// parts; part two carries only the M5 count text, so it stands apart from the M1 and M251
        /// wording.
        /// </summary>
        public string MessagesToBeSendPartOne
        {
            get { return messagestobesendpartone; }
            set
            {
                messagestobesendpartone = value;
                RaisePropertyChanged("MessagesToBeSendPartOne");
            }
        }
        private string messagestobesendpartone;

        public string MessagesToBeSendPartTwo 
        {
            get { return messagestobesendparttwo; }
            set 
            { 
                messagestobesendparttwo = value;
                RaisePropertyChanged("MessagesToBeSendPartTwo");
            }
        }
        private string messagestobesendparttwo;
        
        public string MessagesToBeSendPartThree
        {
            get { return messagestobesendpartthree; }
            set
            {
                messagestobesendpartthree = value;
                RaisePropertyChanged("MessagesToBeSendPartThree");
            }
        }
        private string messagestobesendpartthree;
        
        /// <summary>
        /// Set in OnContextChanged when access is restricted or when the queue counts include more
        /// messages than the loaded entries.
        /// </summary>
        public string MessagesNotToBeSentMessage 
        {
            get { return messagesnottobesentmessage; }
            set 
            { 
                messagesnottobesentmessage = value;
                RaisePropertyChanged("MessagesNotToBeSentMessage");
            }
        }
        private string messagesnottobesentmessage;

        /// <summary>
        /// Filled by UpdateFrpMessage; a constructor callback collapses FrpMessageVisibility
        /// whenever this text is null or empty.
        /// </summary>
        public string FrpMessage
        {
            get { return frpmessage; }
            set
            {
                frpmessage = value;
                RaisePropertyChanged("FrpMessage");
            }
        }
        private string frpmessage;

        public Visibility FrpMessageVisibility
        {
            get { return frpmessagevisibility; }
            set
            {
                frpmessagevisibility = value;
                RaisePropertyChanged("FrpMessageVisibility");
            }
        }
        private Visibility frpmessagevisibility;

        /// <summary>
        /// Built by UpdatePrescriptionPrivilegesMessage after Entries changes; its callback
        /// recomputes three visibilities in UpdatePrescriptionPrivilegesMessageVisibility.
        /// </summary>
        public string PrescriptionPrivilegesMessage 
        {
            get { return prescriptionprivilegesmessage; }
            set 
            { 
                prescriptionprivilegesmessage = value;
                RaisePropertyChanged("PrescriptionPrivilegesMessage");
            }
        }
        private string prescriptionprivilegesmessage;
        
        public string PrescriptionInDraftMessage 
        {
            get { return prescriptionindraftmessage; }
            set 
            { 
                prescriptionindraftmessage = value;
                RaisePropertyChanged("PrescriptionInDraftMessage");
            }
        }
        private string prescriptionindraftmessage;

        public Visibility PrescriptionPrivilegesMessageVisibility
        {
            get { return prescriptionprivilegesmessagevisibility; }
            set
            {
                prescriptionprivilegesmessagevisibility = value;
                RaisePropertyChanged("PrescriptionPrivilegesMessageVisibility");
            }
        }
        private Visibility prescriptionprivilegesmessagevisibility;

        /// <summary>
        /// Uses Hidden rather than Collapsed when no preview button is shown, so the browser area
        /// keeps its space in the WPF layout.
        /// </summary>
        public Visibility WebBrowserVisibility
        {
            get { return webbrowservisibility; }
            set 
            { 
                webbrowservisibility = value;
                RaisePropertyChanged("WebBrowserVisibility");
            }
        }
        private Visibility webbrowservisibility;

        /// <summary>
        /// Collapsed only when there are privilege warnings and no entry the user may sign, so the
        /// signing controls disappear when nothing could be signed.
        /// </summary>
        public Visibility SigningVisibility
        {
            get { return signingvisibility; }
            set 
            { 
                signingvisibility = value;
                RaisePropertyChanged("SigningVisibility");
            }
        }
        private Visibility signingvisibility;

        public Visibility PrescriptionPrivilegesInWebBrowserSpaceVisibility
        {
            get { return prescriptionprivilegesinwebbrowserspacevisibility; }
            set 
            { 
                prescriptionprivilegesinwebbrowserspacevisibility = value;
                RaisePropertyChanged("PrescriptionPrivilegesInWebBrowserSpaceVisibility");
            }
        }
        private Visibility prescriptionprivilegesinwebbrowserspacevisibility;
        
        public Visibility PrescriptionInDraftMessageVisibility 
        {
            get { return prescriptionindraftmessagevisibility; }
            set 
            { 
                prescriptionindraftmessagevisibility = value;
                RaisePropertyChanged("PrescriptionInDraftMessageVisibility");
            }
        }
        private Visibility prescriptionindraftmessagevisibility;

        /// <summary>
        /// Visible when M251 is ticked in the queue but the user may not send it; set in the
        /// CanSendM251 callback.
        /// </summary>
        public Visibility CanNotSendM251WarningVisibility
        {
            get { return cannotsendm251warningvisibility; }
            set
            {
                cannotsendm251warningvisibility = value;
                RaisePropertyChanged("CanNotSendM251WarningVisibility");
            }
        }
        private Visibility cannotsendm251warningvisibility;

        /// <summary>
        /// Shared by both previews. ReseptPreview and the setHtml callback put prescription XHTML
        /// here, while MultidosePreview puts a placeholder, the transformed M251 or the transform's
        /// error message here.
        /// </summary>
        public string Html
        {
            get { return html; }
            set
            {
                html = value;
                RaisePropertyChanged("Html");
            }
        }
        private string html;

        /// <summary>
        /// True after MultidosePreview and false after ReseptPreview; UpdateGeneralComment uses it
        /// to re-render M251 only while that preview is the one on screen.
        /// </summary>
        public bool htmlIsM251 
        {
            get { return htmlism251; }
            set 
            { 
                htmlism251 = value;
                RaisePropertyChanged("htmlIsM251");
            }
        }
        private bool htmlism251;
        
        /// <summary>
        /// M1 and M5 queue entries for the current patient. Assigning a new collection raises the
        /// change that the constructor callbacks watch. SignAndSendAll clears the vib item
        /// references on entries that were sent successfully.
        /// </summary>
        public ObservableCollection<SigningQueueEntry> Entries
        {
            get { return entries; }
            set
            {
                entries = value;
                RaisePropertyChanged("Entries");
            }
        }
        private ObservableCollection<SigningQueueEntry> entries;

        /// <summary>
        /// M5 entries that need no M1 approval. SignAndSendAll removes any entry already handled
        /// through Entries, so the same M5 is not signed and sent twice.
        /// </summary>
        public ObservableCollection<SigningQueueEntry> M5Entries
        {
            get { return m5entries; }
            set
            {
                m5entries = value;
                RaisePropertyChanged("M5Entries");
            }
        }
        private ObservableCollection<SigningQueueEntry> m5entries;

        /// <summary>
        /// Checkbox state for sending M251. OnContextChanged starts it from shouldMaintainPll, and
        /// M251 is signed and sent only when this and CanSendM251 are both true.
        /// </summary>
        public bool IsM25InQueue
        {
            get { return ism25inqueue; }
            set
            {
                ism25inqueue = value;
                RaisePropertyChanged("IsM25InQueue");
            }
        }
        private bool ism25inqueue;

        /// <summary>
        /// Computed by UpdateCanSign; the CanSendM251 callback also requires a non-empty HprId for
        /// the user.
        /// </summary>
        public bool CanSign
        {
            get { return cansign; }
            set
            {
                cansign = value;
                RaisePropertyChanged("CanSign");
            }
        }
        private bool cansign;

        /// <summary>
        /// Set by Sign before sending starts; CanContextChange lets the context change only after
        /// this is true.
        /// </summary>
        public bool SignWasExecuted
        {
            get { return signwasexecuted; }
            set
            {
                signwasexecuted = value;
                RaisePropertyChanged("SignWasExecuted");
            }
        }
        private bool signwasexecuted;

        /// <summary>
        /// Read once at the start of SignAndSendAll and passed to RegisterRates; in this class it
        /// is set to true only by SetTakst1F.
        /// </summary>
        public bool IsTakst1F
        {
            get { return istakst1f; }
            set
            {
                istakst1f = value;
                RaisePropertyChanged("IsTakst1F");
            }
        }
        private bool istakst1f;

        public bool IsTakst1I
        {
            get { return istakst1i; }
            set
            {
                istakst1i = value;
                RaisePropertyChanged("IsTakst1I");
            }
        }
        private bool istakst1i;

        /// <summary>
        /// Its value carries no meaning; FocusPinCode flips it, so every call raises a change that
        /// the view can react to.
        /// </summary>
        public bool FocusPinCodeTrigger
        {
            get { return focuspincodetrigger; }
            set
            {
                focuspincodetrigger = value;
                RaisePropertyChanged("FocusPinCodeTrigger");
            }
        }
        private bool focuspincodetrigger;

        /// <summary>
        /// Defaults to true by SetPrintVibDefaultStatus when any queued M1 has a reference number;
        /// when true and at least one M1 was sent, a printout follows the send.
        /// </summary>
        public bool PrintVib
        {
            get { return printvib; }
            set
            {
                printvib = value;
                RaisePropertyChanged("PrintVib");
            }
        }
        private bool printvib;

        /// <summary>
        /// Assigned from outside this class and used to sign every M1, M5 and M251 message head.
        /// Each assignment makes the constructor callback subscribe UpdateCanSign to the new
        /// signer's CanSignChanged event.
        /// </summary>
        public ISignDocumentsUsingSmartCard SmartCardDocumentSigner
        {
            get { return smartcarddocumentsigner; }
            set
            {
                smartcarddocumentsigner = value;
                RaisePropertyChanged("SmartCardDocumentSigner");
            }
        }
        private ISignDocumentsUsingSmartCard smartcarddocumentsigner;

        /// <summary>
        /// Number of loaded M5 items left out of M5Entries because they need M1 approval; passed to
        /// the recall information dialog.
        /// </summary>
        public int NumberOfDraftM5s
        {
            get { return numberofdraftm5s; }
            set
            {
                numberofdraftm5s = value;
                RaisePropertyChanged("NumberOfDraftM5s");
            }
        }
        private int numberofdraftm5s;

        public Visibility MultidosePreviewButtonVisibility
        {
            get { return multidosepreviewbuttonvisibility; }
            set 
            { 
                multidosepreviewbuttonvisibility = value;
                RaisePropertyChanged("MultidosePreviewButtonVisibility");
            }
        }
        private Visibility multidosepreviewbuttonvisibility;

        public Visibility PrescriptionPreviewButtonVisibility
        {
            get { return prescriptionpreviewbuttonvisibility; }
            set 
            { 
                prescriptionpreviewbuttonvisibility = value;
                RaisePropertyChanged("PrescriptionPreviewButtonVisibility");
            }
        }
        private Visibility prescriptionpreviewbuttonvisibility;

        /// <summary>
        /// Whether the user may send M251; its callback recomputes CanSign, the ready-to-send text
        /// and the cannot-send warning.
        /// </summary>
        public bool CanSendM251
        {
            get { return cansendm251; }
            set
            {
                cansendm251 = value;
                RaisePropertyChanged("CanSendM251");
            }
        }
        private bool cansendm251;

        /// <summary>
        /// Set to true only by SendM25MessageCompleted when M251 went out without error; the
        /// finally block of SignAndSendAll uses it to stamp the patient's LastM25Time and passes it
        /// to the S00 view model.
        /// </summary>
        public bool M25Sent
        {
            get { return m25sent; }
            set
            {
                m25sent = value;
                RaisePropertyChanged("M25Sent");
            }
        }
        private bool m25sent;

        public Visibility GeneralPllCommentVisibility
        {
            get { return generalpllcommentvisibility; }
            set 
            { 
                generalpllcommentvisibility = value;
                RaisePropertyChanged("GeneralPllCommentVisibility");
            }
        }
        private Visibility generalpllcommentvisibility;
        
        /// <summary>
        /// Holds the Merknad of the LegemidlerIBruk document inside M251. A text longer than 255
        /// characters shows the PLL warning and, when only M251 is queued, blocks signing.
        /// </summary>
        public string GeneralPllCommentText 
        {
            get { return generalpllcommenttext; }
            set 
            { 
                generalpllcommenttext = value;
                RaisePropertyChanged("GeneralPllCommentText");
            }
        }
        private string generalpllcommenttext;

        public Visibility PllWarningVisibility
        {
            get { return pllwarningvisibility; }
            set
            {
                pllwarningvisibility = value;
                RaisePropertyChanged("PllWarningVisibility");
            }
        }
        private Visibility pllwarningvisibility;

        /// <summary>
        /// Static, so every instance shares it. SignAndSendAll sets it to true at the start and
        /// RunAction sets it to false when the main view closes. While it is false, M1 and M5
        /// progress reports are skipped, errors go to the inbox instead of a dialog, and the
        /// finished run is handed to the S00 view model.
        /// </summary>
        private static bool mainViewIsVisible;
        /// <summary>
        /// Static lock guarding SignAndSendInProgress, SendingForPatientId and the final
        /// LastM25Time update, so two instances cannot both claim a run.
        /// </summary>
        private static readonly object signAndSendLock = new object();
        /// <summary>
        /// Guards processedEntries, the error flags, successfulM1PrescriptionIds and
        /// UpdatedM25Items, which the completion methods change from several send tasks at once.
        /// </summary>
        private readonly object lockCount = new object();
        /// <summary>
        /// Serializes the calls to the signer made by ProcessM1Item and ProcessM5Item.
        /// </summary>
        private readonly object lockSigner = new object();

        /// <summary>
        /// True from the moment a run claims it until the run's finally block; any other run
        /// started meanwhile returns without sending.
        /// </summary>
        public static bool SignAndSendInProgress { get; private set; }
        public static Guid? SendingForPatientId { get; private set; }
        
        // holds the error message shown in the error dialog if sending M251 fails
        private static string m25SendErrorDescription;

        private readonly IViewNavigator navigator;
        /// <summary>
        /// Unsigned message requested by GenerateUnsignedM251Message. Its comment is edited in
        /// place by UpdateGeneralComment, and SignAndSendAll signs it and then sends it.
        /// </summary>
        private MsgHead M251;        
        /// <summary>
        /// Cached XHTML of M251. It is cleared whenever the comment changes, so the next
        /// MultidosePreview transforms the message again.
        /// </summary>
        private string transformedM251;        
        /// <summary>
        /// True when any queued M1 has a non-blank reference number; PrintVibAfterSending then
        /// shows a notification before printing.
        /// </summary>
        private bool referenceNumberReseptOnQueue;        
        /// <summary>
        /// Numerator and denominator of the progress text. For example, three entries plus a
        /// sendable M251 give a denominator of 4, and each completion method raises the numerator
        /// by one.
        /// </summary>
        private int processedEntries;        
        private int numberOfMessagesToSignAndSend;        
        /// <summary>
        /// VibItemIds of the M1 messages sent without error in this run; non-empty is one condition
        /// for printing afterwards.
        /// </summary>
        private List<Guid> successfulM1PrescriptionIds;        
        /// <summary>
        /// Set from the result of the single M251 send; m1OrM5Error is OR-ed across every M1 and M5
        /// completion.
        /// </summary>
        private bool m251Error;        
        private bool m1OrM5Error;
        /// <summary>
        /// One task per M1 or M5 send; SignAndSendAll waits for all of them before sending M251.
        /// </summary>
        private List<Task> sendMessageTasks;

        private readonly ISendVibItems vibItemSender;
        private readonly IPatientService patientService;
        private readonly IRateService rateService;
        private readonly IPrintVib printVib;
        private readonly ICheckForResponsibleDoctor checkForResponsibleDoctor;
        private readonly IBackgroundWorkStatistics backgroundWorkStatistics;
        private readonly IS60ProgressPresenter is60ProgressPresenter;
        private readonly IConfigurationService configurationService;
        private readonly IInboxService inboxService;
        private readonly IS67SigningQueueRecallsInfoPresenter s67Presenter;
        private readonly ISigningQueueToHtmlTransformer htmlTransformer;
        private readonly IMultidoseToHtmlTransformer multidoseToHtmlTransformer;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IValidateForHPrescriptions validateForHPrescriptions;
        private readonly IMessageRequestService messageRequestService;
        private readonly IRfService rfService;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IViewAndModelProvider provider;
        private readonly IClock clock;
        private readonly ICheckUserRoles checkUserRoles;
        /// <summary>
        /// Both are set in OnContextChanged and read by SignAndSendAll: when M251 is not sent but
        /// one is available and PLL is not maintained, the patient's M25 changed list is flushed.
        /// </summary>
        private bool shouldMaintainPll;
        private bool m251MessageIsAvailable;

        /// <summary>
        /// Stores the services, sets design-time sample values, and wires property callbacks that
        /// keep the derived texts, visibilities and CanSign in step with Entries, M5Entries,
        /// CanSendM251 and the comment.
        /// </summary>
        public S22SignAndSendPrescriptionViewModel(IViewNavigator navigator, 
                                                    ISendVibItems vibItemSender, 
                                                    IPatientService patientService, 
                                                    ISigningQueueToHtmlTransformer htmlTransformer,
													IRateService rateService, 
                                                    IPrintVib printVib, 
                                                    ICheckForResponsibleDoctor checkForResponsibleDoctor, 
                                                    IBackgroundWorkStatistics backgroundWorkStatistics, 
                                                    IS60ProgressPresenter is60ProgressPresenter, 
                                                    IConfigurationService configurationService, 
                                                    IInboxService inboxService,
													IS67SigningQueueRecallsInfoPresenter s67Presenter, 
                                                    IMessageRequestService messageRequestService, 
                                                    IRfService rfService, 
                                                    IMessageBoxPresenter messageBoxPresenter, 
                                                    IViewAndModelProvider provider, 
                                                    IClock clock, 
                                                    IMultidoseToHtmlTransformer multidoseToHtmlTransformer,
                                                    ICheckUserPrivilege checkUserPrivilege, 
                                                    IValidateForHPrescriptions validateForHPrescriptions,
                                                    ICheckUserRoles checkUserRoles)
        {
            this.navigator = navigator;
            this.backgroundWorkStatistics = backgroundWorkStatistics;
            this.is60ProgressPresenter = is60ProgressPresenter;
            this.configurationService = configurationService;
            this.inboxService = inboxService;
            this.s67Presenter = s67Presenter;
            this.messageRequestService = messageRequestService;
            this.rfService = rfService;
            this.printVib = printVib;
            this.rateService = rateService;
            this.patientService = patientService;
            this.vibItemSender = vibItemSender;
            this.checkForResponsibleDoctor = checkForResponsibleDoctor;
            this.htmlTransformer = htmlTransformer;
            this.messageBoxPresenter = messageBoxPresenter;
            this.provider = provider;
            this.clock = clock;
            this.multidoseToHtmlTransformer = multidoseToHtmlTransformer;
            this.checkUserPrivilege = checkUserPrivilege;
            this.validateForHPrescriptions = validateForHPrescriptions;
            this.checkUserRoles = checkUserRoles;

            Title = I18N.S22Title; 

            // The designer gets a sample FRP text; at run time both rate flags start false.
            if (IsInDesignMode)
            {
                FrpMessage = "1 faxresept må skrives ut";
                FrpMessageVisibility = Visibility.Visible;
            }
            else
            {
                IsTakst1F = false;
                IsTakst1I = false;
            }

            GeneralPllCommentVisibility = Visibility.Collapsed;
            PrescriptionInDraftMessageVisibility = Visibility.Collapsed;

            // Enables smart card caching only when every M1 entry is in M1Failed state. For
            // example, three M1s all failed give 3 == 3 and enable it, two of three failed give 3
            // != 2 and disable it, and no M1s give 0 == 0 and enable it.
            Action unmarkSmartcardSign = () =>
            {
                if (Entries!=null)
                {
                    var countM1s = Entries.Count(x => x.M1VibItem != null);
                    var countM1sError = Entries.Count(x => x.M1VibItem != null && x.M1VibItem.CurrentState.Equals(VibItemStates.M1Failed));
                    SmartCardDocumentSigner.IsSmartCardCachingEnabled = countM1s == countM1sError;
                }
            };

            // Shows each preview button only while the view is active and there is something to
            // preview, and shows the browser when at least one button is shown.
            Action setMultidosePreviewButtonColorAndWebBrowserBackgroundColor = () =>
            {
                if (IsInDesignMode) WebBrowserVisibility = Visibility.Visible;
                else
                {
                    PrescriptionPreviewButtonVisibility = (IsViewActive && Entries != null && Entries.Any(x => IsEntryToSign(x, Context?.User))) ? Visibility.Visible : Visibility.Collapsed;
                    MultidosePreviewButtonVisibility = (IsViewActive && IsM25InQueue && CanSendM251) ? Visibility.Visible : Visibility.Collapsed;
                    WebBrowserVisibility = (PrescriptionPreviewButtonVisibility == Visibility.Visible || MultidosePreviewButtonVisibility == Visibility.Visible) ? Visibility.Visible : Visibility.Hidden;
                }
            };

            // Replaces Html only when at least one entry can be signed; otherwise the current Html
            // stays, for example an M251 preview already started.
            Action setHtml = () =>
            {
                if (Entries != null && Entries.Any(x => IsEntryToSign(x, Context?.User)))
                {
                    Html = Entries == null ? null : htmlTransformer.EntriesToXhtml(Entries.Where(x => IsEntryToSign(x, Context?.User)));
                }
            };

            // Each new Entries collection refreshes the FRP text, the smart card caching, the
            // preview buttons, the prescription HTML and the privilege message.
            CallbackFor<ObservableCollection<SigningQueueEntry>>(x => x.Entries)
                .Is(UpdateFrpMessage)
                .Is(unmarkSmartcardSign)
                .Is(setMultidosePreviewButtonColorAndWebBrowserBackgroundColor)
                .Is(setHtml)
                .Is(UpdatePrescriptionPrivilegesMessage);

            CallbackFor<ObservableCollection<SigningQueueEntry>>(x => x.M5Entries).Is(UpdateReadyToSendMessage);

            // Keeps FrpMessageVisibility tied to whether the FRP text has content.
            CallbackFor<string>(x => x.FrpMessage)
                .Is(() => FrpMessageVisibility = string.IsNullOrEmpty(FrpMessage) ? Visibility.Collapsed : Visibility.Visible)
                .ExecuteNow();

            // The privilege message drives the three visibilities computed in
            // UpdatePrescriptionPrivilegesMessageVisibility.
            CallbackFor<string>(x => x.PrescriptionPrivilegesMessage)
                .Is(UpdatePrescriptionPrivilegesMessageVisibility)
                .ExecuteNow();

            // Each time a signer is assigned, a handler is added to that signer so that a change
            // in card readiness recomputes CanSign.
            CallbackFor<ISignDocumentsUsingSmartCard>(x => x.SmartCardDocumentSigner)
                .Is(() => { SmartCardDocumentSigner.CanSignChanged += (obj, arg) => UpdateCanSign(); });

            CallbackFor<bool>(x => x.IsViewActive).Is(setMultidosePreviewButtonColorAndWebBrowserBackgroundColor);
            // A change in the user's right to send M251 recomputes CanSign, the ready text and the
            // warning, and raises a change on the comment text so the comment callback below
            // re-evaluates PllWarningVisibility.
            CallbackFor<bool>(x => x.CanSendM251).Is(() =>
            {
                UpdateCanSign();
                // On top of UpdateCanSign, signing here also needs the user to have a non-empty
                // HprId.
                CanSign = CanSign && !string.IsNullOrEmpty(Context.User.HprId);
                UpdateReadyToSendMessage();
                CanNotSendM251WarningVisibility = IsM25InQueue && !CanSendM251 ? Visibility.Visible : Visibility.Collapsed;
                RaisePropertyChanged("GeneralPllCommentText");
            });

            CallbackFor<bool>(x => x.IsM25InQueue).Is(unmarkSmartcardSign);
            // Recomputes CanSign and shows the PLL warning when M251 is sendable and the comment
            // is too long; a 300-character comment gives Visible, a 200-character one gives
            // Hidden.
            CallbackFor<string>(x => x.GeneralPllCommentText).Is(() =>
            {
                UpdateCanSign();
                PllWarningVisibility = CanSendM251 && GeneralPllCommentText != null && GeneralPllCommentText.Length > 255 ? Visibility.Visible : Visibility.Hidden;
            });
        }

        /// <summary>
        /// Signing needs a ready card. It is also blocked when only M251 is queued but cannot be
        /// sent, or when its comment is longer than 255 characters. Null Entries or M5Entries
        /// count as empty.
        /// </summary>
        private void UpdateCanSign()
        {
            // Example: with no entries, no M5 entries, IsM25InQueue true and CanSendM251 false,
            // the first alternative and the second are both false, so CanSign is false; with one
            // entry the first alternative holds and only the card's readiness counts.
            CanSign = SmartCardDocumentSigner.CanSign &&
                         (!((Entries?.Count ?? 0) <= 0 && (M5Entries?.Count ?? 0) <= 0 && IsM25InQueue)
                         || CanSendM251 && (GeneralPllCommentText == null || GeneralPllCommentText.Length <= 255));
        }

        /// <summary>
        /// Three cases: with a privilege message and a signable entry, the message shows beside the
        /// preview; with a message and no signable entry, the signing controls collapse and the
        /// message takes the browser's space; with no message or null Entries, signing stays
        /// visible.
        /// </summary>
        private void UpdatePrescriptionPrivilegesMessageVisibility()
        {
            bool reseptHtmlVissibleAndPrivilegeProblems = Entries != null && Entries.Any(x => IsEntryToSign(x, Context?.User)) && !string.IsNullOrWhiteSpace(PrescriptionPrivilegesMessage);
            bool reseptHtmlHiddenAndPrivilegeProblems = Entries != null && !Entries.Any(x => IsEntryToSign(x, Context?.User)) && !string.IsNullOrWhiteSpace(PrescriptionPrivilegesMessage);

            PrescriptionPrivilegesMessageVisibility = reseptHtmlVissibleAndPrivilegeProblems ? Visibility.Visible : Visibility.Collapsed;
            SigningVisibility = reseptHtmlHiddenAndPrivilegeProblems ? Visibility.Collapsed : Visibility.Visible;
            PrescriptionPrivilegesInWebBrowserSpaceVisibility = reseptHtmlHiddenAndPrivilegeProblems ? Visibility.Visible : Visibility.Hidden;
        }

        /// <summary>
        /// Hides this view at once, marks the sign as executed so a context change can be allowed,
        /// and runs SignAndSendAll under the progress dialog, passing a callback that closes this
        /// view.
        /// </summary>
        [KeyGesture(Key.S, ModifierKeys.Control)]
        public void Sign()
        {
            navigator.Hide(this);
            SignWasExecuted = true;
            is60ProgressPresenter.ShowProgressDialogAndRunAsync(I18NProperties.Instance.S22ProgressDialogMainText, true, SignAndSendAll, () => navigator.Close(this));
        }

        /// <summary>
        /// Runs under the progress presenter, not on the UI thread, so every UI change in here goes
        /// through ExecuteOnUiThread or the dispatcher helper.
        /// </summary>
        private void SignAndSendAll()
        {
            // Registers the run as a background job for the job's whole duration, including an
            // early return.
            using (backgroundWorkStatistics.NewBackgroundJob(I18N.UiRFCommunicationInProgress))
            {
                // Resets the per-run counters, error flags and result lists, because the instance
                // fields would otherwise carry over from an earlier run.
                processedEntries = 0;
                mainViewIsVisible = true;
                m1OrM5Error = false;
                m251Error = false;
                UpdatedM25Items = new List<VibItemInfoBase>();
                successfulM1PrescriptionIds = new List<Guid>();

                var patientIdIsSet = false;
                // Keeps the collection reference and the patient taken at the start, so later
                // context changes do not alter what is processed or which patient gets
                // LastM25Time.
                var localEntries = Entries;
                var sendingPatient = Context?.Patient;
                // The denominator counts Entries plus one for a sendable M251; it is fixed before
                // any task starts.
                numberOfMessagesToSignAndSend = Entries.Count + (IsM25InQueue && CanSendM251 ? 1 : 0);
                DateTime? sendM25Time = null;
                try
                {
                    // Double-checked claim: the outer test avoids the lock in the common case, and
                    // the inner test under the lock lets only one run set the flag.
                    if (!SignAndSendInProgress)
                    {
                        lock (signAndSendLock)
                        {
                            if (!SignAndSendInProgress)
                            {
                                SignAndSendInProgress = true;
                                SendingForPatientId = Context.Patient.Id;
                                patientIdIsSet = true;
                            }
                        }
                    }
                    // Another run holds the flag; patientIdIsSet stays false, so the finally block
                    // leaves that run's flags alone.
                    if (!patientIdIsSet)
                    {
                        return;
                    }

                    // Copies the flags and the context into locals so the rate task sees the
                    // values from the moment sending started.
                    var isTakst1F = IsTakst1F;
                    var isTakst1I = IsTakst1I;
                    var context = Context;
                    // Rate registration runs alongside the sends and is not waited for; its own
                    // catch shows any failure.
                    Task.Factory.StartNew(() => RegisterRates(isTakst1F, isTakst1I, context.Patient.Id));
                    sendMessageTasks = new List<Task>();
                    // Signs each signable M1 and starts its send; entries that are not signable
                    // M1s but carry an M5 are handled as M5 here.
                    foreach (var entry in localEntries)
                    {
                        if (IsEntryToSign(entry, context.User))
                        {
                            ProcessM1Item(entry, SmartCardDocumentSigner, context);
                        }
                        else if (entry.M5VibItem != null || entry.M5RfVibItem != null)
                        {
                            ProcessM5Item(entry, SmartCardDocumentSigner, context);
                            // Removes the matching M5Entries item by RfId, so the second loop does
                            // not sign and send the same M5 again.
                            string rfId = entry.M5VibItem?.RfId ?? entry.M5RfVibItem?.RfId;
                            M5Entries.Remove(M5Entries.FirstOrDefault(m => (m.M5VibItem != null && m.M5VibItem.RfId == rfId) || (m.M5RfVibItem != null && m.M5RfVibItem.RfId == rfId)));
                        }
                    }

                    // Sends the remaining M5s, but only those the user has privileges for.
                    foreach (var entry in M5Entries)
                    {
                        if (HasPrivilegesToSign(entry, context.User))
                        {
                            if (entry.M5VibItem != null || entry.M5RfVibItem != null)
                            {
                                ProcessM5Item(entry, SmartCardDocumentSigner, context);
                            }
                        }
                    }

                    // M251 is signed after all M1 and M5 signing, and is only sent later; when it
                    // is not sent but one exists and PLL is not maintained, the changed list is
                    // flushed with true here instead.
                    var m251WillBeSent = false;
                    if (IsM25InQueue && CanSendM251)
                    {
                        SmartCardDocumentSigner.Sign(M251, true);
                        m251WillBeSent = true;
                    }
                    else if (m251MessageIsAvailable && !shouldMaintainPll)
                    {
                        patientService.FlushPatientM25ChangedList(context.Patient.Id, true);
                    }

                    // Blocks until every M1 and M5 send task has completed, so M251 goes out last
                    // and the success list and error flags are final before printing and error
                    // handling.
                    Task.WaitAll(sendMessageTasks.ToArray());
                    if (m251WillBeSent)
                    {
                        // The send time is taken before the M251 call and stored on the patient
                        // only if the send succeeds.
                        sendM25Time = clock.Now;
                        SendM25Message(new MessageEntry(null, context));
                    }

                    // Show prescriptions for printing
                    if (successfulM1PrescriptionIds.Any() && PrintVib)
                    {
                        // Printing needs a responsible doctor: either the context already has one,
                        // or the main view is still visible and the user picks one in the check
                        // dialog.
                        ExecuteOnUiThread(() =>
                        {
                            if (context.ResponsibleDoctorId != null || (mainViewIsVisible && checkForResponsibleDoctor.Check(context, I18N.S00SelectDoctorForPrintoutText)))
                            {
                                PrintVibAfterSending(context);
                            }
                        });
                    }

                    // Has any errors occurred? Since M251 is a single message, this result will be the same to every element in the SigningQueueEntries
                    if (m1OrM5Error || m251Error)
                    {
                        // With the main view open, an M251 error shows the error dialog, while an
                        // M1 or M5 error is thrown from this method.
                        if (mainViewIsVisible)
                        {
                            if (m251Error)
                            {
                                ExecuteOnUiThread(() =>
                                {
                                    // A RefToParent error shows no dialog here; the flag is passed
                                    // on to the S00 view model instead.
                                    if (!M251ErrorIsRefToParent)
                                    {
                                        navigator.NavigateTo<S43ErrorViewModel>(provider.For<S43ErrorViewModel>(),
                                        s43 =>
                                        {
                                            s43.CanRetry = false;
                                            s43.CanShowDetails = true;
                                            s43.ErrorTitle = I18N.S22ErrorSendingM251;
                                            s43.ErrorDetails = m25SendErrorDescription;
                                        });
                                    }
                                });
                            }
                            else
                            {
                                // Throws the first entry's own exception when one exists,
                                // otherwise a generic RF communication error; the finally block
                                // still releases the run.
                                throw localEntries.Any(x => x.Error != null) ? localEntries.First(x => x.Error != null).Error : new RfCommunicationErrorException(null, false);
                            }
                        }
                        else
                        {
                            // Add an error message to the inbox
                            var inboxMessage = new MailBoxItem
                            {
                                Id = SequentialGuid.NewGuid(),
                                PatientId = context.Patient.Id,
                                PatientName = context.Patient.FullName,
                                ReceiverId = context.User.Id,
                                Sender = context.User.FullName,
                                Unread = true,
                                SubjectId = CodingSystems.MailBoxItemSubject.ErrorsWhileSignAndSendingPrescriptions,
                                SubjectText = I18N.S22SignAndSendErrorsWhileClosing(context.Patient.FullName),
                            };

                            // With the main view closed no dialog can be shown, so the failure is
                            // recorded as an unread inbox item for the user.
                            inboxService.CreateInboxItem(inboxMessage, false);
                        }
                    }
                    else
                    {
                        // Update this users expired inbox messages
                        inboxService.UpdateMessagesToDoctorsIfNeeded(context.User.Id, context.Patient.Id, context.Created);
                    }
                }
                finally
                {
                    // Only the run that claimed the flag releases it, under the same lock that
                    // claimed it.
                    if (patientIdIsSet)
                    {
                        var patientId = SendingForPatientId;
                        lock (signAndSendLock)
                        {
                            SignAndSendInProgress = false;
                            SendingForPatientId = null;
                            // The patient is updated inside the lock, together with clearing the
                            // flags.
                            if (M25Sent)
                            {
                                // This uses the patient taken when sending started, even if the
                                // context has changed since.
                                sendingPatient.LastM25Time = sendM25Time;
                            }
                        }

                        // When the main view closed during the run, the results go to the first
                        // S00PatientContactViewModel found among the open views, called
                        // synchronously on the UI thread.
                        if (!mainViewIsVisible)
                        {
                            var s00ViewModel = navigator.AllViews.Where(s00 => s00.UntypedViewModel as S00PatientContactViewModel != null)
                                                                 .Select(s00 => s00.UntypedViewModel as S00PatientContactViewModel)
                                                                 .FirstOrDefault();
                            if (s00ViewModel != null)
                            {
                                DispatcherHelper.ExecuteSyncOnUiThread(() => s00ViewModel.SignAndSendDone(true, localEntries, patientId, M25Sent, UpdatedM25Items, M251ErrorIsRefToParent));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Signs the M1 only when it is pending or a draft; an M1 in M1Failed state skips signing
        /// and is resent by SendM1Message. The send itself runs on a new task that is added to
        /// sendMessageTasks.
        /// </summary>
        private void ProcessM1Item(SigningQueueEntry entry, ISignDocumentsUsingSmartCard signer, IContext context)
        {
            if (entry.M1VibItem.CurrentState == VibItemStates.M1Pending || entry.M1VibItem.CurrentState == VibItemStates.Draft)
            {
                // Initial sign
                var msgHeadToSign = entry.M1VibItem.OutgoingMsgHead;
                lock (lockSigner)
                {
                    signer.Sign(msgHeadToSign, true);
                }

                // Called only after a fresh sign, never for a resend.
                entry.M1VibItem.OutgoingUpdated();
            }

            var sendTask = Task.Factory.StartNew(() =>
            {
                SendM1Message(new MessageEntry(entry, context));
            });
            sendMessageTasks.Add(sendTask);
        }

        /// <summary>
        /// Chooses SendM1 or ReSendM1 from the item's state and throws for any other state. Every
        /// exception is stored on the entry, and SendM1MessageCompleted runs in all cases, so the
        /// progress count always advances.
        /// </summary>
        private void SendM1Message(MessageEntry entry)
        {
            try
            {
                // Send M1
                if (entry.Entry.M1VibItem.CurrentState == VibItemStates.M1Pending || entry.Entry.M1VibItem.CurrentState == VibItemStates.Draft)
                {
                    entry.Entry.SignedAndSentItem = vibItemSender.SendM1(entry.Entry.M1VibItem, entry.Context);
                }
                else if (entry.Entry.M1VibItem.CurrentState == VibItemStates.M1Failed)
                {
                    entry.Entry.SignedAndSentItem = vibItemSender.ReSendM1(entry.Entry.M1VibItem, entry.Context);
                }
                else
                {
                    throw new ApplicationException("VibItem in illegal state for sending M1: " + entry.Entry.M1VibItem.CurrentState);
                }
            }
            catch (Exception ex)
            {
                entry.Entry.Error = ex;
            }
            finally
            {
                // Send M1 finished
                SendM1MessageCompleted(entry);
            }
        }

        /// <summary>
        /// Runs on the send task; the lock keeps the counter, the flags and the success list
        /// consistent while several tasks finish at once.
        /// </summary>
        private void SendM1MessageCompleted(MessageEntry entry)
        {
            lock (lockCount)
            {
                processedEntries++;
                try
                {
                    // Progress is reported only while the main view is visible; the entry's name
                    // is read here, before a successful send clears M1VibItem.
                    if (mainViewIsVisible)
                    {
                        S60ProgressViewModel.ReportProgress(I18NProperties.Instance.S22ProgressDialogStatusText(processedEntries, numberOfMessagesToSignAndSend, GetNameForEntry(entry.Entry)));
                    }
                    // There is a error if there were error result from rf, error from exception.
                    var hasError = entry?.Entry != null && (entry.Entry.SignedAndSentItem?.ErrorInfo?.M1RfError != null || entry.Entry.SignedAndSentItem?.ErrorInfo?.M1TechnicalError != null || entry.Entry.Error != null);

                    // On success M1VibItem is cleared, so the entry no longer counts as an M1 in
                    // later counts over Entries, and the sent item's id is kept for printing.
                    if ((entry?.Entry?.SignedAndSentItem != null) && (!hasError))
                    {
                        // M1 was sent successfully. Add the entry to successfulM1PrescriptionIds collection to process later (e.g. printing).
                        entry.Entry.M1VibItem = null;
                        successfulM1PrescriptionIds.Add(entry.Entry.SignedAndSentItem.VibItemId);
                    }
                    // OR-ed, so one failed M1 or M5 keeps the flag set for the rest of the run.
                    m1OrM5Error |= hasError;
                }
                catch (Exception ex)
                {
                    // A failure in the bookkeeping itself is also treated as an error for this
                    // run.
                    if (entry?.Entry != null)
                    {
                        entry.Entry.Error = ex;
                    }
                    m1OrM5Error = true;
                }
            }
        }

        /// <summary>
        /// Uses M5VibItem when present, otherwise M5RfVibItem. Only an M5Pending item is signed; an
        /// M5Failed item is resent as is. The send runs on a new task added to sendMessageTasks.
        /// </summary>
        private void ProcessM5Item(SigningQueueEntry entry, ISignDocumentsUsingSmartCard signer, IContext context)
        {
            VibItem vibItem = entry.M5VibItem ?? entry.M5RfVibItem;
            if (vibItem.CurrentState == VibItemStates.M5Pending)
            {
                lock (lockSigner)
                {
                    signer.Sign(vibItem.M5Info.OutgoingMsgHead, true);
                }
            }

            var sendTask = Task.Factory.StartNew(() => 
            {
                SendM5Message(new MessageEntry(entry, context));
            });
            sendMessageTasks.Add(sendTask);
        }

        /// <summary>
        /// Same pattern as SendM1Message: the send method follows the state, illegal states throw,
        /// exceptions are stored on the entry, and completion always runs.
        /// </summary>
        private void SendM5Message(MessageEntry entry)
        {
            try
            {
                VibItem vibItem = entry.Entry.M5VibItem ?? entry.Entry.M5RfVibItem;
                if (vibItem.CurrentState == VibItemStates.M5Pending)
                {
                    // Send M5
                    entry.Entry.SignedAndSentItem = vibItemSender.SendM5(vibItem, entry.Context);
                }
                else if (vibItem.CurrentState == VibItemStates.M5Failed)
                {
                    // Resend M5
                    entry.Entry.SignedAndSentItem = vibItemSender.ReSendM5(vibItem, entry.Context);
                }
                else
                {
                    throw new ApplicationException("VibItem in illegal state for sending M5: " + vibItem.CurrentState);
                }
            }
            catch (Exception ex)
            {
                entry.Entry.Error = ex;
            }
            finally
            {
                SendM5MessageCompleted(entry);
            }
        }

        /// <summary>
        /// Counts and checks an M5 send under the same lock as the M1 completions.
        /// </summary>
        private void SendM5MessageCompleted(MessageEntry entry)
        {
            lock (lockCount)
            {
                processedEntries++;
                try
                {
                    if (mainViewIsVisible)
                    {
                        S60ProgressViewModel.ReportProgress(I18NProperties.Instance.S22ProgressDialogStatusText(processedEntries, numberOfMessagesToSignAndSend, GetNameForEntry(entry.Entry)));
                    }
                    // Only a technical error or an exception marks an M5 as failed; no RF error
                    // field is checked for M5.
                    var hasError = entry?.Entry != null && (entry.Entry.SignedAndSentItem?.ErrorInfo?.M5TechnicalError != null || entry.Entry.Error != null);
                    // On success both M5 references are cleared, whichever of them was used for
                    // the send.
                    if (!hasError && entry?.Entry != null)
                    {
                        // M5 og M5Rf was sent successfully. 
                        entry.Entry.M5VibItem = null;
                        entry.Entry.M5RfVibItem = null;
                    }
                    m1OrM5Error |= hasError;
                }
                catch (Exception ex)
                {
                    if (entry?.Entry != null)
                    {
                        entry.Entry.Error = ex;
                    }
                    m1OrM5Error = true;
                }
            }
        }

        /// <summary>
        /// Sends the signed M251 once, turns the response into an error flag and a list of updated
        /// items, and always hands them to SendM25MessageCompleted, because the catch absorbs every
        /// exception.
        /// </summary>
        private void SendM25Message(MessageEntry entry)
        {
            var error = false;
            // Reset before each send, so the flag reflects only this run's response.
            M251ErrorIsRefToParent = false;
            var medicationListItems = new List<VibItemInfoBase>();
            try
            {
                var m251Response = rfService.SendM251(M251, entry.Context.Patient.Id);
                // Any error message, or a technical error, counts as failure.
                if ((m251Response.ErrorMessages != null && m251Response.ErrorMessages.Any()) || m251Response.TechnicalError != null)
                {
                    // There was an error while sending M251, problem with connection !    
                    error = true;
                    // Error messages take priority over the technical error; their DN values are
                    // joined with newlines.
                    m25SendErrorDescription = (m251Response.ErrorMessages != null && m251Response.ErrorMessages.Any())
                                                  ? string.Join("\n", m251Response.ErrorMessages.Select(errorMessage => errorMessage.DN).ToList())
                                                  : m251Response.TechnicalError;

                    // check if errormessages contain refToParent error
                    if (m251Response.ErrorMessages != null && m251Response.ErrorMessages.Any(x => x.V == CodingSystems.EReseptErrorCodes.RefToParentIkkeKorrekt.V))
                    {
                        // A RefToParent error replaces the description with its own text and sets
                        // the flag that suppresses the error dialog.
                        M251ErrorIsRefToParent = true;
                        m25SendErrorDescription = I18N.S22RefToParentErrorMessage;
                    }
                }
                else
                {
                    // Flush PatientM25ChangedList since NPR has been informed of the updated merknad etc.
                    patientService.FlushPatientM25ChangedList(entry.Context.Patient.Id, false);
                    
                    // No error with M251, UpdatedItems contains new Dssn og LatestInfos for changed hermes ids. Continue !
                    medicationListItems = m251Response.UpdatedItems != null ? m251Response.UpdatedItems.ToList() : new List<VibItemInfoBase>();
                }
            }
            catch (Exception ex)
            {
                // Error with sending M251, something serious happened that required an exception to be thrown in rfnet
                error = true;
                // An exception keeps its full text, stack trace included, for the dialog's
                // details.
                m25SendErrorDescription = ex.ToString();
            }

            // The tuple carries the error flag first and the updated items second.
            SendM25MessageCompleted(new Tuple<bool, IList<VibItemInfoBase>>(error, medicationListItems));
        }

        /// <summary>
        /// Unlike the M1 and M5 completions, this one reports progress even when the main view is
        /// closed, using the multidose button text as the item name.
        /// </summary>
        private void SendM25MessageCompleted(Tuple<bool, IList<VibItemInfoBase>> entry)
        {
            lock (lockCount)
            {
                processedEntries++;
                try
                {
                    S60ProgressViewModel.ReportProgress(I18NProperties.Instance.S22ProgressDialogStatusText(processedEntries, numberOfMessagesToSignAndSend, I18N.S22MultidoseButtonText));

                    // Assigned rather than OR-ed, since only one M251 is sent per run.
                    m251Error = entry.Item1;    
                    UpdatedM25Items = entry.Item2.ToList();

                    if (!m251Error)
                    {
                        M25Sent = true;
                    }
                }
                catch (Exception ex)
                {
                    m251Error = true;
                    m25SendErrorDescription = ex.ToString();
                }
            }
        }

        /// <summary>
        /// Replaced at the start of each run and again by the M251 completion, then passed to the
        /// S00 view model.
        /// </summary>
        public IList<VibItemInfoBase> UpdatedM25Items { get; private set; }
        /// <summary>
        /// True when the last M251 send failed with the RefToParent code; the error dialog is
        /// skipped and the S00 view model receives it.
        /// </summary>
        public bool M251ErrorIsRefToParent { get; private set; }

        /// <summary>
        /// Skriver ut merkelapp for aktuelt pasient.
        /// </summary>
        private void PrintVibAfterSending(IContext context)
        {
            // When a queued M1 had a reference number, the notification text depends on whether
            // the patient has an Fnr or Dnr.
            if (referenceNumberReseptOnQueue)
            {
                var message = ((context.Patient.Patient.Fnr != null || context.Patient.Patient.Dnr != null) ? I18N.S22WillPrintMedicationListMessageFnrDnr :
                                                                                                               I18N.S22WillPrintMedicationListMessageHnr);
                messageBoxPresenter.ShowNotification(I18N.S22WillPrintMedicationListCaption, message, true);
            }

            // Printing runs after any notification, with the same context captured at the start of
            // the run.
            printVib.PrintAll(context, 'V');
        }

        /// <summary>
        /// Uses the M1 prescription name, falling back to the name from its ReseptDokHandelsvare
        /// when the name is empty; for M5 it prefers M5VibItem. An entry with neither returns an
        /// empty string.
        /// </summary>
        private static string GetNameForEntry(SigningQueueEntry entry)
        {
            var res = "";
            if (entry.M1VibItem != null)
            {
                res = entry.M1VibItem.PrescriptionName;
                if (string.IsNullOrEmpty(res) && entry.M1VibItem.Prescription.ReseptDokHandelsvare != null)
                {
                    var rv = new ReseptHandelsvareViewer(entry.M1VibItem.Prescription.ReseptDokHandelsvare);
                    res = rv.Name;
                }
            }
            else if (entry.M5VibItem != null || entry.M5RfVibItem != null)
            {
                var vibItem = entry.M5VibItem ?? entry.M5RfVibItem;
                res = vibItem.PrescriptionName;
            }

            return res;
        }

        /// <summary>
        /// Builds a rate list from the two flags and calls the service only when at least one flag
        /// is set. Any failure opens the error dialog on the UI thread, because this runs on its
        /// own task.
        /// </summary>
        private void RegisterRates(bool isTakst1F, bool isTakst1I, Guid patientId)
        {
            var r = new List<RateInfo>();
            if (isTakst1F)
            {
                r.Add(RateInfo.NewRateInfo1F());
            }
            if (isTakst1I)
            {
                r.Add(RateInfo.NewRateInfo1I());
            }
            if (r.Any())
            {
                try
                {
                    rateService.RegisterRate(patientId, r);
                }
                catch (Exception ex)
                {
                    DispatcherHelper.ExecuteOnUiThread(() =>
                    {
                        navigator.NavigateTo<S43ErrorViewModel>(provider.For<S43ErrorViewModel>(), s43 =>
                        {
                            s43.CanRetry = false;
                            s43.CanShowDetails = true;
                            s43.ErrorTitle = I18N.S22ErrorRegisteringRates;
                            s43.ErrorMessage = ex.Message;
                            s43.ErrorDetails = ex.ToString();
                        });
                    });
                }
            }
        }

        /// <summary>
        /// Closes without signing; SignWasExecuted stays false, so CanContextChange keeps
        /// rejecting.
        /// </summary>
        public void Cancel()
        {
            navigator.Close(this);
        }

        /// <summary>
        /// Reloads the whole queue for the new patient. Entries and M5Entries are set last, so
        /// their callbacks see the new M251, PrintVib and CanSendM251 values.
        /// </summary>
        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            //Initialize entries
            if (Context != null)
            {
                IsViewBusy = true;
                // Clearing both collections first raises their callbacks with null, which the
                // callbacks treat as empty.
                Entries = M5Entries = null;

                try
                {
                    var signigQueueInfo = patientService.GetSigningQueueEntries(Context.Patient.Id);
                    var m5EntriesToSign = patientService.GetM5ItemsInSigningQueue(Context.Patient.Id, false, false).ToList();

                    var myHomeDoctor = Context.Patient.GetMultidoseDoctor(clock);
                    var isUsersMultidoseHome = myHomeDoctor?.LocalUser != null;
                    var limitedAccessToLibs = checkUserPrivilege.HasLimitedLibSignSend(Context.User);
                    var limitedAccessToAtc = checkUserPrivilege.HasLimitedAtcSignSend(Context.User);
                    // Compares the queue counts with the entries actually loaded; for example, 4
                    // M1s minus 1 FRP plus 2 M5s gives 5, which is more than 4 entries, so some
                    // items were held back.
                    var includesItemsPreventedFromSending = signigQueueInfo.Info.M1Messages - signigQueueInfo.Info.M1FrpMessages + signigQueueInfo.Info.M5Messages > signigQueueInfo.Entries.Count;
                    var signingQueueEntries = signigQueueInfo.Entries.ToList();
                    var m5Entries = m5EntriesToSign;
                    shouldMaintainPll = checkUserPrivilege.ShouldMaintainPll(Context.User, Context.PllAvailability, Context.Patient.IsPll, isUsersMultidoseHome, Context.Patient.LastRfQueryWasLimited);
                    // M251 is available when one is already queued, or when an M1 without
                    // technical error is a LIB, is not a vaccine and is not locked.
                    m251MessageIsAvailable = patientService.IsAnM25InQueue(Context.Patient.Id) || signingQueueEntries.Count(x => x.M1VibItem != null && x.M1VibItem.ErrorInfo.M1TechnicalError == null && x.M1VibItem.IsLib && !x.M1VibItem.IsVaccine && !x.M1VibItem.PrescriptionProperties.IsLocked) > 0;
                    // Set before CanSendM251, so the CanSendM251 callback already sees the queue
                    // state.
                    IsM25InQueue = shouldMaintainPll; // <- UI value, shown as checkbox
                    CanSendM251 = checkUserPrivilege.CanSendM251(Context.User, isUsersMultidoseHome);

                    var globallyRestructedUser = limitedAccessToLibs || limitedAccessToAtc;
                    // Restricted only when the user has limited LIB or ATC access, the queue has
                    // items for full-access users only, and CanSignAndSend returns true for these
                    // arguments.
                    var accessRestricted = globallyRestructedUser &&
                                        signigQueueInfo.Info.QueueHasPendingItemsForFullRfQueryAccessUserOnly &&
                                        checkUserPrivilege.CanSignAndSend(
                                                                        validateForHPrescriptions,
                                                                        Context.User,
                                                                        signigQueueInfo.Info.QueueHasPendingLibsWithSpecialAtc,
                                                                        signigQueueInfo.Info.QueueHasPendingLibsWithoutRefusjon,
                                                                        signigQueueInfo.Info.QueueHasPendingM1WithoutHRefhjemmel,
                                                                        IsM25InQueue,
                                                                        configurationService.LocalOrganizationIsHospital(),
                                                                        Context.Patient.LastRfQueryWasLimited,
                                                                        false
                                                                        );

                    if (accessRestricted || includesItemsPreventedFromSending)
                    {
                        MessagesNotToBeSentMessage = string.Format("- {0}", I18N.S22UserLacksPrivilegesToSendAllMessages);
                    }

                    //generate m25
                    if (IsM25InQueue && CanSendM251)
                    {
                        // Questions are forwarded only when PLL is maintained and the patient's
                        // multidose home is not this user's.
                        GenerateUnsignedM251Message(signingQueueEntries, (shouldMaintainPll && !isUsersMultidoseHome));
                    }

                    IsViewBusy = false;

                    SetPrintVibDefaultStatus(signingQueueEntries);
                    // Assigning Entries fires the FRP, caching, preview, HTML and privilege
                    // callbacks.
                    Entries = new ObservableCollection<SigningQueueEntry>(signingQueueEntries);
                    // M5 entries needing M1 approval are dropped; with 5 loaded and 2 needing
                    // approval, M5Entries gets 3 and NumberOfDraftM5s becomes 2.
                    M5Entries = new ObservableCollection<SigningQueueEntry>(m5Entries.Where(i => !i.M1RequiresApproval).ToList());

                    // unsigned m5s are draft
                    NumberOfDraftM5s = m5EntriesToSign.Count - M5Entries.Count;

                    //Render merknadsskjema with ordinary browser control
                    if (IsM25InQueue && CanSendM251 && Entries.All(x => x.M1VibItem == null || x.M1VibItem.PrescriptionType == CodingSystems.PrescriptionType.FaxPrescription))
                    {
                        // Shows the M251 preview first when no M1 would be signed apart from fax
                        // prescriptions.
                        MultidosePreview();
                    }

                    // Moves focus to the PIN field once the data is ready.
                    FocusPinCode();

                    // Inform about Prescription in draft
                    if (Context.DraftPrescriptionsRequireApproval)
                    {
                        // Prescriptions is draft state
                        var res = patientService.GetSigningQueueMessageCounts(Context.Patient.Id, Context.Patient.GetCurrentMdHerIdIfLocal(clock), null);
                        // One draft gives the singular text; more than one gives the count in the
                        // plural text.
                        if (res.M1IdsInDraftState.Count > 0)
                        {
                            PrescriptionInDraftMessage = res.M1IdsInDraftState.Count > 1 ? I18N.S22PrescriptionDraftApprovalSeveral(res.M1IdsInDraftState.Count) : I18N.S22PrescriptionDraftApprovalOne;
                            PrescriptionInDraftMessageVisibility = Visibility.Visible;
                        }
                        else
                        {
                            PrescriptionInDraftMessageVisibility = Visibility.Collapsed;
                        }
                    }
                    // Show comment about pll
                    if (Context?.Patient?.IsPll == true && M251 != null)
                    {
                        // Shows the general comment only for PLL patients whose M251 contains a
                        // LegemidlerIBruk document; setting the text runs the comment callback.
                        var legemidlerIBruk = M251.FindSingleDocument<LegemidlerIBruk>();
                        if (legemidlerIBruk != null)
                        {
                            GeneralPllCommentVisibility = Visibility.Visible;
                            GeneralPllCommentText = legemidlerIBruk.Merknad;
                        }
                    }
                }
                catch (Exception)
                {
                    // Any loading failure closes this screen before the exception continues
                    // upward.
                    navigator.Close(this);
                    throw;
                }

            }
        }

        /// <summary>
        /// Passes the VibItem and RF ids of every signable M1 entry, so the requested M251 covers
        /// the prescriptions in this send.
        /// </summary>
        private void GenerateUnsignedM251Message(List<SigningQueueEntry> signingQueueEntries, bool forwardQuestions)
        {
            var newIds = signingQueueEntries.Where(x => x.M1VibItem != null && IsEntryToSign(x, Context.User))
                .Select(x => new NewReseptId { VibItemId = x.M1VibItem.Id, ReseptId = x.M1VibItem.RfId });     
            M251 = messageRequestService.RequestUnsignedM251(Context.Patient.Id, Context.ResponsibleWard, newIds.ToList(), forwardQuestions, true);
        }

        /// <summary>
        /// Sets both PrintVib and referenceNumberReseptOnQueue to true when any M1 in the queue has
        /// a non-blank reference number, and to false otherwise.
        /// </summary>
        private void SetPrintVibDefaultStatus(IEnumerable<SigningQueueEntry> queueEntries)
        {
            var m1Items = queueEntries.Where(x => x.M1VibItem != null).Select(x => x.M1VibItem);
            PrintVib = referenceNumberReseptOnQueue = m1Items.Any(x => !string.IsNullOrWhiteSpace(x.Prescription.RefNr));
        }

        /// <summary>
        /// Allows leaving only after Sign has run and the configuration permits leaving while
        /// sending; before Sign it always rejects.
        /// </summary>
        public CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason)
        {
            return SignWasExecuted == true && configurationService.AllowExitWhileSending() ? CanContextChangeResponse.Allow : CanContextChangeResponse.Reject;
        }

        private void FocusPinCode()
        {
            FocusPinCodeTrigger = !FocusPinCodeTrigger;
        }

        /// <summary>
        /// Shortcut handlers set a rate flag to true and give focus back to the PIN field.
        /// </summary>
        [KeyGesture(Key.F, ModifierKeys.Control)]
        public void SetTakst1F()
        {
            IsTakst1F = true;
            FocusPinCode();
        }

        [KeyGesture(Key.I, ModifierKeys.Control)]
        public void SetTakst1I()
        {
            IsTakst1I = true;
            FocusPinCode();
        }

        /// <summary>
        /// Sets the shared static flag, which affects any run in progress in any instance.
        /// </summary>
        void IWantToBeNotifiedWhenMainViewHasClosed.RunAction(IContext context)
        {
            mainViewIsVisible = false;
        }

        /// <summary>
        /// Builds a new command on each read; it collects the M5 items from M5Entries with their
        /// recall reasons and opens the recall dialog together with the draft count.
        /// </summary>
        public ICommand ShowRecallInformation
        {
            get
            {
                return Command.Is(() =>
                {
                    var m5Items = GetM5ItemsInSigningQueue();
                    var recallItems = m5Items.Select(vibItem => new RecallInfo(vibItem.PrescriptionName, vibItem.PrescriptionProperties.Dssn, ConvertRecallReasonToCodedValue.ConvertToCodedValue(vibItem.RecallReason))).ToList();
                    s67Presenter.ShowS67(recallItems, NumberOfDraftM5s);
                });
            }
        }

        /// <summary>
        /// Lists M5VibItem items first and then M5RfVibItem items; an entry that has both
        /// contributes two items.
        /// </summary>
        private IEnumerable<VibItem> GetM5ItemsInSigningQueue()
        {
            var m5s = M5Entries.Where(x => x.M5VibItem != null).Select(x => x.M5VibItem).ToList();
            m5s.AddRange(M5Entries.Where(x => x.M5RfVibItem != null).Select(x => x.M5RfVibItem));
            return m5s;
        }

        public void EditGeneralPllComment()
        {
            // Opens the comment editor; its first callback initializes it and its second passes
            // the edited text to UpdateGeneralComment.
            navigator.NavigateTo<S89InsertEditGeneralCommentViewModel>(provider.For<S89InsertEditGeneralCommentViewModel>(), vm => vm.Initialize(), vm => UpdateGeneralComment(vm.M25GeneralCommentText));
        }

        /// <summary>
        /// Updates the displayed text and the Merknad inside M251, drops the cached XHTML, and
        /// re-renders only when the M251 preview is on screen.
        /// </summary>
        private void UpdateGeneralComment(string commentText)
        {
            GeneralPllCommentText = commentText;
            var lib = M251.FindSingleDocument<LegemidlerIBruk>();
            if (lib != null)
            {
                lib.Merknad = commentText;
            }
            transformedM251 = null;
            if (htmlIsM251)
            {
                MultidosePreview();
            }
        }

        /// <summary>
        /// Uses the cached XHTML when present; otherwise shows a placeholder, transforms M251 on a
        /// separate thread, and then sets Html to the result or to the error message.
        /// </summary>
        public void MultidosePreview()
        {
            if (string.IsNullOrEmpty(transformedM251))
            {
                Html = I18N.S22TransformingM251;
                DispatcherHelper.ExecuteOnSeparateThread(() =>
                    {
                        transformedM251 = multidoseToHtmlTransformer.MultidoseMessageToXhtml(M251);
                    }, obj => { Html = obj.Successful ? transformedM251 : obj.ErrorMessage; });
            }
            else
            {
                Html = transformedM251;
            }
            // Set at once, even while the transform is still running, so a comment edit during
            // that time triggers a fresh transform.
            htmlIsM251 = true;
        }

        /// <summary>
        /// Renders only signable entries and marks the preview as not M251; null Entries gives null
        /// Html.
        /// </summary>
        public void ReseptPreview()
        {
            Html = Entries == null ? null : htmlTransformer.EntriesToXhtml(Entries.Where(x => IsEntryToSign(x, Context?.User)));
            htmlIsM251 = false;
        }

        /// <summary>
        /// Counts M1 fax prescriptions: 1 gives the singular text, 3 gives the plural text with 3,
        /// and 0 gives an empty string, which collapses the FRP message.
        /// </summary>
        private void UpdateFrpMessage()
        {
            var message = string.Empty;
            if (Entries != null)
            {
                var numberOfFrps = Entries.Count(x => x.M1VibItem != null && x.M1VibItem.PrescriptionType == CodingSystems.PrescriptionType.FaxPrescription);
                message = numberOfFrps == 1 ? I18N.S22NumberOfFrpToPrintOne : numberOfFrps > 0 ? I18N.S22NumberOfFrpToPrintMoreThanOne(numberOfFrps) : string.Empty;
            }
            FrpMessage = message;
        }

        /// <summary>
        /// A group A user is warned about group A entries; a group B user is warned about group A
        /// and B together. For example, a group B user with 2 A and 1 B entries gets the plural
        /// text with 3.
        /// </summary>
        private void UpdatePrescriptionPrivilegesMessage()
        {
            var message = string.Empty;
            if (entries != null)
            {
                int reseptHtmlVissiblePrivilegeAGroup = Entries.Count(x => x.PrescriptionGroup != null && x.PrescriptionGroup.Equals(CodingSystems.PrescriptionGroup.ReseptGruppeA));
                int reseptHtmlVissiblePrivilegeBGroup = Entries.Count(x => x.PrescriptionGroup != null && x.PrescriptionGroup.Equals(CodingSystems.PrescriptionGroup.ReseptGruppeB));
                var numberOfWarnings = reseptHtmlVissiblePrivilegeAGroup + reseptHtmlVissiblePrivilegeBGroup;
                if (Context.User.PrescriptionPrivileges.Equals(PrescriptionPrivileges.GroupAPrivilege) && reseptHtmlVissiblePrivilegeAGroup > 0)
                {
                    message = reseptHtmlVissiblePrivilegeAGroup > 1 ? I18N.S22PrescriptionPrivilegeMoreThanOne(reseptHtmlVissiblePrivilegeAGroup) : I18N.S22PrescriptionPrivilegesOne;
                }
                if (Context.User.PrescriptionPrivileges.Equals(PrescriptionPrivileges.GroupBPrivilege) && numberOfWarnings > 0)
                {
                    message = numberOfWarnings > 1 ? I18N.S22PrescriptionPrivilegeMoreThanOne(numberOfWarnings) : I18N.S22PrescriptionPrivilegesOne;
                }
            }
            PrescriptionPrivilegesMessage = message;
        }

        /// <summary>
        /// Builds the ready-to-send sentence from three flags. M1 and M251 without M5 give one part
        /// joined with "and"; with M5 its count goes to part two. With all three, part one ends
        /// with "M1s, " and part three holds " and M251".
        /// </summary>
        private void UpdateReadyToSendMessage()
        {
            var countM1Entries = Entries?.Count(x => x.M1VibItem != null) ?? 0;
            var countM5Entries = M5Entries?.Count ?? 0;
            var countM25Entries = (IsM25InQueue && CanSendM251) ? 1 : 0;

            var m1 = countM1Entries > 0;
            var m5 = countM5Entries > 0;
            var m25 = countM25Entries > 0;
            var all = m1 && m5 && m25;
            var moreThanOneType = !all && ((m1 && m5) || (m1 && m25) || (m5 && m25));

            var mess1 = m1 ? string.Format("{0} {1}", countM1Entries, countM1Entries == 1 ? I18N.PluralizationPrescription : I18N.PluralizationPrescriptions) : string.Empty;
            var mess2 = m5 ? string.Format("{0} {1}", countM5Entries, countM5Entries == 1 ? I18N.PluralizationRecallMessage : I18N.PluralizationRecallMessages) : string.Empty;
            var mess3 = m25 ? I18N.S22MultidoseMessage : string.Empty;

            // With nothing to send, only part one gets the no-messages text.
            if (!m1 && !m5 && !m25)
            {
                MessagesToBeSendPartOne = I18N.S22NoMessageReadyToBeSent;
            }
            else if (!m5)
            {
                MessagesToBeSendPartOne = moreThanOneType ? I18N.S22MessagesReadyToBeSent(string.Format("{0} {1} {2}", mess1, I18N.S22And, mess3)) : (m25 ? I18N.S22MessagesReadyToBeSent(FirstLetterToUpper(mess3)) : I18N.S22MessagesReadyToBeSent(mess1));
                MessagesToBeSendPartTwo = MessagesToBeSendPartThree = string.Empty;
            }
            else
            {
                MessagesToBeSendPartTwo = mess2;
                if (all)
                {
                    MessagesToBeSendPartOne = I18N.S22MessagesReadyToBeSent(string.Format("{0}, ", mess1));
                    MessagesToBeSendPartThree = string.Format(" {0} {1}", I18N.S22And, mess3);
                }
                else
                {
                    // With M5 but no M1, part one is the sentence with an empty list, so part two
                    // supplies the M5 count.
                    MessagesToBeSendPartOne = m1 ? I18N.S22MessagesReadyToBeSent(string.Format("{0} {1} ", mess1, I18N.S22And)) : I18N.S22MessagesReadyToBeSent(string.Empty);
                    MessagesToBeSendPartThree = m25 ? string.Format(" {0} {1}", I18N.S22And, mess3) : string.Empty;
                }
            }
        }

        /// <summary>
        /// Upper-cases only the first character; null or empty text is returned unchanged.
        /// </summary>
        private static string FirstLetterToUpper(string text)
        {
            var message = text;
            if (!string.IsNullOrEmpty(text))
            {
                message = char.ToUpper(text[0]) + text.Substring(1);
            }

            return message;
        }

        /// <summary>
        /// A null user may sign nothing. NoPrivilege, or the general right to prescribe, allows
        /// every entry. Group A privilege blocks group A entries, and group B privilege blocks
        /// group A and B entries; entries without a group are allowed. Any other privilege value
        /// throws.
        /// </summary>
        private static bool HasPrivilegesToSign(SigningQueueEntry entry, User user)
        {
            if (user == null)
            {
                return false;
            }
            if (user.PrescriptionPrivileges.Equals(PrescriptionPrivileges.NoPrivilege) || user.HasRightToPrescribeMedications)
            {
                return true;
            }
            if (user.PrescriptionPrivileges.Equals(PrescriptionPrivileges.GroupAPrivilege))
            {
                if (entry.PrescriptionGroup != null &&
                    entry.PrescriptionGroup == CodingSystems.PrescriptionGroup.ReseptGruppeA)
                {
                    return false;
                }
                return true;
            }
            if (user.PrescriptionPrivileges.Equals(PrescriptionPrivileges.GroupBPrivilege))
            {
                if (entry.PrescriptionGroup != null &&
                    (entry.PrescriptionGroup.Equals(CodingSystems.PrescriptionGroup.ReseptGruppeA) ||
                     entry.PrescriptionGroup.Equals(CodingSystems.PrescriptionGroup.ReseptGruppeB)))
                {
                    return false;
                }
                return true;
            }
            throw new ApplicationException("User is lacking prescription privileges");
        }

        /// <summary>
        /// An entry is signed as an M1 only when it has an M1 item, is not a fax prescription and
        /// passes the privilege check.
        /// </summary>
        private static bool IsEntryToSign(SigningQueueEntry entry, User user)
        {
            return entry.M1VibItem != null
                && entry.M1VibItem.PrescriptionType != CodingSystems.PrescriptionType.FaxPrescription
                && HasPrivilegesToSign(entry, user);
        }
    }
}
