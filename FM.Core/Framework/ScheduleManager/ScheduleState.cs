/*
 * Lists three schedule states; Idle is zero and so is the default value.
 */
namespace FM.Core.Framework.ScheduleManager
{
    public enum ScheduleState
    {
        Idle,
        Running,
        Error
    }
}
