/*
 * Declares one action that is run with the context when the main view has closed.
 */
using FM.Client.Framework;

namespace FM.Client.ViewModel
{
    public interface IWantToBeNotifiedWhenMainViewHasClosed
    {
        void RunAction(IContext context);
    }
}
