/*
 * Declares patient reads and saves plus queries on the patient's signing queue, reference numbers,
 * VIB confirmations, pending actions and M25 state, nearly all keyed by patient id. GetPatient has
 * both a callback form and a synchronous form. Saves, VIB confirmation and several queue checks
 * use callbacks only. GetPatients and GetPatientFilterInfoRecords take a search string and a
 * maximum count.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public interface IPatientService
    {
        void GetPatient(Guid patientId, Action<IResult<PatientItem>> callback);
        /// <summary>
        /// The callback receives the patient paired with a bool in a tuple.
        /// </summary>
        void GetPatientWithVibItemDeletedStatus(Guid patientId, Action<IResult<Tuple<PatientItem, bool>>> callback);
        PatientItem GetPatient(Guid patientId);
        IList<PatientItem> GetPatients(string searchCriteria, int maxCount);
        IList<IPatientFilterInfoRecord> GetPatientFilterInfoRecords(string searchCriteria, int maxCount);
        void SavePatient(PatientItem patient, Action<IResult<PatientItem>> callback);
        /// <summary>
        /// C08's save: the consent to RF lookups is recorded (null: unchanged); when the permission
        /// to receive M8 changed, the unsigned M24.1 that gives or withdraws it comes back beside the
        /// patient (else null), for the caller to sign and send.
        /// </summary>
        void UpdatePatientQueryRfPermissionAndGetM241(Guid patientId, PatientConsentInfo consentInfo, FM.Common.DataModel.MsgHead.V2006_05_24.Organisation organisationResponsible,
            bool permissionToReceiveM8Changed, bool permissionToReceiveM8, CodedString consentGivenBy, Action<IResult<Tuple<PatientItem, System.Xml.Linq.XElement>>> callback);
        SigningQueueInfo GetSigningQueueEntries(Guid patientId);
        /// <summary>
        /// Takes the same patient id as GetSigningQueueEntries, plus a doctor user id.
        /// </summary>
        SigningQueueInfo GetSigningQueueEntriesForPrinting(Guid patientId, Guid doctorUserId);
        /// <summary>
        /// requestId is optional and defaults to null, so callers may leave it out.
        /// </summary>
        SigningQueueMessageInfo GetSigningQueueMessageCounts(Guid patientId, string mdHerId, int? requestId = null);
        SigningQueueMessageInfo GetMessageInfoForCurrentSession(Guid patientId, DateTime sessionCreateTime);
        bool SigningQueueHasDeliveryRequest(Guid patientId);
        bool HasUserIssuedRecallsDraftsOrPrintoutsForPatient(Guid patientId, DateTime sessionCreateTime);
        void SigningQueueContainsM5ForVibItem(Guid patientId, Guid vibItemId, Action<IResult<bool>> callback);
        /// <summary>
        /// The callback receives a tuple of two bools.
        /// </summary>
        void SigningQueueContainsFaxResept(Guid patientId, Action<IResult<Tuple<bool, bool>>> callback);
        bool SigningQueueContainsMedicationResept(Guid patientId);

        string GetUnstructuredHistory(Guid patientId);
        CodedString GetMostRestrictedPrescriptionGroupFromSigningQueue(Guid patientId);
        void UpdateLastReceivedAdmission(Guid patientId, DateTime admissionDate, string organization, string orgReshId);
        VibConfirmations GetLatestVibConfirmation(Guid patientId, DateTime? admissionDate, Guid? institutionId);
        /// <summary>
        /// The callback takes a non-generic IResult; the VIB confirmation and the confirmedByPll
        /// flag are the only inputs.
        /// </summary>
        void ConfirmVib(VibConfirmation vibConfirmation, bool confirmedByPll, Action<IResult> callback);
        IList<VibConfirmation> LoadVibConfirmationsForPatient(Guid patientId);
        IList<SigningQueueEntry> GetM5ItemsInSigningQueue(Guid patientId, bool allMessages, bool forAllUsers);
        void FlushPatientM25ChangedList(Guid patientId, bool deRegisterPll);
        bool IsAnM25InQueue(Guid patientId);
        void UpdateMDRegistrationAnswer(Guid patientId, bool hasAnswered);
        void GetUnsentM25GeneralComment(Guid patientId, Action<IResult<PatientM25GeneralComment>> callback);
        void RegisterNewOutgoingM25GeneralComment(Guid patientId, string message);
        void PlaceNewM251OnQueue(Guid patientId, Guid prescriptionVersionId);
        /// <summary>
        /// The pending action is a CodedString; GetPatientPendingActions below returns a list of
        /// the same type.
        /// </summary>
        void SetPatientPendingAction(Guid patientId, CodedString action, bool add);
        IList<CodedString> GetPatientPendingActions(Guid patientId);
        void UpdatePloInfo(PatientItem patient);
        bool PatientNeedsLibUpdate(Guid patientId);
        /// <summary>
        /// Takes the current patient id and a list of reference numbers, and returns a list of
        /// strings.
        /// </summary>
        IList<string> GetLocallyKnownReferenceNumbers(Guid currentPatientId, IList<string> referenceNumbers);
        bool HasKnownReferenceNumbers(Guid patientId);
        DateTime? GetLibLastUpdatedDate(Guid patientId);
        void UpdatePlannedMedicationReview(Guid patientId, DateTime time);
        /// <summary>
        /// Every flag after the patient id defaults to false, so a call with only the patient id
        /// passes false for all four ignore flags and for includeDeleted.
        /// </summary>
        bool HasPendingMessagesOnTheSigningQueue(Guid patientId, bool includeDeleted = false, bool ignoreCave = false, bool ignorePll = false, bool ignoreM5s = false);
    }
}
