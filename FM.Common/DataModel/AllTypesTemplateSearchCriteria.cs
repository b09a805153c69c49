using VALMEBEX.Common.DataModel;
namespace FM.Common.DataModel
{
    /// <summary>
    /// Specifies which <see cref="FM.Common.DataModel.IDocumentTemplate"/>'s to search for.
    /// </summary>
    public class AllTypesTemplateSearchCriteria : BaseTemplateSearchCriteria
    {

    }
}
