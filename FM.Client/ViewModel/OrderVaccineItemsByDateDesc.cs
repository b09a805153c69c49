/*
 * Sorts vaccine list items with the newest prescription issue date first and breaks ties by name.
 */
using System;
using System.Collections.Generic;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.S05;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel
{
    public class OrderVaccineItemsByDateDesc : IComparer<VibListItemBase<VaccineListItem, LibItemInfo>>
    {
        public int Compare(VibListItemBase<VaccineListItem, LibItemInfo> x, VibListItemBase<VaccineListItem, LibItemInfo> y)
        {
            // Negating the comparison reverses the order: a later issue date gives -1, so that
            // item comes first.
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
