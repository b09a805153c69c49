/*
 * One call that shows S23 for a patient Guid and an mdHerId string, returning nothing.
 */
using System;

namespace FM.Client.View.Presenters
{
    public interface IS23CreateDeliveryRequestPresenter
    {
        void ShowS23(Guid patientId, string mdHerId);
    }
}
