/*
 * Decides which operations apply to a SamstemmingCavePair. Most members are bool checks on a
 * single pair, while CanBeLinked also receives the current matching list.
 * SetOperationsAvailability returns nothing; it takes the pair together with a caveEditingEnabled
 * switch.
 */
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Common.Framework.Samstemming
{
    public interface IDetermineCaveActions
    {
        bool CanBeAdded(SamstemmingCavePair match);
        bool CanUpdateMatch(SamstemmingCavePair match);
        bool CanBeLinked(SamstemmingCavePair match, List<SamstemmingCavePair> currentMatching);
        bool CanBeDiscarded(SamstemmingCavePair match);
        bool CanBeMarkedAsInactive(SamstemmingCavePair match);
        void SetOperationsAvailability(SamstemmingCavePair match, bool caveEditingEnabled);
        bool LocalRecordIsNewerOrNotTheHeadOfChain(SamstemmingCavePair match);
        bool IsExternalUnhandled(SamstemmingCavePair match);
    }
}
