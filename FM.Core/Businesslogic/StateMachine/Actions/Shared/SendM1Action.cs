/*
 * Sends a VIB item's outgoing MsgHead to M1 through the web service and moves the item to InRf,
 * back to M1Pending, or to M1Failed, depending on the result. SendM1 first checks the item's state
 * and marks related inbox notifications as read. It then clears earlier M1 errors, validates the
 * message and its signature, and calls ProcessM1. The AppRec status, together with any errors the
 * caller chose to ignore, decides between approval and rejection. Validation failures and other
 * exceptions record a technical error instead. Whichever branch runs inside the try, the item is
 * saved through the repository at the end, with flags built from persistM1 and from whether an
 * undo checkpoint must be reset.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using System.Linq;
using FM.Core.Repositories;
using FM.Common.DataModel;
using FM.Core.Businesslogic.Resept;
using FM.Common.DataModel.AppRec.V2004_11_20;
using FM.Common.ClientServerApi.Faults;
using FM.Core.Exceptions;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    /// <summary>
    /// Operation to send an item to M1 to try to get it approved
    /// </summary>
    public class SendM1Action : ISendM1Action
    {
        /// <summary>
        /// Dependencies set once by the constructor; the send, validation, inbox, user and
        /// persistence steps of SendM1 all go through these.
        /// </summary>
        private readonly IReseptformidlerWebService webService;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IMsgHeadValidator validator;
        private readonly IInboxRepository inboxRepository;
        private readonly IUserInformation userInformation;
        private readonly IServerConfiguration serverConfiguration;
        private readonly IUserRepository userRepository;
        private readonly ICheckUserRoles checkUserRoles;

        public SendM1Action(IReseptformidlerWebService webService, IVibItemRepository vibItemRepository, IMsgHeadValidator validator, IInboxRepository inboxRepository, IUserInformation userInformation, IServerConfiguration serverConfiguration, IUserRepository userRepository, ICheckUserRoles checkUserRoles)
        {
            this.webService = webService;
            this.validator = validator;
            this.inboxRepository = inboxRepository;
            this.vibItemRepository = vibItemRepository;
            this.userInformation = userInformation;
            this.serverConfiguration = serverConfiguration;
            this.userRepository = userRepository;
            this.checkUserRoles = checkUserRoles;
        }

        /// <summary>
        /// Attempt send the VIB item to M1
        /// </summary>
        /// <param name="item">The item to send to M1</param>
        /// <param name="persistM1">True, then the M1 message is present should be persisted in the vib.xml file. False should be supplied only if the method is used to save a draft at M1Pending state</param>
        /// <param name="errorsToIgnore">Optional parameter that allow us to specify which errors should be ignored. If status from M1 is not ok, then the error categories are used to decide whether to move the submission to InRf state or keep the item at M1Pending state. If this parameter is null, any errors from M1 will cause the item to stay in M1Pending state.</param>
        public void SendM1(VibItem item, bool persistM1, IList<CodedValue> errorsToIgnore = null)
        {
            // A null item is rejected before anything is read or saved.
            if (item == null)
            {
                throw new ArgumentNullException("item", "Prescription to be sent has not been specified.");
            }
            // Only Draft, M1Pending and M1Failed items may be sent; InRf or any other state throws
            // without changing the item.
            if(item.CurrentState != VibItemStates.M1Pending && 
               item.CurrentState != VibItemStates.M1Failed && 
               item.CurrentState != VibItemStates.Draft)
            {
                throw new ArgumentException(string.Format("SendM1 can only be called for items in the M1Pending, M1Failed or Draft state, state is '{0}'", item.CurrentState), "item");
            }

            // Nurse sending registered prescriptions or recalls into InRf 
            if(item.CurrentState == VibItemStates.Draft
                || (item.CurrentState == VibItemStates.M1Pending && serverConfiguration.DraftPrescriptionsRequireApproval))
            {
                // With no AuthoringInfo the user stays null, so the else branch runs and the
                // prescriber-side notification subject is marked read.
                var user = item.AuthoringInfo != null ? userRepository.GetUserByUserId(item.AuthoringInfo.PrescriptionRegisteredByUserId) : null;
                // A nurse who registered the item and is now sending it clears the
                // assistant-registered notification; otherwise the nurse-registered notification
                // that the prescriber had to act on is cleared.
                if (user != null && checkUserRoles.IsNurse(user, true))
                {
                    // Nurse can approve the prescriptions registered by herself/himself 
                    inboxRepository.MarkItemsAsReadBySubject(item.PatientId, new List<CodedString>
                        {
                            CodingSystems.MailBoxItemSubject.AssistantHasRegisteredPrescriptionsAndRecalls
                        });
                }
                else
                {
                    // Prescriber will be notified and needs to approve prescriptions registered by nurse
                    inboxRepository.MarkItemsAsReadBySubject(item.PatientId, new List<CodedString>
                        {
                            CodingSystems.MailBoxItemSubject.NurseHasRegisteredPrescriptionsAndRecalls
                        });
                }
            }

            // An empty list stands in for null, so the Contains filter below treats every returned
            // error as significant.
            errorsToIgnore = errorsToIgnore ?? new List<CodedValue>();
            var msgHead = item.OutgoingMsgHead;

            // ErrorInfo is created if missing, and both error slots are reset so that only this
            // attempt's outcome is recorded.
            item.ErrorInfo = item.ErrorInfo ?? new ErrorInfo();
            item.ErrorInfo.M1RfError = null;
            item.ErrorInfo.M1TechnicalError = null;

            // Set only when M1 rejects the message; later it adds AllowUndo to the update flags.
            bool undoCheckpointNeedsReset = false;

            try
            {
                // Validation runs before the network call, so an invalid or unsigned message never
                // reaches M1; anything thrown here is handled by the catch blocks below.
                validator.AssertIsValid(msgHead); 
                validator.AssertSignature(msgHead);

                AppRec appRec = webService.ProcessM1(msgHead, item.PatientId);
                // Keeps the errors that are not in errorsToIgnore. For example, if M1 returns
                // errors [A, B] and the caller ignores [A], the filtered list is [B].
                var appRecStatusIsError = appRec.Error.Where(error => !errorsToIgnore.Contains(error)).Select(error => (CodedValue) error);

                // Approval happens when the status is Ok, or when the status is not Ok but M1
                // listed at least one error and every error is ignored. A non-Ok status with an
                // empty error list still counts as a rejection.
                if (appRec.Status == CodingSystems.AppRecStatus.Ok ||
                    (appRec.Status != CodingSystems.AppRecStatus.Ok && !appRecStatusIsError.Any() && appRec.Error.Any()))
                {
                    item.CurrentState = VibItemStates.InRf;
                    item.PrescriptionType = CodingSystems.PrescriptionType.ElectronicPrescription;

                    item.ReseptStatus = CodingSystems.ReseptStatus.Ekspederbar;

                    // Undo is closed and the item is marked as a checkpoint, since it has now been
                    // accepted by M1.
                    item.CanUndo = false;
                    item.UndoCheckpoint = true;

                    // ApprovedBy is set only when the sender differs from the user who registered
                    // the item, such as a prescriber approving a nurse's registration.
                    if (item.AuthoringInfo != null && item.AuthoringInfo.PrescriptionRegisteredByUserId != userInformation.UserId)
                    {
                        item.AuthoringInfo.ApprovedBy = userInformation.UserId;
                    }

                    // Items whose drug document carries LegemiddelUtenMt are flagged as having
                    // their SLV application sent.
                    if (item.Prescription.ReseptDokLegemiddel?.LegemiddelUtenMt != null)
                        item.IsSlvApplicationSent = true;
                }
                else
                {
                    // On rejection the item returns to M1Pending and its signature is removed, so
                    // it must be signed again before a new attempt. The AppRec is kept for
                    // display.
                    item.CurrentState = VibItemStates.M1Pending;
                    // clear signature
                    item.RemoveSignature();
                    undoCheckpointNeedsReset = true;
                    item.ErrorInfo.M1RfError = new M1RfError
                        {
                            AppRec = appRec
                        };                    
                }

                // Reached only when ProcessM1 returned; none of the exception paths set the owner
                // role.
                item.PrescriptionOwnerUserRole = userInformation.User?.GetBestRole();
            }
            catch (BusinessLogicException e)
            {
                // These failures are treated as an invalid MsgHead. The item goes back to
                // M1Pending with its signature cleared, and no AppRec is stored.
                item.CurrentState = VibItemStates.M1Pending;
                // clear signature
                item.RemoveSignature();
                item.ErrorInfo.M1TechnicalError = new M1TechnicalError()
                    {
                        Exception = e.ToString(),
                        TechnicalErrorCode = TechnicalErrorCode.InvalidMsgHead,
                        Message = e.Message,
                    };
            }
            catch(DataStructureException dse)
            {
                item.CurrentState = VibItemStates.M1Pending;
                // clear signature
                item.RemoveSignature();
                item.ErrorInfo.M1TechnicalError = new M1TechnicalError()
                    {
                        Exception = dse.ToString(),
                        TechnicalErrorCode = TechnicalErrorCode.InvalidMsgHead,
                        Message = dse.Message,
                    };
            }
            catch(Exception e)
            {
                // Any other failure moves the item to M1Failed. Unlike the rejection and
                // invalid-message paths, the signature is not removed here.
                item.CurrentState = VibItemStates.M1Failed;

                item.PrescriptionType = CodingSystems.PrescriptionType.ElectronicPrescription;

                var technicalErrorCode = TechnicalErrorCode.Other;
                string message = null;
                if (e is ExternalServiceCommunicationException)
                {
                    var m = e as ExternalServiceCommunicationException;

                    // Encoding and security faults both map to MsgHeadRejectedByM1; unmatched
                    // codes fall back to Other.
                    switch (m.Detail.FaultCode)
                    {
                        case ExternalServiceFaultCode.EncodingProblem:
                            technicalErrorCode = TechnicalErrorCode.MsgHeadRejectedByM1;
                            break;
                        case ExternalServiceFaultCode.SecurityProblem:
                            technicalErrorCode = TechnicalErrorCode.MsgHeadRejectedByM1;
                            break;
                        case ExternalServiceFaultCode.Unknown:
                            technicalErrorCode = TechnicalErrorCode.UnableToReachReseptServices;
                            break;
                        case ExternalServiceFaultCode.ServiceNotAvailable:
                            technicalErrorCode = TechnicalErrorCode.ResepterTransactionProcessingServiceIsNotAvailable;
                            break;
                        case ExternalServiceFaultCode.Timeout:
                            technicalErrorCode = TechnicalErrorCode.M1Timeout;
                            break;
                        default:
                            technicalErrorCode = TechnicalErrorCode.Other;
                            break;

                    }

                    // Takes the message from at most two levels down. With no inner exception it
                    // uses the full ToString; with one level it uses the inner message; with two
                    // levels it uses the innermost message. For exceptions of other types, message
                    // stays null.
                    message = m.InnerException == null ? m.ToString() : m.InnerException.InnerException == null ? m.InnerException.Message : m.InnerException.InnerException.Message;
                }

                item.ErrorInfo.M1TechnicalError = new M1TechnicalError
                    {
                        Exception = e.ToString(),
                        TechnicalErrorCode = technicalErrorCode,
                        Message = message
                    };
            }

            // Flags are combined from both inputs. For example, persistM1 true with a rejection
            // gives UpdateDefaultSigner | AllowUndo, while persistM1 false with approval gives
            // None.
            var updateFlags = persistM1 ? VibItemUpdateFlags.UpdateDefaultSigner : VibItemUpdateFlags.None;
            updateFlags = undoCheckpointNeedsReset ? updateFlags | VibItemUpdateFlags.AllowUndo : updateFlags; // Flag needs to be set to allow undoing checkpoint
            // The item is saved after success, rejection or a caught exception alike, so the new
            // state and ErrorInfo are persisted.
            vibItemRepository.Update(item, updateFlags, true, false);
        }        
    }
}
