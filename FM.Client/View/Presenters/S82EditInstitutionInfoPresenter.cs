/*
 * Opens the S82 institution-info screen with no initializer. The call stays blocked in a nested
 * dispatcher frame until the navigator's completion callback clears frame.Continue, so the method
 * returns only when the screen is done.
 */
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using System.Windows.Threading;

namespace FM.Client.View.Presenters
{
	internal class S82EditInstitutionInfoPresenter : ViewModelPresenterBase, IS82EditInstitutionInfoPresenter
	{
		public S82EditInstitutionInfoPresenter(IViewNavigator navigator, IViewAndModelProvider provider)
			: base(navigator, provider)
		{
		}

		public void ShowOrganizationAdministrationScreen()
		{
			var frame = new DispatcherFrame();

			var s82 = provider.For<S82EditInstitutionInfoViewModel>();
			navigator.NavigateTo(s82,
				null,
				vm =>
				{
					frame.Continue = false;
				});

			Dispatcher.PushFrame(frame);
		}
	}
}
