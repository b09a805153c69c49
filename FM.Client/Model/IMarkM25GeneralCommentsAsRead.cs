/*
 * Marks a patient's received M25 general comments as seen for one user, given a created time, and
 * returns a bool.
 */
using System;

namespace FM.Client.Model
{
    public interface IMarkM25GeneralCommentsAsRead
    {
        bool UpdateAllReceivedM25GeneralCommentsToSeen(Guid patientId, Guid userId, DateTime created);
    }
}
