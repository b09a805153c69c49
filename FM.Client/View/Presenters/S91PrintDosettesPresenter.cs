/*
 * Shows the dosette print dialog and blocks the caller until the dialog closes, then returns the
 * filter it produced. Both methods open the same view model, set up either for a weekly print or
 * for a mini-dosette print, and run a nested dispatcher frame. The close callback stores the
 * result and ends that frame.
 */
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Client.View.Presenters
{
	internal class S91PrintDosettesPresenter : ViewModelPresenterBase, IS91PrintDosettesPresenter
	{
		public S91PrintDosettesPresenter(IViewNavigator navigator, IViewAndModelProvider provider)
			: base(navigator, provider)
		{ }



		/// <summary>
		/// Fetch the criteria for printing Dosettes
		/// </summary>
		/// <returns>the chosen criteria, or an empty filter if the dialog was not confirmed</returns>
		public DosettePrintQueryFilter GetPrintParameters()
		{
			DosettePrintQueryFilter ret = new DosettePrintQueryFilter();
			ViewAndViewModel<S91PrintDosettesViewModel> printDosettesVVM = provider.For<S91PrintDosettesViewModel>();
			// PushFrame keeps pumping UI messages while this method waits on the frame, so the
			// dialog stays usable until it is closed.
			DispatcherFrame frame = new DispatcherFrame();
			navigator.NavigateTo(printDosettesVVM, vm => vm.InitializeForWeek(), vm =>
			{
				if (vm.Confirmed)
				{
					ret = new DosettePrintQueryFilter
					{
						DosettesOnly = vm.DosettesOnly,
						IncludeStopped = vm.IncludeStopped,
						StartDate = vm.DateSelected
					};
				}
				// This must run on every close, confirmed or not, or PushFrame never returns.
				frame.Continue = false;
			});
			Dispatcher.PushFrame(frame);
			return ret;
		}

		public DosettePrintQueryFilter GetPrintParametersForMiniDosette()
		{
			DosettePrintQueryFilter ret = new DosettePrintQueryFilter();
			ViewAndViewModel<S91PrintDosettesViewModel> printDosettesVVM = provider.For<S91PrintDosettesViewModel>();
			DispatcherFrame frame = new DispatcherFrame();
			navigator.NavigateTo(printDosettesVVM, vm => vm.InitializeForMiniDosette(), vm =>
			{
				if (vm.Confirmed)
				{
					// Only the date comes from the dialog here, because mini-dosette printing
					// fixes dosettes-only to true and excludes stopped items.
					ret = new DosettePrintQueryFilter
					{
						DosettesOnly = true,
						IncludeStopped = false,
						StartDate = vm.DateSelected
					};
				}
				frame.Continue = false;
			});
			Dispatcher.PushFrame(frame);
			return ret;
		}
	}
}
