/*
 * Adds nothing to NibFibBaseTemplateSearchCriteria; it only supplies a concrete, instantiable
 * type.
 */
namespace FM.Common.DataModel
{
    public class NibTemplateSearchCriteria : NibFibBaseTemplateSearchCriteria
    {
    }
}
