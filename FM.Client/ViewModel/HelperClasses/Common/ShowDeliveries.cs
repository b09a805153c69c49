/*
 * Shows the deliveries of a VibItem given its id. It asks IVibService for the item and, in the
 * callback, passes the result to the S08 presenter. When the lookup is not successful nothing is
 * shown, and no error reaches the caller.
 */
using System;
using FM.Client.Model;
using FM.Client.View.Presenters;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public class ShowDeliveries : IShowDeliveries
    {
        private readonly IVibService vibService;
        private readonly IS08ViewDeliveryMessagePresenter s08Presenter;

        public ShowDeliveries(IVibService vibService, IS08ViewDeliveryMessagePresenter s08Presenter)
        {
            this.vibService = vibService;
            this.s08Presenter = s08Presenter;
        }

        public void ShowDeliveriesForVibItem(Guid vibItemId)
        {
            vibService.GetVibItem(vibItemId, (res) =>
            {
                if (res.Successful)
                {
                    s08Presenter.ShowDeliveries(res.Value);
                }
            });
        }
    }
}
