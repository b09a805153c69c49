/*
 * Pairs a test of whether a user should get the missing operation supplier warning with a call
 * that shows it when needed.
 */
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public interface IKnowWhenToShowOperationSupplierWarning
    {
        bool ShouldShowOperationSupplierWarning(User user);
        void ShowMissingOperationSupplierWarningIfNeeded(User user);
    }
}
