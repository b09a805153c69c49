/*
 * Declares a single suspend call that takes a sleep time in milliseconds.
 */
namespace FM.Core.Framework.ScheduleManager
{
    public interface ISuspendCurrentThread
    {
        void Suspend(int sleepTimeInMilliseconds);
    }
}
