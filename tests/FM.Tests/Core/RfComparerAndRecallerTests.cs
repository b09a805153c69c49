/*
 * Item builds prescriptions whose RF identity is the MsgId of a minimal MsgHead, each with a fresh
 * Guid as its Id. The comparer tests pass an RF list and a local list and check both the returned
 * items and what is left in the RF list. Recaller wires a provider recorder that makes a new
 * state-machine recorder for each item it is asked about. Each machine is stored in machines under
 * the item's Id and answers CanRecall only for the items passed as recallable. Recalls then reads
 * the Recall calls back from that map.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    using FM.Common.DataModel;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Core;
    using FM.Core.Businesslogic.Resept;
    using FM.Core.Businesslogic.ReseptFormidler;
    using FM.Core.Businesslogic.StateMachine;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// The local prescriptions against RF's list (RfFmVibComparer): a local prescription RF knows takes RF's view of
    /// it and leaves RF's list; and what a new version or a new identity leaves in RF is recalled
    /// (PreviousVersionsRecaller). The prescriptions' store, state machines and institution are recorders.
    /// </summary>
    public class RfComparerAndRecallerTests
    {
        /// <summary>
        /// Two items built with the same rfId, such as local and rfA, have different Ids but are
        /// treated by the comparer as the same prescription.
        /// </summary>
        private static VibItem Item(string rfId, bool inVib = true) =>
            new VibItem(false, (MsgHead)XElement.Parse($"<MsgHead xmlns=\"http://www.kith.no/xmlstds/msghead/2006-05-24\"><MsgInfo><MsgId>{rfId}</MsgId></MsgInfo></MsgHead>"), null)
            {
                Id = Guid.NewGuid(),
                InVib = inVib,
                CurrentState = VibItemStates.InRf,
                ReseptStatus = CodingSystems.ReseptStatus.Ekspederbar
            };

        [Fact]
        public void ALocalPrescriptionKnownToRfTakesRfsViewAndLeavesRfsList()
        {
            // The cases are set up as follows. A is in both lists, and B is in both but locally
            // not InVib. C is only local, and D is only in RF.
            var local = Item("A");
            var notInList = Item("B", inVib: false);
            var onlyHere = Item("C");
            var rfA = Item("A");
            rfA.ReseptStatus = CodingSystems.ReseptStatus.Tilbakekalt;
            rfA.CurrentState = VibItemStates.RecalledRf;
            rfA.NewReseptId = "A2";
            rfA.DeliverySummaries = new List<DeliverySummaryInfo> { new DeliverySummaryInfo { VareNr = "123456" } };
            var rfB = Item("B");
            var rfOnly = Item("D");
            var rf = new List<VibItem> { rfA, rfB, rfOnly };

            // The last argument true removes paired items from the RF list.
            var updated = new RfFmVibComparer().CompareAndUpdate(rf, new List<VibItem> { local, notInList, onlyHere }, Guid.NewGuid(), true);

            // Only A is returned as updated, and it takes RF's status, state, new id and delivery
            // summaries.
            Assert.Equal(new[] { local }, updated);
            Assert.Equal(CodingSystems.ReseptStatus.Tilbakekalt.V, local.ReseptStatus.V);
            Assert.Equal(VibItemStates.RecalledRf.V, local.CurrentState.V);
            Assert.Equal("A2", local.NewReseptId);
            Assert.Equal("123456", local.DeliverySummaries.Single().VareNr);
            // The RF list ends with only D. B has left it even though the local B, not InVib, is
            // not among the updated.
            Assert.Equal(new[] { rfOnly }, rf);
        }

        [Fact]
        public void WithoutRemovingRfsListKeepsThePairedPrescriptions()
        {
            var rf = new List<VibItem> { Item("A"), Item("D") };

            // With false, A is still updated, but the RF list keeps both items.
            var updated = new RfFmVibComparer().CompareAndUpdate(rf, new List<VibItem> { Item("A") }, Guid.NewGuid(), false);

            Assert.Single(updated);
            Assert.Equal(2, rf.Count);
        }

        /// <summary>
        /// The map is filled only when the recaller asks the provider for an item's machine. An
        /// item never asked about has no entry, and Recalls then yields nothing for it.
        /// </summary>
        private readonly Dictionary<Guid, CallRecorder<IStateMachineActions>> machines = new Dictionary<Guid, CallRecorder<IStateMachineActions>>();

        private PreviousVersionsRecaller Recaller(bool rfEnabled, IList<VibItem> inRf, params VibItem[] recallable)
        {
            // Each request creates a new machine and replaces any earlier entry for that item, so
            // Recalls sees only the last machine's calls.
            var provider = new CallRecorder<IStateMachineProvider>().Answer("GetStateMachineForItem", a =>
            {
                var item = (VibItem)a[0];
                var machine = new CallRecorder<IStateMachineActions>().Answer("get_CanRecall", b => recallable.Contains(item));
                this.machines[item.Id] = machine;
                return machine.Instance;
            });
            // Both repository queries return the same list: the first serves the recall after a
            // new version, the second the recall of all active prescriptions.
            var repository = new CallRecorder<IVibItemRepository>()
                .Answer("GetVibItemsOfPrescriptionsLatestKnownAsInRfInHistoryOfPrescription", a => inRf)
                .Answer("LoadActiveAndFutureStoppedAndPendingRecallVibItemsForPatient", a => inRf);
            // Only RfEnabled is set on the institution; it alone decides whether anything is
            // recalled.
            var institution = new CallRecorder<IInstitutionInformation>().Answer("GetCurrentInstitution", a => new Institution { RfEnabled = rfEnabled });
            return new PreviousVersionsRecaller(repository.Instance, provider.Instance, institution.Instance);
        }

        private IEnumerable<object[]> Recalls(VibItem item) =>
            this.machines.TryGetValue(item.Id, out var machine) ? machine.Calls.Where(c => c.Item1 == "Recall").Select(c => c.Item2) : Enumerable.Empty<object[]>();

        [Fact]
        public void OlderVersionsStillInRfAreRecalledWithTheRenewalsReasonWhenTheirStateAllows()
        {
            var renewal = Item("N");
            var older = Item("O1");
            var locked = Item("O2");

            // The renewal is in the list and recallable, yet it is not recalled; O2 is in the list
            // but not recallable. Recall receives the reason code first and the reason text
            // second.
            this.Recaller(true, new List<VibItem> { renewal, older, locked }, renewal, older).RecallPreviousVersionsIfNeeded(renewal, "Fornyelse", RecallReasonCodes.Fornyelse);

            var recall = Recalls(older).Single();
            Assert.Equal(RecallReasonCodes.Fornyelse, recall[0]);
            Assert.Equal("Fornyelse", recall[1]);
            Assert.Empty(Recalls(renewal));
            Assert.Empty(Recalls(locked));
        }

        [Fact]
        public void NothingIsRecalledWhereTheInstitutionDoesNotUseRf()
        {
            var renewal = Item("N");
            var older = Item("O1");

            // With RfEnabled false, neither method recalls the recallable item.
            var recaller = this.Recaller(false, new List<VibItem> { older }, older);
            recaller.RecallPreviousVersionsIfNeeded(renewal, "Fornyelse", RecallReasonCodes.Fornyelse);
            recaller.RecallAllActivePrescriptions(Guid.NewGuid());

            Assert.Empty(Recalls(older));
        }

        [Fact]
        public void ANewIdentityRecallsEveryRecallablePrescriptionOfThePatient()
        {
            var first = Item("P1");
            var second = Item("P2");
            var notRecallable = Item("P3");

            // Recalling everything for a new identity uses RecallReasonCodes.Other, and each
            // recallable item is recalled once.
            this.Recaller(true, new List<VibItem> { first, second, notRecallable }, first, second).RecallAllActivePrescriptions(Guid.NewGuid());

            Assert.Equal(RecallReasonCodes.Other, Recalls(first).Single()[0]);
            Assert.Single(Recalls(second));
            Assert.Empty(Recalls(notRecallable));
        }
    }
}
