/*
 * Lets an object's all-updates-blocked flag be read and set.
 */
namespace FM.Client.Framework
{
    public interface IAllUpdateBlockAware
    {
        bool AllUpdatesBlocked { get; set; }
    }
}
