/*
 * Shows HTML from the view model in a WebBrowser that exists only while the view is loaded.
 * Loading creates the browser inside browserBorder and shows the current HTML, and unloading
 * disposes it. Each change to the view model's Html reloads the browser, but only while a browser
 * exists.
 */
using System.Windows.Controls;
using System.Windows.Data;
using VALMEBEX.Client.ViewModel;

namespace VALMEBEX.Client.View
{
	public partial class S52UnstructuredPatientHistoryView
	{
		private readonly S52UnstructuredPatientHistoryViewModel vm;
		private WebBrowser webBrowser;

		public S52UnstructuredPatientHistoryView()
		{
			InitializeComponent();

			// The view model is read once, straight after InitializeComponent; if DataContext is
			// not that type, vm stays null and no HTML is ever shown.
			vm = DataContext as S52UnstructuredPatientHistoryViewModel;
			if (vm != null)
				vm.CallbackFor(x => x.Html).Is(LoadHtml);

			Unloaded += DisposeWebBrowser;
			Loaded += CreateWebBrowser;
		}

		private void DisposeWebBrowser(object sender, System.Windows.RoutedEventArgs e)
		{
			if (webBrowser != null)
			{
				webBrowser.Dispose();
				webBrowser = null;
				browserBorder.Child = null;
			}
		}

		private void LoadHtml()
		{
			if (webBrowser != null && vm != null)
				webBrowser.NavigateToString(string.IsNullOrWhiteSpace(vm.Html) ? "<html></html>" : vm.Html);
		}

		private void CreateWebBrowser(object sender, System.Windows.RoutedEventArgs e)
		{
			if (webBrowser == null)
			{
				webBrowser = new WebBrowser();
				browserBorder.Child = webBrowser;

				var vis = new Binding("WebBrowserVisibility") {Source = vm, Mode = BindingMode.OneWay};
				webBrowser.SetBinding(VisibilityProperty, vis);
			}

			LoadHtml();
			
		}
	}
}
