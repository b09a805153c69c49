/*
 * Sorts VIB list items by a culture-sensitive comparison of IsActiveString, then by
 * PrescriptionIssueDate with the newest first because the DateTime.Compare result is negated, and
 * finally by the string form of Id.
 */
using System;
using System.Collections.Generic;
using FM.Client.ViewModel.HelperClasses;
using FM.Common.ClientServerApi;

namespace FM.Client.Comparers
{
    public class VibListItemDescendingPrescriptionIssueDateComparer<T, TItemInfo> : IComparer<VibListItemBase<T, TItemInfo>>
        where T : VibListItemBase<T, TItemInfo>
        where TItemInfo : VibItemInfoBase
    {
        /// <summary>
        /// The Id tie-break compares text, not value, so an Id whose text is "10" sorts before one
        /// whose text is "9".
        /// </summary>
        public int Compare(VibListItemBase<T, TItemInfo> x, VibListItemBase<T, TItemInfo> y)
        {
            // First order by IsActive
            int result = String.Compare(x.IsActiveString, y.IsActiveString);
            // Then order by Date
            result = result == 0 ? DateTime.Compare(x.ItemInfo.PrescriptionIssueDate, y.ItemInfo.PrescriptionIssueDate)*-1 : result;
            // Finally fall back to ordering by Id
            return result == 0 ? string.Compare(x.Id.ToString(), y.Id.ToString()) : result;
        }
    }
}
