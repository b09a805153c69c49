/*
 * Opens the S23 delivery-request view and blocks until it closes. The view model is told whether
 * to exclude Banagist, based on whether the patient's signing queue has a pending M1 for medicine.
 */
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using System;
using System.Windows.Threading;

namespace FM.Client.View.Presenters
{
    public class S23CreateDeliveryRequestPresenter : ViewModelPresenterBase, IS23CreateDeliveryRequestPresenter
    {
        private readonly IPatientService patientService;

        public S23CreateDeliveryRequestPresenter(IViewNavigator navigator,
                                                 IViewAndModelProvider provider,
                                                 IPatientService patientService)
            : base(navigator, provider)
        {
            this.patientService = patientService;
        }

        public void ShowS23(Guid patientId, string mdHerId)
        {
            var messages = patientService.GetSigningQueueMessageCounts(patientId, mdHerId);

            var excludeBanagist = messages.QueueHasPendingM1ForMedicine;

            // A nested dispatcher frame is used. Dispatcher.PushFrame runs a message loop that
            // keeps the UI responsive and only returns when the close callback sets Continue to
            // false, so ShowS23 returns only after the view has closed.
            var frame = new DispatcherFrame();

            var vav = this.provider.For<S23CreateDeliveryRequestViewModel>();
            navigator.NavigateTo(vav, (vm) => vm.Initialize(excludeBanagist), (vm) => frame.Continue = false, false);

            Dispatcher.PushFrame(frame);
        }
    }
}
