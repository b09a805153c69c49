using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;

namespace FM.Common.Framework.Samstemming
{
    /// <summary>
    /// What the user may do with a pair of the CAVE samstemming. A received (external) record that no local record
    /// matches can be added, or linked to a local record that no received record matches; a received record that
    /// differs from its match can update the local one unless the local one is newer; a received record that is not
    /// the same as the local one can be discarded; a local active record can be marked as inactive. Without CAVE
    /// editing on the server only discarding stays.
    /// </summary>
    public class DetermineCaveActions : IDetermineCaveActions
    {
        public bool CanBeAdded(SamstemmingCavePair match)
        {
            return match.External != null && !match.AreMatched;
        }

        public bool CanUpdateMatch(SamstemmingCavePair match)
        {
            return match.AreMatched && !match.AreEqual && !match.LocalRecordIsNewer;
        }

        public bool CanBeLinked(SamstemmingCavePair match, List<SamstemmingCavePair> currentMatching)
        {
            return CanBeLinkedAlone(match) && currentMatching != null && currentMatching.Any(other => other != match && other.Local != null && other.External == null);
        }

        public bool CanBeDiscarded(SamstemmingCavePair match)
        {
            return match.External != null && !match.AreEqual && !match.LocalRecordPreviouslyDiscarded;
        }

        public bool CanBeMarkedAsInactive(SamstemmingCavePair match)
        {
            return match.Local?.CaveInfo != null && match.Local.CaveInfo.IsActive && !match.AreEqual;
        }

        public void SetOperationsAvailability(SamstemmingCavePair match, bool caveEditingEnabled)
        {
            if (match.External != null)
            {
                match.External.CanBeAdded = caveEditingEnabled && CanBeAdded(match);
                match.External.CanBeLinked = caveEditingEnabled && CanBeLinkedAlone(match);
                match.External.CanUpdateMatch = caveEditingEnabled && CanUpdateMatch(match);
                match.External.CanBeDiscarded = CanBeDiscarded(match);
                match.External.CanBeMarkedAsInactive = false;
                match.External.CanBeUndone = false;
            }

            if (match.Local != null)
            {
                match.Local.CanBeAdded = match.Local.CanBeLinked = match.Local.CanUpdateMatch = match.Local.CanBeDiscarded = match.Local.CanBeUndone = false;
                match.Local.CanBeMarkedAsInactive = caveEditingEnabled && CanBeMarkedAsInactive(match);
            }
        }

        public bool LocalRecordIsNewerOrNotTheHeadOfChain(SamstemmingCavePair match)
        {
            return match.Local != null && (match.LocalRecordIsNewer || match.Local.CaveInfo?.IsHeadOfCaveChain == false);
        }

        /// <summary>
        /// A received record still asks for the user: it has no local record (and was not discarded before), or it
        /// differs from its match that is neither newer, nor the record it is an old version of, nor already updated.
        /// </summary>
        public bool IsExternalUnhandled(SamstemmingCavePair match)
        {
            if (match.External == null || match.AreEqual)
            {
                return false;
            }

            return match.Local == null
                ? !match.LocalRecordPreviouslyDiscarded
                : !(match.LocalRecordIsNewer || match.ExternalIsOldVersionOfLocal || match.AutomaticallyUpdated);
        }

        private static bool CanBeLinkedAlone(SamstemmingCavePair match)
        {
            return match.External != null && match.Local == null;
        }
    }
}
