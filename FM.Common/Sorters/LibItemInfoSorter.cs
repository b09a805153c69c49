/*
 * Provides LINQ orderings for any ISortableLibItemInfo sequence. Each method chains OrderBy with
 * ThenBy keys and returns a deferred, stable ordering, so nothing is sorted until the result is
 * enumerated. Items that are equal on every key keep their input order. Two of the orderings start
 * from the Bruk rank computed by WeightedBruk, which places F, B and K first, in that order. The
 * other three sort on ATC code or name without that rank.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;

namespace FM.Common.Sorters
{
    public static class LibItemInfoSorter
    {
        /// <summary>
        /// Sorting according to the Lib formula. 
        /// </summary>
        public static IEnumerable<T> OrderByStandardLibSorting<T>(this IEnumerable<T> libItems) where T : ISortableLibItemInfo
        {
            // Bruk rank comes first, so every F item precedes every B item whatever their ATC
            // codes. Ties fall through to ATC code, then strength, then the combined name text.
            return libItems
               .OrderBy(libItem => WeightedBruk(libItem.Bruk))
               .ThenBy(libItem => libItem.AtcCode)
               .ThenBy(libItem => libItem.SortedStrengthSorting)
               .ThenBy(libItem => libItem.NavnFormStyrke);
        }

        /// <summary>
        /// Sorting according to name
        /// </summary>
        public static IEnumerable<T> OrderByMedicineName<T>(this IEnumerable<T> libItems) where T : ISortableLibItemInfo
        {
            return libItems
               .OrderBy(libItem => WeightedBruk(libItem.Bruk))
               .ThenBy(libItem => libItem.NavnFormStyrke)
               .ThenBy(libItem => libItem.SortedStrengthSorting);
        }

        /// <summary>
        /// Sorting according to RF and ATC sorting
        /// </summary>
        public static IEnumerable<T> OrderByRfAtcCode<T>(this IEnumerable<T> libItems) where T : ISortableLibItemInfo
        {
            return libItems
               .OrderBy(libItem => libItem.AtcCode)
               .ThenBy(libItem => libItem.SortedStrengthSorting)
               .ThenBy(libItem => libItem.NavnFormStyrke);
        }

        /// <summary>
        /// Sorting according to name and date
        /// </summary>
        public static IEnumerable<T> OrderByMedicineNameAndIssueDate<T>(this IEnumerable<T> libItems) where T : ISortableLibItemInfo
        {
            // Within the same name the newest send date comes first, because this key uses
            // ThenByDescending.
            return libItems
               .OrderBy(libItem => libItem.NavnFormStyrke)
               .ThenByDescending(libItem => libItem.ReseptSendDate);
        }

        /// <summary>
        /// Sorting according to ATC sorting
        /// </summary>
        public static IEnumerable<T> OrderByAtcCode<T>(this IEnumerable<T> libItems) where T : ISortableLibItemInfo
        {
            return libItems
               .OrderBy(libItem => libItem.AtcCode);
        }

        /// <summary>
        /// Maps F to 0, B to 1 and K to 2. Null or any other value, including lowercase letters,
        /// gets int.MaxValue, so those items sort after all ranked ones.
        /// </summary>
        private static int WeightedBruk(string bruk)
        {
            if (bruk != null)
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
    }
}
