/*
 * Shows the S35 prescription and delivery message view as a blocking dialog, either for a list
 * item or for an item id with prescription nodes. Each method creates a DispatcherFrame,
 * initializes the view model in the first callback, clears frame.Continue in the second, and then
 * waits in Dispatcher.PushFrame. Only the id-based form reads a result back.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.S01;
using FM.Common.DataModel;

namespace FM.Client.View.Presenters
{
    internal class S35PrescriptionAndDeliveryMsgPresenter : ViewModelPresenterBase, IS35PrescriptionAndDeliveryMsgPresenter
    {
        public S35PrescriptionAndDeliveryMsgPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider)
        {
        }

        public void ShowMsgAndDeliveries(LibListItem item, Guid patientId, bool canFetchDeliveryInfo)
        {
            var frame = new DispatcherFrame();
            var s35 = this.provider.For<S35ViewPrescriptionAndDeliveryMsgViewModel>();
            this.navigator.NavigateTo(s35,
                vm =>
                {
                    // Fetching deliveries is offered only with an item, a non-empty patient id and
                    // the caller's permission. The button's visibility follows the same test, so
                    // the two stay in step.
                    vm.CanFetchDeliveryInfo = item != null && patientId != Guid.Empty && canFetchDeliveryInfo;

                    vm.FetchDeliveriesVisibility = item != null && patientId != Guid.Empty && canFetchDeliveryInfo
                        ? Visibility.Visible
                        : Visibility.Collapsed;
                    vm.Initialize(item, patientId);
                }, vm =>
                {
                    frame.Continue = false;
                }, false);

            Dispatcher.PushFrame(frame);
        }

        public void ShowMsgAndDeliveries(Guid vibItemId, string prescriptionId, Guid patientId, List<PrescriptionNode> nodes = null, bool canFetchDeliveryInfo = false)
        {
            // Shows the same dialog and drops the returned delivery date.
            ShowMsgAndDeliveriesAndGetDate(vibItemId, prescriptionId, patientId, nodes, canFetchDeliveryInfo);
        }
        
        public DateTime? ShowMsgAndDeliveriesAndGetDate(Guid vibItemId, string prescriptionId, Guid patientId, List<PrescriptionNode> nodes = null, bool canFetchDeliveryInfo = false)
        {
            DateTime? ret = null;
            var frame = new DispatcherFrame();
            var s35 = this.provider.For<S35ViewPrescriptionAndDeliveryMsgViewModel>();
            this.navigator.NavigateTo(s35,
                vm =>
                {
                    vm.CanFetchDeliveryInfo = canFetchDeliveryInfo;
                    // The fetch button stays collapsed here even when canFetchDeliveryInfo is
                    // true.
                    vm.FetchDeliveriesVisibility = Visibility.Collapsed;
                    vm.Initialize(vibItemId, prescriptionId, patientId, nodes);
                }, vm =>
                {
                    // ret stays null unless this callback runs and the view model holds a new
                    // latest delivery date.
                    ret = vm.NewLatestDeliveryDate;
                    frame.Continue = false;
                }, false);

            Dispatcher.PushFrame(frame);
            return ret;
        }
    }
}
