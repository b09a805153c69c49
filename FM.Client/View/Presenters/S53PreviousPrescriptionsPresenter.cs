/*
 * Lets the user pick one previous prescription from a list in a modal view and returns that
 * choice.
 */
using System.Collections.Generic;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using VALMEBEX.Client.ViewModel;

namespace FM.Client.View.Presenters
{
    public class S53PreviousPrescriptionsPresenter : ViewModelPresenterBase, IS53PreviousPrescriptionsPresenter
    {
        public S53PreviousPrescriptionsPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider)
        {
        }

        public LibItemInfo ChoosePrescriptionFromList(IList<LibItemInfo> libItems, bool? isVaccine)
        {
            LibItemInfo ret = null;
            DispatcherFrame frame = new DispatcherFrame();
            // An explicit isVaccine wins; otherwise the first item's IsVaccine is used, and a null
            // or empty list gives false. Example: null with a list whose first item is a vaccine
            // gives true.
            isVaccine = isVaccine ?? libItems != null && libItems.Count > 0 && libItems[0].IsVaccine;
            var vm = provider.For<S53PreviousPrescriptionsViewModel>();
            navigator.NavigateTo<S53PreviousPrescriptionsViewModel>(vm,
                vmodel =>
                    {
                        vmodel.SetPreviousPrescriptions(libItems, isVaccine.Value);
                    },
                vmodel =>
                    {
                        // The SelectedPrescription at close is returned, and it may be null.
                        ret = vmodel.SelectedPrescription;
                        frame.Continue = false;
                    });
            Dispatcher.PushFrame(frame);
            return ret;
        }
    }
}
