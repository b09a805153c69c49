/*
 * When the view model's Html changes, the embedded browser shows it, or an empty document if it is
 * blank. Nothing is wired unless the XAML sets DataContext.
 */
using System.Windows.Controls;

namespace FM.Client.View
{
	using FM.Client.ViewModel;

	public partial class S42MedicationReviewHistoryView
    {
		public S42MedicationReviewHistoryView()
		{
			InitializeComponent();

			var vm = DataContext as S42MedicationReviewHistoryViewModel;
			if (vm != null)
			{
				vm.CallbackFor(x => x.Html).Is(() =>
				{
					webBrowser.NavigateToString(string.IsNullOrWhiteSpace(vm.Html) ? "<html></html>" : vm.Html);
				});
			}
		}
    }
}
