/*
 * Popup view models expose one read-only member, a Title string.
 */
namespace FM.Client.Framework
{
    public interface IPopupViewModel
    {
        string Title { get; }
    }
}
