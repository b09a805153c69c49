/*
 * Sorts comparable rows from any sequence and returns them as a List.
 */
using System.Collections.Generic;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    public interface ISamstemmingSorting
    {
        List<ISamstemmingRowViewerComparable> SortRowViewers(IEnumerable<ISamstemmingRowViewerComparable> items);
    }
}
