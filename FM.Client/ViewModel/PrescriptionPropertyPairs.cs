using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The properties of a draft set against the prescription it changes (S81, S88): one pair per
    /// property, ranked for display. The comparison shows the pairs where either side has a value.
    /// </summary>
    public class PrescriptionPropertyPairs
    {
        public PrescriptionPropertyPairs(IList<RankedPairComparison> pairs)
        {
            Pairs = pairs;
        }

        public IList<RankedPairComparison> Pairs { get; }

        public IEnumerable<RankedPairComparison> RelevantPairs => (Pairs ?? new List<RankedPairComparison>()).Where(p => !string.IsNullOrEmpty(p.Draft) || !string.IsNullOrEmpty(p.Older));
    }
}
