using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Utilities;
using FM.Core.Businesslogic;
using FM.Core.Repositories;
using VALMEBEX.Common.DataModel;

namespace FM.Core.MailBox
{
	/// <summary>
	/// Builds inbox items for doctors and administrators. Doctor-facing mail is dropped unless the
	/// server sends notifications to doctors or the subject is one that is always sent.
	/// </summary>
	public class MailSender : IMailSender
	{
		private readonly IInboxRepository mailItemRepository;
		private readonly IClock clock;
		private readonly IUserRepository userRepository;
		private readonly IServerConfiguration serverConfiguration;
		private readonly ISigningQueueManager queueManager;
		private readonly IVibItemRepository vibItemRepository;
		private readonly I18NProperties i18N;

		/// <summary>
		///   Instantiates a <see cref="MailSender" />, the class which is responsible for generating mailbox notifications for the doctors.
		/// </summary>
		/// <param name="mailItemRepository"> Repository which handles database interaction on the specified type of entities. </param>
		/// <param name="clock"> Gets the date time today. </param>
		/// <param name="userRepository"> Repository which handles database interaction on the specified type of entities. </param>
		/// <param name="serverConfiguration"> An object holding information regarding the server configuration. </param>
		/// <param name="queueManager"> The manager of the singing queue. </param>
		/// <param name="vibItemRepository"> The VIB item repository. </param>
		public MailSender(IInboxRepository mailItemRepository, IClock clock, IUserRepository userRepository, IServerConfiguration serverConfiguration, ISigningQueueManager queueManager, IVibItemRepository vibItemRepository)
		{
			this.mailItemRepository = mailItemRepository;
			this.clock = clock;
			this.userRepository = userRepository;
			this.serverConfiguration = serverConfiguration;
			this.queueManager = queueManager;
			this.vibItemRepository = vibItemRepository;
			i18N = I18NProperties.Instance;
		}

		/// <summary>
		///   Sends a message to the specified <paramref name="receiver" />.
		/// </summary>
		/// <param name="receiver"> The receiving <see cref="User" />. </param>
		/// <param name="sender"> The sender of the message. </param>
		/// <param name="subject"> The subject of the message. </param>
		/// <param name="sent"> When the message was sent. </param>
		/// <param name="patientId"> The patient id which the notification is about. </param>
		/// <param name="prescriptionId"> The prescription id which the notification is about. </param>
		/// <param name="documentId"> The id of the source document. </param>
		/// <param name="notificationToRevive"> The ID of the notification to revive. </param>
		/// <param name="keepDistinct"> if set to <c> true </c> [keep distinct]. </param>
		private void SendMail(User receiver, string sender, CodedString subject, DateTime sent, Guid patientId, Guid? prescriptionId, Guid? documentId, Guid? notificationToRevive = default(Guid?), bool keepDistinct = false)
		{
			// The configuration switch is checked once per item, so a subject listed in
			// ShouldAlwaysSendThisMessageType still goes out when doctor notifications are
			// switched off.
			if (serverConfiguration.SendNotificationsToDoctors || ShouldAlwaysSendThisMessageType(subject))
			{
				MailBoxItem item = CreateMailbox(receiver, sender, subject, null, sent, patientId, prescriptionId, documentId, notificationToRevive, null, null);
				// Update rather than insert, so keepDistinct lets the repository hold a single
				// copy of this item.
				mailItemRepository.Update(item, keepDistinct);
			}
		}

		/// <summary>
		/// Shared factory for every item except the assistant and nurse summaries. Each item gets a
		/// new sequential id and starts unread.
		/// </summary>
		private static MailBoxItem CreateMailbox(User receiver, string sender, CodedString subject, string subjectText, DateTime sent, Guid patientId, Guid? prescriptionId, Guid? documentId, Guid? notificationToRevive, string linkUrl, DateTime? notVisibleBefore)
		{
			// Both checks run before any field is set, so a missing receiver or subject throws and
			// no item is half-built.
			if (receiver == null)
			{
				throw new ArgumentNullException("receiver", "Unable to create a mailbox notification since no receiver has been specified.");
			}
			if (subject == null)
			{
				throw new ArgumentNullException("subject", "Unable to create a mailbox notification since no subject has been specified.");
			}

			MailBoxItem item = new MailBoxItem
			{
				Id = SequentialGuid.NewGuid(),
				Unread = true,
				ReceiverId = receiver.Id,
				Sender = sender,
				SubjectId = subject,
				SubjectText = subjectText,
				Sent = sent,
				PatientId = patientId != Guid.Empty ? patientId : (Guid?)null,
				PrescriptionId = prescriptionId,
				DocumentId = documentId,
                NotificationToRevive = notificationToRevive,
                NotificationUrl = linkUrl,
				NotVisibleBefore = notVisibleBefore
			};

			return item;
		}

		/// <summary>
		///   Notification added when a prescription is blocked in the pull signing queue.
		/// </summary>
		/// <param name="user"> The receiving doctor. </param>
		/// <param name="patientId"> The patient id which the notification is about. </param>
		/// <param name="prescriptionId"> The prescription id which has been set forward. </param>
		public void M1ExpiredInSigningQueue(User user, Guid patientId, Guid prescriptionId)
		{
			SendMail(user, CodingSystems.MailBoxItemSender.System.DN, CodingSystems.MailBoxItemSubject.M1ExpiredInSigningQueue, clock.Now, patientId, prescriptionId, null);
		}

		/// <summary>
		///   Notification added when a M12 msg is received form the S.E
		/// </summary>
		/// <param name="user"> The receiving doctor. </param>
		/// <param name="sender"> The id of the pharmacy. </param>
		/// <param name="when"> When the message was received. </param>
		/// <param name="patientId"> The patient id which the notification is about. </param>
		/// <param name="m12DocumentId"> The id of the source document. </param>
		public void M12Received(User user, string sender, DateTime when, Guid patientId, Guid m12DocumentId)
		{
			SendMail(user, sender, CodingSystems.MailBoxItemSubject.M12Received, when, patientId, null, m12DocumentId);
		}

		/// <summary>
		///   Notification added when a prescriptions is blocked in the push signing queue.
		/// </summary>
		/// <param name="user"> The receiving doctor. </param>
		/// <param name="patientId"> The patient id which the notification is about. </param>
		/// <param name="prescriptionId"> The ID of the blocked prescription. </param>
		public void M5ExpiredInSigningQueue(User user, Guid patientId, Guid? prescriptionId)
		{
			SendMail(user, CodingSystems.MailBoxItemSender.System.DN, CodingSystems.MailBoxItemSubject.M5ExpiredInSigningQueue, clock.Now, patientId, prescriptionId, null);
		}

		/// <summary>
		///   Notification added when a negative M15 is received
		/// </summary>
		/// <param name="user"> The receiving doctor. </param>
		/// <param name="sender"> The id of the sending SE-PharmacyID. </param>
		/// <param name="whenSent"> When the message was sent. </param>
		/// <param name="prescriptionId"> The id of the prescription which is effected. </param>
		/// <param name="documentId"> The id of the source document. </param>
		/// <param name="patientId"> The patient id which the notification is about. </param>
		public void NegativeM15Received(User user, string sender, DateTime whenSent, Guid patientId, Guid prescriptionId, Guid documentId)
		{
			SendMail(user, sender, CodingSystems.MailBoxItemSubject.NegativeM15Received, whenSent, patientId, prescriptionId, documentId);
		}

		/// <summary>
		///   Notification added when a M7 msg is received.
		/// </summary>
		/// <param name="user"> The receiving doctor. </param>
		/// <param name="sender"> The id of the sending SE-PharmacyID. </param>
		/// <param name="whenSent"> When the message was sent. </param>
		/// <param name="prescriptionId"> The ID of the prescription. </param>
		/// <param name="documentId"> The id of the source document. </param>
		/// <param name="patientId"> The patient id which the notification is about. </param>
		public void M7Received(User user, string sender, DateTime whenSent, Guid patientId, Guid prescriptionId, Guid documentId)
		{
			SendMail(user, sender, CodingSystems.MailBoxItemSubject.M7Received, whenSent, patientId, prescriptionId, documentId);
		}

		/// <summary>
		///   Notification added when a M6 msg is received
		/// </summary>
		/// <param name="user"> The receiving doctor. </param>
		/// <param name="sender"> The id of the sending SE-PharmacyID. </param>
		/// <param name="whenSent"> When the message was sent. </param>
		/// <param name="prescriptionId"> The ID of the prescription. </param>
		/// <param name="documentId"> The id of the source document. </param>
		/// <param name="patientId"> The patient id which the notification is about. </param>
		/// <param name="latestNotification"> The therapy id of the most recent received M6/M8 row received. </param>
		/// <param name="mailSubject"> The specific type of medication response notification that will be sent in the mail to the doctor. </param>
		public void M6Received(User user, string sender, DateTime whenSent, Guid patientId, Guid prescriptionId, Guid documentId, Guid? latestNotification, CodedString mailSubject)
		{
			SendMail(user, sender, mailSubject, whenSent, patientId, prescriptionId, documentId, latestNotification);
		}

		/// <summary>
		///   Notification added when [M8 received].
		/// </summary>
		/// <param name="user"> The receiving doctor. </param>
		/// <param name="sender"> The id of the sending SE-PharmacyID. </param>
		/// <param name="whenSent"> When the message was sent. </param>
		/// <param name="patientId"> The patient id which the notification is about. </param>
		/// <param name="prescriptionId"> The ID of the prescription. </param>
		/// <param name="documentId"> The id of the source document. </param>
		/// <param name="latestNotificationId"> The therapy id of the most recent received M6/M8 row received. </param>
		/// <param name="mailSubject"> The specific type of medication response notification that will be sent in the mail to the doctor. </param>
		public void M8Received(User user, string sender, DateTime whenSent, Guid patientId, Guid prescriptionId, Guid documentId, Guid? latestNotificationId, CodedString mailSubject)
		{
			SendMail(user, sender, mailSubject, whenSent, patientId, prescriptionId, documentId, latestNotificationId);
		}

        /// <summary>
        ///  Notification added when receiving an M252 notification.
        /// </summary>
        /// <param name="user">The recieving doctor.</param>
        /// <param name="sender">The ID of the sender.</param>
        /// <param name="whenSent">When the message was sent.</param>
        /// <param name="patientId">The ID of the patient the notification regards.</param>
        /// <param name="documentId">The ID of the received M252 document.</param>
        /// <param name="mailSubject">The specific type of M252 notification that will be sent in the mail to the doctor.</param>
        public void M252Notification(User user, string sender, DateTime whenSent, Guid patientId, Guid documentId, CodedString mailSubject)
        {
            SendMail(user, sender, mailSubject, whenSent, patientId, null, documentId);
        }

		/// <summary>
		///   Notification added when a FEST update is completed.
		/// </summary>
		/// <param name="successful"> A value indicating whether the update was successful. </param>
		public void FestUpdateCompleted(bool successful)
		{
			// Administrators always receive the outcome. Doctors and dentists are added only on
			// failure and only when doctor notifications are on.
			CodedString subject;
			List<User> receivers = new List<User>();
			receivers.AddRange(userRepository.GetUsersByRole(new List<string> { "Admin" }));

			if (!successful)
			{
				// If the update was unsuccessful a mail will be added for all administrators.
				subject = CodingSystems.MailBoxItemSubject.FestUpdateFailed;

				// If notifications are configured to be sent to the doctors, the mail will also be sent to all doctors and dentists.
				if (serverConfiguration.SendNotificationsToDoctors)
				{
					foreach (User doctor in userRepository.GetUsersByRole(new List<string> { "Doctor", "Dentist" }))
					{
						// A user who is both Admin and Doctor would otherwise get two failure
						// items, so ids are compared before adding.
						if (!receivers.Any(x => x.Id.Equals(doctor.Id)))
						{
							// Not adding a doctor more than once
							receivers.Add(doctor);
						}
					}
				}
			}
			else
			{
				subject = CodingSystems.MailBoxItemSubject.FestUpdateSuccessful;
			}

			// Every receiver's item is built first and then inserted in one call. If no user has a
			// matching role, an empty list is passed.
			var items = receivers.Select(user =>
				CreateMailbox(user, CodingSystems.MailBoxItemSender.System.DN, subject, null, clock.Now, Guid.Empty, null, null, null, null, null)).ToList();

			// Goes straight to the repository, so the SendNotificationsToDoctors check in SendMail
			// is not applied here.
			mailItemRepository.InsertMailboxItems(items);
		}

		public void FetchingReferenceNumbersFailed()
		{
			var items = userRepository.GetUsersByRole(new List<string> { "Admin" }).Select(admin =>
			CreateMailbox(admin, CodingSystems.MailBoxItemSender.System.DN, CodingSystems.MailBoxItemSubject.FetchingReferenceNumbersFailed, null, clock.Now, Guid.Empty, null, null, null, null, null)).ToList();
			mailItemRepository.InsertMailboxItems(items);
		}

		public void OldDataBaseBackupsNotRemoved()
		{
			var subject = CodingSystems.MailBoxItemSubject.DatabaseBackupFilesNotRemovedDuringBackup;
            var users = new List<User>();
            users.AddRange(userRepository.GetUsersByRole(new List<string> { "Admin" }));

			// The subject's DN is copied into SubjectText, so the item carries readable text
			// without a localized heading.
			var items = users.Select(user => CreateMailbox(user, CodingSystems.MailBoxItemSender.System.DN, subject,
                    subject.DN, clock.Now, Guid.Empty, null, null, null, null, null)).ToList();

			mailItemRepository.InsertMailboxItems(items);
		}

		/// <summary>
		///   Sends notification to all doctors when a new SLV warning is received
		/// </summary>
		/// <param name="slvWarningId">The ID of the SLV warning</param>
		public void NewSlvWarnings(string slvWarningId)
		{
			// Unlike the FEST failure path, this goes to doctors and dentists whatever the
			// doctor-notification setting.
			var receivers = userRepository.GetUsersByRole(new List<string> { "Doctor", "Dentist" });
			CodedString subject = CodingSystems.MailBoxItemSubject.NewSlvWarningReceived;

			// The warning id is stored as the subject text, and the sender is SLV, not System.
			var items = receivers.Select(doctor => CreateMailbox(doctor, CodingSystems.MailBoxItemSender.Slv.DN, subject, slvWarningId, clock.Now, Guid.Empty, null, null, null, null, null)).ToList();

			mailItemRepository.InsertMailboxItems(items);
		}

		/// <summary>
		///   Sends notification for 'What's new text' to all doctors, linking to the configured WhatsNewTextUrl.
		/// </summary>
		/// <param name="notVisibleBefore">A date before which the communication will not be displayed.</param>
		public void WhatsNewText(DateTime? notVisibleBefore)
		{
			var receivers = userRepository.GetUsersByRole(new List<string> { "Doctor", "Dentist" });
			CodedString subject = CodingSystems.MailBoxItemSubject.WhatsNewText;
			string subjectText = i18N.InboxMessagesFmUpdateMessageHeading;

			// Remove revision from clients version
			string clientVersion = WcfConfiguration.SystemVersion();
			// LastIndexOf returns -1 when there is no dot, and Substring then throws. The version
			// must therefore contain at least one dot.
			clientVersion = clientVersion.Substring(0, clientVersion.LastIndexOf(".", StringComparison.Ordinal));

			// The configured URL is a format string, and {0} receives the shortened version.
			string linkUrl = string.Format(serverConfiguration.WhatsNewTextUrl, clientVersion);

			var items = receivers.Select(doctor => CreateMailbox(doctor, CodingSystems.MailBoxItemSender.System.DN, subject, subjectText, clock.Now, Guid.Empty, null, null, null, linkUrl, notVisibleBefore)).ToList();

			mailItemRepository.InsertMailboxItems(items);
		}

		/// <summary>
		///   Sends notification when PLL is now available to all doctors.
		/// </summary>
		public void PllAvailableToAllDoctors()
		{
			// Only the Doctor role is queried, so dentists do not get this notice.
			var receivers = userRepository.GetUsersByRole(new List<string> { "Doctor" });
			CodedString subject = CodingSystems.MailBoxItemSubject.PllAvailabilityChangedToAll;
			string subjectText = i18N.InboxMessagesPllAvailableCaption;
			string linkUrl = serverConfiguration.PllAvailableTextUrl;

			var items = receivers.Select(doctor => CreateMailbox(doctor, CodingSystems.MailBoxItemSender.System.DN, subject, subjectText, clock.Now, Guid.Empty, null, null, null, linkUrl, null)).ToList();

			mailItemRepository.InsertMailboxItems(items);
		}

        /// <summary>
        /// Sends a notification to a doctor that a multidose patient has been changed. 
        /// </summary>
        /// <param name="user">User to receive the notification.</param>
        /// <param name="whenSent">When the notification was sent.</param>
        /// <param name="patientId">Id of the changed patient.</param>
        public void MultidosePatientChanged(User user, DateTime whenSent, Guid patientId)
		{
            // Sent with keepDistinct set to true, so repeated changes to one patient do not pile
            // up duplicate items.
            SendMail(user, CodingSystems.VibPreliminaryConfirmationSourceType.Rf.DN, CodingSystems.MailBoxItemSubject.MultidosePatientChanged, whenSent, patientId, null, null, null, true);
		}

		public void SendingRfVerifyMessageFailed()
		{
			var items = userRepository.GetUsersByRole(new List<string> { "Admin" }).Select(admin =>
			CreateMailbox(admin, CodingSystems.MailBoxItemSender.System.DN, CodingSystems.MailBoxItemSubject.SendingRfVerifyMessageFailed, null, clock.Now, Guid.Empty, null, null, null, null, null)).ToList();
			mailItemRepository.InsertMailboxItems(items);
		}

		/// <summary>
		/// Sends notification to doctor about that a prescription was dispensed on a non existing operation supplier patient
		/// </summary>
		/// <param name="user">The doctor that will receive the notification</param>
		public void MissingOperationSupplierInfo(User user)
		{
			// A null user is ignored instead of throwing. Only users whose role contains Doctor
			// are notified.
			if (user != null)
			{
				// The switch is checked here as well as in SendMail, so this subject is never sent
				// while doctor notifications are off.
				if (user.Role.Contains("Doctor") && serverConfiguration.SendNotificationsToDoctors)
				{
					SendMail(user, CodingSystems.MailBoxItemSender.System.DN, CodingSystems.MailBoxItemSubject.MissingOperationSupplierInfo, clock.Now, Guid.Empty, null, null, null, true);
				}
			}
		}

		/// <summary>
		/// Updates message to doctor informing of any pending recalls
		/// </summary>
		/// <param name="receiverId">The doctor receiving the message</param>
		/// <param name="patient">The patient in question</param>
		/// <param name="user">The assistant/nurse creating the recall</param>
		public void UpdateMessagesToDoctorsIfNeeded(Guid? receiverId, PatientLimitedInfo patient, User user)
		{
			// Collects the receivers of existing unread assistant or nurse items first. After
			// those items are deleted below, the same doctors can be sent a fresh summary.
			IList<Guid> doctorIds = mailItemRepository.FetchReceivedIdsForUnreadMessageOfTypeAssistantOrNurseHasRegisteredPrescriptionsAndRecalls(patient.Id);

            // Adds the explicit receiver without duplicating a doctor who already has an unread
            // item.
            if (receiverId.HasValue && !doctorIds.Contains(receiverId.Value))
            {
                doctorIds.Add(receiverId.GetValueOrDefault());
            }
            // The old summaries must go before the new ones are written. Otherwise each doctor
            // would hold both the outdated counts and the new ones.
            mailItemRepository.DeleteUnreadMessagesOfTypeAssistantOrNurseHasRegisteredPrescriptionsAndRecalls(patient.Id);
			// Moves the queue to this patient before recalls are counted, because the recall count
			// below is read through the queue manager.
			queueManager.SetPatient(patient.Id, true, null);
			DraftCountInfo existingDrafts = vibItemRepository.CountDraftsForPatient(patient.Id);			

			var pendingRecalls = queueManager.CountPendingRecallsDoneByAssistantsOrNurses();
			int pendingRecallsCount = pendingRecalls.Item1;
			// Recall creators are merged into the draft authors. Distinct then lists a person who
			// did both only once in Sender.
			existingDrafts.UserIds.AddRange(pendingRecalls.Item2);
			List<User> userOfPendingRecalls = existingDrafts.UserIds.Distinct().Select(id => userRepository.GetUserByUserId(id)).ToList();
			// Any pending work produces a fresh summary per doctor. With none, the related
			// subjects for the patient are marked read instead.
			if (existingDrafts.PrescriptionDraftCount > 0 || existingDrafts.RegistrationDraftCount > 0 || pendingRecallsCount > 0 || existingDrafts.SeponationProposalCount > 0)
			{
				foreach (Guid doctorId in doctorIds)
				{
					// Queue recalls and draft recalls are summed into one recall count. Example: 2
					// pending plus 1 draft gives 3.
					PendingRecallDraftPrescriptionsForDoctor(doctorId, patient, userOfPendingRecalls, existingDrafts.PrescriptionDraftCount, existingDrafts.RegistrationDraftCount, pendingRecallsCount + existingDrafts.DraftRecallCount, existingDrafts.SeponationProposalCount);
				}
			}
			else
			{
				var items = new List<CodedString> { CodingSystems.MailBoxItemSubject.AssistantHasRegisteredPrescriptionsAndRecalls, CodingSystems.MailBoxItemSubject.NurseHasRegisteredPrescriptionsAndRecalls };

				// The unsent or unprinted subject is cleared only when the queue holds no pending
				// M1 messages.
				if (!queueManager.MessageInfo.QueueHasM1PendingMessages)
				{
					items.Add(CodingSystems.MailBoxItemSubject.DoctorHasUnsentUnprintedPrescriptions);
				}

				mailItemRepository.MarkItemsAsReadBySubject(patient.Id, items);
			}
		}

		/// <summary>
		///  Sends a notification to the specified <paramref name="receiver "/>, informing about pending drafts done by users on the patient with the specified <paramref name="numberOfPrescriptions"/> , <paramref name="numberOfRegistrationsOnly"/>
		///  , <paramref name="numberOfRecalls"/> <paramref name="numberOfSeponateProposals"/> or each one of them if any of the numbers are greater than zero.
		/// </summary>
		/// <param name="receiver"> The receiver of the notification. </param>
		/// <param name="patient"> The patient for which drafts has been or is being made. </param>
		/// <param name="users"> The users that has/is draft some drafts</param>
		/// <param name="numberOfPrescriptions"> The number of pending prescription drafts. </param>
		/// <param name="numberOfRegistrationsOnly"> The number of pending registration drafts. </param>
		/// <param name="numberOfRecalls"> The number of pending recalls. </param>
		/// <param name="numberOfSeponateProposals"> The number of seponate proposals. </param>
		private void PendingRecallDraftPrescriptionsForDoctor(Guid receiver, PatientLimitedInfo patient, IEnumerable<User> users, int numberOfPrescriptions, int numberOfRegistrationsOnly, int numberOfRecalls, int numberOfSeponateProposals)
		{
			// Picks one localized text for each mix of nonzero counts. Four counts give 15 nonzero
			// mixes, but only 14 branches are listed. The mix with prescriptions off and the other
			// three on has no branch, and the text then stays empty.
			string text = string.Empty;
			if (numberOfPrescriptions > 0 && numberOfRegistrationsOnly > 0 && numberOfRecalls > 0 && numberOfSeponateProposals <= 0)
			{
				text = i18N.AppServerAssistantHasCreatedPrescriptionsAndRegistrationsAndRecalls(new object[] { numberOfPrescriptions, numberOfRegistrationsOnly, numberOfRecalls, patient.FullName });
			}
			else if (numberOfPrescriptions > 0 && numberOfRegistrationsOnly > 0 && numberOfRecalls <= 0 && numberOfSeponateProposals <= 0)
			{
				text = i18N.AppServerAssistantHasCreatedPrescriptionsAndRegistrations(new object[] { numberOfPrescriptions, numberOfRegistrationsOnly, patient.FullName });
			}
			else if (numberOfPrescriptions > 0 && numberOfRegistrationsOnly <= 0 && numberOfRecalls > 0 && numberOfSeponateProposals <= 0)
			{
				text = i18N.AppServerAssistantHasCreatedPrescriptionsAndRecalls(new object[] { numberOfPrescriptions, numberOfRecalls, patient.FullName });
			}
			else if (numberOfPrescriptions <= 0 && numberOfRegistrationsOnly > 0 && numberOfRecalls > 0 && numberOfSeponateProposals <= 0)
			{
				text = i18N.AppServerAssistantHasCreatedRegistrationsAndRecalls(new object[] { numberOfRegistrationsOnly, numberOfRecalls, patient.FullName });
			}
			else if (numberOfPrescriptions > 0 && numberOfRegistrationsOnly <= 0 && numberOfRecalls <= 0 && numberOfSeponateProposals <= 0)
			{
				text = i18N.AppServerAssistantHasCreatedPrescriptions(new object[] { numberOfPrescriptions, patient.FullName });
			}
			else if (numberOfPrescriptions <= 0 && numberOfRegistrationsOnly > 0 && numberOfRecalls <= 0 && numberOfSeponateProposals <= 0)
			{
				text = i18N.AppServerAssistantHasCreatedRegistrations(new object[] { numberOfRegistrationsOnly, patient.FullName });
			}
			else if (numberOfPrescriptions <= 0 && numberOfRegistrationsOnly <= 0 && numberOfRecalls > 0 && numberOfSeponateProposals <= 0)
			{
				text = i18N.AppServerAssistantHasCreatedRecalls(new object[] { numberOfRecalls, patient.FullName });
			}
			else if (numberOfPrescriptions <= 0 && numberOfRegistrationsOnly <= 0 && numberOfRecalls <= 0 && numberOfSeponateProposals > 0)
			{
				text = i18N.AppServerAssistantHasCreatedSeponateProposals(new object[] { numberOfSeponateProposals, patient.FullName });
			}
			else if (numberOfPrescriptions > 0 && numberOfRegistrationsOnly > 0 && numberOfRecalls > 0 && numberOfSeponateProposals > 0)
			{
				text = i18N.AppServerAssistantHasCreatedPrescriptionsRegistrationsRecallsAndSeponateProposals(new object[] { numberOfPrescriptions, numberOfRegistrationsOnly, numberOfRecalls, numberOfSeponateProposals, patient.FullName });
			}
			else if (numberOfPrescriptions > 0 && numberOfRegistrationsOnly <= 0 && numberOfRecalls <= 0 && numberOfSeponateProposals > 0)
			{
				text = i18N.AppServerAssistantHasCreatedPrescriptionsAndSeponateProposals(new object[] { numberOfPrescriptions, numberOfSeponateProposals, patient.FullName });
			}
			else if (numberOfPrescriptions > 0 && numberOfRegistrationsOnly > 0 && numberOfRecalls <= 0 && numberOfSeponateProposals > 0)
			{
				text = i18N.AppServerAssistantHasCreatedPrescriptionsRegistrationsAndSeponateProposals(new object[] { numberOfPrescriptions, numberOfRegistrationsOnly,numberOfSeponateProposals, patient.FullName });
			}
			else if (numberOfPrescriptions > 0 && numberOfRegistrationsOnly <= 0 && numberOfRecalls > 0 && numberOfSeponateProposals > 0)
			{
				text = i18N.AppServerAssistantHasCreatedPrescriptionsRecallsAndSeponateProposals(new object[] { numberOfPrescriptions, numberOfRecalls, numberOfSeponateProposals, patient.FullName });
			}
			else if (numberOfPrescriptions <= 0 && numberOfRegistrationsOnly > 0 && numberOfRecalls <= 0 && numberOfSeponateProposals > 0)
			{
				text = i18N.AppServerAssistantHasCreatedRegistrationsAndSeponateProposals(new object[] { numberOfRegistrationsOnly, numberOfSeponateProposals, patient.FullName });
			}
			else if (numberOfPrescriptions <= 0 && numberOfRegistrationsOnly > 0 && numberOfRecalls > 0 && numberOfSeponateProposals > 0)
			{
				text = i18N.AppServerAssistantHasCreatedRegistationsRecallsAndSeponateProposals(new object[] { numberOfRegistrationsOnly,numberOfRecalls, numberOfSeponateProposals, patient.FullName });
			}
			else if (numberOfPrescriptions <= 0 && numberOfRegistrationsOnly <= 0 && numberOfRecalls > 0 && numberOfSeponateProposals > 0)
			{
				text = i18N.AppServerAssistantHasCreatedRecallsAndSeponateProposals(new object[] { numberOfRecalls, numberOfSeponateProposals, patient.FullName });
			}

			// The subject is always the assistant one, even when the work was done by nurses.
			MailBoxItem item = new MailBoxItem
			{
				Id = SequentialGuid.NewGuid(),
				PatientId = patient.Id,
				PatientName = patient.FullName,
				ReceiverId = receiver,
				Sender = string.Join(", ", users.Select(user => user.FullName).ToList()),
				Unread = true,
				SubjectId = CodingSystems.MailBoxItemSubject.AssistantHasRegisteredPrescriptionsAndRecalls,
				SubjectText = text,
				Sent = clock.Now
			};

			// Uses the public SendMail, so the item is dropped unless doctor notifications are on.
			SendMail(item, false);
		}

		/// <summary>
		///   Notification added when an assistant or nurse has printed out new prescriptions for a patient
		/// </summary>
		/// <param name="receiver">The doctor who shoudl receive the notification</param>
		/// <param name="patient">The patient</param>
		/// <param name="user">THe person who printed out the prescriptions</param>
		/// <param name="numberOfPrintouts">The number of prescriptions printed out</param>
		public void AssistantOrNurseHasPrintedOutPrescription(Guid receiver, PatientLimitedInfo patient, User user, int numberOfPrintouts)
		{
			MailBoxItem item = new MailBoxItem
			{
				Id = SequentialGuid.NewGuid(),
				PatientId = patient.Id,
				PatientName = patient.FullName,
				ReceiverId = receiver,
				Sender = user.FullName,
				Unread = true,
				SubjectId = CodingSystems.MailBoxItemSubject.AssistantHasPrintedOutPrescriptions,
				SubjectText = i18N.AppServerAssistantHasPrintedPrescriptions(new object[] { user.FullName, numberOfPrintouts, patient.FullName }),
				Sent = clock.Now
			};

			SendMail(item, false);
		}

		/// <summary>
		///   Sends an arbitrary e-mail
		/// </summary>
		/// <param name="item">Data to send</param>
		/// <param name="keepDistinct">Indicates if the e-mail must be unique in the repository or not</param>
		public void SendMail(MailBoxItem item, bool keepDistinct = false)
		{
			// Same rule as the private overload: the item is only written when doctor
			// notifications are on or the subject is always sent.
			if (serverConfiguration.SendNotificationsToDoctors || ShouldAlwaysSendThisMessageType(item.SubjectId))
			{
				mailItemRepository.Update(item, keepDistinct);
			}
		}

		/// <summary>
		///   Determines whether notifications for the specified <paramref name="type"/> should always be sent.
		/// </summary>
		/// <param name="type"> Value for resolving which type of notification to create for the specified item. </param>
		/// <returns>
		///   <c> true </c> if notifications for the specified <paramref name="type"/> should always be sent; otherwise, <c> false </c> .
		/// </returns>
		private bool ShouldAlwaysSendThisMessageType(CodedString type)
		{
			// Pharmacy replies with an intervention or with medication outside FEST, negative M15
			// replies and patient merges bypass the SendNotificationsToDoctors switch.
			return type == CodingSystems.MailBoxItemSubject.M8ForMedicationNotInFest
			       || type == CodingSystems.MailBoxItemSubject.M8WithInterventionReceived
			       || type == CodingSystems.MailBoxItemSubject.M6ForMedicationNotInFest
			       || type == CodingSystems.MailBoxItemSubject.M6WithInterventionReceived
			       || type == CodingSystems.MailBoxItemSubject.NegativeM15Received
			       || type == CodingSystems.MailBoxItemSubject.MergedPatients;
		}
	}
}
