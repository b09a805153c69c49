/*
 * A single search entry that returns PrescribeProtocolResults. Its search string and current
 * medication list are optional and default to null.
 */
using System.Collections.Generic;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;

namespace FM.Client.View.Presenters
{
    public interface IS12MedicationSearchByIndicationPresenter
    {
        PrescribeProtocolResults SearchProtocol(string searchCriteria = null, IList<LibItemInfo> currentMedications = null);
    }
}
