/*
 * Shows a non-modal message window for a MsgHead and reuses one window that all instances share
 * through static fields. If that window is visible, the new message replaces the old one and the
 * window is brought forward. Otherwise a new view, view model and MessageWindow are built. The
 * Guid overload fetches the item from the service first, and RunAction closes every open
 * MessageWindow.
 */
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System;
using System.Linq;
using System.Windows;

namespace FM.Client.View.Presenters
{
	public class S77SimpleMessagePresenter : IS77SimpleMessagePresenter, IWantToBeNotifiedWhenMainViewHasClosed
	{
		/// <summary>
		/// Static, so a visible window opened by any presenter instance is reused by all of them.
		/// </summary>
		private static MessageWindow window;

		private static ViewAndViewModel<S77SimpleMessageViewModel> viewAndViewModel;

		/// <summary>
		/// Per-instance flag: a ShowMessage call made while this instance is still building a
		/// window returns at once.
		/// </summary>
		private bool showingWindow;
		private readonly IViewAndModelProvider provider;
		private readonly IWcfVibService someService;

		public S77SimpleMessagePresenter(IViewAndModelProvider provider, IWcfVibService someService)
		{
			this.provider = provider;
			this.someService = someService;
		}

		public void ShowMessage(IContext context, MsgHead msgHead)
		{
			if (showingWindow)
			{
				return;
			}

			if (window != null && window.IsVisible)
			{
				// The window stays visible, so only the message in the existing view model is
				// swapped.
				viewAndViewModel.ViewModel.Message = msgHead;
				BringWindowIntoView();
				return;
			}

			// Showing new window, and NOT from the Dispatcher frame stuff done for S01!
			showingWindow = true;
			viewAndViewModel = provider.For<S77SimpleMessageViewModel>();
			viewAndViewModel.ViewModel.Context = context;
			window = new MessageWindow
			         {
			         	Title = viewAndViewModel.ViewModel.Title
			         };
			window.Root.Children.Add(viewAndViewModel.View);
			viewAndViewModel.ViewModel.Message = msgHead;
			window.Show();
			BringWindowIntoView();
			showingWindow = false;
		}

		public void ShowMessage(IContext context, Guid vibItemId)
		{
			// If the converted clone is null, nothing is shown.
			var msgHead = someService.GetVibItem(vibItemId, false).M1ConvertedClone;
			if (msgHead != null)
			{
				ShowMessage(context, msgHead);
			}
		}

		private void BringWindowIntoView()
		{
			window.WindowState = WindowState.Normal;
			window.Activate();
			window.Focus();
		}

		public void RunAction(IContext context)
		{
			// The windows are copied into a list first, so closing them does not alter the
			// collection being enumerated.
			var wnLocal = Application.Current.Windows.OfType<MessageWindow>().ToList();
			wnLocal.ForEach(x => x.Close());
		}
	}
}
