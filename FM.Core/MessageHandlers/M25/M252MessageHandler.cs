/*
 * Handles an incoming LegemidlerIBruk message by finding the patient from the MsgHead patient
 * idents. It rejects the message if a newer async M25.2 is already stored, otherwise stores it and
 * clears old M252 inbox items. Then it either flags the patient for LibSamstemming or runs
 * ProcessAsyncM25 and decides which mails to send. Mails go through SendNotification to the
 * patient's CurrentMultidoseDoctor. NeedsNotificationByItems inspects the patient's vib items to
 * decide whether proposals or pharmacy comments call for a mail. Messages without
 * EnkeltoppforingLIB, without a patient in MsgHead, or for an unknown patient are ignored without
 * error.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.M252.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Businesslogic.Resept;
using FM.Core.Businesslogic.Samstemming;
using FM.Core.Framework;
using FM.Core.MailBox;
using FM.Core.Repositories;
using FM.Core.Exceptions;

namespace FM.Core.MessageHandlers.M25
{
	public class M252MessageHandler : IMessageHandler<LegemidlerIBruk>
	{
		private readonly IPatientRepository patientRepository;
		private readonly IMailSender mailSender;
		private readonly IInboxRepository inboxRepository;
		private readonly IUserRepository userRepository;
		private readonly IKnowWhenToShowSamstemming knowWhenToShowSamstemming;
		private readonly IProcessSamstemming processSamstemming;
		private readonly IM25MessagesRepository m25MessagesRepository;
		private readonly IWcfVibService wcfVibService;

		public M252MessageHandler(IPatientRepository patientRepository, IMailSender mailSender, IInboxRepository inboxRepository, IUserRepository userRepository, IKnowWhenToShowSamstemming knowWhenToShowSamstemming, IProcessSamstemming processSamstemming, IM25MessagesRepository m25MessagesRepository, IWcfVibService wcfVibService)
		{
			this.patientRepository = patientRepository;
			this.mailSender = mailSender;
			this.inboxRepository = inboxRepository;
			this.userRepository = userRepository;
			this.knowWhenToShowSamstemming = knowWhenToShowSamstemming;
			this.processSamstemming = processSamstemming;
			this.m25MessagesRepository = m25MessagesRepository;
			this.wcfVibService = wcfVibService;
		}

		public void ProcessMessage(LegemidlerIBruk message, Guid messageDocumentId, MessageContext context, Guid? vibItemId = null)
		{
			if (message?.EnkeltoppforingLIB == null)
			{
				return;
			}

			var msgHead = context.Get<MsgHead>("MsgHead");

			var patientFromMessage = msgHead.MsgInfo.Patient;

			if (patientFromMessage != null)
			{
				// All idents from the message are passed on, so the repository can match the
				// patient on any of them.
				var idListFromMessage = patientFromMessage.Ident.Select(ident => ident).ToList();

				var patient = patientRepository.FindPatientFromIds(idListFromMessage);

				if (patient != null)
				{
					// First, check if any locally stored async M25.2 aren't older than this one. If so, we discard the present one.
					var newestLocalAsyncM25Date =
						this.m25MessagesRepository.GetLatestM25MessageForPatient(patient.Id, false, true);

					// Only a stored timestamp strictly later than the incoming GenDate rejects the
					// message. A stored message with the same timestamp lets this one through.
					if (newestLocalAsyncM25Date != null && (newestLocalAsyncM25Date.Timestamp > msgHead.MsgInfo.GenDate))
					{
						throw new BusinessLogicException(
							string.Format("Async M25.2 message ({0}) not processed. A newer M25.2 was already locally processed.",
								msgHead.MsgInfo.MsgId));
					}

					// The parent reference is updated only when the message carries a
					// ConversationRef.
					if (msgHead.MsgInfo.ConversationRef != null)
					{
						this.patientRepository.UpdatePatientRefToParent(patient.Id, msgHead.MsgInfo.ConversationRef.RefToParent);
					}

					// Keep it
					m25MessagesRepository.RegisterM25Message(patient.Id, M25MessageType.IncrementalMessage, msgHead, true, false);

					// Delete old message notification items about M25.2s or pharmacy comments.
					inboxRepository.DeleteItemsBySubject(patient.Id, new List<CodedString>
					{
						MailBoxItemSubject.M252Received, 
						MailBoxItemSubject.M252PharmacyCommentReceived
					});

					// In this branch the mail goes out and LibSamstemming is flagged. The early
					// return then skips ProcessAsyncM25 and the item-based notifications.
					if (knowWhenToShowSamstemming.AsyncM25MessageShouldTriggerSamstemming(patient, msgHead))
					{
						// If we are to show samstemming, set the system message flag so that samstemming can be shown without drama.

						SendNotification(MailBoxItemSubject.M252Received, msgHead, patient, messageDocumentId);
						patientRepository.SetPatientPendingAction(patient.Id, PatientPendingActions.LibSamstemming, true);

						return;
					}

					// Item2 of the result is read below as the flag for CaveSamstemming.
					var result = processSamstemming.ProcessAsyncM25(msgHead, patient, M25MessageType.IncrementalMessage);

					// Send notification:
					// - One is sent if there are new proposals, and one is sent when pharmacy has commented.
					// - The lege has a multidose list, indicating that he/she subscribes to multidose information.

					var notifications = NeedsNotificationByItems(patient.Id);

					// No mails go out unless the patient has a multidose doctor, who is the only
					// recipient SendNotification knows.
					if (patient.CurrentMultidoseDoctor != null)
					{
						var libCaveSamstemming = result.Item2;

						// At most one M252Received mail is sent, whether new proposals, a
						// CaveSamstemming result or both triggered it. Only the latter also sets
						// the pending action.
						if ( notifications.Item1 || libCaveSamstemming)
						{
							SendNotification(MailBoxItemSubject.M252Received, msgHead, patient, messageDocumentId);

							if (libCaveSamstemming)
							{
								patientRepository.SetPatientPendingAction(patient.Id, PatientPendingActions.CaveSamstemming, true);
							}
						}

						// The pharmacy comment mail is independent of the one above, so a single
						// message can produce two mails.
						if (notifications.Item2)
						{
							SendNotification(MailBoxItemSubject.M252PharmacyCommentReceived, msgHead, patient, messageDocumentId);
						}
					}
				}
			}
		}

		/// <summary>
		/// Looks up the user by the multidose doctor's Hpr and sends nothing if no user is found.
		/// </summary>
		private void SendNotification(CodedString subject, MsgHead message, PatientItem patient, Guid documentId)
		{
			var user = userRepository.GetUserByHprId(patient.CurrentMultidoseDoctor.Hpr);

			if (user != null)
			{
				mailSender.M252Notification(user, message.MsgInfo.Sender.Organisation.OrganisationName,
					message.MsgInfo.GenDate, patient.Id, documentId, subject);
			}
		}

		/// <summary>
		/// Item1 is true when any vib item has a MultidoseProposedLibStatus other than Handled or
		/// Change. Item2 is true when any item has a MessageFromDoctor question whose answer has a
		/// non-blank Comment not marked as sent.
		/// </summary>
		private Tuple<bool, bool> NeedsNotificationByItems(Guid patientId)
		{
			var relevantStatus =
				MultidoseProposedLibStatus.All.Where(a => a != MultidoseProposedLibStatus.Handled && a != MultidoseProposedLibStatus.Change);

			// A null result is allowed and makes both flags false.
			var vibItems = this.wcfVibService.LoadActiveAndFutureStoppedAndPendingRecallVibItemInfoForPatient(patientId, false);

			var hasRelevantStatus = vibItems != null && vibItems.Any(i => relevantStatus.Any(r => r == i.MultidoseProposedLibStatus));
			// Example: an answer with Comment "ok" and Sent null or false counts. The same answer
			// with Sent true does not, and neither does a whitespace-only Comment.
			var hasComment = vibItems != null && vibItems.Any(x => x.PrescriptionQuestions != null && x.PrescriptionQuestions.Any(q =>
				q.Type?.V == PrescriptionQuestionTypes.MessageFromDoctor.V &&
				q.Answer != null &&
				!string.IsNullOrWhiteSpace(q.Answer.Comment) &&
				(!q.Answer.Sent.HasValue || !q.Answer.Sent.Value)));

			return new Tuple<bool, bool>(hasRelevantStatus, hasComment);
		}
	}
}
