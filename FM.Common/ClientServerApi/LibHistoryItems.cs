/*
 * Collects medication history entries with related confirmations and printout logs, and enumerates
 * directly over the entries. GetOrCreateItem either finds an entry by id and refreshes it, or
 * creates one and re-sorts the list. Entries added through that method therefore leave Items
 * ordered by LibHistoryItemComparer. Items is created in the constructor and only this class can
 * replace it.
 */
using FM.Common.DataModel;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class LibHistoryItems : IEnumerable<LibHistoryItem>
    {
        [DataMember]
        public List<LibHistoryItem> Items { get; private set; }

        [DataMember]
        public IList<VibConfirmation> VibConfirmations { get; set; }

        [DataMember]
        public IList<PrintoutLog> PrintoutLogs { get; set; }

        /// <summary>
        /// Data contract deserialization does not run this constructor; in that case Items comes
        /// from the serialized data.
        /// </summary>
        public LibHistoryItems()
        {
            Items = new List<LibHistoryItem>();
        }

        /// <summary>
        /// Finds an entry by a linear scan with string equality on the id. A repeated id reuses the
        /// existing entry, so the list gains no duplicates through this method.
        /// </summary>
        public LibHistoryItem GetOrCreateItem(string libHistoryItemId,
                                              string medicationName,
                                              string legemiddelId,
                                              bool isPakning,
                                              bool isMerkevare,
                                              bool isVirkestoff,
                                              bool canRenew,
                                              bool canRenewWithChange,
                                              bool canChange,
                                              bool isHeadOfHistoryChain,
                                              string atcCode,
                                              IList<SortedStrength> sortedStrengths,
                                              bool isProposedToSeponate,
                                              string reasonForIgnoringCaveWarning = null,
                                              bool isAnticoagulant = false,
                                              bool canBeAnticoagulant = false)
        {
            foreach (var item in Items)
            {
                if (item.LibHistoryItemId == libHistoryItemId)
                {
                    // The name is always refreshed. The renew, change and seponate flags take the
                    // new values only when isHeadOfHistoryChain is true; otherwise each keeps its
                    // current value. For example, an entry with CanRenew true, updated with
                    // canRenew false and isHeadOfHistoryChain false, stays true.
                    item.UpdateMedicationName(medicationName);
                    item.UpdateCanRenew(isHeadOfHistoryChain ? canRenew : item.CanRenew);
                    item.UpdateCanRenewWithChange(isHeadOfHistoryChain ? canRenewWithChange : item.CanRenewWithChange);
                    item.UpdateCanChange(isHeadOfHistoryChain ? canChange : item.CanChange);
                    item.UpdateProposedToSeponate(isHeadOfHistoryChain ? isProposedToSeponate : item.IsProposedToSeponate);
                    return item;
                }
            }

            // A new entry takes every argument as given, whatever isHeadOfHistoryChain says. The
            // id, product kind flags, ATC code, strengths and anticoagulant flags are only used
            // here and are never updated on a found entry.
            var libHistoryItem = new LibHistoryItem(libHistoryItemId,
                                                    medicationName,
                                                    legemiddelId,
                                                    isPakning,
                                                    isMerkevare,
                                                    isVirkestoff,
                                                    canRenew,
                                                    canRenewWithChange,
                                                    canChange,
                                                    atcCode,
                                                    sortedStrengths,
                                                    isProposedToSeponate,
                                                    reasonForIgnoringCaveWarning,
                                                    isAnticoagulant,
                                                    canBeAnticoagulant);
            Items.Add(libHistoryItem);
            // The whole list is re-sorted after each insertion, so enumeration follows the
            // comparer's order.
            Items.Sort(new LibHistoryItemComparer());
            return libHistoryItem;
        }

        public IEnumerator<LibHistoryItem> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        /// <summary>
        /// The non-generic enumerator delegates to the generic one, so both walk Items in the same
        /// order.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
