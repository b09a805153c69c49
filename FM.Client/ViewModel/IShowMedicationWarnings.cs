/*
 * Declares showing warnings for one prescription against the active prescriptions, with an
 * optional patient id and a filter flag that defaults to true. It also declares a separate call
 * for cave warnings.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel
{
    public interface IShowMedicationWarnings
    {
        void ShowMedicationWarnings(LibItemInfo prescription, IList<LibItemInfo> activePrescriptions, Guid? patientId = null, bool filterSeponatedAndRecalledItems = true);
        void ShowCaveWarnings(LibItemInfo prescription);
    }
}
