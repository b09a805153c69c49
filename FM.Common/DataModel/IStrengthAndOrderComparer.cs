/*
 * Holds the list of SortedStrength entries for active ingredients that take part in a comparison.
 */
using System.Collections.Generic;

namespace FM.Common.DataModel
{
    public interface IStrengthAndOrderComparer
    {
        IList<SortedStrength> ActiveIngredients { get; set; }
    }
}
