/*
 * Bundles a refresh flag, a list of history items and a reload callback. The flag and the list are
 * public mutable fields, while the callback is fixed at construction.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel
{
    public class  HistorySelectedItemStateControl
    {
        public bool NeedsRefresh;
        public IEnumerable<VibItemInfoBase> HistoryItemsList;
        public readonly Action ReloadAction;

        public HistorySelectedItemStateControl(bool needsRefresh, IEnumerable<VibItemInfoBase> historyItemsList, Action reloadAction)
        {
            NeedsRefresh = needsRefresh;
            HistoryItemsList = historyItemsList;
            ReloadAction = reloadAction;
        }
    }
}
