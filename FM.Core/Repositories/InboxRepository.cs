/*
 * Reads and writes receivers' mailbox items, converting each UserMailMessageEntity row to and from
 * a MailBoxItem through Convert and CopyTo. Every method opens its own data context and commits
 * with a single SubmitChanges, so no state carries over between calls. Codes reduces subject
 * filters to their V strings, which are matched against SubjectId. The clock supplies the current
 * time for visibility and for the look-back window. MarkItemsAsRead and Update with keepDistinct
 * manage the unread set: the first returns the id of the last item it marked and can make replaced
 * notifications unread again, and the second removes a receiver's duplicate unread items.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Core.Repositories.Impl;

    /// <summary>
    /// The users' inboxes (dbo.UserMailMessages): notifications to a receiver about a patient, a prescription or a
    /// document, by subject code; read or unread, visible from a given time, and linked to the earlier notification a
    /// new one replaced (NotificationToRevive), which comes back unread when the new one is cancelled.
    /// </summary>
    public class InboxRepository : IInboxRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IClock clock;

        public InboxRepository(IDataContextProvider dataContextProvider, IClock clock)
        {
            this.dataContextProvider = dataContextProvider;
            this.clock = clock;
        }

        /// <summary>
        /// The receiver's visible items, the newest first.
        /// </summary>
        public IEnumerable<MailBoxItem> LoadItems(Guid userId, bool includeOnlyUnread)
        {
            // Read once, so every row is compared with the same instant. A null NotVisibleBefore
            // means the item is always visible, and a future one hides the item until that time.
            var now = clock.Now;
            // The first ToList runs the query; Convert then runs in memory on the fetched rows.
            return dataContextProvider.GetNewDataContext().UserMailMessageEntities
                .Where(m => m.UserId == userId && (!includeOnlyUnread || m.IsUnread) && (m.NotVisibleBefore == null || m.NotVisibleBefore <= now))
                .OrderByDescending(m => m.Sent)
                .ToList()
                .Select(Convert)
                .ToList();
        }

        /// <summary>
        /// The unread items about the patient, whoever receives them.
        /// </summary>
        public IEnumerable<MailBoxItem> LoadMailBoxItemsForPatientWarnings(Guid patientId)
        {
            // There is no receiver or visibility filter here, so items still hidden by
            // NotVisibleBefore are included.
            return dataContextProvider.GetNewDataContext().UserMailMessageEntities
                .Where(m => m.PatientId == patientId && m.IsUnread)
                .OrderByDescending(m => m.Sent)
                .ToList()
                .Select(Convert)
                .ToList();
        }

        public IList<MailBoxItem> FetchInboxForUser(Guid receiverId, int numberOfdaysInThePast, IList<CodedString> subjects, bool includeRead)
        {
            return Fetch(receiverId, numberOfdaysInThePast, subjects, includeRead);
        }

        public IList<MailBoxItem> FetchInboxesForDoctors(int numberOfdaysInThePast, IList<CodedString> subjects, bool includeRead)
        {
            // A null receiver removes the receiver condition in Fetch, so items of every receiver
            // in the window are returned.
            return Fetch(null, numberOfdaysInThePast, subjects, includeRead);
        }

        public MailBoxItem GetMailboxItem(Guid id)
        {
            // Gives null when no row has the id.
            var entity = dataContextProvider.GetNewDataContext().UserMailMessageEntities.FirstOrDefault(m => m.Id == id);
            return entity == null ? null : Convert(entity);
        }

        /// <summary>
        /// Stores the item (a new one when its id is unknown). With keepDistinct, the receiver's other unread items of
        /// the same subject on the same patient and prescription are removed.
        /// </summary>
        public void Update(MailBoxItem item, bool keepDistinct = false)
        {
            var db = dataContextProvider.GetNewDataContext();
            // Found by item.Id; when no row has it, a new row is inserted with that same id, so
            // the caller chooses the ids of new items.
            var entity = db.UserMailMessageEntities.FirstOrDefault(m => m.Id == item.Id);
            if (entity == null)
            {
                entity = new UserMailMessageEntity { Id = item.Id };
                db.UserMailMessageEntities.InsertOnSubmit(entity);
            }

            if (keepDistinct)
            {
                var subject = item.SubjectId?.V;
                // The ternaries make a null patient or prescription on the item match only rows
                // whose column is also null. For example, an item with PatientId P and no
                // prescription removes the receiver's other unread rows of that subject that have
                // PatientId P and a null PrescriptionId. The deletes commit in the same
                // SubmitChanges as the update, and the item itself is excluded by id.
                db.UserMailMessageEntities.DeleteAllOnSubmit(db.UserMailMessageEntities.Where(m => m.Id != item.Id && m.IsUnread && m.UserId == item.ReceiverId && m.SubjectId == subject && (item.PatientId == null ? m.PatientId == null : m.PatientId == item.PatientId) && (item.PrescriptionId == null ? m.PrescriptionId == null : m.PrescriptionId == item.PrescriptionId)));
            }

            // CopyTo overwrites every mapped column from the item, IsUnread included.
            CopyTo(item, entity);
            db.SubmitChanges();
        }

        public bool MarkItemAsRead(Guid itemId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var entity = db.UserMailMessageEntities.FirstOrDefault(m => m.Id == itemId);
            // Returns false for an unknown id or an item that is already read, so true means this
            // call changed the row.
            if (entity == null || !entity.IsUnread)
            {
                return false;
            }

            entity.IsUnread = false;
            db.SubmitChanges();
            return true;
        }

        /// <summary>
        /// Marks the unread items of the subjects on the patient's prescription as read and gives the id of the last
        /// of them (null when there was none), so a new notification can name it as the one to revive. With revive,
        /// the notifications those items replaced come back unread.
        /// </summary>
        public Guid? MarkItemsAsRead(Guid patientId, Guid prescriptionId, List<CodedString> subjects, bool revive = false)
        {
            // A null or empty subject list gives no codes, so nothing matches and the method
            // returns null.
            var codes = Codes(subjects);
            var db = dataContextProvider.GetNewDataContext();
            // Sorted by Sent in ascending order, so the id returned at the end belongs to the most
            // recently sent item that matched.
            var items = db.UserMailMessageEntities
                .Where(m => m.PatientId == patientId && m.PrescriptionId == prescriptionId && m.IsUnread && codes.Contains(m.SubjectId))
                .OrderBy(m => m.Sent)
                .ToList();
            foreach (var item in items)
            {
                item.IsUnread = false;
                // Each referenced notification is looked up with its own query, and a missing one
                // is skipped. A revived row is set unread even when it is read already.
                if (revive && item.NotificationToRevive.HasValue)
                {
                    var revived = db.UserMailMessageEntities.FirstOrDefault(m => m.Id == item.NotificationToRevive.Value);
                    if (revived != null)
                    {
                        revived.IsUnread = true;
                    }
                }
            }

            // The marked items and the revived ones commit together.
            db.SubmitChanges();
            // The cast to Guid? makes an empty result give null instead of Guid.Empty. For
            // example, matches sent at 09:00 and 10:00 return the id of the 10:00 item.
            return items.Select(m => (Guid?)m.Id).LastOrDefault();
        }

        public void MarkItemsAsReadBySubject(Guid patientId, List<CodedString> subjects)
        {
            var codes = Codes(subjects);
            var db = dataContextProvider.GetNewDataContext();
            // Unlike MarkItemsAsRead, this ignores the prescription, never revives and returns
            // nothing.
            foreach (var item in db.UserMailMessageEntities.Where(m => m.PatientId == patientId && m.IsUnread && codes.Contains(m.SubjectId)))
            {
                item.IsUnread = false;
            }

            db.SubmitChanges();
        }

        public void InsertMailboxItems(IEnumerable<MailBoxItem> items)
        {
            var db = dataContextProvider.GetNewDataContext();
            foreach (var item in items)
            {
                // Always inserts and never looks for an existing row; all the new rows commit in
                // one SubmitChanges.
                var entity = new UserMailMessageEntity { Id = item.Id };
                CopyTo(item, entity);
                db.UserMailMessageEntities.InsertOnSubmit(entity);
            }

            db.SubmitChanges();
        }

        public void DeleteItemsForPrescription(Guid prescriptionId)
        {
            // Removes both read and unread items of the prescription, for every receiver.
            Delete(m => m.PrescriptionId == prescriptionId);
        }

        public IList<Guid> FetchReceivedIdsForUnreadMessageOfTypeAssistantOrNurseHasRegisteredPrescriptionsAndRecalls(Guid patientId)
        {
            var codes = AssistantOrNurseCodes();
            // Distinct returns each receiver once, however many matching items they have.
            return dataContextProvider.GetNewDataContext().UserMailMessageEntities
                .Where(m => m.PatientId == patientId && m.IsUnread && codes.Contains(m.SubjectId))
                .Select(m => m.UserId)
                .Distinct()
                .ToList();
        }

        public void DeleteUnreadMessagesOfTypeAssistantOrNurseHasRegisteredPrescriptionsAndRecalls(Guid patientId)
        {
            var codes = AssistantOrNurseCodes();
            Delete(m => m.PatientId == patientId && m.IsUnread && codes.Contains(m.SubjectId));
        }

        /// <summary>
        /// Whether an unread notice of a delivery with a pharmacy intervention stands on the prescription.
        /// </summary>
        public bool HasUnhandledInterventionWarnings(Guid vibItemId)
        {
            // The prescription is matched through the PrescriptionId column, using the vibItemId.
            var codes = Codes(new List<CodedString> { CodingSystems.MailBoxItemSubject.M6WithInterventionReceived, CodingSystems.MailBoxItemSubject.M8WithInterventionReceived });
            return dataContextProvider.GetNewDataContext().UserMailMessageEntities.Any(m => m.PrescriptionId == vibItemId && m.IsUnread && codes.Contains(m.SubjectId));
        }

        public void DeleteItemsBySubject(Guid patientId, List<CodedString> subjects)
        {
            var codes = Codes(subjects);
            // Read items are deleted as well as unread ones.
            Delete(m => m.PatientId == patientId && codes.Contains(m.SubjectId));
        }

        public void DeleteItemsBySubject(List<CodedString> subjects)
        {
            var codes = Codes(subjects);
            // Applies across every patient and receiver; an empty list deletes nothing.
            Delete(m => codes.Contains(m.SubjectId));
        }

        public bool HasUnreadInboxSubjects(Guid receiverId, List<CodedString> subjects)
        {
            var codes = Codes(subjects);
            return dataContextProvider.GetNewDataContext().UserMailMessageEntities.Any(m => m.UserId == receiverId && m.IsUnread && codes.Contains(m.SubjectId));
        }

        private IList<MailBoxItem> Fetch(Guid? receiverId, int numberOfdaysInThePast, IList<CodedString> subjects, bool includeRead)
        {
            // For example, 7 days gives rows sent at or after the same time of day one week
            // earlier; a negative value moves the start into the future.
            var from = clock.Now.AddDays(-numberOfdaysInThePast);
            var codes = Codes(subjects);
            // An empty subject list drops the subject condition here, whereas the other methods
            // then match nothing.
            return dataContextProvider.GetNewDataContext().UserMailMessageEntities
                .Where(m => (receiverId == null || m.UserId == receiverId) && m.Sent >= from && (includeRead || m.IsUnread) && (!codes.Any() || codes.Contains(m.SubjectId)))
                .OrderByDescending(m => m.Sent)
                .ToList()
                .Select(Convert)
                .ToList();
        }

        private void Delete(System.Linq.Expressions.Expression<Func<UserMailMessageEntity, bool>> which)
        {
            var db = dataContextProvider.GetNewDataContext();
            // The matching rows are queued and removed in one SubmitChanges; when nothing matches,
            // nothing is deleted.
            db.UserMailMessageEntities.DeleteAllOnSubmit(db.UserMailMessageEntities.Where(which));
            db.SubmitChanges();
        }

        private static List<string> Codes(IEnumerable<CodedString> subjects)
        {
            // A null list and null entries are skipped, so neither throws.
            return (subjects ?? Enumerable.Empty<CodedString>()).Where(s => s != null).Select(s => s.V).ToList();
        }

        private static List<string> AssistantOrNurseCodes()
        {
            return Codes(new[] { CodingSystems.MailBoxItemSubject.AssistantHasRegisteredPrescriptionsAndRecalls, CodingSystems.MailBoxItemSubject.NurseHasRegisteredPrescriptionsAndRecalls });
        }

        private static MailBoxItem Convert(UserMailMessageEntity entity)
        {
            // The subject is resolved to the known CodingSystems entry with the same V. An unknown
            // code becomes a bare CodedString holding only V, so the stored code survives a load
            // and save.
            return new MailBoxItem
            {
                Id = entity.Id,
                Unread = entity.IsUnread,
                ReceiverId = entity.UserId,
                Sender = entity.Sender,
                SubjectId = CodingSystems.MailBoxItemSubject.All.FirstOrDefault(s => s.V == entity.SubjectId) ?? new CodedString { V = entity.SubjectId },
                SubjectText = entity.SubjectText,
                Sent = entity.Sent,
                PatientId = entity.PatientId,
                PatientName = entity.PatientName,
                PatientFnr = entity.PatientFnr,
                PrescriptionId = entity.PrescriptionId,
                DocumentId = entity.DocumentId,
                NotificationToRevive = entity.NotificationToRevive,
                NotificationUrl = entity.NotificationUrl,
                NotVisibleBefore = entity.NotVisibleBefore
            };
        }

        private static void CopyTo(MailBoxItem item, UserMailMessageEntity entity)
        {
            entity.UserId = item.ReceiverId;
            entity.IsUnread = item.Unread;
            // A null sender is stored as an empty string; a null subject is stored as null.
            entity.Sender = item.Sender ?? string.Empty;
            entity.SubjectId = item.SubjectId?.V;
            entity.SubjectText = item.SubjectText;
            entity.Sent = item.Sent;
            entity.PatientId = item.PatientId;
            entity.PatientName = item.PatientName;
            entity.PatientFnr = item.PatientFnr;
            entity.PrescriptionId = item.PrescriptionId;
            entity.DocumentId = item.DocumentId;
            entity.NotificationToRevive = item.NotificationToRevive;
            entity.NotificationUrl = item.NotificationUrl;
            entity.NotVisibleBefore = item.NotVisibleBefore;
        }
    }
}
