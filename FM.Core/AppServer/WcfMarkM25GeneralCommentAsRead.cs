/*
 * Forwards one request to the patient repository and returns its boolean result without
 * interpreting it.
 */
using System;
using FM.Common.ClientServerApi;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF facade over IPatientRepository's marking of received M25 general comments as seen.
    /// </summary>
    public class WcfMarkM25GeneralCommentAsRead : IWcfMarkM25GeneralCommentAsRead
    {
        private readonly IPatientRepository patientRepository;

        public WcfMarkM25GeneralCommentAsRead(IPatientRepository patientRepository)
        {
            this.patientRepository = patientRepository;
        }

        public bool UpdateAllReceivedM25GeneralCommentsToSeen(Guid patientId, Guid userId, DateTime created)
        {
            // The user id and the created time come from the caller as given; nothing is taken
            // from the server's user context or clock.
            return this.patientRepository.UpdateAllReceivedM25GeneralCommentsToSeen(patientId, userId, created);
        }
    }
}
