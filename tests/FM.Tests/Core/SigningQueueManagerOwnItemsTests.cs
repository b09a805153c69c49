/*
 * Builds a real SigningQueueManager on recorders, with a queue of pending M1 items whose
 * registering users the test chooses. It then reads MessageInfo after SetPatient to see whether
 * items by others are flagged. The current user comes from the recorded UserId getter, fixed to
 * Me, so each item is compared against that one guid.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Common.Utilities;
    using FM.Core;
    using FM.Core.Businesslogic;
    using FM.Core.Businesslogic.Resept;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// The signing queue tells whether it holds pending items registered by someone other than the signed-in user.
    /// </summary>
    public class SigningQueueManagerOwnItemsTests
    {
        /// <summary>
        /// Static, so every call in this class compares against the same current user.
        /// </summary>
        private static readonly Guid Me = Guid.NewGuid();

        /// <summary>
        /// Makes one pending item per guid passed; a guid given twice gives two items, each with
        /// its own M1VibItemId.
        /// </summary>
        private static SigningQueueMessageInfo InfoForQueueRegisteredBy(params Guid[] registeredBy)
        {
            var items = new List<QueueItem>();
            foreach (var user in registeredBy)
            {
                items.Add(new QueueItem(DateTime.Now, user, null) { M1VibItemId = Guid.NewGuid(), CurrentState = VibItemStates.M1Pending });
            }

            // Both repository lookups are answered: the queue built above for any patient, and an
            // empty list of item infos.
            var vibItems = new CallRecorder<IVibItemRepository>()
                .Answer("LoadQueueForPatient", args => new SigningQueue(items))
                .Answer("LoadVibItemInfoByIds", args => new List<VibItemInfoBase>());
            // "get_UserId" is the compiled name of the UserId property getter, so this answer is
            // what the manager reads as the current user.
            var manager = new SigningQueueManager(vibItems.Instance, null, new SystemClock(),
                new CallRecorder<IUserInformation>().Answer("get_UserId", args => Me).Instance,
                new CallRecorder<IServerConfiguration>().Instance, new CallRecorder<IUserRepository>().Instance,
                new CallRecorder<IDeliveryAgentRepository>().Instance, new CallRecorder<IWcfAddressRegisterService>().Instance,
                new CallRecorder<IPatientRepository>().Instance, new CallRecorder<IRecallGenerator>().Instance,
                new CallRecorder<ICheckPrescriptionApproveConditions>().Instance, new CallRecorder<ICheckUserPrivilege>().Instance);
            // The patient id is random; the queue answer above ignores it.
            manager.SetPatient(Guid.NewGuid());
            return manager.MessageInfo;
        }

        [Fact]
        public void OnlyAnItemRegisteredByAnotherUserCountsAsNotCreatedByTheUser()
        {
            // Two items by Me give false, while one item by another user among them is enough for
            // true.
            Assert.False(InfoForQueueRegisteredBy(Me, Me).QueueHasPendingItemsNotCreatedByUser);
            Assert.True(InfoForQueueRegisteredBy(Me, Guid.NewGuid()).QueueHasPendingItemsNotCreatedByUser);
        }
    }
}
