/*
 * Code-behind for the patient contact view, which hosts a tab control and ties it to its
 * S00PatientContactViewModel. The constructor hooks view-model callbacks, tab and button events,
 * and Application.Deactivated. Loaded later adds the containing window's LocationChanged, reached
 * through a weak reference. ReleaseHandlers, hooked to the IsExiting callback, detaches these
 * again. Tab focus and selection changes are passed on to the view model or to the S07 and S42
 * history view models. A draft Helfo popup stays open for up to ten seconds, and the print menu is
 * rebuilt from PredefinedReportLinks, each item opening its report by id.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi.DynamicReports;
using Application = System.Windows.Application;

namespace FM.Client.View
{
	public partial class S00PatientContactView
	{
		/// <summary>
		/// Kept in a field so the same delegate instance can later be removed from Deactivated and
		/// LocationChanged; a new lambda would not match the subscribed one.
		/// </summary>
		private readonly EventHandler closePopupsHandler;
		/// <summary>
		/// Null until the popup is first shown.
		/// </summary>
		private DispatcherTimer draftHelfoPopupTimer;
		/// <summary>
		/// A WeakReference does not by itself keep the window alive.
		/// </summary>
		private WeakReference containingWindow;
		private readonly S00PatientContactViewModel viewModel;

		public S00PatientContactView()
		{
			InitializeComponent();
			FocusManager.SetFocusedElement(this, tabControl);

			viewModel = DataContext as S00PatientContactViewModel;
			if (viewModel != null)
			{
				// The print menu is rebuilt through this callback on PredefinedReportLinks.
				viewModel.CallbackFor(x => x.PredefinedReportLinks).Is(CreatePrintMenu);
			}

			//If focus moves to M05 or M06, S07-tab, then show M05/M06
			tabControl.GotFocus += OnTabControlFocusChanged;
			tabControl.LostFocus += OnTabControlFocusChanged;

			closePopupsHandler = (sender, e) => ClosePopups();
			Application.Current.Deactivated += closePopupsHandler;
			tabControl.SelectionChanged += TabControlSelectionChangedHandler;

			viewModel.CallbackFor(x => x.PatientHasDraftHelfoWhenLoaded).Is(() =>
			{
				if (viewModel.PatientHasDraftHelfoWhenLoaded.HasValue && viewModel.PatientHasDraftHelfoWhenLoaded.Value)
				{
					// Stops any timer from an earlier showing, so the ten seconds restart from
					// now.
					CloseDraftHelfoPopup();
					DraftHelfoPopup.IsOpen = true;
					// The timer ticks on the current dispatcher after 10 seconds, and
					// OnDraftHelfoTimer closes the popup.
					draftHelfoPopupTimer = new DispatcherTimer(TimeSpan.FromSeconds(10), DispatcherPriority.Normal, OnDraftHelfoTimer, Dispatcher.CurrentDispatcher);
					draftHelfoPopupTimer.Start();
				}
			});

			viewModel.CallbackFor(x => x.IsExiting).Is(ReleaseHandlers);

			Loaded += S00PatientContactViewload;
			Print.Click += PrintClickHandler;
			ConfirmVib.Click += ConfirmVibClickHandler;
			// Both elements are registered under the same access key, Q.
			AccessKeyManager.Register("Q", NavigateToPreviousContext);
			AccessKeyManager.Register("Q", Logout);
		}

		private void PrintClickHandler(object obj, RoutedEventArgs args)
		{
			// The menu is placed relative to the whole view rather than the clicked button.
			PrintMenu.PlacementTarget = this;
			PrintMenu.IsOpen = true;
			args.Handled = true;
		}

		private void ConfirmVibClickHandler(object obj, RoutedEventArgs args)
		{
			ConfirmVibMenu.PlacementTarget = this;
			ConfirmVibMenu.IsOpen = true;
			args.Handled = true;
		}
		private void TabControlSelectionChangedHandler(object obj, SelectionChangedEventArgs arg)
		{
			var tabItem = tabControl.SelectedItem as TabItem;
			var control = tabItem?.Content as System.Windows.Controls.ContentControl;
			if (control != null)
			{
				// SelectedView changes only when the tab's content is a ContentControl; otherwise
				// the previous value stays.
				viewModel.SelectedView = control.Content as System.Windows.UIElement;
			}
		}

		private void S00PatientContactViewload(object sender, RoutedEventArgs e)
		{
			containingWindow = new WeakReference(Window.GetWindow(this));
			// Window.GetWindow returns null when the view is not yet inside a window, and then no
			// handler is added.
			if (containingWindow?.Target != null) ((Window)containingWindow.Target).LocationChanged += closePopupsHandler;
		}

		private void ReleaseHandlers()
		{
			Application.Current.Deactivated -= closePopupsHandler;
			var window = containingWindow?.Target as Window;
			if (window != null) window.LocationChanged -= closePopupsHandler;
			
			var dynamicReportsMenuItems = (from x in viewModel.PredefinedReportLinks
				select new MenuItem
				{
					Header = x.ReportName,
					Tag = x.ReportId,
					ToolTip = x.Tooltip
				}).ToList();
			dynamicReportsMenuItems.ForEach(menuItem => menuItem.Click -= HyperlinkClicked);

			tabControl.GotFocus -= OnTabControlFocusChanged;
			tabControl.LostFocus -= OnTabControlFocusChanged;
			
			Print.Click -= PrintClickHandler; 
			ConfirmVib.Click -= ConfirmVibClickHandler;

			tabControl.SelectionChanged -= TabControlSelectionChangedHandler;
		}

		//http://stackoverflow.com/questions/1552765/wpf-popups-lost-focus-event
		private void OnDraftHelfoTimer(object sender, EventArgs e)
		{
			CloseDraftHelfoPopup();
		}

		private void CloseDraftHelfoPopup()
		{
			if (draftHelfoPopupTimer != null)
			{
				draftHelfoPopupTimer.Stop();
				// The popup is closed only once a timer exists, that is, after it has been shown
				// at least once through the callback.
				DraftHelfoPopup.IsOpen = false;
			}
		}

		private void CloseDraftHelfoPopup(object sender, RoutedEventArgs e)
		{
			CloseDraftHelfoPopup();
		}

		private void ClosePopups()
		{
			// A WPF Popup is its own window and does not follow its owner, so it is closed when
			// the application deactivates or the window moves.
			CloseDraftHelfoPopup();
		}

		private void OnTabControlFocusChanged(object sender, RoutedEventArgs e)
		{
			var tabItem = tabControl.SelectedItem as TabItem;
			var control = tabItem?.Content as System.Windows.Controls.ContentControl;
			if (control?.Content is S07MultidoseHistoryView)
			{
				var s07 = control.Content as S07MultidoseHistoryView;
				var vm = s07?.DataContext as S07MultidoseHistoryViewModel;
				if (vm != null)
				{
					// Only GotFocus shows the browser; LostFocus, the other event routed here,
					// hides it.
					vm.WebBrowserVisibility = e.RoutedEvent.Name == "GotFocus" ? Visibility.Visible : Visibility.Hidden;
				}
			}
			else if (control?.Content is S42MedicationReviewHistoryView)
			{
				var s42 = control.Content as S42MedicationReviewHistoryView;
				var vm = s42?.DataContext as S42MedicationReviewHistoryViewModel;
				if (vm != null)
				{
					vm.BrowserVisibility = e.RoutedEvent.Name == "GotFocus" ? Visibility.Visible : Visibility.Hidden;
				}
			}
		}

		private void CreatePrintMenu()
		{
			var dynamicReportsMenuItems = (from x in viewModel.PredefinedReportLinks
										   select new MenuItem
										   {
											   Header = x.ReportName,
											   Tag = x.ReportId,
											   ToolTip = x.Tooltip
										   }).ToList();
			// Only items tagged with a Guid are report items, so static menu entries stay.
			// Removing the old report items first keeps repeated callbacks from duplicating
			// entries.
			foreach (var oldItem in PrintMenu.Items.OfType<MenuItem>().Where(m => m.Tag is Guid).ToList())
			{
				oldItem.Click -= HyperlinkClicked;
				PrintMenu.Items.Remove(oldItem);
			}
			dynamicReportsMenuItems.ForEach(menuItem => menuItem.Click += HyperlinkClicked);
			dynamicReportsMenuItems.ForEach(menuItem => PrintMenu.Items.Add(menuItem));
		}

		private void HyperlinkClicked(object sender, RoutedEventArgs routedEventArgs)
		{
			var menuItem = sender as MenuItem;
			if (menuItem == null) return;
			// The Tag holds the report's Guid. If the link is no longer in the list, nothing
			// opens.
			var command = viewModel.PredefinedReportLinks.FirstOrDefault(x => x.ReportId == (System.Guid)menuItem.Tag);
			if (command != null)
			{
				viewModel.OpenDynamicReport(command.ReportId);
			}
		}
	}
}
