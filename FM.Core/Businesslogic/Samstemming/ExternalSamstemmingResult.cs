using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.Samstemming
{
    /// <summary>
    /// The external side of a medication reconciliation: the LIB items from the M25 (duplicates
    /// already removed), the prescriptions from the M96, and whether the M96 held prescriptions that
    /// no LIB item links to.
    /// </summary>
    public class ExternalSamstemmingResult
    {
        public ExternalSamstemmingResult(List<SamstemmingItem> samstemmingItems, IList<VibItemInfoBase> m96VibItems, bool m96ContainsNonLibPrescriptions)
        {
            SamstemmingItems = samstemmingItems;
            M96VibItems = m96VibItems;
            M96ContainsNonLibPrescriptions = m96ContainsNonLibPrescriptions;
        }

        public List<SamstemmingItem> SamstemmingItems { get; }

        public IList<VibItemInfoBase> M96VibItems { get; }

        public bool M96ContainsNonLibPrescriptions { get; }

        /// <summary>
        /// Whether the external list held the same LIB id more than once, and in which M25 message.
        /// </summary>
        public bool ContainsDuplicates { get; set; }

        public M25MessageType DuplicateSource { get; set; }
    }
}
