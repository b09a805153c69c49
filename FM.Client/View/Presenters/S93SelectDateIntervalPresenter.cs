/*
 * Asks the user for a date interval in S93 and returns it as an immutable SelectedDateInterval.
 * The default dates seed the view model. The completion callback builds the result from the view
 * model's dates and cancel flag, then ends the nested dispatcher frame.
 */
using FM.Client.Framework;
using FM.Client.ViewModel;
using System;
using System.Windows.Threading;

namespace FM.Client.View.Presenters
{
	/// <summary>
	/// StartTime and EndTime are set even when WasCancelled is true, so the dates alone do not show
	/// whether the user cancelled.
	/// </summary>
	public class SelectedDateInterval
	{
		public bool WasCancelled { get; private set; }
		public DateTime StartTime { get; private set; }
		public DateTime EndTime { get; private set; }

		public SelectedDateInterval(bool wasCancelled, DateTime startTime, DateTime endTime)
		{
			WasCancelled = wasCancelled;
			StartTime = startTime;
			EndTime = endTime;
		}
	}

	public class S93SelectDateIntervalPresenter : ViewModelPresenterBase, IS93SelectDateIntervalPresenter
	{
		public S93SelectDateIntervalPresenter(IViewNavigator navigator, IViewAndModelProvider provider)
			: base(navigator, provider)
		{
		}

		public SelectedDateInterval SelectDateInterval(DateTime defaultStartTime, DateTime defaultEndTime)
		{
			SelectedDateInterval ret = null;
			var frame = new DispatcherFrame();

			var s93 = provider.For<S93SelectDateIntervalViewModel>();
			navigator.NavigateTo(s93,
				vm =>
				{
					vm.StartDate = defaultStartTime;
					vm.EndDate = defaultEndTime;
				},
				vm =>
				{
					ret = new SelectedDateInterval(vm.WasCancelled, vm.StartDate, vm.EndDate);
					frame.Continue = false;
				});

			Dispatcher.PushFrame(frame);
			// ret stays null unless the completion callback ran before the frame ended.
			return ret;
		}
	}
}
