/*
 * Declares an editable preliminary VibConfirmation screen that returns a VibConfirmation, and a
 * read-only variant that returns nothing.
 */
using FM.Common.DataModel;

namespace FM.Client.View.Presenters
{
    public interface IS74PreliminaryVibConfirmationPresenter
    {
        VibConfirmation ShowPreliminaryVibConfirmationScreen(bool hasRF, VibConfirmation.VibConfirmationType type, VibConfirmation confirmation);
        void ShowPreliminaryVibConfirmationScreenInReadOnly(VibConfirmation confirmation);
    }
}
