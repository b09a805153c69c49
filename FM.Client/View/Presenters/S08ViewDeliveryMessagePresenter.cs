/*
 * Opens the S08ViewDeliveryMessageViewModel view for a given VibItem. It asks the provider for a
 * matching view and view model pair, then hands that pair to the navigator with an initializer
 * that assigns the item as the view model's Prescription.
 */
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Common.DataModel;

namespace FM.Client.View.Presenters
{
    public class S08ViewDeliveryMessagePresenter : IS08ViewDeliveryMessagePresenter
    {
        private readonly IViewNavigator navigator;
        private readonly IViewAndModelProvider provider;

        public S08ViewDeliveryMessagePresenter(IViewNavigator navigator, IViewAndModelProvider provider)
        {
            this.navigator = navigator;
            this.provider = provider;
        }

        public void ShowDeliveries(VibItem vibItem)
        {
            var viewAndViewModel = provider.For<S08ViewDeliveryMessageViewModel>();
            navigator.NavigateTo(viewAndViewModel, vm =>
            {
                vm.Prescription = vibItem;
            }, null); 
        }
    }
}
