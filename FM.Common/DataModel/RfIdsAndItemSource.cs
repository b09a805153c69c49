/*
 * Immutable triple of an id, a new prescription id and a PLL flag.
 */
namespace FM.Common.DataModel
{
    public class RfIdsAndItemSource
    {
        /// <summary>
        /// The flag is true when FromM25 returns true for itemSource or when hasExternalId is set.
        /// </summary>
        public RfIdsAndItemSource(string rfId, string newReseptId, string itemSource, bool hasExternalId)
            : this(rfId, newReseptId, CodingSystems.ItemSource.FromM25(itemSource) | hasExternalId)
        {
        }

        public RfIdsAndItemSource(string rfId, string newReseptId, bool isFromPll)
        {
            RfId = rfId;
            NewReseptId = newReseptId;
            IsFromPll = isFromPll;
        }

        public string RfId { get; }
        public string NewReseptId { get; }
        public bool IsFromPll { get; }
    }
}
