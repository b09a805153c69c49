/*
 * Checks that rejecting a draft returns the entry as it is loaded after the state machine's
 * Reject, not the draft loaded before it. The repository answers the batch load with the draft and
 * the load by id with the rejected item. The test then reads what the service passed to the
 * wrapper's WrapVibWithCaveAndSlvCheck.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Core.AppServer;
    using FM.Core.Businesslogic.StateMachine;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// Rejecting drafts: the rejected entries come back to the caller.
    /// </summary>
    public class WcfVibServiceRejectTests
    {
        [Fact]
        public void AnOrdinaryDraftRejectedWithItsImportChainIsReturned()
        {
            var draft = new VibItem { Id = Guid.NewGuid(), CurrentState = VibItemStates.Draft, PrescriptionType = CodingSystems.PrescriptionType.ElectronicPrescription };
            var rejected = new VibItem { Id = draft.Id, CurrentState = VibItemStates.NotInRf, PrescriptionType = CodingSystems.PrescriptionType.ElectronicPrescription };
            // The state machine allows rejection, and its Reject answers with the NotInRf item
            // that has the draft's id.
            var actions = new CallRecorder<IStateMachineActions>().Answer("get_CanReject", args => true).Answer("Reject", args => rejected);
            // The provider hands this same state machine back for whatever item it is asked about.
            var provider = new CallRecorder<IStateMachineProvider>().Answer("GetStateMachineForItem", args => actions.Instance);
            var repository = new CallRecorder<IVibItemRepository>()
                .Answer("LoadVibItemsByIds", args => new List<VibItem> { draft })
                .Answer("LoadVibItemById", args => rejected);
            var wrapper = new CallRecorder<IWrapVibItemsIntoVibItemInfo>().Answer("WrapVibWithCaveAndSlvCheck", args => new List<VibItemInfoBase>());
            // Only the state machine provider, the repository and the wrapper are given; every
            // other dependency is null.
            var service = new WcfVibService(null, null, null, null, provider.Instance, repository.Instance, null, null, null, null, null, null, wrapper.Instance,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);

            service.Reject(new List<Guid> { draft.Id }, Guid.NewGuid(), true);

            // Single() requires exactly one wrapper call; its first argument must hold only the
            // very instance the repository loaded by id.
            var returned = (IEnumerable<VibItem>)wrapper.Calls.Single().Item2[0];
            Assert.Same(rejected, returned.Single());
        }
    }
}
