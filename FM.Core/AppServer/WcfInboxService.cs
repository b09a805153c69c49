/*
 * Exposes inbox operations to clients, passing reads, marking and deletion to the inbox repository
 * and message creation to the mail sender. Most methods hand their arguments straight through.
 * Item creation is the exception in that it first stamps the send time from the injected clock.
 * The doctor-message update loads the patient and the current user, then sends follow-up notices.
 * The current user always comes from the injected user information, not from a parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.MailBox;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
	public class WcfInboxService : IWcfInboxService
	{
		private readonly IInboxRepository inboxRepository;
		private readonly IMailSender mailSender;
		private readonly IVibItemRepository vibItemRepository;
		private readonly IUserInformation userInformation;
		private readonly IPatientRepository patientRepository;
		private readonly IUserRepository userRepository;
		private readonly IClock clock;
		
		public WcfInboxService(IInboxRepository inboxRepository, IMailSender mailSender, IVibItemRepository vibItemRepository, IUserInformation userInformation, IPatientRepository patientRepository, IUserRepository userRepository, IClock clock)
		{
			this.inboxRepository = inboxRepository;
			this.mailSender = mailSender;
			this.vibItemRepository = vibItemRepository;
			this.userInformation = userInformation;
			this.patientRepository = patientRepository;
			this.userRepository = userRepository;
			this.clock = clock;
		}

		public IList<MailBoxItem> FetchInbox(Guid receiverId, int numberOfdaysInThePast, IList<CodedString> subjects, bool includeOnlyUnread)
		{
			// The flag is inverted because the repository's argument asks whether read items are
			// included, so includeOnlyUnread true becomes false. The result is materialized into a
			// new list.
			return inboxRepository.FetchInboxForUser(receiverId, numberOfdaysInThePast, subjects, !includeOnlyUnread)
				.Select(item => item).ToList();
		}

		public IList<MailBoxItem> FetchInboxesForDoctors(int numberOfdaysInThePast, IList<CodedString> subjects, bool includeOnlyUnread)
		{
			// Same inversion as FetchInbox, but across the doctors' inboxes rather than one
			// receiver.
			return inboxRepository.FetchInboxesForDoctors(numberOfdaysInThePast, subjects, !includeOnlyUnread)
				.Select(item => item).ToList();
		}
		
		public bool MarkItemAsRead(Guid itemId)
		{
			return inboxRepository.MarkItemAsRead(itemId);
		}

		public void MarkItemsAsReadBySubject(Guid patientId, List<CodedString> subjects)
		{
			inboxRepository.MarkItemsAsReadBySubject(patientId, subjects);
		}

		public bool CreateInboxItem(MailBoxItem item, bool keepDistinct)
		{
			// Sent is overwritten with the clock time, so any value the caller set is discarded.
			item.Sent = clock.Now;
			mailSender.SendMail(item, keepDistinct);
			
			// This method never returns false; an exception from the sender propagates to the
			// caller instead.
			return true;
		}

		public void UpdateMessagesToDoctorsIfNeeded(Guid receiverId, Guid patientId, DateTime sessionCreated)
		{
			var patient = patientRepository.GetPatientLimitedInfoById(patientId);
			// The calling user is passed as the assistant or nurse to both notices below.
			var assistantOrNurse = userRepository.GetUserByUserId(userInformation.UserId);
			
			mailSender.UpdateMessagesToDoctorsIfNeeded(receiverId, patient, assistantOrNurse);
			
			var countPrescriptionsPrinted = vibItemRepository.CountPrintedPrescriptionForPatient(patientId, userInformation.UserId, sessionCreated);
			
			// The second notice goes out only when the count is at least one. The count covers
			// prescriptions printed by the calling user for this patient, with sessionCreated
			// passed along.
			if (countPrescriptionsPrinted > 0)
			{
				mailSender.AssistantOrNurseHasPrintedOutPrescription(receiverId, patient, assistantOrNurse, countPrescriptionsPrinted);
			}
		}

		public void CreatePllAvailableInboxItem()
		{
			mailSender.PllAvailableToAllDoctors();
		}

		public void DeleteItemsBySubject(List<CodedString> subjects)
		{
			inboxRepository.DeleteItemsBySubject(subjects);
		}

		public bool HasUnreadInboxSubjects(Guid receiverId, List<CodedString> subjects)
		{
			return inboxRepository.HasUnreadInboxSubjects(receiverId, subjects);
		}
	}
}
