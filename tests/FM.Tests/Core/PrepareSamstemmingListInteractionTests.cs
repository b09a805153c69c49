/*
 * Builds PrepareSamstemmingList with recorders for the cave, interaction and SLV checkers and null
 * for every other dependency. It then refreshes one pair and reads the list handed to
 * CheckInteractions.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Core.Businesslogic.MedicationWarningCheckers;
    using FM.Core.Businesslogic.Samstemming;

    using Xunit;

    /// <summary>
    /// The interaction check of a samstemming list: a local item and the external item paired with it are both
    /// checked when they hold different drugs.
    /// </summary>
    public class PrepareSamstemmingListInteractionTests
    {
        /// <summary>
        /// GetUninitializedObject creates the instance without running any constructor. Only
        /// LegemiddelId is then set, through reflection.
        /// </summary>
        private static LibItemInfo Drug(string legemiddelId)
        {
            var info = (LibItemInfo)FormatterServices.GetUninitializedObject(typeof(LibItemInfo));
            typeof(LibItemInfo).GetProperty(nameof(LibItemInfo.LegemiddelId)).SetValue(info, legemiddelId);
            return info;
        }

        [Fact]
        public void BothItemsOfAPairHoldingDifferentDrugsAreCheckedForInteractions()
        {
            var interactions = new CallRecorder<IInteractionChecker>();
            var list = new PrepareSamstemmingList(null, null, null, null, null, null, null, null, null, null,
                new CallRecorder<ICaveChecker>().Instance, interactions.Instance, new CallRecorder<ISlvChecker>().Instance,
                null, null, null, null, null, null, null);
            var local = Drug("Paracet");
            var external = Drug("Ibux");
            // The external item uses the same object as both its LocalLibItemInfo and its
            // ExternalVibItem.
            var pair = new SamstemmingLibPair
            {
                Local = new SamstemmingItem { LocalLibItemInfo = local },
                External = new SamstemmingItem { LocalLibItemInfo = external, ExternalVibItem = external }
            };

            list.RefreshCaveForLibPairs(new List<SamstemmingLibPair> { pair }, Guid.NewGuid());

            // Find takes the first CheckInteractions call; its first argument is the list of items
            // checked.
            var checkedItems = (IList<VibItemInfoBase>)interactions.Calls.Find(c => c.Item1 == "CheckInteractions").Item2[0];
            // Both drugs are checked, local before external.
            Assert.Equal(new VibItemInfoBase[] { local, external }, checkedItems);
        }
    }
}
