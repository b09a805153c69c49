/*
 * Shows the S95 deleted-cave screen without an initializer. The method stays blocked in a nested
 * dispatcher frame until the completion callback clears frame.Continue.
 */
using FM.Client.Framework;
using FM.Client.ViewModel;
using System.Windows.Threading;

namespace FM.Client.View.Presenters
{
	public class S95ViewDeletedCavePresenter : ViewModelPresenterBase, IS95ViewDeletedCavePresenter
	{
		public S95ViewDeletedCavePresenter(IViewNavigator navigator, IViewAndModelProvider provider)
			: base(navigator, provider)
		{
		}

		public void Show()
		{
			var frame = new DispatcherFrame();

			var s95 = provider.For<S95ViewDeletedCaveViewModel>();
			navigator.NavigateTo(s95,
				null,
				vm =>
				{
					frame.Continue = false;
				});

			Dispatcher.PushFrame(frame);
		}
	}
}
