/*
 * Declares the contract for showing the deliveries of one VibItem.
 */
using FM.Client.Framework;
using FM.Common.DataModel;

namespace FM.Client.View.Presenters
{
    public interface IS08ViewDeliveryMessagePresenter
    {
        void ShowDeliveries(VibItem vibItem);
    }
}
