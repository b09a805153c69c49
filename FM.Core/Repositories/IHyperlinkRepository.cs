/*
 * Saves hyperlinks for an organization hierarchy Guid and loads them by that id or by institution
 * configuration id.
 */
using FM.Common.DataModel;
using System;
using System.Collections.Generic;

namespace FM.Core.Repositories
{
    public interface IHyperlinkRepository
    {
        void Save(IList<Hyperlink> hyperlinks, Guid organizationHierarchyId);
        IList<Hyperlink> LoadAllbyOrganizationHierarchyId(Guid organizationHierarchyId);
        IList<Hyperlink> LoadAllbyInstitutionConfigurationId(Guid institutionConfigurationId);
        /// <summary>
        /// Takes no id and returns a List, unlike the IList loaders.
        /// </summary>
        List<Hyperlink> DefaultHyperlinks();
    }
}
