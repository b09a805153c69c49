/*
 * Shows the S91 print-dosett dialog modally and turns the user's choices into a
 * DosettPrintQueryFilter. Each method resolves the S91 view model and navigates to it with an
 * initializer and a completion callback. It then blocks in a nested dispatcher frame until that
 * callback clears frame.Continue, so the caller gets the filter back synchronously.
 */
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using System.Windows.Threading;


namespace FM.Client.View.Presenters
{
	internal class Is91PrintDosettPresenter : ViewModelPresenterBase, IS91PrintDosettPresenter
	{
		public Is91PrintDosettPresenter(IViewNavigator navigator, IViewAndModelProvider provider)
			: base(navigator, provider)
		{
		}

		public Common.DataModel.DosettPrintQueryFilter GetPrintParameters()
		{
			// This default filter is what gets returned when the dialog is not confirmed.
			var ret = new Common.DataModel.DosettPrintQueryFilter();

			var s91 = provider.For<S91PrintDosettsViewModel>();
			var frame = new DispatcherFrame();
			navigator.NavigateTo(s91,
				vm => vm.InitializeForWeek(),
				vm =>
				{
					if (vm.Confirmed)
					{
						// Only a confirmed dialog replaces the default; all three values are
						// copied from the view model.
						ret = new Common.DataModel.DosettPrintQueryFilter { DosettsOnly = vm.DosettsOnly, IncludeStopped = vm.IncludeStopped, StartDate = vm.DateSelected };
					}

					frame.Continue = false;
				});

			Dispatcher.PushFrame(frame);
			return ret;
		}

		public Common.DataModel.DosettPrintQueryFilter GetPrintParametersForMiniDosett()
		{
			var ret = new Common.DataModel.DosettPrintQueryFilter();

			var s91 = provider.For<S91PrintDosettsViewModel>();
			var frame = new DispatcherFrame();
			navigator.NavigateTo(s91,
				vm => vm.InitializeForMiniDosett(),
				vm =>
				{
					if (vm.Confirmed)
					{
						// The mini-dosett variant fixes DosettsOnly to true and IncludeStopped to
						// false, and takes only the date from the dialog.
						ret = new Common.DataModel.DosettPrintQueryFilter { DosettsOnly = true, IncludeStopped = false, StartDate = vm.DateSelected };
					}

					frame.Continue = false;
				});

			Dispatcher.PushFrame(frame);
			return ret;
		}
	}
}
