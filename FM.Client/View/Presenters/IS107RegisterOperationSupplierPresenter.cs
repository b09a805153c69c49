/*
 * One parameterless call that returns nothing to the caller.
 */
namespace FM.Client.View.Presenters
{
    public interface IS107RegisterOperationSupplierPresenter
    {
        void RegisterOperationSupplierInformation();
    }
}
