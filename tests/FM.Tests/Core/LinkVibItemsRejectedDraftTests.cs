/*
 * Both tests build LinkVibItems over a recorded item repository that loads only the draft and the
 * remote item. The state-machine provider hands out recorded actions, a real SystemClock is used,
 * and the other dependencies are recorders or null. Each test links the draft to the remote item,
 * by the plain route and by the reconciliation route, then checks that the remote item was saved
 * as head of its history chain.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Common.Utilities;
    using FM.Core;
    using FM.Core.Businesslogic.MultidoseHandlers;
    using FM.Core.Businesslogic.StateMachine;
    using FM.Core.Businesslogic.VibItems;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// Linking a remote item as head over a local draft whose real item is gone once the draft is rejected.
    /// </summary>
    public class LinkVibItemsRejectedDraftTests
    {
        /// <summary>
        /// The draft's PreviousVibItemId is a fresh GUID that the repository answer below does not
        /// know, so loading it gives null.
        /// </summary>
        private readonly VibItem draft = new VibItem
        {
            Id = Guid.NewGuid(),
            PreviousVibItemId = Guid.NewGuid(),
            CurrentState = VibItemStates.Draft,
            PrescriptionType = CodingSystems.PrescriptionType.ElectronicPrescription,
            PrescriptionProperties = new PrescriptionProperties()
        };

        /// <summary>
        /// The remote item is an imported prescription already in RF.
        /// </summary>
        private readonly VibItem remote = new VibItem
        {
            Id = Guid.NewGuid(),
            CurrentState = VibItemStates.InRf,
            PrescriptionType = CodingSystems.PrescriptionType.ImportedPrescription,
            PrescriptionProperties = new PrescriptionProperties()
        };

        private readonly CallRecorder<IVibItemRepository> vibItems = new CallRecorder<IVibItemRepository>();

        private LinkVibItems Linker()
        {
            // Any id other than the draft's or the remote item's, including the draft's
            // PreviousVibItemId, loads as null.
            this.vibItems.Answer("LoadVibItemById", args => (Guid)args[0] == this.draft.Id ? this.draft : (Guid)args[0] == this.remote.Id ? this.remote : null);
            // Every item gets a new actions recorder with no answers registered.
            var stateMachines = new CallRecorder<IStateMachineProvider>().Answer("GetStateMachineForItem", args => new CallRecorder<IStateMachineActions>().Instance);
            return new LinkVibItems(this.vibItems.Instance, new CallRecorder<IPatientRepository>().Instance, stateMachines.Instance,
                new CallRecorder<IMultidoseHandler>().Instance, new SystemClock(), new CallRecorder<IWrapVibItemsIntoVibItemInfo>().Instance,
                new CallRecorder<IM25MessagesRepository>().Instance, new CallRecorder<IPrescriptionMessageRepository>().Instance,
                new CallRecorder<ICheckRecallConditionsWhenLinking>().Instance, null, new CallRecorder<IProcessAndAutomaticallyAnswerQuestions>().Instance,
                new CallRecorder<IUserInformation>().Instance, new CallRecorder<ICheckUserPrivilege>().Instance, new CallRecorder<IServerConfiguration>().Instance);
        }

        private void AssertRemoteSavedAsHead()
        {
            // The comparison is by reference, so it must be this very remote instance that was
            // passed to Update.
            Assert.Contains(this.vibItems.Calls, c => c.Item1 == "Update" && c.Item2[0] == this.remote);
            Assert.True(this.remote.IsHeadOfHistoryChain);
            // An empty PreviousVibItemId means nothing is linked behind the remote item.
            Assert.Equal(Guid.Empty, this.remote.PreviousVibItemId);
        }

        [Fact]
        public void TheRemoteItemBecomesHeadWhenTheRejectedDraftLeavesNoLocalItem()
        {
            // Same draft and remote pair as the reconciliation test; the positional flags are
            // passed as they stand.
            this.Linker().LinkToVibItem(this.draft.Id, this.remote.Id, false, false, null, string.Empty, Guid.NewGuid(), null,
                false, false, false, false, true, false, false);

            this.AssertRemoteSavedAsHead();
        }

        [Fact]
        public void InSamstemmingTheRemoteItemBecomesHeadWhenTheRejectedDraftLeavesNoLocalItem()
        {
            // The same outcome is expected through the reconciliation link as through the plain
            // one.
            this.Linker().LinkVibItemsInSamstemming(this.draft.Id, this.remote.Id, null, Guid.NewGuid(), false, false, false);

            this.AssertRemoteSavedAsHead();
        }
    }
}
