using System;
using FM.Common.DataModel;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Functionality for loading and changing preparations located in one of three lists
    /// (self, organization nodes master, global)
    /// </summary>
    public interface IManagePreparationList
    {
        User User { get; set; }

        /// <summary>
        /// Personal, organization and global views each load one of the three lists.
        /// </summary>
        void ViewPersonalPreparations(Guid? organizationRootNodeId = null);
        void ViewOrganizationPreparations(Guid id, string orgName);
        void ViewGlobalPreparations(Guid? organizationRootNodeId = null);
        void ClearView();
        Action PreparationCountChanged { get; set; }
        Action PreparationsLoaded { get; set; }
        void LoadPreparations();
        bool IsReadOnly { get; set; }
        int Count { get; }
        /// <summary>
        /// Restricts the view to personal preparations.
        /// </summary>
        bool PersonalOnly { get; set; }
        Func<string, string, Tuple<Guid, Guid>> GetFromAndToOrganizationNodes { get; set; }   //inject function for getting fromList and toList, to allow unittesting

    }
}
