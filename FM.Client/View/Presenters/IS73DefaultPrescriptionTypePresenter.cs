/*
 * Declares the entry point that shows the default prescription types screen.
 */
namespace FM.Client.View.Presenters
{
    public interface IS73DefaultPrescriptionTypePresenter
    {
        void ShowDefaultPrescriptionTypesScreen();
    }
}
