using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public interface IFlattenOrganizationHierarchyTreeForCombobox
    {
        /// <summary>
        /// Gets a list of 3-tuples containing node id, organisation string and spaces
        /// </summary>
        /// <param name="root">Organization hierarchy node root</param>
        /// <param name="nothingSelectedItem">Item to represent nothing selected</param>
        IList<Tuple<Guid, string, string>> FlattenOld(OrganizationHierarchy root, Tuple<Guid, string, string> nothingSelectedItem);

        /// <summary>
        /// Gets a list of 3-tuples containing node id, organisation string and spaces
        /// </summary>
        /// <param name="root">Organization hierarchy node root</param>
        IList<Tuple<Guid, string, string>> FlattenOld(OrganizationHierarchy root);

        /// <summary>
        /// Flattens several hierarchies into one list suitable for a combobox.
        /// </summary>
        IList<OrgItemInfo> Flatten(IList<OrganizationHierarchy> hierarchyList);
        /// <summary>
        /// Places the nothingSelectedItem in the list alongside the flattened nodes so the user can
        /// clear the choice.
        /// </summary>
        IList<OrgItemInfo> Flatten(OrganizationHierarchy root, OrgItemInfo nothingSelectedItem);
        IList<OrgItemInfo> Flatten(OrganizationHierarchy root);
    }
}
