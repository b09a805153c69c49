/*
 * Pauses the calling thread; a Thread.Interrupt on it ends the pause with a
 * ThreadInterruptedException.
 */
using System.Threading;

namespace FM.Core.Framework.ScheduleManager
{
    internal class SuspendCurrentThread : ISuspendCurrentThread
    {
        public void Suspend(int sleepTimeInMilliseconds)
        {
            Thread.Sleep(sleepTimeInMilliseconds);
        }
    }
}
