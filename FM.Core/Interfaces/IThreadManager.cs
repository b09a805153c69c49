namespace FM.Core.AppServer
{
    using FM.Common.Framework;
    using System.Threading;
    using System.Timers;
    using System;

    /// <summary>
    /// The contract ThreadManager serves; its members are the ones ThreadManager offers.
    /// </summary>
    public interface IThreadManager
    {
        void RunAfterDelay(Action action, TimeSpan delay);
        void RunInBackgroundThread(Action action, string threadName = null);
        Thread CreateNewBackgroundThread(Action action, string threadName = null);
    }
}
