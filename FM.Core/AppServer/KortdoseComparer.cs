/*
 * Lets hash-based LINQ operators and collections treat two short-dosing search results as
 * duplicates when their ShortDose and DoseUnit both match, ignoring every other field.
 */
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using MedicationSearchResultShortDosing = VALMEBEX.Common.ClientServerApi.MedicationSearchResultShortDosing;

namespace FM.Core.AppServer
{
    public class KortdoseComparer : IEqualityComparer<MedicationSearchResultShortDosing>
    {
        public bool Equals(MedicationSearchResultShortDosing x, MedicationSearchResultShortDosing y)
        {
            return x.ShortDose == y.ShortDose
                   && x.DoseUnit == y.DoseUnit;
        }

        public int GetHashCode(MedicationSearchResultShortDosing obj)
        {
            // Equal pairs give equal sums, so hashing stays consistent with Equals.
            return obj.ShortDose.GetHashCode() + obj.DoseUnit.GetHashCode();
        }
    }
}
