/*
 * Declares one call with no arguments that shows the deleted prescriptions view.
 */
namespace FM.Client.View.Presenters
{
    public interface IS79ViewDeletedPrescriptionsPresenter
    {
        void Show();
    }
}
