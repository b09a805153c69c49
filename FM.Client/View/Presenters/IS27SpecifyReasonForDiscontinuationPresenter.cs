/*
 * Shows S27 for a list of StopItem entries and returns StoppedPrescriptionIds. Cancel and date
 * editing default to enabled, and the other two flags default to false.
 */
using System.Collections.Generic;
using FM.Client.ViewModel;

namespace FM.Client.View.Presenters
{
    public interface IS27SpecifyReasonForDiscontinuationPresenter
    {
        StoppedPrescriptionIds ShowS27(List<StopItem> stopItems, bool isCancelEnabled = true, bool updateApprovedBy = false, bool canEditDate = true, bool willRecallExternal = false);
    }
}
