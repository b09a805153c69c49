/*
 * Fetches medication and patient warnings and records how interaction, treatment and CAVE warnings
 * were handled. Warning queries mostly return results directly, while the interaction check, the
 * interaction analysis and the protocol check deliver theirs through IResult callbacks. The Set
 * calls take ids and flags and return nothing; the Load and Get calls return handled entries or
 * their history.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using System;
using System.Collections.Generic;

namespace FM.Client.Model
{
    public interface IWarningService
    {
        /// <summary>
        /// Both medication-warning queries share the same trailing optional arguments:
        /// newRefHjemmel null, the conversion flag false and patientId null. One starts from a
        /// stored item id and the other from a VibItem.
        /// </summary>
        MedicationWarnings GetMedicationWarningsForVibItemId(Guid vibItemId, bool isImporting, DateTime? admissionDateTime, IList<InteractionMedication> currentMedications, CodedValue newRefHjemmel = null, bool convertToElectronicOrPrintoutPrescription = false, Guid? patientId = null);
        MedicationWarnings GetMedicationWarningsForTemplateVibItem(VibItem vibItem, DateTime? admissionDateTime, IList<InteractionMedication> currentMedications, CodedValue newRefHjemmel = null, bool convertToElectronicOrPrintoutPrescription = false, Guid? patientId = null);

        IList<PatientWarning> GetWarningsForPatient(Guid patientId);

        VibItem RegisterWarningResponse(Warning warning, Response response);

        /// <summary>
        /// Returns three values: the MedicationWarnings, a string and a list of strings.
        /// </summary>
        Tuple<MedicationWarnings, string, IList<string>> GetMedicationWarningsForMedicationInPatientWarning(PatientWarning patientWarning);

        void CheckInteractions(IList<InteractionMedication> medications, Action<IResult<IList<InteractionCheckResult>>> callback);
        /// <summary>
        /// A handled interaction is keyed by the interaction id string plus both treatment ids, the
        /// same triple that GetHandledInteractionAdditionalInformation takes.
        /// </summary>
        void SetInteractionHandledFlag(string festInteractionId, Guid treatment1Id, Guid treatment2Id, string treatment1MedicationName, string treatment2MedicationName, bool isHandled, string interactionAdditionalInfo);
        void SetTreatmentHandledFlag(Guid treatmentId, string medicationName, bool isHandled, string treatmentAdditionalInfo);
        void SetHandledInteractionActiveFlag(Guid handledInteractionId, bool isActive);
        void SetHandledTreatmentActiveFlag(Guid treatmentId, bool isActive);
        void AnalyseInteractions(IList<InteractionMedication> medications, Action<IResult<IList<InteractionInformation>>> callback);
        IList<HandledTreatment> LoadHandledTreatmentsForPatient(Guid patientId);
        IList<HandledInteractionWarning> LoadHandledInteractionsForPatient(Guid patientId);
        /// <summary>
        /// The earlier handlings of an interaction or double-medication warning between two
        /// treatments (S50's history), newest first.
        /// </summary>
        IEnumerable<HandledInteractionWarningHistory> LoadHandledInteractionWarningHistory(TreatmentReferenceInfo treatmentA, TreatmentReferenceInfo treatmentB, string festInteractionId, string warningTypeName, DateTime? handledTimeStamp);
        /// <summary>
        /// The earlier handlings of a CAVE warning for the treatment, newest first.
        /// </summary>
        List<HandledCave> LoadHandledCaveWarningHistory(TreatmentReferenceInfo treatment, Guid? caveGroupId);
        /// <summary>
        /// Answers with a bool and a string together in one Tuple.
        /// </summary>
        Tuple<bool, string> IsTreatmentMarkedAsHandled(Guid treatmentId);
        HandledTreatment GetHandledTreatmentAdditionlInformation(Guid treatmentId);
        HandledInteractionWarning GetHandledInteractionAdditionalInformation(string festInteractionId, Guid treatment1Id, Guid treatment2Id);
        MedicationWarnings GetCaveWarnings(Guid vibItemId);

        /// <summary>
        /// The callback yields one ProtocolWarningCheckResult for the protocol checked against the
        /// current LibItemInfo list.
        /// </summary>
        void CheckProtocolWarnings(Guid protocolId, IList<LibItemInfo> currentMedications, Action<IResult<ProtocolWarningCheckResult>> warningCallback);
    }
}
