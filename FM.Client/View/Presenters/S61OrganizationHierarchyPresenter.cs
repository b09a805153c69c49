/*
 * Opens the organization hierarchy screen with no initialization callback and holds the caller in
 * a nested dispatcher frame until the completion callback clears frame.Continue.
 */
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;
using VALMEBEX.Client.ViewModel;

namespace FM.Client.View.Presenters
{
    public class S61OrganizationHierarchyPresenter : ViewModelPresenterBase, IS61OrganizationHierarchyPresenter
    {
        public S61OrganizationHierarchyPresenter(IViewNavigator navigator, IViewAndModelProvider provider)
            : base(navigator, provider) {}

        public void ShowOrganizationHierarchyScreen()
        {
            var frame = new DispatcherFrame();

            var viewAndViewModel = provider.For<S61OrganizationHierarchyViewModel>();
            navigator.NavigateTo(viewAndViewModel,
                null,
                vm =>
                    {
                        frame.Continue = false;
                    }
            );
            // Blocks here; the completion callback above is the only place the frame is ended.
            Dispatcher.PushFrame(frame);
        }
    }
}
