/*
 * Client-side warning model service that forwards warning lookups, interaction checks and
 * handled-flag updates to one injected WCF warning proxy. Each method captures its arguments in a
 * lambda passed to a ModelServiceBase helper. The two interaction checks and the protocol check
 * use ExecuteAsync with a callback. The rest return the value from ExecuteAsyncAndWaitForReturn,
 * or drop it when declared void. Nothing is cached, so each call reaches the proxy again.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using System;
using System.Collections.Generic;

namespace FM.Client.Model {

    public class WarningService : ModelServiceBase, IWarningService {

        private readonly IWcfWarningService service;

        public WarningService(IWcfWarningService service) {
            this.service = service;
        }

        /// <summary>
        /// Forwards to the proxy's GetMedicationWarningsForVibItemById, whose name differs from
        /// this one. The optional newRefHjemmel, conversion flag and patientId default to null,
        /// false and null and pass through unchanged; for example, a call with only the first four
        /// arguments sends those defaults.
        /// </summary>
        public MedicationWarnings GetMedicationWarningsForVibItemId(Guid vibItemId, bool isImporting, DateTime? admissionDateTime, 
            IList<InteractionMedication> currentMedications, CodedValue newRefHjemmel = null, bool convertToElectronicOrPrintoutPrescription = false, Guid? patientId = null) {
            return ExecuteAsyncAndWaitForReturn(() => service.GetMedicationWarningsForVibItemById(vibItemId, isImporting, admissionDateTime, 
                currentMedications, newRefHjemmel, convertToElectronicOrPrintoutPrescription, patientId));
        }

        /// <summary>
        /// Template variant: takes the whole VibItem instead of an id and has no isImporting
        /// argument; the optional values are forwarded the same way.
        /// </summary>
        public MedicationWarnings GetMedicationWarningsForTemplateVibItem(VibItem vibItem, DateTime? admissionDateTime, 
            IList<InteractionMedication> currentMedications, CodedValue newRefHjemmel = null, bool convertToElectronicOrPrintoutPrescription = false, Guid? patientId = null) {
            return ExecuteAsyncAndWaitForReturn(() => service.GetMedicationWarningsForTemplateVibItem(vibItem, admissionDateTime, currentMedications, 
                     newRefHjemmel, convertToElectronicOrPrintoutPrescription, patientId));
        }

        public IList<PatientWarning> GetWarningsForPatient(Guid patientId) {
            return ExecuteAsyncAndWaitForReturn(() => service.GetWarningsForPatient(patientId));            
        }

        /// <summary>
        /// Returns the VibItem the proxy gives for this warning and response, not a warning object.
        /// </summary>
        public VibItem RegisterWarningResponse(Warning warning, Response response) {
            return ExecuteAsyncAndWaitForReturn(() => service.RegisterWarningResponse(warning, response));
        }

        public Tuple<MedicationWarnings, string, IList<string>> GetMedicationWarningsForMedicationInPatientWarning(PatientWarning patientWarning) {
            return ExecuteAsyncAndWaitForReturn(() => service.GetMedicationWarningsForMedicationInPatientWarning(patientWarning));
        }

        public void CheckInteractions(IList<InteractionMedication> medications, Action<IResult<IList<InteractionCheckResult>>> callback) {
            // The only call here that passes false as ExecuteAsync's third argument;
            // AnalyseInteractions below takes the same list but uses the default.
            this.ExecuteAsync(() => service.CheckInteractions(medications), callback, false);
        }

        public void SetInteractionHandledFlag(string festInteractionId, Guid treatment1Id, Guid treatment2Id, string treatment1MedicationName, string treatment2MedicationName, 
                                              bool isHandled, string interactionAdditionalInfo) {
            // Declared void, so the helper's return value is dropped. This and the three flag
            // setters below differ only in the key they send: an interaction id plus two
            // treatments, a single treatment, or a handled record.
            this.ExecuteAsyncAndWaitForReturn(() => service.SetInteractionHandledFlag(festInteractionId, treatment1Id, treatment2Id, treatment1MedicationName, treatment2MedicationName, 
                                              isHandled, interactionAdditionalInfo));  
        }

        public void SetTreatmentHandledFlag(Guid treatmentId, string medicationName, bool isHandled, string treatmentAdditionalInfo) {
            this.ExecuteAsyncAndWaitForReturn(() => service.SetTreatmentHandledFlag(treatmentId, medicationName, isHandled, treatmentAdditionalInfo));
        }

        public void SetHandledInteractionActiveFlag(Guid handledInteractionId, bool isActive) {
            this.ExecuteAsyncAndWaitForReturn(() => service.SetHandledInteractionActiveFlag(handledInteractionId, isActive));
        }

        public void SetHandledTreatmentActiveFlag(Guid treatmentId, bool isActive) {
            this.ExecuteAsyncAndWaitForReturn(() => service.SetHandledTreatmentActiveFlag(treatmentId, isActive));
        }

        public void AnalyseInteractions(IList<InteractionMedication> medications, Action<IResult<IList<InteractionInformation>>> callback) {
            this.ExecuteAsync(() => service.AnalyseInteractions(medications), callback);
        }

        public IList<HandledTreatment> LoadHandledTreatmentsForPatient(Guid patientId) {
            return ExecuteAsyncAndWaitForReturn(() => service.LoadHandledTreatmentsForPatient(patientId));
        }

        public IList<HandledInteractionWarning> LoadHandledInteractionsForPatient(Guid patientId) {
            return ExecuteAsyncAndWaitForReturn(() => service.LoadHandledInteractionsForPatient(patientId));
        }

        /// <summary>
        /// The two treatments, interaction id, type name and optional timestamp are forwarded
        /// together; a null handledTimeStamp is passed on as null.
        /// </summary>
        public IEnumerable<HandledInteractionWarningHistory> LoadHandledInteractionWarningHistory(TreatmentReferenceInfo treatmentA, TreatmentReferenceInfo treatmentB, string festInteractionId, string warningTypeName, DateTime? handledTimeStamp) {
            return ExecuteAsyncAndWaitForReturn(() => service.LoadHandledInteractionWarningHistory(treatmentA, treatmentB, festInteractionId, warningTypeName, handledTimeStamp));
        }

        /// <summary>
        /// Returns List rather than IList, so the proxy's result type must match.
        /// </summary>
        public List<HandledCave> LoadHandledCaveWarningHistory(TreatmentReferenceInfo treatment, Guid? caveGroupId) {
            return ExecuteAsyncAndWaitForReturn(() => service.LoadHandledCaveWarningHistory(treatment, caveGroupId));
        }

        /// <summary>
        /// The pair comes straight from the proxy; this method does not split or check it.
        /// </summary>
        public Tuple<bool, string> IsTreatmentMarkedAsHandled(Guid treatmentId) {
            return ExecuteAsyncAndWaitForReturn(() => service.IsTreatmentMarkedAsHandled(treatmentId));
        }

        public HandledTreatment GetHandledTreatmentAdditionlInformation(Guid treatmentId) {
            return ExecuteAsyncAndWaitForReturn(() => service.GetHandledTreatmentAdditionlInformation(treatmentId));
        }

        public HandledInteractionWarning GetHandledInteractionAdditionalInformation(string festInteractionId, Guid treatment1Id, Guid treatment2Id) {
            return ExecuteAsyncAndWaitForReturn(() => service.GetHandledInteractionAdditionalInformation(festInteractionId, treatment1Id, treatment2Id));
        }

        public MedicationWarnings GetCaveWarnings(Guid vibItemId) {
            return ExecuteAsyncAndWaitForReturn(() => service.GetCaveWarnings(vibItemId));
        }

        /// <summary>
        /// The callback is named warningCallback but is handled like the other callbacks, passed to
        /// ExecuteAsync with the default arguments.
        /// </summary>
        public void CheckProtocolWarnings(Guid protocolId, IList<FM.Common.ClientServerApi.LibItemInfo> currentMedications, Action<IResult<ProtocolWarningCheckResult>> warningCallback) {
            this.ExecuteAsync(() => service.CheckProtocolWarnings(protocolId, currentMedications), warningCallback);
        }

    }
}
