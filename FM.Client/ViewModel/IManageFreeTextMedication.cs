using System;
using FM.Common.DataModel;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Functionality for loading and changing legemiddel located in one of three lists
    /// (self, organization nodes master, global)
    /// </summary>
    public interface IManageFreeTextMedication
    {
        User User { get; set; }
        /// <summary>
        /// A null value means the user cannot edit organization lists.
        /// </summary>
        Guid? InstitutionsOrgNodeId { get; set; }  // null if user cannot edit org lists

        void ViewPersonalFreeText();
        void ViewOrganizationFreeText(Guid id, string name);
        void ViewGlobalFreeText();
        void LoadFreeTextMedication();
        void ClearView();
        Action FreeTextLoaded { get; set; }
        Action FreeTextCountChanged { get; set; }         
        /// <summary>
        /// Maps two strings to the from and to node ids; it can be replaced in tests.
        /// </summary>
        Func<string, string, Tuple<Guid, Guid>> GetFromAndToOrganizationNodes { get; set; }   //inject function for getting fromList and toList, to allow unittesting
        bool IsReadOnly { get; set; }
        int Count { get; }
    }
}
