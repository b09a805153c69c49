/*
 * Declares loading prescription templates for a User from personal, organization or global lists.
 * It provides TemplatesLoaded and TemplateCountChanged callbacks, a Count, and read-only and
 * personal-only flags.
 */
using System;
using FM.Common.DataModel;


namespace FM.Client.ViewModel
{
    public interface IManagePrescriptionTemplateList
    {
        User User { get; set; }

        /// <summary>
        /// Unlike the protocol views, the institution id here has no default, so callers must pass
        /// it explicitly, even when it is null.
        /// </summary>
        void ViewPersonalTemplates(Guid? institutionId);
        void ViewOrganizationTemplates(Guid id, string organizationName, Guid? institutionId);
        void ViewGlobalTemplates(Guid? newInstitutionId);
        void ClearView();
        Action TemplateCountChanged { get; set; }
        Action TemplatesLoaded { get; set; }         
        Func<string, string, Tuple<Guid, Guid>> GetFromAndToOrganizationNodes { get; set; }   //inject function for getting fromList and toList, to allow unittesting
        bool IsReadOnly { get; set; }
        void LoadTemplates();
        int Count { get; }
        bool PersonalOnly { get; set; }
    }
}
