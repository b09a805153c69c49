/*
 * Reads, marks and creates MailBoxItem entries, filtered by CodedString subjects. Fetches take a
 * look-back in days and an unread-only flag and return through callbacks; one reads a single user,
 * the other all doctors. Marking one item also uses a callback, while the other calls block.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public interface IInboxService
    {
        void FetchInboxForSingleUser(Guid userId, int numberOfdaysInThePast, IList<CodedString> subjects, bool includeOnlyUnread, Action<IResult<IList<MailBoxItem>>> callback);
        void FetchInboxesForDoctors(int numberOfdaysInThePast, IList<CodedString> subjects, bool includeOnlyUnread, Action<IResult<IList<MailBoxItem>>> callback);

        void MarkItemAsRead(Guid itemId, Action<IResult<bool>> callback);

        void MarkItemsAsReadBySubject(Guid patientId, List<CodedString> subjects);
        /// <summary>
        /// keepDistinct defaults to false when omitted.
        /// </summary>
        void CreateInboxItem(MailBoxItem item, bool keepDistinct = false);
        void UpdateMessagesToDoctorsIfNeeded(Guid receiverId, Guid patientId, DateTime sessionCreated);
        void DeleteItemsBySubject(List<CodedString> subjects);
        bool HasUnreadInboxSubjects(Guid receiverId, List<CodedString> subjects);
    }
}
