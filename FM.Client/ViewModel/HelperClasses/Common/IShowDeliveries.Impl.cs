/*
 * Contract for showing the deliveries of a VibItem identified by id.
 */
using System;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public interface IShowDeliveries
    {
        void ShowDeliveriesForVibItem(Guid vibItemId);
    }
}
