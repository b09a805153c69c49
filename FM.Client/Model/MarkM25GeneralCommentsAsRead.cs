/*
 * Passes a patient id, a user id and a timestamp to the injected IWcfMarkM25GeneralCommentAsRead
 * and returns its bool result through the inherited ExecuteAsyncAndWaitForReturn helper with the
 * flag true.
 */
using System;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public class MarkM25GeneralCommentsAsRead : ModelServiceBase, IMarkM25GeneralCommentsAsRead
    {
        private readonly IWcfMarkM25GeneralCommentAsRead markAsReadService;

        public MarkM25GeneralCommentsAsRead(IWcfMarkM25GeneralCommentAsRead markAsReadService)
        {
            this.markAsReadService = markAsReadService;
        }

        /// <summary>
        /// The bool is whatever the service returns; this class adds no check of its own.
        /// </summary>
        public bool UpdateAllReceivedM25GeneralCommentsToSeen(Guid patientId, Guid userId, DateTime created)
        {
            return ExecuteAsyncAndWaitForReturn(() => this.markAsReadService.UpdateAllReceivedM25GeneralCommentsToSeen(patientId, userId, created), true);
        }
    }
}
