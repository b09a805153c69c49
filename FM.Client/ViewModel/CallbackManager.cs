using System;
using System.Threading;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Counts the service calls a view model has started and not yet seen return, and runs the
    /// given action each time the last of them has returned (for example to clear the busy
    /// indicator, or to finish initialisation after the calls it started).
    /// </summary>
    public class CallbackManager
    {
        private readonly Action allCallsReturned;
        private int outstandingCalls;

        public CallbackManager(Action allCallsReturned)
        {
            this.allCallsReturned = allCallsReturned;
        }

        public void AboutToCallService()
        {
            Interlocked.Increment(ref outstandingCalls);
        }

        /// <summary>
        /// Runs the action when this was the last outstanding call.
        /// </summary>
        public void ReturnedFromServiceCall()
        {
            if (Interlocked.Decrement(ref outstandingCalls) == 0)
            {
                allCallsReturned?.Invoke();
            }
        }
    }
}
