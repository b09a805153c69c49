/*
 * Shows S22. The optional onClose callback takes an S22SignAndSendPrescriptionViewModel and
 * defaults to null.
 */
using System;
using FM.Client.ViewModel;

namespace FM.Client.View.Presenters
{
    public interface IS22SignAndSendPrescriptionPresenter
    {
        void ShowS22(Action<S22SignAndSendPrescriptionViewModel> onClose = null);
    }
}
