/*
 * Anything that exposes a DisplayName string.
 */
namespace FM.Common.DataModel
{
    public interface INamed
    {
        string DisplayName { get; }
    }
}
