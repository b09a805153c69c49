/*
 * Declares one call that pairs local and external SamstemmingCaveItem lists into
 * SamstemmingCavePair results.
 */
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.Samstemming
{
    public interface IMatchLocalAndExternalCaveSamstemmingItems
    {
        IList<SamstemmingCavePair> Match(List<SamstemmingCaveItem> localCave, List<SamstemmingCaveItem> externalCave);
    }
}
