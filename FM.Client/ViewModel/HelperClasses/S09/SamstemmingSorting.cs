/*
 * Orders row viewers into a new list: rows with a non-blank ATC come first, then rows are ordered
 * by ATC, then by SortedStrengthSorting, then by Name.
 */
using System.Collections.Generic;
using System.Linq;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    public class SamstemmingSorting : ISamstemmingSorting
    {
        public List<ISamstemmingRowViewerComparable> SortRowViewers(IEnumerable<ISamstemmingRowViewerComparable> items)
        {
            // LINQ OrderBy is stable, so rows that are equal on all four keys keep the order they
            // had in the input.
            return items
                .OrderBy(item => string.IsNullOrWhiteSpace(item.Atc)) // Makes sure items without ATC group is sorted by text last
                .ThenBy(item => item.Atc)
                .ThenBy(item => item.SortedStrengthSorting)
                .ThenBy(item => item.Name)
                .ToList();
        }
    }
}
