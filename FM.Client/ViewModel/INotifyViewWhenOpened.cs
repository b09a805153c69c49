/*
 * Declares one ViewOpened callback that takes no arguments and returns nothing.
 */
namespace FM.Client.ViewModel
{
    public interface INotifyViewWhenOpened
    {
        void ViewOpened();
    }
}
