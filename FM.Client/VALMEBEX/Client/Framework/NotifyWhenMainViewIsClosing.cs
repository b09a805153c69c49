using System;
using System.Linq;
using System.Windows;
using VALMEBEX.Common.Framework;
using FM.Client;
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Common.Framework;

namespace VALMEBEX.Client.Framework
{
	public class NotifyWhenMainViewIsClosing : INotifyWhenMainViewIsClosing
	{
		private readonly IServiceLocator serviceLocator;
		private readonly IMainViewProvider mainViewProvider;

		private bool closingMainWindow;
		private bool alreadyRunning;
		private bool mainWindowIsAllowedToClose;

		public NotifyWhenMainViewIsClosing(IServiceLocator serviceLocator, IMainViewProvider mainViewProvider)
		{
			this.serviceLocator = serviceLocator;
			this.mainViewProvider = mainViewProvider;
		}

		public bool CanSwitchContext(IContext context)
		{
			// Both public checks pass false, so they always query on the current thread and never
			// close the window themselves.
			return CheckIfNotifieesNeedInteraction(context, false);
		}

		public bool CanCloseMainWindow(IContext context)
		{
			return CheckIfNotifieesNeedInteraction(context, false);
		}

		private bool CheckIfNotifieesNeedInteraction(IContext context, bool tryToCloseMainWindow)
		{
			var notifiees = serviceLocator.GetAll<IWantToBeNotifiedWhenMainViewIsClosing>();
			// Notifiees are asked in ascending Priority order; the sequence is evaluated lazily
			// during the loop.
			var orderedEnumerable = notifiees.OrderBy(x => x.Priority);

			// While a close started here is in progress, re-entrant close requests go through
			// without asking again.
			if (closingMainWindow)
			{
				// No need to ask user again
				return true;
			}
			// A second request during a running query, for example from a nested message loop, is
			// refused until the first one finishes.
			if (alreadyRunning)
			{
				// If you have notified others about exit and somehow the notifies contact the server (query) to them and stops its process for a answer, another close command can launch another close process and other ideas
				// we stop the second close call until the first is done and closes the program (makes that close call retry later - looking so more clean)
				return false;
			}
			
			alreadyRunning = true;

			return tryToCloseMainWindow ? QueryNotifieesThreaded(context, orderedEnumerable) : QueryNotifieesOnTheCurrentThread(context, orderedEnumerable);
		}

		private bool QueryNotifieesThreaded(IContext context, System.Collections.Generic.IEnumerable<IWantToBeNotifiedWhenMainViewIsClosing> notifiees)
		{
			// Deferred to the dispatcher and answered false now; the window is closed later by
			// CloseMainView if no notifiee objects.
			Application.Current.Dispatcher.BeginInvoke(new Action(() => QueryNotifiees(context, notifiees, true)));
			return false;
		}

		private bool QueryNotifieesOnTheCurrentThread(IContext context, System.Collections.Generic.IEnumerable<IWantToBeNotifiedWhenMainViewIsClosing> notifiees)
		{
			QueryNotifiees(context, notifiees, false);
			
			return mainWindowIsAllowedToClose;
		}

		private void QueryNotifiees(IContext context, System.Collections.Generic.IEnumerable<IWantToBeNotifiedWhenMainViewIsClosing> notifiees, bool tryToCloseMainWindow)
		{
			try
			{
				// Starts as allowed; any notifiee may veto by calling the callback, and one veto
				// is enough.
				mainWindowIsAllowedToClose = true;
				foreach (IWantToBeNotifiedWhenMainViewIsClosing notifiee in notifiees)
				{
					notifiee.OnClose(context, PreventMainViewFromClosing);
				}
				CloseMainView(tryToCloseMainWindow);
			}
			finally
			{
				// Reset even if a notifiee throws, so later close attempts are not blocked
				// forever.
				alreadyRunning = false;
			}
		}

		private void PreventMainViewFromClosing()
		{
			mainWindowIsAllowedToClose = false;
		}

		private void CloseMainView(bool tryToCloseMainWindow)
		{
			if (!mainWindowIsAllowedToClose || !tryToCloseMainWindow)
			{
				return;
			}

			// Set before Close so the closing check that the window raises returns true without
			// asking the notifiees again.
			closingMainWindow = true;
			try
			{
			    mainViewProvider.GetCurrentMainWindow().Close();
			}
			catch(InvalidOperationException)
			{
				// MainWindow sometime thinks it has already been closed, but has not.
				// We ignore this exception since our job is done
			}
			finally
			{
				closingMainWindow = false;
			}
		}
	}
}
