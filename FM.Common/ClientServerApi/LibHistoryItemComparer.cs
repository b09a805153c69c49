/*
 * Two orderings: items by medication name, then id; and events by date alone, which LibHistoryItem
 * uses to sort its events.
 */
using System;
using System.Collections.Generic;

namespace FM.Common.ClientServerApi
{
    class LibHistoryItemComparer : IComparer<LibHistoryItem>
    {
        public int Compare(LibHistoryItem x, LibHistoryItem y)
        {
            int result = String.Compare(x.MedicationName, y.MedicationName);
            // The id breaks ties between equal names.
            if (result == 0) result = String.Compare(x.LibHistoryItemId, y.LibHistoryItemId);
            return result;
        }
    }

    class TimePointComparer : IComparer<LibHistoryItemEvent>
    {
        public int Compare(LibHistoryItemEvent x, LibHistoryItemEvent y)
        {
            return DateTime.Compare(x.Date, y.Date);
        }
    }
}
