/*
 * Orders LibPrescription and VibItem sequences using deferred, stable LINQ chains whose first key
 * is the Bruk rank from the public WeightedBruk. A VibItem has no Bruk string, so GetBruk first
 * derives a letter from its prescription's Legemiddelbruk value, and that letter is then ranked
 * the same way. OrderByStatus adds a second rank from WeightedStatus before falling back to the
 * name.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;

namespace FM.Common.Sorters
{
    public static class LibPrescriptionSorter
    {
        /// <summary>
        /// Sorting according to the Lib formula. Highest Priority on Allergy position.
        /// </summary>
        public static IEnumerable<T> OrderByStatus<T>(this IEnumerable<T> libPrescriptions) where T : LibPrescription
        {
            return libPrescriptions
               .OrderBy(pre => WeightedBruk(pre.Bruk))
               .ThenBy(pre => WeightedStatus(pre.Status))
               .ThenBy(pre => pre.Name);
        }

        public static IEnumerable<T> OrderByLibSorting<T>(this IEnumerable<T> libItems) where T : LibPrescription
        {
            return libItems
                .OrderBy(libItem => WeightedBruk(libItem.Bruk))
                .ThenBy(libItem => libItem.AtcCode)
                .ThenBy(libItem => libItem.SortedStrengthSorting)
                .ThenBy(libItem => libItem.NavnFormStyrke);
        }

        /// <summary>
        /// The strength key is a fresh StrengthAndOrderComparer holding each item's SortedStrength.
        /// The order at this level therefore comes from how that type compares itself with another
        /// instance.
        /// </summary>
        public static IEnumerable<T> OrderByLibSortingForVibItems<T>(this IEnumerable<T> items) where T : VibItem
        {
            return items
                .OrderBy(item => WeightedBruk(GetBruk(item)))
                .ThenBy(item => item.Atc)
                .ThenBy(item => new StrengthAndOrderComparer { ActiveIngredients = item.SortedStrength })
                .ThenBy(item => item.PrescriptionName);
        }

        /// <summary>
        /// Blank or whitespace input is treated like an unknown code and ranks int.MaxValue.
        /// Matching is case-sensitive.
        /// </summary>
        public static int WeightedBruk(string bruk)
        {
            if (!string.IsNullOrWhiteSpace(bruk))
            {
                if (bruk.Equals("F"))
                {
                    return 0;
                }

                if (bruk.Equals("B"))
                {
                    return 1;
                }

                if (bruk.Equals("K"))
                {
                    return 2;
                }
            }

            return int.MaxValue;
        }

        /// <summary>
        /// Exact, case-sensitive text match: Ny gives 0, Endret 1 and Som før 2. Anything else, or
        /// null, goes last.
        /// </summary>
        private static int WeightedStatus(string status)
        {
            if (status == "Ny")
                return 0;
            if (status == "Endret")
                return 1;
            if (status == "Som før")
                return 2;

            return int.MaxValue;
        }

        /// <summary>
        /// A null link anywhere in the chain, or a value other than the four listed, yields the
        /// empty string. WeightedBruk ranks only F, K and B, so V items and empty ones both sort
        /// after them at int.MaxValue.
        /// </summary>
        private static string GetBruk(VibItem item)
            => item?.Prescription?.ReseptDokLegemiddel?.Forskrivning?.Bruk is var bruk && bruk != null
                ? (bruk == DataModel.CodingSystems.Legemiddelbruk.Fast
                    ? "F"
                    : (bruk == DataModel.CodingSystems.Legemiddelbruk.Kur
                        ? "K"
                        : (bruk == DataModel.CodingSystems.Legemiddelbruk.VedBehov
                            ? "B"
                            : (bruk == DataModel.CodingSystems.Legemiddelbruk.Vaksine
                                ? "V"
                                : string.Empty))))
                : string.Empty;
    }
}
