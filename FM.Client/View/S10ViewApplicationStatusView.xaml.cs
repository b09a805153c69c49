/*
 * Code-behind for the application status view. It focuses the Applications element, clears Tag
 * when the view model reports a single application, and shows the view model's Html in the
 * embedded web browser.
 */
using System.Windows;
using System.Windows.Input;
using FM.Client.ViewModel;

namespace FM.Client.View
{
	public partial class S10ViewApplicationStatusView
	{
		public S10ViewApplicationStatusView()
		{
			InitializeComponent();
			FocusManager.SetFocusedElement(this, Applications);

			var vm = DataContext as S10ViewApplicationStatusViewModel;
			if (vm != null)
			{
				vm.CallbackFor(x => x.IsSingleApplication).Is(() =>
				{
					if (vm.IsSingleApplication) Tag = null;
				});
				// Empty or whitespace Html loads an empty document, so the earlier page does not
				// stay visible.
				vm.CallbackFor(x => x.Html).Is(() => webBrowser.NavigateToString(string.IsNullOrWhiteSpace(vm.Html) ? "<html></html>" : vm.Html));
			}
			// The browser is disposed when the view unloads.
			Unloaded += (sender, args) => webBrowser.Dispose();
		}
	}
}
