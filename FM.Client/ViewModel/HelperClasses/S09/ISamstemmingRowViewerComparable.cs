/*
 * Gives the values a samstemming row offers for sorting: whether the external side is empty, Atc,
 * sorted strengths with their comparer, and name.
 */
using FM.Common.DataModel;
using System.Collections.Generic;

namespace FM.Client.ViewModel.HelperClasses.S09
{  
    public interface ISamstemmingRowViewerComparable
    {
        bool ExternalIsEmpty { get; }
        string Atc { get; }
        IList<SortedStrength> SortedStrength { get; }
        IStrengthAndOrderComparer SortedStrengthSorting { get; }
        string Name { get; }
    }
}
