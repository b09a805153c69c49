// Service contract written from its client proxy (007_FM/src/FM/Client/Model/WcfProxies/WcfPatientServiceProxy.cs), which implements every operation.
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Linq;
using System;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// Patient operations over WCF, nearly all keyed by the patient Guid: reading, saving and
    /// merging patients, queries on the signing queue, and M25, VIB confirmation and PLO updates.
    /// Each operation name appears once in the contract, as WCF requires for operations whose names
    /// are not set explicitly.
    /// </summary>
    [ServiceContract]
    public interface IWcfPatientService
    {
        [OperationContract]
        PatientItem GetPatient(Guid patientId);

        [OperationContract]
        PatientLimitedInfo GetPatientBasicInfo(Guid patientId);

        [OperationContract]
        PatientItem SavePatient(PatientItem patient);

        /// <summary>
        /// Takes the patient as EPJ XML; registerIfNotExists chooses whether a patient unknown to
        /// the server may be registered.
        /// </summary>
        [OperationContract]
        PatientItem UpdatePatientFromEpj(XElement pasient, bool registerIfNotExists);

        [OperationContract]
        SigningQueueInfo GetSigningQueueEntries(Guid patientId);

        [OperationContract]
        SigningQueueInfo GetSigningQueueEntriesForPrinting(Guid patientId, Guid doctorUserId);

        /// <summary>
        /// mdHerId is a string and requestId may be null.
        /// </summary>
        [OperationContract]
        SigningQueueMessageInfo GetSigningQueueMessageInfo(Guid patientId, string mdHerId, int? requestId);

        /// <summary>
        /// sessionCreateTime bounds the check to the current session;
        /// GetMessageInfoForCurrentSession takes the same argument.
        /// </summary>
        [OperationContract]
        bool HasUserIssuedRecallsDraftsOrPrintoutsForPatient(Guid patientId, DateTime sessionCreateTime);

        [OperationContract]
        bool SigningQueueContainsM5ForVibItem(Guid patientId, Guid vibItemId);

        /// <summary>
        /// Returns two flags in an unnamed Tuple, so callers have to rely on Item1 and Item2 being
        /// in the right order.
        /// </summary>
        [OperationContract]
        Tuple<bool, bool> SigningQueueContainsFaxResept(Guid patientId);

        [OperationContract]
        bool SigningQueueContainsMedicationResept(Guid patientId);

        [OperationContract]
        string GetUnstructuredHistory(Guid patientId);

        [OperationContract]
        CodedString GetMostRestrictedPrescriptionGroupFromSigningQueue(Guid patientId);

        [OperationContract]
        void UpdateLastReceivedAdmission(Guid patientId, DateTime admissionDate, string organization, string orgReshId);

        /// <summary>
        /// Both admissionDate and institutionId are nullable, so either may be left out.
        /// </summary>
        [OperationContract]
        VibConfirmations GetLatestVibConfirmation(Guid patientId, DateTime? admissionDate, Guid? institutionId);

        [OperationContract]
        void ConfirmVib(VibConfirmation vibConfirmation, bool confirmedByPll);

        [OperationContract]
        IList<VibConfirmation> LoadVibConfirmationsForPatient(Guid patientId);

        /// <summary>
        /// maxCount caps the number of patients returned, as it also does for GetPatients and
        /// GetPatientFilterInfoRecords.
        /// </summary>
        [OperationContract]
        List<PatientItem> GetRandomPatients(int maxCount);

        [OperationContract]
        IList<PatientItem> GetPatients(string searchCriteria, int maxCount);

        [OperationContract]
        IList<IPatientFilterInfoRecord> GetPatientFilterInfoRecords(string searchCriteria, int maxCount);

        [OperationContract]
        bool SigningQueueHasDeliveryRequest(Guid patientId);

        [OperationContract]
        PatientUpdateTimes GetTimestampsForLatestPatientUpdates(Guid patientId);

        [OperationContract]
        IList<SigningQueueEntry> GetM5ItemsInSigningQueue(Guid patientId, bool allMessages, bool forAllUsers);

        [OperationContract]
        SigningQueueMessageInfo GetMessageInfoForCurrentSession(Guid patientId, DateTime sessionCreateTime);

        [OperationContract]
        Tuple<PatientItem, bool> GetPatientWithVibItemDeletedStatus(Guid patientId);

        [OperationContract]
        PatientItem GetPatientByPatientInfo(XElement patient);

        /// <summary>
        /// The primary and secondary patients travel as XML, and isEpjMerged defaults to false for
        /// C# callers that omit it.
        /// </summary>
        [OperationContract]
        PatientMergeResultInfo MergePatients(XElement primary, XElement secondary, string ansvarligLegeHprId, bool isEpjMerged = false);

        [OperationContract]
        void FlushPatientM25ChangedList(Guid patientId, bool deRegisterPll);

        [OperationContract]
        bool IsAnM25InQueue(Guid patientId);

        [OperationContract]
        PatientM25GeneralComment GetUnsentM25GeneralComment(Guid patientId);

        [OperationContract]
        void RegisterNewOutgoingM25GeneralComment(Guid patientId, string message);

        [OperationContract]
        void UpdateMDRegistrationAnswer(Guid patientId, bool hasAnswered);

        [OperationContract]
        void PlaceNewM251OnQueue(Guid patientId, Guid prescriptionVersionId);

        [OperationContract]
        XElement SkrivPasient(SkrivPasientData pasientData);

        [OperationContract]
        void SetPatientPendingAction(Guid patientId, CodedString action, bool add);

        [OperationContract]
        void UpdatePloInfo(PatientItem patient);

        /// <summary>
        /// Takes a batch of patient id strings together with one ward id and returns one status
        /// list.
        /// </summary>
        [OperationContract]
        IList<PatientEpjStatus> GetStatusOfPatients(IList<string> patientXxxIds, string wardEnhId);

        [OperationContract]
        Tuple<string, DateTime> GetSisteM25(Guid patientId);

        /// <summary>
        /// Batch conversion: each item's first position changes from a string to a Guid, while the
        /// four other strings and the Institution keep their types.
        /// </summary>
        [OperationContract]
        IList<Tuple<Guid, string, string, string, string, Institution>> ConvertPatientIds(IList<Tuple<string, string, string, string, string, Institution>> patientItems);

        [OperationContract]
        bool PatientNeedsLibUpdate(Guid patientId);

        [OperationContract]
        IList<CodedString> GetPatientPendingActions(Guid patientId);

        /// <summary>
        /// Takes a list of reference numbers and returns a list of strings, so a whole set is
        /// checked in one call.
        /// </summary>
        [OperationContract]
        IList<string> GetLocallyKnownReferenceNumbers(Guid patientId, IList<string> referenceNumbers);

        [OperationContract]
        bool HasKnownReferenceNumbers(Guid patientId);

        [OperationContract]
        DateTime? GetLibLastUpdatedDate(Guid patientId);

        [OperationContract]
        void UpdatePlannedMedicationReview(Guid patientId, DateTime time);

        /// <summary>
        /// Four flags narrow what counts as pending; ignoreM5s defaults to false for C# callers
        /// that omit it.
        /// </summary>
        [OperationContract]
        bool HasPendingMessagesOnTheSigningQueue(Guid patientId, bool includeDeleted, bool ignoreCave, bool ignoreM25Queue, bool ignoreM5s = false);

        [OperationContract]
        bool PatientHasDrafts(Guid patientId);
    }
}
