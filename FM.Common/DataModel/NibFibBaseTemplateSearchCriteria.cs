using VALMEBEX.Common.DataModel;
namespace FM.Common.DataModel
{
    /// <summary>
    /// Adds tree, product and product group filters shared by the two derived criteria types.
    /// </summary>
    public abstract class NibFibBaseTemplateSearchCriteria : BaseTemplateSearchCriteria
    {
        /// <summary>
        /// Only searches at-level and under this tree node
        /// </summary>
        public int? TreeNodeId { get; set; }

        public string Product { get; set; }

        public string ProductGroup { get; set; }
    }
}
