using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Core.Businesslogic
{
    /// <summary>
    /// Keeps the signing queue for one patient at a time; call SetPatient before GetItems or
    /// MessageInfo.
    /// </summary>
    public interface ISigningQueueManager
    {
        /// <summary>
        /// With no session create time given, the queue is not limited to a single session.
        /// </summary>
        void SetPatient(Guid patientId, bool includeRegistrationOnlyInDraftState = false, DateTime? sessionCreateTime = null);
        IEnumerable<QueueItem> GetItems();
        /// <summary>
        /// Removes the item's pending M5 message from the queue.
        /// </summary>
        void RemoveM5(VibItem vibItem);
        void AddPrescriptionRecall(VibItem vibItem);
        /// <summary>
        /// Refers to the patient last given to SetPatient.
        /// </summary>
        SigningQueueMessageInfo MessageInfo { get; }
        SigningQueueMessageInfo GetMessageInfoForCurrentSession(Guid userId, DateTime sessionCreateTime);
        /// <summary>
        /// Counts only recalls by this user, for this patient, in the session started at
        /// sessionCreateTime.
        /// </summary>
        int CountPendingRecallsForCurrentSession(Guid userId, Guid patientId, DateTime sessionCreateTime);

        /// <summary>
        /// Counts the number of pending recalls made by nurses and assistants,
        /// which have not been signed by a doctor
        /// </summary>
        /// <returns>A tuple containing logged persronel count, as well as a list of the PatientIds of all logged</returns>
        Tuple<int, IList<Guid>> CountPendingRecallsDoneByAssistantsOrNurses();

        /// <summary>
        /// Returns all itemIds of prescriptions which areItems with message state Draft for a given user + session create time
        /// </summary>
        IEnumerable<Guid> GetPrescriptionIdsForItemsInDraftedState(Guid userId, DateTime sessionCreated);

        /// <summary>
        /// Looks the user up by user name rather than by id.
        /// </summary>
        NumberOfMessagesToSign GetNumberOfMessagesToSign(string userName);

        /// <summary>
        /// How long an unsigned message may wait in the queue before it expires.
        /// </summary>
        int ExpireTimeInHours { get; }

        /// <summary>
        /// The current patient's queue items registered longer ago than ExpireTimeInHours.
        /// </summary>
        IEnumerable<QueueItem> GetExpiredItems();
    }
}
