/*
 * Declares the storage contract for mailbox items: loading and fetching them per user, per patient
 * or for doctors, reading one by id, updating, inserting and deleting them, and marking them read
 * singly, per prescription or by subject. Subject filters are passed as lists of CodedString, and
 * many members take a patient id so that a change can be scoped to one patient's items.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
	public interface IInboxRepository
	{
		IEnumerable<MailBoxItem> LoadItems(Guid userId, bool includeOnlyUnread);
		IEnumerable<MailBoxItem> LoadMailBoxItemsForPatientWarnings(Guid patientId);
		IList<MailBoxItem> FetchInboxForUser(Guid receiverId, int numberOfdaysInThePast, IList<CodedString> subjects, bool includeRead);
        IList<MailBoxItem> FetchInboxesForDoctors(int numberOfdaysInThePast, IList<CodedString> subjects, bool includeRead);
		MailBoxItem GetMailboxItem(Guid id);
		/// <summary>
		/// keepDistinct is optional and is false when a caller leaves it out.
		/// </summary>
		void Update(MailBoxItem item, bool keepDistinct = false);
		/// <summary>
		/// Mark the mailbox item as read
		/// </summary>
		/// <param name="itemId"></param>
		/// <returns>
		/// True if the item is marked as read. False if the item was already marked as read.
		/// </returns>
		bool MarkItemAsRead(Guid itemId);
        /// <summary>
        /// Unlike MarkItemAsRead, this returns a nullable Guid rather than a bool, so callers must
        /// handle a null result; revive is false when left out.
        /// </summary>
        Guid? MarkItemsAsRead(Guid patientId, Guid prescriptionId, List<CodedString> subjects, bool revive = false);
		void MarkItemsAsReadBySubject(Guid patientId, List<CodedString> subjects);
		void InsertMailboxItems(IEnumerable<MailBoxItem> items);
		void DeleteItemsForPrescription(Guid prescriptionId);
		IList<Guid> FetchReceivedIdsForUnreadMessageOfTypeAssistantOrNurseHasRegisteredPrescriptionsAndRecalls(Guid patientId);
		void DeleteUnreadMessagesOfTypeAssistantOrNurseHasRegisteredPrescriptionsAndRecalls(Guid patientId);
		bool HasUnhandledInterventionWarnings(Guid vibItemId);
		/// <summary>
		/// Two overloads: this one is scoped to one patient's items, while the next takes only the
		/// subject list and has no patient scope.
		/// </summary>
		void DeleteItemsBySubject(Guid patientId, List<CodedString> subjects);
		void DeleteItemsBySubject(List<CodedString> subjects);
		bool HasUnreadInboxSubjects(Guid receiverId, List<CodedString> subjects);
	}
}
