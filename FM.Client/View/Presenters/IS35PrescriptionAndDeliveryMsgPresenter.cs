/*
 * Shows prescription messages and deliveries, either from a LibListItem or from a VibItem id plus
 * a prescription id string. canFetchDeliveryInfo is required with a LibListItem and defaults to
 * false in the id-based form.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Client.ViewModel.HelperClasses.S01;

namespace FM.Client.View.Presenters
{
    public interface IS35PrescriptionAndDeliveryMsgPresenter
    {
        void ShowMsgAndDeliveries(LibListItem item, Guid patientId, bool canFetchDeliveryInfo);
        void ShowMsgAndDeliveries(Guid vibItemId, string prescriptionId, Guid patientId, List<PrescriptionNode> nodes = null, bool canFetchDeliveryInfo = false);

        /// <summary>
        /// Takes the same inputs as the id-based overload above, but returns a nullable DateTime.
        /// </summary>
        DateTime? ShowMsgAndDeliveriesAndGetDate(Guid vibItemId, string prescriptionId, Guid patientId, List<PrescriptionNode> nodes = null, bool canFetchDeliveryInfo = false);
    }
}
