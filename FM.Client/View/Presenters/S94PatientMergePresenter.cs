/*
 * Opens the S94 patient-merge screen with no initializer. The method blocks in a nested dispatcher
 * frame until the navigator's completion callback clears frame.Continue, and only then returns.
 */
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using System.Windows.Threading;

namespace FM.Client.View.Presenters
{
	internal class S94PatientMergePresenter : ViewModelPresenterBase, IS94PatientMergePresenter
	{
		public S94PatientMergePresenter(IViewNavigator navigator, IViewAndModelProvider provider)
			: base(navigator, provider)
		{
		}

		public void ShowPatientMergeScreen()
		{
			var frame = new DispatcherFrame();

			var s94 = provider.For<S94PatientMergeViewModel>();
			navigator.NavigateTo(s94,
				null,
				vm =>
				{
					frame.Continue = false;
				});

			Dispatcher.PushFrame(frame);
		}
	}
}
