/*
 * Builds InteractionMedication entries from LibItemInfo lists. The first method filters seponated
 * and recalled items unless told otherwise, since its flag defaults to true. The second returns
 * each result paired with the LibItemInfo it came from.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.Warnings;

namespace FM.Common.Utilities
{
    public interface IInteractionMedicationBuilder
    {
        IList<InteractionMedication> FilterAndGetInteractionMedications(
            IList<LibItemInfo> libItems,
            bool filterSeponatedAndRecalledItems = true);

        IList<Tuple<InteractionMedication, LibItemInfo>> GetInteractionMedicationsWithLibItems(IList<LibItemInfo> libItems);
    }
}
