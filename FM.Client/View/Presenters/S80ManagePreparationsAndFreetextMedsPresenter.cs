/*
 * Opens the preparations and free-text medicines screen and keeps Show blocked in a nested
 * dispatcher frame. It passes no initializer, and the completion callback only clears
 * frame.Continue, so control returns to the caller once the screen finishes.
 */
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using System.Windows.Threading;

namespace FM.Client.View.Presenters
{
	public class S80ManagePreparationsAndFreetextMedsPresenter : ViewModelPresenterBase, IS80ManagePreparationsAndFreetextMedsPresenter
	{
		public S80ManagePreparationsAndFreetextMedsPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider)
		{
		}

		public void Show()
		{
			var frame = new DispatcherFrame();

			var s80 = provider.For<S80ManagePreparationsAndFreetextMedsViewModel>();
			navigator.NavigateTo(s80,
				null,
				vm =>
				{
					frame.Continue = false;
				});

			Dispatcher.PushFrame(frame);
		}
	}
}
