/*
 * Keeps an ordered list of error handlers and passes an unhandled error to them one at a time on
 * the UI thread until one marks it as handled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using VALMEBEX.Client.Framework;

namespace FM.Client.Framework
{
	public class UnhandledExceptionManager : IUnhandledExceptionManager
	{
		/// <summary>
		/// Handlers are called in registration order; registering the same handler twice keeps one
		/// entry.
		/// </summary>
		private readonly IList<IUnhandledExceptionErrorHandler> errorHandlers = new List<IUnhandledExceptionErrorHandler>();

		public void RegisterErrorHandler(IUnhandledExceptionErrorHandler errorHandler)
		{
			if (!errorHandlers.Contains(errorHandler))
			{
				errorHandlers.Add(errorHandler);
			}
		}

		public void UnregisterErrorHandler(IUnhandledExceptionErrorHandler errorHandler)
		{
			if (errorHandlers.Contains(errorHandler))
			{
				errorHandlers.Remove(errorHandler);
			}
		}

		public void ProcessUnhandledError(IResult result)
		{
			foreach (IUnhandledExceptionErrorHandler handler in errorHandlers)
			{
				// Handled is checked after each handler call, so a handler that sets it stops the
				// rest; if none sets it, every handler is called.
				DispatcherHelper.ExecuteSyncOnUiThread(() => handler.ProcessUnhandledError(result));
				if (result.Handled)
				{
					break;
				}
			}
		}

		public void ProcessApplicationDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
		{
			foreach (IUnhandledExceptionErrorHandler handler in errorHandlers)
			{
				// Same stop rule as ProcessUnhandledError, but driven by the event args' Handled
				// flag.
				DispatcherHelper.ExecuteSyncOnUiThread(() => handler.ProcessApplicationDispatcherUnhandledException(sender, e));
				if (e.Handled)
				{
					break;
				}
			}
		}
	}
}
