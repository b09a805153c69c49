/*
 * Shows the deleted-prescriptions screen and blocks the caller until it completes. No initializer
 * is passed, and the nested dispatcher frame ends when the navigator calls the completion
 * callback, so Show returns only after the screen is done.
 */
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using System.Windows.Threading;

namespace FM.Client.View.Presenters
{
	public class S79ViewDeletedPrescriptionsPresenter : ViewModelPresenterBase, IS79ViewDeletedPrescriptionsPresenter
	{
		public S79ViewDeletedPrescriptionsPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider)
		{
		}

		public void Show()
		{
			var frame = new DispatcherFrame();

			var s79 = provider.For<S79ViewDeletedPrescriptionsViewModel>();
			navigator.NavigateTo(s79,
				null,
				vm =>
				{
					frame.Continue = false;
				});

			Dispatcher.PushFrame(frame);
		}
	}
}
