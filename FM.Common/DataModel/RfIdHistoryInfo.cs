/*
 * Accumulates two sets of string ids, RfIds and NewRfIds, and a HasPllItem flag that turns true
 * once any input marked as from PLL is added. Single adds go through AddId, which skips blank ids
 * and lets the HashSet drop duplicates; these methods return true only when something new was
 * stored. Set merges use UnionWith directly. Query methods test membership and return a set's
 * other ids.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class RfIdHistoryInfo
    {
        [DataMember]
        public HashSet<string> RfIds { get; private set; }
        [DataMember]
        public HashSet<string> NewRfIds { get; private set; }
        /// <summary>
        /// Only ever turned on; no method resets it.
        /// </summary>
        [DataMember]
        public bool HasPllItem { get; private set; }

        public RfIdHistoryInfo()
        {
            RfIds = new HashSet<string>();
            NewRfIds = new HashSet<string>();
        }

        public RfIdHistoryInfo(IEnumerable<RfIdsAndItemSource> rfIdsAndItemSources)
            : this()
        {
            // A null sequence throws here; null items are skipped by Add.
            foreach (var item in rfIdsAndItemSources)
            {
                Add(item);
            }
        }

        public RfIdHistoryInfo(string rfId, string newReseptId, bool isFromPll)
            : this()
        {
            AddPair(rfId, newReseptId, isFromPll);
        }

        public bool RfIdsEmpty { get { return RfIds.Count == 0; } }
        public bool NewReseptIdsEmpty { get { return NewRfIds.Count == 0; } }
        public bool IsEmpty { get { return RfIdsEmpty && NewReseptIdsEmpty; } }

        /// <summary>
        /// Returns false for a null item and stores nothing.
        /// </summary>
        public bool Add(RfIdsAndItemSource idsAndSource)
        {
            bool retVal = false;
            if (idsAndSource != null)
            {
                retVal = AddPair(idsAndSource.RfId, idsAndSource.NewReseptId, idsAndSource.IsFromPll);
            }
            return retVal;
        }
        public bool AddRfId(string rfId, bool isFromPll)
        {
            // The flag is set even when rfId is blank or already present and nothing is stored.
            HasPllItem |= isFromPll;
            return AddId(RfIds, rfId);
        }

        public bool AddNewReseptId(string newReseptId, bool isFromPll)
        {
            HasPllItem |= isFromPll;
            return AddId(NewRfIds, newReseptId);
        }

        public bool AddPair(string rfId, string newReseptId, bool isFromPll)
        {
            // The non-short-circuit | makes both adds run, so with rfId already known and a new
            // newReseptId the result is still true.
            bool retVal = AddId(RfIds, rfId) | AddId(NewRfIds, newReseptId);
            HasPllItem |= isFromPll;
            return retVal;
        }

        public bool HasRfId(string rfId)
        {
            return RfIds.Contains(rfId);
        }

        public bool HasNewReseptId(string newReseptId)
        {
            return NewRfIds.Contains(newReseptId);
        }

        public void AddRfIdSet(HashSet<string> rfIds, bool isFromPll)
        {
            AddIdSets(rfIds, null, isFromPll);
        }

        public void AddNewReseptIdSet(HashSet<string> newReseptIds, bool isFromPll)
        {
            AddIdSets(null, newReseptIds, isFromPll);
        }

        /// <summary>
        /// Merging skips the blank-id filter that AddId applies, and the flag changes only when a
        /// non-empty set is merged.
        /// </summary>
        public void AddIdSets(HashSet<string> rfIds, HashSet<string> newReseptIds, bool isFromPll)
        {
            if (rfIds != null && rfIds.Count > 0)
            {
                RfIds.UnionWith(rfIds);
                HasPllItem |= isFromPll;
            }
            if (newReseptIds != null && newReseptIds.Count > 0)
            {
                NewRfIds.UnionWith(newReseptIds);
                HasPllItem |= isFromPll;
            }
        }

        public void AddIdSets(IEnumerable<RfIdsAndItemSource> idsAndSources)
        {
            foreach (var item in idsAndSources)
            {
                Add(item);
            }
        }

        /// <summary>
        /// Merges both id sets but leaves HasPllItem unchanged; a null argument throws.
        /// </summary>
        public void Union(RfIdHistoryInfo rfIdHistoryInfo)
        {
            RfIds.UnionWith(rfIdHistoryInfo.RfIds);
            NewRfIds.UnionWith(rfIdHistoryInfo.NewRfIds);
        }

        public List<string> GetRelatedRfIds(string rfId)
        {
            if (HasRfId(rfId))
            {
                return GetRelatedIds(RfIds, rfId);
            }
            return null;
        }

        /// <summary>
        /// Checks rfId against RfIds, then returns NewRfIds without any entry equal to rfId;
        /// returns null when rfId is unknown.
        /// </summary>
        public List<string> GetRelatedNewReseptIds(string rfId)
        {
            if (HasRfId(rfId))
            {
                return GetRelatedIds(NewRfIds, rfId);
            }
            return null;
        }

        /// <summary>
        /// Order follows HashSet enumeration, which is unspecified.
        /// </summary>
        private static List<string> GetRelatedIds(ISet<string> hashSet, string exceptId)
        {
            return hashSet.Where(id => id != exceptId).ToList();
        }

        /// <summary>
        /// A null or whitespace id returns false without touching the set.
        /// </summary>
        private static bool AddId(ISet<string> hashSet, string id)
        {
            bool retVal = false;
            if (!string.IsNullOrWhiteSpace(id))
            {
                retVal = hashSet.Add(id);
            }
            return retVal;
        }

        private static void AddIds(ISet<string> hashSet, ICollection<string> ids)
        {
            if (ids != null)
            {
                if (ids.Count > 0)
                {
                    foreach (var id in ids)
                    {
                        if (!string.IsNullOrWhiteSpace(id))
                        {
                            hashSet.Add(id);
                        }
                    }
                }
            }
        }
    }
}
