/*
 * Holds one LibItemInfo in a settable property, with no other behavior.
 */
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel
{
    internal class HistoryListItem
    {
        public LibItemInfo Item { get; set; }
    }
}
