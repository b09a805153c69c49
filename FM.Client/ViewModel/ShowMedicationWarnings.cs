/*
 * Fetches warnings for a prescription from the warning service and hands them to a presenter. The
 * interface method turns the active prescriptions into interaction medications, asks for warnings
 * for the prescription against those medications, and drops data warnings that aren't SlvWarning
 * before showing the list in confirm-only mode. ShowCaveWarnings asks for cave warnings for the
 * prescription alone and shows them in cave-only mode. Both pass the prescription's
 * NavnFormStyrke, its HistoryGroupId and the names in its VirkestoffList.
 */
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi;
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.Warnings;
using FM.Common.Utilities;

namespace FM.Client.ViewModel
{
    public class ShowMedicationWarnings : IShowMedicationWarnings
    {
        private readonly IWarningService warningService;
        private readonly IInteractionMedicationBuilder interactionMedicationBuilder;
        private readonly IS50MedicationWarningsPresenter medicationWarningsPresenter;

        public ShowMedicationWarnings(
            IWarningService warningService,
            IInteractionMedicationBuilder interactionMedicationBuilder, 
            IS50MedicationWarningsPresenter medicationWarningsPresenter)
        {
            this.warningService = warningService;
            this.interactionMedicationBuilder = interactionMedicationBuilder;
            this.medicationWarningsPresenter = medicationWarningsPresenter;
        }

        /// <summary>
        /// An explicit implementation, so it can be called only through IShowMedicationWarnings.
        /// </summary>
        void IShowMedicationWarnings.ShowMedicationWarnings(LibItemInfo prescription, IList<LibItemInfo> activePrescriptions, Guid? patientId = null, bool filterSeponatedAndRecalledItems = true)
        {
            IList<InteractionMedication> activePrescriptionsInteractionMedications = interactionMedicationBuilder.FilterAndGetInteractionMedications(activePrescriptions, filterSeponatedAndRecalledItems);

            MedicationWarnings warnings = GetWarnings(prescription.VibItemId, activePrescriptionsInteractionMedications, patientId);
            // The predicate matches every data warning that isn't an SlvWarning.
            warnings.RemoveAllDataWarnings(x => !(x is SlvWarning));

            // A HistoryGroupId of Guid.Empty is passed as null, so the presenter gets no group id
            // in that case.
            medicationWarningsPresenter.ShowMedicationWarningList(warnings, 
                prescription.NavnFormStyrke,
                prescription.HistoryGroupId != Guid.Empty ? (Guid?)prescription.HistoryGroupId : null, 
                prescription.VirkestoffList.Select(x => x.Name).ToList(),
                MedicationWarningActionTypeEnum.ConfirmOnly);
        }

        public void ShowCaveWarnings(LibItemInfo prescription)
        {
            var warnings = warningService.GetCaveWarnings(prescription.VibItemId);

            medicationWarningsPresenter.ShowMedicationWarningList(warnings, 
                prescription.NavnFormStyrke,
                prescription.HistoryGroupId != Guid.Empty ? (Guid?)prescription.HistoryGroupId : null, 
                prescription.VirkestoffList.Select(x => x.Name).ToList(),
                MedicationWarningActionTypeEnum.CaveOnly);
        }

        private MedicationWarnings GetWarnings(Guid vibItemId, IList<InteractionMedication> activePrescriptions, Guid? patientId = null)
        {
            // The arguments true, null, null and false are the same on every call; only the item
            // id, the interaction medications and the patient id change.
            return warningService.GetMedicationWarningsForVibItemId(vibItemId, true, null, activePrescriptions, null, false,
                patientId);
        }
    }
}
