/*
 * Declares one OnActivate callback that takes no arguments and returns nothing.
 */
namespace FM.Client.ViewModel
{
    public interface IWantToBeNotifiedWhenActivated
    {
        void OnActivate();

    }
}
