using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.Samstemming
{
    /// <summary>
    /// Pairs the local CAVE records with the received ones (M25/M9.12). A received record gets its own id, so the
    /// pairs are found by what the records say: first a local record that says the same (CaveInfo.CompareCave, by
    /// the standard codes when the received record has them, else by the name), then one about the same agent (the
    /// same brand, substance or ATC code, else the same name). A matched pair is marked by which side was updated
    /// last when they differ, and as an old version of the local record when the received one says what an earlier
    /// version of the local one said. A received record that says the same as a locally discarded record stays
    /// unmatched, marked as discarded before. Each record is in one pair; unmatched records stand alone.
    /// </summary>
    public class MatchLocalAndExternalCaveSamstemmingItems : IMatchLocalAndExternalCaveSamstemmingItems
    {
        public IList<SamstemmingCavePair> Match(List<SamstemmingCaveItem> localCave, List<SamstemmingCaveItem> externalCave)
        {
            var locals = (localCave ?? new List<SamstemmingCaveItem>()).Where(x => x?.CaveInfo != null && x.CaveInfo.IsDeleted != true).ToList();
            var discarded = locals.Where(x => x.CaveInfo.IsDiscarded == true).ToList();
            var unmatchedLocals = locals.Except(discarded).ToList();
            var externals = (externalCave ?? new List<SamstemmingCaveItem>()).Where(x => x?.CaveInfo != null).ToList();
            var result = new List<SamstemmingCavePair>();

            var pending = new List<SamstemmingCaveItem>();
            foreach (var external in externals)
            {
                var same = unmatchedLocals.FirstOrDefault(local => SaysTheSame(local, external));
                if (same != null)
                {
                    unmatchedLocals.Remove(same);
                    result.Add(new SamstemmingCavePair(same, external));
                }
                else
                {
                    pending.Add(external);
                }
            }

            foreach (var external in pending)
            {
                var sameAgent = unmatchedLocals.FirstOrDefault(local => SameAgent(local.CaveInfo, external.CaveInfo));
                if (sameAgent != null)
                {
                    unmatchedLocals.Remove(sameAgent);
                    result.Add(Compared(sameAgent, external));
                    continue;
                }

                var pair = new SamstemmingCavePair(null, external);
                var discardedBefore = discarded.FirstOrDefault(local => SaysTheSame(local, external));
                if (discardedBefore != null)
                {
                    pair.LocalRecordPreviouslyDiscarded = true;
                    pair.LocallyDiscardedCaveId = discardedBefore.CaveInfo.CaveId;
                    pair.LocallyDiscardedCaveGroupId = discardedBefore.CaveInfo.CaveGroupId;
                }

                result.Add(pair);
            }

            result.AddRange(unmatchedLocals.Select(local => new SamstemmingCavePair(local, null)));
            return result;
        }

        private static SamstemmingCavePair Compared(SamstemmingCaveItem local, SamstemmingCaveItem external)
        {
            var pair = new SamstemmingCavePair(local, external);
            if (local.HistoryList != null && local.HistoryList.Any(old => SaysTheSame(old, external)))
            {
                pair.ExternalIsOldVersionOfLocal = true;
                pair.LocalRecordIsNewer = true;
            }
            else if (external.LastUpdated > local.LastUpdated)
            {
                pair.ExternalRecordIsNewer = true;
            }
            else
            {
                pair.LocalRecordIsNewer = true;
            }

            return pair;
        }

        private static bool SaysTheSame(SamstemmingCaveItem local, SamstemmingCaveItem external)
        {
            return local?.CaveInfo != null && local.CaveInfo.CompareCave(external.CaveInfo, HasStandardCode(external.CaveInfo), false);
        }

        private static bool SameAgent(CaveInfo local, CaveInfo external)
        {
            if (!HasStandardCode(external))
            {
                return !string.IsNullOrEmpty(external.Name) && string.Equals(local.Name, external.Name, System.StringComparison.OrdinalIgnoreCase);
            }

            return !string.IsNullOrEmpty(external.BrandNameId) ? local.BrandNameId == external.BrandNameId
                : !string.IsNullOrEmpty(external.ActiveSubstanceId) ? local.ActiveSubstanceId == external.ActiveSubstanceId
                : local.ATC?.V == external.ATC.V;
        }

        private static bool HasStandardCode(CaveInfo cave)
        {
            return !string.IsNullOrEmpty(cave.BrandNameId) || !string.IsNullOrEmpty(cave.ActiveSubstanceId) || !string.IsNullOrEmpty(cave.ATC?.V);
        }
    }
}
