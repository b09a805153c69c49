/*
 * Opens the S97 dynamic reports view, or prepares its context without showing it. Both
 * ShowAndKeepParentContext forms work on the view model from the provider directly. The
 * parameterless one passes Guid.Empty for both report type and patient.
 */
using System;
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Inbox;

namespace FM.Client.View.Presenters
{
    public class S97DynamicReportsPresenter : ViewModelPresenterBase, IS97DynamicReportsPresenter
    {
        private readonly IContextBuilder contextBuilder;
        public S97DynamicReportsPresenter(IViewNavigator navigator, IViewAndModelProvider provider, IContextBuilder contextBuilder) : base(navigator, provider)
        {
            this.contextBuilder = contextBuilder;
        }

        public void ShowAndKeepParentContext()
        {
            ShowAndKeepParentContext(Guid.Empty, Guid.Empty);
        }
        
        public void ShowAndKeepParentContext(Guid reportType, Guid selectedPatient)
        {
            var s97ViewModel = this.provider.For<S97DynamicReportsViewModel>();
            s97ViewModel.ViewModel.InitializeContext(reportType, selectedPatient);
        }

        public void Show()
        {
            var s97ViewModel = this.provider.For<S97DynamicReportsViewModel>();
            // No DispatcherFrame is pushed, so this method does not itself wait for the second
            // callback.
            this.navigator.NavigateTo(s97ViewModel,
                vm =>
                {
                    vm.InitializeTabs();
                }
                , vm =>
                {
                    // Clean-up on close runs only when the user's inbox preferences say navigation
                    // came from PRODUCT or MSGVIEW.
                    if (vm.Context.User.InboxPreferences.NavigatingFrom == Navigation.PRODUCT ||
                        vm.Context.User.InboxPreferences.NavigatingFrom == Navigation.MSGVIEW)
                    {
                        vm.CloseCleanUp();
                    }
                }, false);
        }
    }
}
