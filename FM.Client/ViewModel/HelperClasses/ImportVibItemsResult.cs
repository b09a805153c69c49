/*
 * Bundles the outcome of an item import: the service result, the items selected for import and the
 * ids of items removed by explicit linking, all set once in the constructor and only readable
 * afterwards.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel.HelperClasses
{
    public class ImportVibItemsResult
    {
        public ImportVibItemsResult(IResult<IList<VibItemInfoBase>> result, List<VibItemInfoBase> itemsToImport, List<Guid> itemIdsRemovedByExplicitLinking)
        {
            Result = result;
            ItemsToImport = itemsToImport;
            ItemRemovedByExplicitLinking = itemIdsRemovedByExplicitLinking;
        }

        public IResult<IList<VibItemInfoBase>> Result { get; private set; }
        public IList<VibItemInfoBase> ItemsToImport { get; private set; }
        public IList<Guid> ItemRemovedByExplicitLinking { get; private set; }
    }
}
