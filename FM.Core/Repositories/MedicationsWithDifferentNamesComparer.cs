/*
 * Treats two InteractionMedication values as equal when their MedicationName strings match
 * ordinally, with the hash taken from that same name.
 */
using System.Collections.Generic;
using FM.Common.DataModel.Warnings;

namespace FM.Core.Repositories
{
    public class MedicationsWithDifferentNamesComparer : IEqualityComparer<InteractionMedication>
    {
        public bool Equals(InteractionMedication x, InteractionMedication y) => string.CompareOrdinal(x.MedicationName, y.MedicationName) == 0;

        public int GetHashCode(InteractionMedication obj) => obj.MedicationName.GetHashCode();
    }
}
