/*
 * Lists four task states; NotRunning is zero and so is the default value.
 */
namespace FM.Core.Framework.ScheduleManager
{
    public enum TaskState
    {
        NotRunning,
        Running,
        Error,
        Retry
    }
}
