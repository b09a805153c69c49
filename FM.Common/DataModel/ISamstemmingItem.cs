/*
 * An item with a Name and ReseptId whose not-stopped state is judged against a supplied IClock.
 */
using FM.Common.Framework;

namespace FM.Common.DataModel
{
    public interface ISamstemmingItem
    {
        string Name { get; set; }
        string ReseptId { get; set; }
        bool IsNotStopped(IClock clock);
    }
}
