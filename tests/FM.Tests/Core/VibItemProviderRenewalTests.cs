/*
 * Builds a VibItemProvider with only a clock, a recorded prescription repository and a recorded
 * delivery repository, leaving every other dependency null, so the test fails if this path uses
 * one of them. A known RF prescription under dispensing, already marked NotRecalledInRF, is
 * returned for any message id. The M96 list element reports a recall plus a renewal with new id
 * R-2. The same object must be saved through Update carrying NewReseptId R-2.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Common.DataModel.M96.V2021_02_01;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.Framework;
    using FM.Core.Businesslogic;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// A known prescription listed by RF as being dispensed under a recall, with a new renewal id.
    /// </summary>
    public class VibItemProviderRenewalTests
    {
        [Fact]
        public void ANewRenewalIdIsSavedWhenTheRecallWasAlreadyNoted()
        {
            var patientId = Guid.NewGuid();
            var known = new VibItem
            {
                Id = Guid.NewGuid(),
                PatientId = patientId,
                CurrentState = VibItemStates.InRf,
                ReseptStatus = CodingSystems.ReseptStatus.UnderEkspedering,
                NotRecalledInRF = true,
                IsHeadOfHistoryChain = true,
                ItemSource = CodingSystems.ItemSource.Rf,
                PrescriptionProperties = new PrescriptionProperties(),
                DeliveryInfo = new DeliveryInfo()
            };
            // Answers with the known prescription whatever id is asked for.
            var vibItems = new CallRecorder<IVibItemRepository>().Answer("LoadVibItemByMessageId", args => known);
            var provider = new VibItemProvider(new SystemClock(), vibItems.Instance, null, null, null, null, null, null, null, null, null, null, null,
                new CallRecorder<IDeliveryRepository>().Instance, null, null, null, null, null, null, null, null);
            var listed = new M96.ListeelementLocalType
            {
                Status = CodingSystems.ReseptStatus.UnderEkspedering,
                Tilbakekalling = new Tilbakekalling(),
                Fornying = new Fornying { NyReseptId = "R-2" }
            };

            // R-1 is the message id of the head; only the listed element's renewal carries R-2.
            provider.CreateVibItemForExternalResept(patientId, new MsgHead { MsgInfo = new MsgInfo { MsgId = "R-1" } }, listed, null, true,
                null, CodingSystems.ItemSource.Rf, null, false, null);

            var saved = (VibItem)vibItems.Calls.Single(c => c.Item1 == "Update").Item2[0];
            Assert.Same(known, saved);
            Assert.Equal("R-2", saved.NewReseptId);
        }
    }
}
