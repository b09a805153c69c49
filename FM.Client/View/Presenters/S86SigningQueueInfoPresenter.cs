/*
 * Lists signing-queue items in the S86 screen and blocks until the screen completes. The
 * initializer copies the items into a new ObservableCollection, so the caller's sequence is
 * enumerated at that point and the view model keeps its own list.
 */
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Threading;

namespace FM.Client.View.Presenters
{
	public class S86SigningQueueInfoPresenter : ViewModelPresenterBase, IS86SigningQueueInfoPresenter
	{
		public S86SigningQueueInfoPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider)
		{
		}

		public void ShowS86(IEnumerable<VibItemInfoBase> items)
		{
			var frame = new DispatcherFrame();

			var signWindowInfo = provider.For<S86SigningQueueInfoViewModel>();
			navigator.NavigateTo(signWindowInfo,
				vm => { vm.Items = new ObservableCollection<VibItemInfoBase>(items); },
				vm =>
				{
					frame.Continue = false;
				});

			Dispatcher.PushFrame(frame);
		}
	}
}
