/*
 * Adds nothing to BaseTemplateSearchCriteria; it only gives those criteria this type.
 */
using VALMEBEX.Common.DataModel;
namespace FM.Common.DataModel
{
    public class PreparationSearchCriteria : BaseTemplateSearchCriteria
    {
        public PreparationSearchCriteria()
            : base()
        { }
    }
}
