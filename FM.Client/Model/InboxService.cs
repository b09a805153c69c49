using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    /// <summary>
    /// Inbox calls; reads use callbacks, while updates block until the server has stored the
    /// change.
    /// </summary>
    public class InboxService : ModelServiceBase, IInboxService
    {
        private readonly IWcfInboxService service;

        public InboxService(IWcfInboxService service)
        {
            this.service = service;
        }

        public void FetchInboxForSingleUser(Guid userId, int numberOfdaysInThePast, IList<CodedString> subjects, bool includeOnlyUnread, Action<IResult<IList<MailBoxItem>>> callback)
        {
            // numberOfdaysInThePast limits how far back items are fetched, for example 7 gives the
            // last week.
            ExecuteAsync(
                () => service.FetchInbox(userId, numberOfdaysInThePast, subjects, includeOnlyUnread),
                callback);
        }

        /// <summary>
        /// Same filters as the single user fetch, but without a user id.
        /// </summary>
        public void FetchInboxesForDoctors(int numberOfdaysInThePast, IList<CodedString> subjects, bool includeOnlyUnread, Action<IResult<IList<MailBoxItem>>> callback)
        {
            ExecuteAsync(
                () => service.FetchInboxesForDoctors(numberOfdaysInThePast, subjects, includeOnlyUnread),
                callback);
        }

        public void MarkItemAsRead(Guid itemId, Action<IResult<bool>> callback)
        {
            ExecuteAsync(
                () => service.MarkItemAsRead(itemId),
                callback);
        }

        public void MarkItemsAsReadBySubject(Guid patientId, List<CodedString> subjects)
        {
            // This method is fire and forget, so we want to wait for the result of the backend updating the data:
            ExecuteAsyncAndWaitForReturn(() => service.MarkItemsAsReadBySubject(patientId, subjects));
        }

        public void CreateInboxItem(MailBoxItem item, bool keepDistinct)
        {
            // Blocks so that the new item is stored before the caller queries the inbox again;
            // keepDistinct is passed through as given.
            ExecuteAsyncAndWaitForReturn(() => service.CreateInboxItem(item, keepDistinct));
        }

        public void UpdateMessagesToDoctorsIfNeeded(Guid receiverId, Guid patientId, DateTime sessionCreated)
        {
            // This method is fire and forget, so we want to wait for the result of the backend updating the data:
            ExecuteAsyncAndWaitForReturn(() => service.UpdateMessagesToDoctorsIfNeeded(receiverId, patientId, sessionCreated));
        }

        public void DeleteItemsBySubject(List<CodedString> subjects)
        {
            // This method is fire and forget, so we want to wait for the result of the backend clearing data:
            ExecuteAsyncAndWaitForReturn(() => service.DeleteItemsBySubject(subjects));
        }

        public bool HasUnreadInboxSubjects(Guid receiverId, List<CodedString> subjects)
        {
            // Blocks the calling thread, so calling this on the UI thread freezes the window until
            // the server replies.
            return ExecuteAsyncAndWaitForReturn(() => service.HasUnreadInboxSubjects(receiverId, subjects));
        }
    }
}
