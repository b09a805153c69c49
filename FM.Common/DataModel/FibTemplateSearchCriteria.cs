namespace FM.Common.DataModel
{


    /// <summary>
    /// Contains the available criteria for performing a search on FIB Templates
    /// </summary>
    public class FibTemplateSearchCriteria : NibFibBaseTemplateSearchCriteria
    {
        /// <summary>
        /// Adds no criteria of its own; all search fields come from the base class.
        /// </summary>
        public FibTemplateSearchCriteria()
        {
        }
    }
}
