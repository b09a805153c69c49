/*
 * Drives one load-test pass that renews an existing prescription unchanged: Initialize loads the
 * patient and prescription-item pools, and each Run then picks a random patient and a random
 * renewable item, reads the item and its medication warnings, and calls the renew service. When
 * reloadVib is set, Run then repeats the reads that follow a renewal: the patient's active list,
 * signing queue and history, and an interaction check over the library items in that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using FM.Common.Utilities;
using FM.LoadTester.TestData;

namespace FM.LoadTester.Operations {
    public class RenewPrescriptionWithoutChangeOperation : IRenewPrescriptionWithoutChangeOperation {
        private readonly IPatientTestData patientTestData;
        private readonly IVibItemTestData vibItemTestData;
        private readonly IWcfPatientService patientService;
        private readonly IWcfVibService vibService;
        private readonly IWcfWarningService warningService;
        private readonly IInteractionMedicationBuilder interactionMedicationBuilder;
        
        public RenewPrescriptionWithoutChangeOperation(IPatientTestData patientTestData, IVibItemTestData vibItemTestData, IWcfPatientService patientService, IWcfVibService vibService, IWcfWarningService warningService, IInteractionMedicationBuilder interactionMedicationBuilder) {
            this.patientTestData = patientTestData;
            this.vibItemTestData = vibItemTestData;
            this.patientService = patientService;
            this.vibService = vibService;
            this.warningService = warningService;
            this.interactionMedicationBuilder = interactionMedicationBuilder;
        }

        /// <summary>
        /// Must run before Run; both pools guard their own loading, so repeated calls reuse data
        /// that is already loaded.
        /// </summary>
        public void Initialize() {
            patientTestData.Initalize();
            vibItemTestData.Initalize();
        }

        public void Run(bool reloadVib) {
            var patient = patientTestData.GetPatient();
            var patientId = patient.Id;
            var renewableVibItem = vibItemTestData.GetRenewableVibItem();
            // Thrown only when the pool returns null; an item whose CanRenew is false still passes
            // this check.
            if (renewableVibItem == null)
                throw new Exception("No renewable VibItem found");

            var vibItemId = renewableVibItem.VibItemId;
            // The results of these two reads are discarded; only the service calls themselves are
            // made.
            vibService.GetVibItem(vibItemId, false);
            warningService.GetMedicationWarningsForVibItemById(vibItemId, false, null, null, null, false);

            vibService.RenewPrescriptionWithoutChange(renewableVibItem, false, null, "", null, null, null, patientId, false, null, null, false);

            if (reloadVib) {
                var vibItems = vibService.LoadActiveAndFutureStoppedAndPendingRecallVibItemInfoForPatient(patientId);

                patientService.GetSigningQueueMessageInfo(patientId, null, null);
                vibService.LoadHistoryLibItemInfoForPatient(patientId);

                // Keeps only entries that are LibItemInfo; any other kind is dropped before the
                // interaction input is built.
                List<LibItemInfo> interactionMedicationsItems = vibItems.Where(item => item is LibItemInfo).Select(item => item as LibItemInfo).ToList();
                IList<InteractionMedication> interactionMedications = interactionMedicationBuilder.FilterAndGetInteractionMedications(interactionMedicationsItems);
                warningService.CheckInteractions(interactionMedications);
            }
        }

    }
}
