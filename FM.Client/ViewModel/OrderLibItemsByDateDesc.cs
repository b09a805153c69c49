/*
 * Sorts library list items with the newest prescription issue date first and breaks ties by name.
 */
using System;
using System.Collections.Generic;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.S01;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel
{
    public class OrderLibItemsByDateDesc : IComparer<VibListItemBase<LibListItem, LibItemInfo>>
    {
        public int Compare(VibListItemBase<LibListItem, LibItemInfo> x, VibListItemBase<LibListItem, LibItemInfo> y)
        {
            // Negating DateTime.Compare reverses the order: an item issued one day later gets -1
            // and sorts first.
            var d = -DateTime.Compare(x.ItemInfo.PrescriptionIssueDate, y.ItemInfo.PrescriptionIssueDate);
            if (d == 0)
            {
                // Culture-sensitive and case-sensitive, and a null name sorts before any non-null
                // name.
                d = String.Compare(x.Name, y.Name);
            }

            return d;
        }
    }
}
