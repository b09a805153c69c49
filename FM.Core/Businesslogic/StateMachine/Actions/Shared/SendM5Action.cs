/*
 * Sends an M5 recall for an item in M5Pending or M5Failed and stores the outcome on the item.
 * After validating the outgoing message head and clearing earlier M5 errors, it may first accept a
 * draft, either the head of the history chain or the item itself. It then sends the M5 to the
 * prescription intermediary, and the reply's message head, AppRec status and error code decide the
 * new state. Any exception in that block sets M5Failed with a technical error instead. Finally the
 * item is saved with flags derived from the outcome, and doctor messages are refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Core.Businesslogic.Resept;
using FM.Core.Businesslogic.ReseptFormidler;
using FM.Core.Exceptions;
using FM.Core.MailBox;
using FM.Core.Repositories;
using FM.Common.ClientServerApi.Faults;
using FM.Common.DataModel;
using FM.Common.DataModel.AppRec;
using FM.Common.DataModel.AppRec.V2004_11_20;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.MsgHead;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.XmlDsig.V2000_09;
using FM.Common.DataModel.M52.V2013_12_01;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    public class SendM5Action : ISendM5Action
    {
        readonly IReseptformidlerWebService webService;
        readonly IVibItemRepository vibItemRepository;
        readonly IMsgHeadValidator validator;
        readonly ISigningQueueManager queueManager;
        readonly IMailSender mailSender;
        readonly IUserInformation userInformation;
        readonly IUserRepository userRepository;
        readonly IPatientRepository patientRepository;
        readonly IRfPrescriptionFetcher rfPrescriptionFetcher;
        readonly IServerConfiguration serverConfiguration;
        readonly IStateMachineProvider stateMachineProvider;
        /// <summary>
        /// Error codes matched against the Oid error in an AppRec. A code in this list makes an
        /// error reply count as a successful recall.
        /// </summary>
        private static readonly IList<string> recallErrorCodesToIgnore = new List<string>(new[]
        {
            "13",
            "14",
            "16",
            "65"
        });
        /// <summary>
        /// An Oid error with this code moves the item back to InRf instead of RecalledRf.
        /// </summary>
        private static readonly IList<string> recallErrorCodesThatSendPrescriptionToInRfState = new List<string>(new[]
        {
            "15"
        });
        /// <summary>
        /// Oid errors with these codes move the item to NotInRf.
        /// </summary>
        private static readonly IList<string> recallErrorCodesThatSendPrescriptionToNotInRfState = new List<string>(new[]
        {
            "1",
            "12",
            "61"
        });

        public SendM5Action(IReseptformidlerWebService webService, IVibItemRepository vibItemRepository, IMsgHeadValidator validator, ISigningQueueManager queueManager, IMailSender mailSender, IUserInformation userInformation, IUserRepository userRepository, IPatientRepository patientRepository, IRfPrescriptionFetcher rfPrescriptionFetcher, IServerConfiguration serverConfiguration, IStateMachineProvider stateMachineProvider)
        {
            this.webService = webService;
            this.queueManager = queueManager;
            this.validator = validator;
            this.vibItemRepository = vibItemRepository;
            this.mailSender = mailSender;
            this.userInformation = userInformation;
            this.userRepository = userRepository;
            this.patientRepository = patientRepository;
            this.rfPrescriptionFetcher = rfPrescriptionFetcher;
            this.serverConfiguration = serverConfiguration;
            this.stateMachineProvider = stateMachineProvider;
        }

        /// <summary>
        /// persistM5 adds the UpdateFrFolder flag to the final save. Null items and items in other
        /// states throw before anything is changed or saved.
        /// </summary>
        public void SendM5(VibItem item, bool persistM5)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item", "Prescription to be recalled has not been specified.");
            }
            if (!(item.CurrentState == VibItemStates.M5Pending) && !(item.CurrentState == VibItemStates.M5Failed))
            {
                var message = string.Format("SendM5 can only be called for items in the M5Pending or M5Failed state, state is '{0}'", item.CurrentState);
                throw new ArgumentException(message, "item");
            }

            // Both checks run outside the try block, so if either throws, the item is neither
            // changed nor saved.
            validator.AssertIsValid(item.M5Info.OutgoingMsgHead);
            validator.AssertSignature(item.M5Info.OutgoingMsgHead);

            // Earlier M5 errors are cleared so that only the outcome of this attempt is stored.
            item.ErrorInfo = item.ErrorInfo ?? new ErrorInfo();
            item.ErrorInfo.M5RfError = null;
            item.ErrorInfo.M5TechnicalError = null;
            var sentToFr = false;
            try
            {
                // When approval is not required and the item is not head of its chain, a draft or
                // link-draft head of chain is accepted before sending, if its state machine allows
                // it. Exceptions from these calls also land in the catch below and set M5Failed.
                if (!(serverConfiguration.DraftPrescriptionsRequireApproval || item.IsHeadOfHistoryChain))
                {
                    var headOfChain = vibItemRepository.LoadHeadOfHistoryChain(item.HistoryGroupId);
                    if (headOfChain != null && (headOfChain.IsDraft || FM.Common.ClientServerApi.VibItemDraftStates.IsLinkDraft(headOfChain.CurrentDraftState)))
                    {
                        var headOfChainSm = stateMachineProvider.GetStateMachineForItem(headOfChain, false, false, false, false, false);
                        if (headOfChainSm.CanAccept)
                            headOfChainSm.Accept(userInformation.User.Id);
                    }
                }
                else if (!serverConfiguration.DraftPrescriptionsRequireApproval && item.PrescriptionProperties.IsDraftRecall)
                {
                    var itemSm = stateMachineProvider.GetStateMachineForItem(item, false, false, false, false, false);
                    if (itemSm.CanAccept)
                        itemSm.Accept(userInformation.User.Id);
                }

                // Send recall 
                var response = webService.ProcessM5(item.M5Info.OutgoingMsgHead, item.PatientId);

                var appRec = response.AppRec;
                var msgHead = response.MsgHead;

                // The first error whose coding system is the Oid is taken. It is null when there
                // is no AppRec or no such error.
                var errorFromOid = appRec?.Error.Where(cv => cv.S == EReseptErrorCodes.Oid).FirstOrDefault();

                // The recall counts as successful when a message head came back, when the AppRec
                // is OK, or when its Oid error code is one of the ignored codes. For example, an
                // AppRec with error code 13 still leads to RecalledRf.
                if (msgHead != null || (appRec != null && appRec.Status == AppRecStatus.Ok) || (appRec != null && appRec.Status != AppRecStatus.Ok && errorFromOid != null && recallErrorCodesToIgnore.Contains(errorFromOid.V)))
                {
                    // Both outcomes below end in RecalledRf. Only the receipt status decides
                    // whether the recall is marked as still in progress.
                    var kvittering = msgHead != null && msgHead.ExistsSingleDocumentOfType<KvitteringTilbakekalling>() ? msgHead.FindSingleDocument<KvitteringTilbakekalling>() : null;
                    if (kvittering != null && kvittering.Status.V == M52Status.ReseptUnderEkspedering.V)
                    {
                        // Set recall in progress (item will be recalled on next import)
                        item.NotRecalledInRF = true;
                        item.ReseptStatus = ReseptStatus.UnderEkspedering;
                    }
                    else
                    {
                        // RF reported PrescriptionRecalled
                        item.ReseptStatus = ReseptStatus.Tilbakekalt;
                    }
                    item.CurrentState = VibItemStates.RecalledRf;
                }
                else if (errorFromOid != null && recallErrorCodesThatSendPrescriptionToInRfState.Contains(errorFromOid.V))
                {
                    item.CurrentState = VibItemStates.InRf;
                }
                else if (errorFromOid != null && recallErrorCodesThatSendPrescriptionToNotInRfState.Contains(errorFromOid.V))
                {
                    item.CurrentState = VibItemStates.NotInRf;
                }
                else
                {
                    // Any other reply sends the item back to M5Pending, so it can be signed and
                    // sent again.
                    item.CurrentState = VibItemStates.M5Pending;
                    item.M5Info.OutgoingMsgHead.Signature = null; // Not reusable
                }

                if (errorFromOid != null)
                {
                    item.ErrorInfo.M5RfError = new M5RfError { AppRec = appRec };
                    // An Oid error is stored even when the recall counted as successful. sentToFr
                    // is true only when the error moved the item somewhere other than RecalledRf.
                    // For example, code 15 gives InRf, and the save then gets AllowUndo.
                    sentToFr = item.CurrentState != VibItemStates.RecalledRf;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the send or from the accept calls, sets
                // M5Failed. The error code defaults to NetworkFileTransferFailed.
                item.CurrentState = VibItemStates.M5Failed;
                var nfe = FM.Common.DataModel.TechnicalErrorCode.NetworkFileTransferFailed;
                var detail = (string)null;
                var excCommunication = ex as ExternalServiceCommunicationException;
                if (excCommunication != null)
                {
                    switch (excCommunication.Detail.FaultCode)
                    {
                        case ExternalServiceFaultCode.Other:
                            nfe = TechnicalErrorCode.NetworkConnectionError;
                            break;
                        case ExternalServiceFaultCode.DataIntegrityError:
                            nfe = TechnicalErrorCode.NetworkConnectionError;
                            break;
                        case ExternalServiceFaultCode.ConfigurationError:
                            nfe = TechnicalErrorCode.ConfigurationError;
                            break;
                        case ExternalServiceFaultCode.InvalidExternalState:
                            nfe = TechnicalErrorCode.Internal;
                            break;
                        case ExternalServiceFaultCode.Timeout:
                            nfe = TechnicalErrorCode.Timeout;
                            break;
                        default:
                            nfe = TechnicalErrorCode.NetworkFileTransferFailed;
                            break;
                    }
                    // The detail is the message of the inner exception's own inner exception when
                    // there is one, otherwise the inner exception's message. Without an inner
                    // exception it is the whole exception text. For other exception types it stays
                    // null.
                    detail = excCommunication.InnerException != null ? excCommunication.InnerException.InnerException?.Message ?? excCommunication.InnerException.Message : excCommunication.ToString();
                }
                item.ErrorInfo.M5TechnicalError = new M5TechnicalError
                {
                    Exception = ex.ToString(),
                    TechnicalErrorCode = nfe,
                    Message = detail
                };
            }

            // A discarded item still in VIB is removed from VIB, and it never gets AllowUndo.
            if (item.IsDiscarded && item.InVib)
            {
                item.InVib = sentToFr = false;
            }

            // For example, persistM5 true with no error state change saves with UpdateFrFolder
            // alone. persistM5 false with code 15 saves with AllowUndo alone.
            var flags = (persistM5 ? VibItemUpdateFlags.UpdateFrFolder : VibItemUpdateFlags.None) |
                        (sentToFr ? VibItemUpdateFlags.AllowUndo : VibItemUpdateFlags.None);
            vibItemRepository.Update(item, flags);
            // Doctor messages are refreshed after every save, whatever the recall outcome was.
            var patientInfo = patientRepository.GetPatientLimitedInfoById(item.PatientId);
            var user = userRepository.GetUserByUserId(userInformation.UserId);
            mailSender.UpdateMessagesToDoctorsIfNeeded(null, patientInfo, user);
        }
    }
}
