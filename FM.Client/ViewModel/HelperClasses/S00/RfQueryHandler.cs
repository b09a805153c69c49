/*
 * Signs and sends prescription-registry lookup messages (M9.11, M9.5 and M9.7) for the patient in
 * the current navigator context, and hands each answer to a callback supplied by the caller. A
 * send has four steps: fetch unsigned messages from the message request service, sign them through
 * the S44 presenter, stop if the navigator context has changed, then send on a background thread.
 * That thread stores the answer in a field and sets a ManualResetEvent. The calling method waits
 * on that event, then runs the matching Process method, which reads the stored answer and invokes
 * the callback. The response fields, the M9.5 session id, the IsBeingSent flags and patientContext
 * are shared between the caller and the background sends, and each public send overwrites them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.AppRec.V2004_11_20;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.M97.V2018_07_01;
using VALMEBEX.Client.Framework;
using CV = FM.Common.DataModel.AppRec.V2004_11_20.CV;

namespace FM.Client.ViewModel.HelperClasses.S00
{
    public class RfQueryHandler : IRfQueryHandler
    {        
        private static readonly I18NProperties I18N = I18NProperties.Instance;

        private readonly IViewNavigator navigator;
        private readonly IS60ProgressPresenter s60ProgressPresenter;
        private readonly IS44SignMsgHeadPresenter s44Presenter;
        private readonly IM95SenderService m95SenderService;
        private readonly IClock clock;
        private readonly IConfigurationService configurationService;
        private readonly IMessageRequestService messageRequestService;
        private readonly IM911SenderService m911SenderService;
        private readonly IM97SenderService m97SenderService;
        private readonly IServiceLocator locator;
        private readonly IProcessSamstemmingService processSamstemmingService;
        private readonly IS109HandleLookupStatusPresenter handleLookupStatusPresenter;

        /// <summary>
        /// Answer from the single-message M9.7 send, written by SendM97Message on a background
        /// thread and read by ProcessM97Response once m97HasBeenSentResetEvent is set; it stays
        /// null when the send failed with a FaultException.
        /// </summary>
        private M97Response m97Response;
        /// <summary>
        /// Raw M9.11 answer, written by SendM911Message on a background thread;
        /// DoSignAndSendMessages clears it to null at the start of each send.
        /// </summary>
        private LookupResponse rfLookupResponse;
        /// <summary>
        /// Last M9.11 answer passed to a lookup handler. Nothing in the send path resets it, so it
        /// can still hold an answer from an earlier call. DoSignAndSendMessagesWithHandling uses it
        /// to decide whether the lookup status presenter gets involved.
        /// </summary>
        private LookupResponse handledRfResponse;
        private IContext patientContext;
        /// <summary>
        /// Each flag is set to true only after a message has been signed and handed to a background
        /// thread, so it marks that an event set by that thread is worth waiting for.
        /// </summary>
        public bool M95IsBeingSent { get; private set; }
        public bool M911IsBeingSent { get; private set; }
        public bool M97IsBeingSent { get; private set; }
        /// <summary>
        /// Each event is Reset before its message is sent and Set by the background send's finally
        /// block, so a waiter is released even when the send throws.
        /// </summary>
        private readonly ManualResetEvent m911HasBeenSentResetEvent = new ManualResetEvent(false);
        private readonly ManualResetEvent m95HasBeenSentResetEvent = new ManualResetEvent(false);
        private readonly ManualResetEvent m97HasBeenSentResetEvent = new ManualResetEvent(false);
        /// <summary>
        /// Session returned by the M9.5 send. ProcessM95Response fetches prescriptions only while
        /// it is non-null and clears it after one fetch.
        /// </summary>
        private Guid? m95SessionId;
        /// <summary>
        /// True when both an M9.11 and an M9.5 were due for this send. It is read by the background
        /// M9.11 send and by the answer processing to choose combined handling through the
        /// reconciliation service.
        /// </summary>
        private bool m95AndM911AreToBeSent;

        public RfQueryHandler(IViewNavigator navigator, IS60ProgressPresenter s60ProgressPresenter, IS44SignMsgHeadPresenter s44Presenter, IM95SenderService m95SenderService, IClock clock, IConfigurationService configurationService, 
            IMessageRequestService messageRequestService, IM911SenderService m911SenderService, IM97SenderService m97SenderService, IServiceLocator locator, 
            IProcessSamstemmingService processSamstemmingService, IS109HandleLookupStatusPresenter handleLookupStatusPresenter)
        {
            this.navigator = navigator;
            this.s60ProgressPresenter = s60ProgressPresenter;
            this.s44Presenter = s44Presenter;
            this.m95SenderService = m95SenderService;
            this.clock = clock;
            this.configurationService = configurationService;
            this.messageRequestService = messageRequestService;
            this.m911SenderService = m911SenderService;
            this.m97SenderService = m97SenderService;
            this.locator = locator;
            this.processSamstemmingService = processSamstemmingService;
            this.handleLookupStatusPresenter = handleLookupStatusPresenter;            
        }

        /// <summary>
        /// Same as SendM911AndM95, but when no M9.11 answer is settled, the lookup status presenter
        /// can trigger repeated forced lookups; returns the flag from the last
        /// DoSignAndSendMessages run.
        /// </summary>
        public bool SendM911AndM95WithHandling(IContext context, IList<string> referenceNumbers, bool forceSending, bool isRegisteringAsLibAnsvarlig, bool isAutomaticLookup, Action<LookupResponse, bool, IList<string>> rfLookupResponseHandler, Action<RfResponse, bool> m95ResponseHandler)
        {
            InitDebugLog("starting SendM911AndM95 with handling");
            return DoSignAndSendMessagesWithHandling(context, referenceNumbers, true, forceSending, isRegisteringAsLibAnsvarlig, isAutomaticLookup, rfLookupResponseHandler, m95ResponseHandler);

        }
        /// <summary>
        /// Limited lookup: unlike SendM911AndM95 it always passes false for registering as
        /// responsible, and it takes the M9.5 callback before the lookup callback.
        /// </summary>
        public bool SendLimitedQuery(IContext context, IList<string> referenceNumbers, bool forceSending, bool isAutomaticLookup, Action<RfResponse, bool> m95ResponseHandler, Action<LookupResponse, bool, IList<string>> rfLookupResponseHandler)
        {
            InitDebugLog("starting SendM95 (Limited RF Lookup)");
            return DoSignAndSendMessages(context, referenceNumbers, true, forceSending, false, isAutomaticLookup, rfLookupResponseHandler, m95ResponseHandler);
        }

        public bool SendLimitedQueryWithHandling(IContext context, IList<string> referenceNumbers, bool forceSending, bool isAutomaticLookup, Action<RfResponse, bool> processM95Response, Action<LookupResponse, bool, IList<string>> processM911Response)
        {
            InitDebugLog("starting SendM95 (Limited RF Lookup) with handling");
            return DoSignAndSendMessagesWithHandling(context, referenceNumbers, true, forceSending, false, isAutomaticLookup, processM911Response, processM95Response);
        }

        public bool SendM911AndM95(IContext context, IList<string> referenceNumbers, bool forceSending, bool isRegisteringAsLibAnsvarlig, bool isAutomaticLookup, Action<LookupResponse, bool, IList<string>> rfLookupResponse, Action<RfResponse, bool> m95ResponseHandler)
        {
            InitDebugLog("starting SendM911AndM95");
            return DoSignAndSendMessages(context, referenceNumbers, true, forceSending, isRegisteringAsLibAnsvarlig, isAutomaticLookup, rfLookupResponse, m95ResponseHandler);
        }

        /// <summary>
        /// Fetches deliveries for one prescription and blocks until the answer arrives; the handler
        /// is called exactly once with the answer, or with null when nothing was sent.
        /// </summary>
        public void SendM97(IContext context, string prescriptionRfId, Action<M97Response> m97ResponseHandler)
        {
            InitDebugLog("starting SendM97 (Fetch deliveries)");
            patientContext = context;
            M97IsBeingSent = false;
            m97Response = null;

            try
            {
                // Reset before requesting the message so that a Set left over from the previous
                // call's finally block does not release the wait early.
                m97HasBeenSentResetEvent.Reset();

                MsgHead m97Unsigned = messageRequestService.RequestUnsignedM97(context.Patient.Id, context.ResponsibleWard, prescriptionRfId, configurationService.RfCompressionThreshold);
                // A null message or a changed navigator context ends the call here; the finally
                // block still reports null to the handler.
                if (m97Unsigned == null || patientContext != navigator.CurrentContext)
                    return;

                SignAndSendM97(m97Unsigned);
                
                // M97IsBeingSent is only true when signing produced a message and the context was
                // unchanged; otherwise there is no background send and no event to wait for.
                if (M97IsBeingSent)
                {
                    Wait(m97HasBeenSentResetEvent, "m9.7");
                    ProcessM97Response(m97ResponseHandler);
                }
            }
            finally
            {
                // Leaves the event signalled after the call, so nothing later blocks on it until
                // the next Reset.
                m97HasBeenSentResetEvent.Set();
                if (!M97IsBeingSent)
                {
                    m97ResponseHandler.Invoke(null);
                }
            }
        }

        /// <summary>
        /// Fetches deliveries for several prescriptions without waiting: each signed M9.7 is sent
        /// on its own background thread, and the handler is called once per successful answer,
        /// tagged with the prescription id read from that message.
        /// </summary>
        public void SignAndSendM97Messages(IContext context, IList<string> prescriptionRfIds, Action<string, IList<DeliveryDetail>, bool?> signAndSendM97ResponseHandler)
        {
            InitDebugLog("starting SignAndSendM97Messages (Fetch deliveries)");
            patientContext = context;

            IList<MsgHead> m97Messages = messageRequestService.RequestUnsignedM97(context.Patient.Id, context.ResponsibleWard, prescriptionRfIds, configurationService.RfCompressionThreshold);
            // An empty request list or a context switch during the request stops the batch before
            // any signing.
            if (m97Messages == null || !m97Messages.Any() || patientContext != navigator.CurrentContext)
                return;

            try
            {
                // All messages are signed in one silent call; only the messages it returns are
                // sent, so an empty or null result sends nothing.
                IList<MsgHead> sentSignedm97Messages = s44Presenter.SilentSignMessages(m97Messages);
                if (sentSignedm97Messages != null && sentSignedm97Messages.Any())
                {
                    foreach (MsgHead m97Message in sentSignedm97Messages)
                    {
                        // Answers can arrive in any order, because each message is sent
                        // independently.
                        SendM97FromBatch(m97Message, signAndSendM97ResponseHandler);
                    }
                }
            }
            catch(Exception)
            {

            }
        }

        /// <summary>
        /// Repeats DoSignAndSendMessages while the lookup status presenter asks for a new lookup.
        /// Example: the first run returns false with a handled answer, and the presenter returns
        /// Continue and TriggerNewRfLookup both true with new reference numbers. The loop then runs
        /// again with forceSending true. Once it returns Continue false, the loop ends and false is
        /// returned.
        /// </summary>
        private bool DoSignAndSendMessagesWithHandling(IContext context, IList<string> referenceNumbers, bool sendM95, bool forceSending, bool isRegisteringAsLibAnsvarlig,
            bool isAutomaticLookup, Action<LookupResponse, bool, IList<string>> rfLookupResponseHandler, Action<RfResponse, bool> m95ResponseHandler)
        {
            bool m911HasBeenSent = false;
            bool shouldHandle = true;
            while (shouldHandle)
            {
                // Reaching the else branch, either because the run returned true or because no
                // answer was ever handled, ends the loop with true.
                if (DoSignAndSendMessages(context, referenceNumbers, sendM95, forceSending, isRegisteringAsLibAnsvarlig, isAutomaticLookup, rfLookupResponseHandler, m95ResponseHandler) == false && handledRfResponse != null)
                {
                    LookupStatusHandling createNewNewLookup = handleLookupStatusPresenter.HandleRfLookup(handledRfResponse, context);
                    // Once a new lookup has been triggered, forceSending stays true on every later
                    // pass, so the recency checks in ShouldM911BeSent and DoSignAndSendMessages no
                    // longer skip sending.
                    forceSending |= createNewNewLookup.TriggerNewRfLookup;
                    // Both flags are needed: a presenter result that continues without a new
                    // lookup ends the loop just as a cancel does.
                    shouldHandle =
                        createNewNewLookup.Continue &&
                        createNewNewLookup.TriggerNewRfLookup;
                    referenceNumbers = createNewNewLookup.ReferenceNumbers;    
                }
                else
                {
                    shouldHandle = false;
                    m911HasBeenSent = true;
                }
            }
            return m911HasBeenSent;
        }

        /// <summary>
        /// Sends M9.11 and/or M9.5 for the context, waits for the answers, and passes them to the
        /// handlers. It returns true when an M9.11 was due but signing yielded no message, in which
        /// case no M9.5 is signed either. It returns false when the unsigned messages could not be
        /// obtained, or when the M9.11 was sent or not due.
        /// </summary>
        private bool DoSignAndSendMessages(IContext context, IList<string> referenceNumbers, bool sendM95, bool forceSending, bool isRegisteringAsLibAnsvarlig, bool isAutomaticLookup, Action<LookupResponse, bool, IList<string>> rfLookupResponseHandler, Action<RfResponse, bool> m95ResponseHandler)
        {
            InitDebugLog("Starting sending both m95 and m911");
            patientContext = context;
            M911IsBeingSent = false;
            M95IsBeingSent = false;
            m95SessionId = null;
            rfLookupResponse = null;

            bool m911HasBeenSent;

            try
            {
                // ShouldM911BeSent also overwrites patientContext through GetLatestRfLookupInfo,
                // but with the same context already stored above.
                bool shouldSendM911 = ShouldM911BeSent(forceSending);
                bool m95WasRecentlySent = GetLatestRfLookupInfo(patientContext).Item1;
                // Example: with forceSending false and an M9.5 sent within OpenSamstemmingTimeout,
                // Item1 is true, so neither an M9.5 nor an M9.11 is sent.
                bool shouldSendM95 = sendM95 && (forceSending || !m95WasRecentlySent);

                // Must be set before the M9.11 is sent, because the background send reads it to
                // build its request.
                m95AndM911AreToBeSent = shouldSendM911 && shouldSendM95;

                // The service is told whether an M9.11 is wanted; the M9.5 is requested
                // regardless, and SignAndSendM95 drops it if it is not due.
                bool unsignedMessagesSucceeded = GetUnsignedMessages(referenceNumbers, shouldSendM911, out MsgHead unsignedM911, out MsgHead unsignedM95);
                if (!unsignedMessagesSucceeded)
                {
                    return false;
                }

                // Both events are reset only after the messages were obtained. On the early return
                // above they stay set, and the finally block sets them again anyway.
                m911HasBeenSentResetEvent.Reset();
                m95HasBeenSentResetEvent.Reset();

                // Signing the M9.11 first means a cancelled M9.11 signature also prevents the M9.5
                // from being signed.
                m911HasBeenSent = SignAndSendM911(unsignedM911, isRegisteringAsLibAnsvarlig, shouldSendM911, isAutomaticLookup);
                // Checked before SignAndSendM95 tests whether the M9.5 is due, so a cancelled
                // M9.11 signature also stops a due M9.5.
                if (sendM95 && m911HasBeenSent == false)
                {
                    SignAndSendM95(unsignedM95, shouldSendM95);
                }

                // The progress dialog is shown only when at least one background send started, and
                // the finally block closes it under the same condition.
                if (M911IsBeingSent || M95IsBeingSent)
                {
                    Debug("show progress dialog");
                    s60ProgressPresenter.ShowProgressDialogAndDoNothing(I18N.S00RFLookupTitle, true);
                    S60ProgressViewModel.ReportProgress(I18N.S00RFLookupMessage);
                }

                // Both answers are combined only when both messages are in flight; otherwise each
                // answer is processed on its own, M9.11 first, and an M9.11 sent to be combined
                // (its M9.5 was not signed) is reconciled without an M9.5 answer.
                if (M911IsBeingSent && M95IsBeingSent && m911HasBeenSent == false)
                {
                    WaitForBoth(m911HasBeenSentResetEvent, m95HasBeenSentResetEvent, "M9.11 and M9.5");
                    ProcessM911AndM95Response(rfLookupResponseHandler, m95ResponseHandler, context.Patient.Id, isRegisteringAsLibAnsvarlig, isAutomaticLookup, referenceNumbers);
                }
                else
                {
                    // Reached when only one message is in flight, or when the M9.11 signature was
                    // cancelled.
                    if (M911IsBeingSent)
                    {
                        Wait(m911HasBeenSentResetEvent, "M9.11");
                        // If both messages were due but the M9.5 was not signed, the M9.11 answer
                        // still goes through reconciliation; m95SessionId is then null.
                        if (m95AndM911AreToBeSent)
                            ProcessM911AndM95Response(rfLookupResponseHandler, m95ResponseHandler, context.Patient.Id, isRegisteringAsLibAnsvarlig, isAutomaticLookup, referenceNumbers);
                        else
                            ProcessM911Response(rfLookupResponseHandler);
                    }

                    // With an M9.11 in flight as well, the M9.5 answer may already have been
                    // fetched and cleared in the combined processing, making this a no-op.
                    if (M95IsBeingSent)
                    {
                        Wait(m95HasBeenSentResetEvent, "M9.5");
                        ProcessM95Response(m95ResponseHandler, false, false, context.Patient.Id, true, referenceNumbers);
                    }
                }
            }
            finally
            {
                // Captured before the flags are cleared, because the dialog must only be closed if
                // it was opened.
                bool wasSendingAtLeastOne = M911IsBeingSent || M95IsBeingSent;
                M95IsBeingSent = M911IsBeingSent = false;
                if (wasSendingAtLeastOne)
                {
                    Debug("close progress dialog");
                    s60ProgressPresenter.CloseProgressDialog();
                }
                // Leaves both events signalled between calls, so a stray wait outside a send
                // returns at once.
                m95HasBeenSentResetEvent.Set();
                m911HasBeenSentResetEvent.Set();
            }
            // Only reached when the try block finished; on the early return false is returned
            // directly.
            return m911HasBeenSent;
        }

        /// <summary>
        /// Hands the blocking wait on both handles to DispatcherHelper to run on a separate thread,
        /// while this method waits for it to return.
        /// </summary>
        private void WaitForBoth(WaitHandle m911Wait, WaitHandle m95Wait, string name)
        {
            Debug("waiting for " + name + "...");
            DispatcherHelper.ExecuteOnSeparateThreadAndWaitForReturn(() => WaitFor(m911Wait, m95Wait, name));
        }

        /// <summary>
        /// Sends one signed M9.7 on a background thread without blocking the caller; the handler is
        /// invoked from the completion callback only when the send succeeded and produced a
        /// non-null answer.
        /// </summary>
        private void SendM97FromBatch(MsgHead m97Message, Action<string, IList<DeliveryDetail>, bool?> m97ResponseHandler)
        {
            DispatcherHelper.ExecuteOnSeparateThread(() => SendM97FromBatch(m97Message),
                result =>
                {
                    if (result.Successful && result.Value != null)
                    {
                        ProcessM97BatchResponse(m97ResponseHandler, GetRfIdFromM97Message(m97Message), result.Value.DeliveryDetails, result.Value.IsComplete);
                    }
                });
        }

        /// <summary>
        /// Sets M97IsBeingSent only when signing returned a message, so SendM97 waits only when a
        /// background send is actually running.
        /// </summary>
        private void SignAndSendM97(MsgHead unsigendM97)
        {
            if (unsigendM97 != null)
            {
                MsgHead m97Signed = SignM97(unsigendM97);
                if (m97Signed != null)
                {
                    M97IsBeingSent = true;
                    DispatcherHelper.ExecuteOnSeparateThread(() => SendM97Message(m97Signed));
                }
            }
        }

        /// <summary>
        /// The M9.5 is dropped when it is not due or absent; M95IsBeingSent is set only after a
        /// successful signature in an unchanged context.
        /// </summary>
        private void SignAndSendM95(MsgHead unsignedM95, bool shouldSendM95)
        {
            if (shouldSendM95 && unsignedM95 != null)
            {
                MsgHead m95Signed = SignM95(unsignedM95);
                if (m95Signed != null)
                {
                    M95IsBeingSent = true;
                    DispatcherHelper.ExecuteOnSeparateThread(() => SendM95Message(m95Signed));
                }
            }
        }

        /// <summary>
        /// Returns true only when an M9.11 was due and present but signing returned null
        /// (cancelled, or the context changed); in every other case it returns false.
        /// </summary>
        private bool SignAndSendM911(MsgHead unsignedM911, bool isRegisteringAsLibAnsvarlig, bool shouldSendM911, bool isAutomaticLookup)
        {
            bool m911HasBeenSent = false;
            if (shouldSendM911 && unsignedM911 != null)
            {
                MsgHead signedM911 = SignM911(unsignedM911);
                // A null signature is what the caller treats as a reason to skip the M9.5.
                m911HasBeenSent = signedM911 == null;
                if (!m911HasBeenSent)
                {
                    M911IsBeingSent = true;
                    DispatcherHelper.ExecuteOnSeparateThread(() => SendM911Message(signedM911, isRegisteringAsLibAnsvarlig, isAutomaticLookup));
                }                
            }
            return m911HasBeenSent;
        }

        /// <summary>
        /// Example: a patient with neither fnr nor dnr never gets an M9.11. Otherwise one is sent
        /// if forced, or if no M9.5 was sent within OpenSamstemmingTimeout; the M9.5 timestamp
        /// governs both messages.
        /// </summary>
        private bool ShouldM911BeSent(bool forceSending)
        {
            return patientContext != null &&
                !patientContext.Patient.Patient.HasNoFnrAndDnr &&
                (forceSending || !GetLatestRfLookupInfo(patientContext).Item1);
        }

        /// <summary>
        /// Item1 of the service result is the M9.5 and Item2 the M9.11. Both out values are null
        /// when the service returns null.
        /// </summary>
        private bool GetUnsignedMessages(IList<string> referenceNumbers, bool sendM911, out MsgHead unsignedM911, out MsgHead unsignedM95)
        {
            Tuple<MsgHead,MsgHead> resultMessages = messageRequestService.RequestUnsignedM95M911(patientContext.Patient.Id, patientContext.ResponsibleWard, referenceNumbers, sendM911, configurationService.RfCompressionThreshold);

            unsignedM95 = resultMessages?.Item1;
            unsignedM911 = resultMessages?.Item2;

            // Returns false when the service returned nothing, or when the user moved to another
            // context while the request ran.
            return resultMessages != null && patientContext == navigator.CurrentContext;
        }

        /// <summary>
        /// Each Sign method returns null when it was given null, when the presenter returns null,
        /// or when the navigator context changed during signing, so callers need only one null
        /// check.
        /// </summary>
        private MsgHead SignM97(MsgHead m97Unsigned)
        {
            MsgHead m97Signed = null;
            if (m97Unsigned != null)
            {
                m97Signed = s44Presenter.SignM97Message(m97Unsigned);
                Debug("done signing M97");
                // Signing can take user interaction, so the context is checked again afterwards,
                // and a message signed for a patient no longer shown is discarded.
                if (patientContext != navigator.CurrentContext)
                {
                    Debug("context has changed - cancelling");
                    return null;
                }
            }
            return m97Signed;
        }
        
        private MsgHead SignM911(MsgHead m911Unsigned)
        {
            MsgHead m911Signed = null;
            if (m911Unsigned != null)
            {
                m911Signed = s44Presenter.SignM911Message(m911Unsigned);
                Debug("done signing M911");
                if (patientContext != navigator.CurrentContext)
                {
                    Debug("context has changed - cancelling");
                    return null;

                }
            }
            return m911Signed;
        }

        private MsgHead SignM95(MsgHead unsignedM95)
        {
            MsgHead m95Signed = null;
            if (unsignedM95 != null)
            {
                m95Signed = s44Presenter.SignM95Message(unsignedM95);
                Debug("done signing M95");
                if (patientContext != navigator.CurrentContext)
                {
                    Debug("context has changed - cancelling");
                    return null;    
                }
            }
            return m95Signed;
        }

        /// <summary>
        /// Runs on a background thread; the finally block sets the event in every outcome, so
        /// SendM97's wait always ends.
        /// </summary>
        private void SendM97Message(MsgHead signedMessage)
        {
            try
            {
                Debug("sending M97 in background...");
                m97Response = m97SenderService.SendM97(signedMessage, patientContext.Patient.Id);
                Debug("sending M97 in background successful");
            }
            catch (AggregateException ex)
            {
                Debug("AggregateException thrown while sending M97 in background: " + ex.Message);
                // A FaultException inside the AggregateException leaves m97Response null, and the
                // handler then receives null.
                if (ex.InnerException is FaultException)
                {
                    return;
                }
                Debug("not FaultException: re-throwing");
                // Other exceptions propagate on the background thread after the finally block has
                // released the waiter.
                throw;
            }
            finally
            {
                Debug("triggering m97HasBeenSentResetEvent");
                m97HasBeenSentResetEvent.Set();
            }
        }
        
        /// <summary>
        /// Runs on a background thread for one batch message. It returns the answer only if one
        /// arrived and the context is unchanged; on any exception it returns null, so no handler is
        /// called for that prescription.
        /// </summary>
        private M97Response SendM97FromBatch(MsgHead signedMessage)
        {
            try
            {
                string m97Rfid = GetRfIdFromM97Message(signedMessage);
                Debug($"sending M97 for {m97Rfid} in background...");
                // The sender is resolved from the locator on each call rather than taken from the
                // injected field.
                IM97SenderService m97SenderService = locator.Get<IM97SenderService>();
                M97Response m97Response = m97SenderService.SendM97(signedMessage, patientContext.Patient.Id);
                Debug($"sending M97 for {m97Rfid} in background successful");

                // A context switch while the send was in flight discards the answer.
                if (m97Response != null && patientContext == navigator.CurrentContext)
                {
                    return m97Response;
                }
            }
            catch (Exception exception)
            {
                Debug("batch sending m97, silent exception: " + exception);
            }
            return null;
        }

        /// <summary>
        /// The id comes from the single M97 document inside the message; it is null if the message
        /// has no such document.
        /// </summary>
        private static string GetRfIdFromM97Message(MsgHead m97)
        {
            M97 m97Document = m97.FindSingleDocument<M97>();

            return m97Document?.ReseptId;
        }

        /// <summary>
        /// Stores the returned session id, which ProcessM95Response later uses to fetch
        /// prescriptions; after a FaultException the id stays null and no fetch happens.
        /// </summary>
        private void SendM95Message(MsgHead signedMessage)
        {
            try
            {
                Debug("sending M95 in background...");
                m95SessionId = m95SenderService.SendM95(signedMessage, patientContext.Patient.Id);
                Debug("sending M95 in background successful");
            }
            catch (AggregateException ex)
            {
                Debug("AggregateException thrown while sending M95 in background: " + ex.Message);
                if (ex.InnerException is FaultException)
                {
                    return;
                }
                Debug("not FaultException: re-throwing");
                throw;
            }
            finally
            {
                Debug("triggering m95HasBeenSentResetEvent");
                m95HasBeenSentResetEvent.Set();
            }
        }

        /// <summary>
        /// Stores the lookup answer in rfLookupResponse for the waiting caller; a FaultException
        /// leaves it null, so the processing methods skip the handler.
        /// </summary>
        private void SendM911Message(MsgHead signedMessage, bool isRegisteringAsLibAnsvarlig, bool isAutomaticLookup)
        {
            try
            {
                Debug("sending M911 in background...");
                // The second-to-last argument is true when the M9.11 is sent without an
                // accompanying M9.5.
                rfLookupResponse = m911SenderService.SendM911(signedMessage, patientContext.Patient.Id, isRegisteringAsLibAnsvarlig, !m95AndM911AreToBeSent, isAutomaticLookup);
                Debug("sending M911 in background successful");
            }
            catch (AggregateException ex)
            {
                Debug("AggregateException thrown while sending M911 in background: " + ex.Message);
                if (ex.InnerException is FaultException)
                {
                    return;
                }
                Debug("not FaultException: re-throwing");
                throw;
            }
            finally
            {
                Debug("triggering m911HasBeenSentResetEvent");
                m911HasBeenSentResetEvent.Set();
            }
        }

        /// <summary>
        /// Called from the batch send's completion callback once per successful M9.7 answer; a null
        /// handler is skipped.
        /// </summary>
        private void ProcessM97BatchResponse(Action<string, IList<DeliveryDetail>, bool?> m97BatchResponseHandler, string prescriptionId, IList<DeliveryDetail> deliveryDetails, bool? isDetailCompatible)
        {
            if (m97BatchResponseHandler != null)
            {
                Debug("calling signAndSendM97ResponseHandler");
                m97BatchResponseHandler.Invoke(prescriptionId, deliveryDetails, isDetailCompatible);
                Debug("m97BatchResponseHandlerDone");
            }
        }

        private void ProcessM97Response(Action<M97Response> m97ResponseHandler)
        {
            if (m97ResponseHandler != null)
            {
                Debug("calling m97ResponseHandler");
                m97ResponseHandler.Invoke(m97Response);
                Debug("m97ResponseHandler done");
            }
        }

        /// <summary>
        /// Used when the M9.11 was sent on its own. The handler receives the raw answer with an
        /// empty reference list, and the answer is recorded as handled.
        /// </summary>
        private void ProcessM911Response(Action<LookupResponse, bool, IList<string>> rfLookupResponseHandler)
        {
            if (rfLookupResponse != null && rfLookupResponseHandler != null)
            {
                Debug("calling rfLookupResponseHandler");
                S60ProgressViewModel.ReportProgress(I18N.S01To05ProgressProcessingM911);
                rfLookupResponseHandler.Invoke(rfLookupResponse, false, new List<string>());
                Debug("rfLookupResponse done");
                // Recorded so that DoSignAndSendMessagesWithHandling can pass it to the lookup
                // status presenter.
                handledRfResponse = rfLookupResponse;
            }
        }
        
        /// <summary>
        /// Combines the M9.11 answer with the M9.5 session through the reconciliation service when
        /// both were due, then passes the result to the lookup handler. The M9.5 answer is fetched
        /// only when no second lookup is expected. Nothing happens if the lookup handler or the raw
        /// answer is null.
        /// </summary>
        private void ProcessM911AndM95Response(Action<LookupResponse, bool, IList<string>> rfLookupResponseHandler, Action<RfResponse, bool> m95ResponseHandler, Guid patientId, bool isRegisteringAsLibansvarlig, bool isAutomaticLookup, IList<string> referenceNumbers)
        {
            if (rfLookupResponseHandler != null && rfLookupResponse != null)
            {
                LookupResponse processedRfLookupResponse = rfLookupResponse;
                // Errors on the raw answer are copied first, because the reconciliation service
                // returns a new response object.
                List<CV> preErrors = processedRfLookupResponse.ErrorMessages.ToList();

                if (m95AndM911AreToBeSent)
                {
                    Debug("fetching m911 response");
                    // m95SessionId is null here when the M9.5 was due but not signed.
                    processedRfLookupResponse = processSamstemmingService.HandleRfLookup(processedRfLookupResponse.M911MsgId, m95SessionId, patientId, isRegisteringAsLibansvarlig, isAutomaticLookup, referenceNumbers);
                    Debug("done fetching m911 response");

                    // The earlier errors are appended to the reconciled answer so the handler
                    // still sees them.
                    if (processedRfLookupResponse != null && preErrors.Any())
                    {
                        foreach (CV preError in preErrors)
                        {
                            processedRfLookupResponse.AddError(preError);
                        }
                    }
                }
                Debug("calling rfLookupResponseHandler");
                S60ProgressViewModel.ReportProgress(I18N.S01To05ProgressProcessingM911);
                rfLookupResponseHandler.Invoke(processedRfLookupResponse, false, referenceNumbers);
                Debug("rfLookupResponseHandler done");

                // Example: raw errors containing only the patient-reservation code still allow the
                // M9.5 fetch, but any other error blocks it.
                if (m95ResponseHandler != null && (preErrors.Any(e => e.V == CodingSystems.EReseptErrorCodes.PatientReservations.V) || !preErrors.Any()))
                {
                    // Both of the below conditions mean that there will not be a second RF lookup, which means that we should fetch the M95 response
                    if (processedRfLookupResponse.SamstemmingNeeded == false || processedRfLookupResponse.PatientReservations == true || processedRfLookupResponse.RfHasLockedPrescriptions == true)
                    {
                        // Alerts are suppressed for this fetch; the M251/M252 flags come from the
                        // reconciled answer.
                        ProcessM95ResponseAfterSamstemming(m95ResponseHandler, patientId, processedRfLookupResponse.IncludedM251, processedRfLookupResponse.IncludedM252, false, referenceNumbers);
                    }
                    
                }
                // The reconciled answer, not the raw one, is what the status presenter later
                // handles.
                handledRfResponse = processedRfLookupResponse;
            }
        }

        public void ProcessM95ResponseAfterSamstemming(Action<RfResponse, bool> m95ResponseHandler, Guid patientId, bool includedM251, bool includedM252, bool showM95Alerts, IList<string> referenceNumbers)
        {
            if (m95ResponseHandler != null)
            {
                Debug("calling m95ResponseHandler");
                ProcessM95Response(m95ResponseHandler, includedM251, includedM252, patientId, showM95Alerts, referenceNumbers);
                Debug("m95ResponseHandler done");
            }
        }

        /// <summary>
        /// Fetches the prescriptions once per session. The id is cleared right after the fetch, so
        /// a second call for the same lookup does nothing until a new session id is set.
        /// </summary>
        private void ProcessM95Response(Action<RfResponse, bool> m95ResponseHandler, bool includedM251, bool includedM252, Guid patientId, bool showM95Alerts, IList<string> referenceNumbers)
        {
            if (m95SessionId != null)
            {
                Debug("fetching m95Response...");
                RfResponse m95Response = m95SenderService.GetPrescriptionsForPatient(patientId, m95SessionId.Value, includedM251, includedM252, referenceNumbers);
                // Cleared even when the fetch returns null, so a failed fetch is not retried.
                m95SessionId = null;
                Debug("done fetching m95Response");

                if (m95Response != null && m95ResponseHandler != null)
                {
                    Debug("calling m95ResponseHandler");
                    S60ProgressViewModel.ReportProgress(I18N.S01To05ProgressProcessingM95);
                    m95ResponseHandler.Invoke(m95Response, showM95Alerts);
                    Debug("m95ResponseHandler done");
                }
            }
        }

        /// <summary>
        /// Lets a caller supply a session id so that a later ProcessM95ResponseAfterSamstemming
        /// call has something to fetch.
        /// </summary>
        public void SetM95SessionId(Guid m95sessionIdentifier)
        {
            m95SessionId = m95sessionIdentifier;
        }

        /// <summary>
        /// Waits for the M9.11 handle first and then the M9.5 handle; the order does not matter,
        /// because it returns only after both are set.
        /// </summary>
        private void WaitFor(WaitHandle m911Wait, WaitHandle m95Wait, string name)
        {
            m911Wait.WaitOne();
            m95Wait.WaitOne();
            Debug("done waiting for " + name);
        }

        /// <summary>
        /// Single-handle version of WaitForBoth, again run through DispatcherHelper on a separate
        /// thread.
        /// </summary>
        private void Wait(WaitHandle eventToWaitFor, string name)
        {
            Debug("waiting for " + name + "...");
            DispatcherHelper.ExecuteOnSeparateThreadAndWaitForReturn(() => WaitFor(eventToWaitFor, name));
        }

        private void WaitFor(WaitHandle eventToWaitFor, string name)
        {
            eventToWaitFor.WaitOne();
            Debug("done waiting for " + name);
        }

        /// <summary>
        /// Item1 is true when the last M9.5 was sent no longer ago than OpenSamstemmingTimeout;
        /// Item2 is true when the last lookup included M251 or M252. This also overwrites
        /// patientContext.
        /// </summary>
        public Tuple<bool, bool> GetLatestRfLookupInfo(IContext context)
        {
            patientContext = context;
            // Example: with a 30-minute timeout and the last M9.5 sent 20 minutes ago, Item1 is
            // true; with no recorded time, it is false.
            bool m95IsRecent = patientContext?.Patient?.LastM95Time != null &&
                clock.Now - patientContext.Patient.LastM95Time.Value <= configurationService.OpenSamstemmingTimeout;

            // Missing context, patient or flag values count as false.
            bool rfLookupHadM251 = context?.Patient?.LastRfLookupWithM251 == true;
            bool rfLookupHadM252 = context?.Patient?.LastRfLookupWithM252 == true;

            return new Tuple<bool, bool>(m95IsRecent, rfLookupHadM251 || rfLookupHadM252);
        }

        private void InitDebugLog(string message)
        {
             
        }

        private void Debug(string message)
        {
            
        }
	}
}
