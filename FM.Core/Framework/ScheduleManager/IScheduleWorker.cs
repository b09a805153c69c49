/*
 * Declares a worker that is started with one ScheduleInfo and later stopped.
 */
namespace FM.Core.Framework.ScheduleManager
{
    public interface IScheduleWorker
    {
        void Start(ScheduleInfo scheduleInfo);

        void Stop();
    }
}
