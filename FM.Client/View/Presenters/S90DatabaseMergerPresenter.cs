/*
 * Opens the S90 database-merge screen with no initializer. The method waits in a nested dispatcher
 * frame until the completion callback clears frame.Continue, so the caller resumes only after the
 * screen is done.
 */
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using System.Windows.Threading;

namespace FM.Client.View.Presenters
{
	internal class S90DatabaseMergerPresenter : ViewModelPresenterBase, IS90DatabaseMergerPresenter
	{
		public S90DatabaseMergerPresenter(IViewNavigator navigator, IViewAndModelProvider provider)
			: base(navigator, provider)
		{
		}

		public void ShowDatabaseMergeScreen()
		{
			var frame = new DispatcherFrame();

			var s90 = provider.For<S90DatabaseMergerViewModel>();
			navigator.NavigateTo(s90,
				null,
				vm =>
				{
					frame.Continue = false;
				});

			Dispatcher.PushFrame(frame);
		}
	}
}
