/*
 * Contract for loading, updating and deleting per-patient signing queues, listing patients with
 * items registered before a time, and counting a user's messages to sign.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
    public interface ISigningQueueRepository
    {
        /// <summary>
        /// sessionCreateTime is optional and defaults to null.
        /// </summary>
        SigningQueue LoadQueueForPatient(Guid patientId, bool includeRegistrationOnlyInDraftState, DateTime? sessionCreateTime = null);
        void Update(SigningQueue queue);
        IEnumerable<Guid> GetPatientIdsHavingItemRegisteredEarlierThan(DateTime expireTime);
        void Delete(SigningQueue queue);
        void DeleteAll();
        NumberOfMessagesToSign GetNumberOfMessagesToSign(Guid userId);
    }
}
