namespace FM.Core.Repositories
{
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using VALMEBEX.Common.DataModel;

    public partial class PrescriptionTemplateRepository
    {
        /// <summary>
        /// The templates the criteria ask for: list templates (LibTemplateSearchCriteria) through GetLibTemplates, any
        /// other kind through GetAllTemplatesForCriteria (the user's, the organization's, or the global ones when the
        /// caller may see them).
        /// </summary>
        public IList<VibItemInfoBase> GetPrescriptionTemplates(BaseTemplateSearchCriteria criteria, bool hasAccessToViewGlobalTemplates)
        {
            var libCriteria = criteria as LibTemplateSearchCriteria;
            return libCriteria != null
                ? this.GetLibTemplates(libCriteria, hasAccessToViewGlobalTemplates)
                : this.GetAllTemplatesForCriteria(criteria, hasAccessToViewGlobalTemplates).ToList();
        }
    }
}
