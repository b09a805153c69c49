/*
 * Tells, for a context, whether VIB changed since the last confirmation or since leaving the
 * inbox.
 */
using FM.Client.Framework;
using FM.Common;

namespace FM.Client.ViewModel.HelperClasses.S00
{
    public interface IKnowWhenVIBChanges
    {
        bool VIBHasChangedSinceLastConfirmation(IContext context);
        bool VIBHasChangedSinceNavigatingFromInbox(IContext context);
    }
}
