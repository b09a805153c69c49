/*
 * Declares two bool checks for a context: whether the main window may close, and whether the
 * context may switch.
 */
using FM.Client.Framework;

namespace FM.Client.ViewModel
{
    public interface INotifyWhenMainViewIsClosing
    {

        bool CanCloseMainWindow(IContext context);
        bool CanSwitchContext(IContext context);
    }
}
