using System;
using FM.Client.ViewModel.HelperClasses.S61;

namespace FM.Client.ViewModel
{
    public interface IManageDefaultPrescriptionTypes
    {
        /// <summary>
        /// Node being edited; the callbacks report a global-list selection or a cancel.
        /// </summary>
        OrganizationTreeViewModel CurrentNode { get; set; }
        Guid? SelectedIdFromGlobalList { get; set; }
        Action NodeSelectedFromGlobalList { get; set; }
        Action ChangesCancelled { get; set; }
        bool IsReadable { get; set; }       // true if the current user can view the data (either readonly or editable)
        void ClearView();
        void LoadDefaultPrescriptionTypes();
    }
}
