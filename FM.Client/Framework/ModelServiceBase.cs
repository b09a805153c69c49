using System;
using FM.Common;
using VALMEBEX.Client.Framework;

namespace FM.Client.Framework
{
	/// <summary>
	/// Base for model services, giving access to the background execution helpers in
	/// DispatcherHelper.
	/// </summary>
	public abstract class ModelServiceBase
	{
		/// <summary>
		/// Executes the specified delegate on a background thread. If <paramref name="blocking"/> is <c>true</c>,
		/// the caller will not be able to proceed until execution completes, even though the operation is on a different thread.
		/// <para>
		/// When in blocking mode, be aware that executing a modal dialog on the UI thread from the completion routine will cause a runtime exception.
		/// </para>
		/// </summary>
		protected void ExecuteAsync<T>(Func<T> run, Action<IResult<T>> onCompletion, bool blocking = true)
		{
			DispatcherHelper.ExecuteOnSeparateThread(run, onCompletion, null, blocking);
		}

		/// <summary>
		/// Executes the specified delegate on a background thread and passes the result to <paramref name="onCompletion"/>.
		/// </summary>
		protected void ExecuteAsyncAction(Action run, Action<IResult> onCompletion = null)
		{
			// Completion receives an untyped IResult, since the action returns no value.
			DispatcherHelper.ExecuteOnSeparateThread(run, onCompletion);
		}

		/// <summary>
		/// Executes the specified delegate on a background thread without a completion routine.
		/// </summary>
		protected void ExecuteAsync(Action run)
		{
			// Fire-and-forget: no completion routine is passed, so results and failures are not
			// reported back to the caller here.
			DispatcherHelper.ExecuteOnSeparateThread(run, null);
		}

		/// <summary>
		/// Executes the specified delegate on a background thread and returns its result.
		/// If <paramref name="blocking"/> is <c>true</c>, the caller will not be able to proceed until execution completes, even though the operation is on a different thread.
		/// </summary>
		protected T ExecuteAsyncAndWaitForReturn<T>(Func<T> run, bool blocking = true)
		{
			// Returns the delegate's value to the caller, unlike ExecuteAsync, which delivers it
			// through a callback.
			return DispatcherHelper.ExecuteOnSeparateThreadAndWaitForReturn(run, blocking);
		}

		/// <summary>
		/// Executes the specified delegate on a background thread and waits for it to complete.
		/// </summary>
		protected void ExecuteAsyncAndWaitForReturn(Action run)
		{
			DispatcherHelper.ExecuteOnSeparateThreadAndWaitForReturn(run);
		}
	}
}
