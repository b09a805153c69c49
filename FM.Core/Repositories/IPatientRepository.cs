/*
 * Declares storage and lookup for patient records keyed by Guid, along with the cave, VIB
 * confirmation, M25 and merge data tied to each patient. Most members take the patient Guid
 * directly, while the Find members resolve a sequence of Ident values instead. Those lookups
 * return either a full PatientItem or a nullable Guid. Several members carry optional bool flags
 * defaulting to false, so a call that leaves them out takes the default path.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Repositories
{
    public interface IPatientRepository
    {
        /// <summary>
        /// The optional flag defaults to false, so one-argument calls get the default treatment of
        /// deleted cave entries.
        /// </summary>
        PatientItem GetPatientById(Guid id, bool doNotIncludeDeletedCave = false);
        PatientLimitedInfo GetPatientLimitedInfoById(Guid id);
        /// <summary>
        /// Has the same parameter and return types as FindPatientFromIdent, but the two are
        /// separate members, so an implementation may resolve the idents differently in each.
        /// </summary>
        PatientItem FindPatientFromIds(IEnumerable<Ident> idents);
        IList<Guid> GetAllPatientIds();
        void Update(PatientItem patient, bool retainEpjPatientHash = false);
        PatientItem FindPatientFromIdent(IEnumerable<Ident> idents);
        /// <summary>
        /// Returns only the id as a nullable Guid, so the result may hold no id at all and no
        /// PatientItem is handed back.
        /// </summary>
        Guid? FindPatientIdFromIdent(IEnumerable<Ident> idents);
        bool PatientExists(Pasient pasient);
        bool PatientIdentIdExists(List<string> identIds);
        void DeleteAll();
        /// <summary>
        /// fromSkrivCave is optional here but required in SaveCaveInfos, so callers of the list
        /// form must state both flags.
        /// </summary>
        void SaveCaveInfo(Guid patientId, CaveInfo caveInfo, bool updatedFromM25, bool fromSkrivCave = false);
        void SaveCaveInfoWithOriginalAsHistory(Guid patientId, CaveInfo caveInfo, CaveInfo originalCaveInfo, bool updatedFromM25);
        void SaveCaveInfos(Guid patientId, IEnumerable<CaveInfo> caveInfos, bool updatedFromM25, bool fromSkrivCave);

        void BulkInsert(IEnumerable<PatientItem> patients);

        /// <summary>
        /// Each tuple pairs one patient Guid with that patient's whole list of CaveInfo, so many
        /// patients go in one call.
        /// </summary>
        void BulkInsertCaveInfos(IEnumerable<Tuple<Guid, IList<CaveInfo>>> patientIdsAndCaveInfos);

        int NumberOfPatients();

        void UpdateLastReceivedAdmission(Guid patientId, DateTime admissionDate, string organization, string orgReshId);

        /// <summary>
        /// Both admissionDate and institutionId are nullable, so a caller can leave out either one.
        /// </summary>
        VibConfirmations GetLatestVibConfirmation(Guid patientId, DateTime? admissionDate, Guid? institutionId);
        void ConfirmVib(VibConfirmation vibConfirmation, bool confirmedByPll);

        IEnumerable<VibConfirmation> LoadVibConfirmationsForPatient(Guid patientId);

        void UpdateM8Permissions(PatientItem obj);
        PatientUpdateTimes GetTimestampsForLatestPatientUpdates(Guid patientId);
        /// <summary>
        /// wasLimited is a nullable bool, giving a third state beside true and false for the logged
        /// time.
        /// </summary>
        void LogM95Time(Guid patientId, DateTime time, bool includedM251, bool includedM252, bool? wasLimited);
        void UpdateLastRfLookupM25Information(Guid patientId, bool includedM251, bool includedM252);
        bool LastLookupWasFromKj(Guid patientId);
        bool HasPatientLibChanged(Guid patientId, bool ignoreNonLibChanges = false);

        /// <param name="isUndoAction">Indicates if this is a prescription to treatmentdocument (true) or default (false). This is to prevent that registering a 9a causes a change in the the m25 ChangedLastList</param>
        bool SetPatientLibUpdated(Guid patientId, Guid prescriptionVersionId, bool isUndoAction = false);
        void FlushPatientM25ChangedList(Guid patientId);
        void UpdatePakkeinfo(DateTime? bestillingsfrist, DateTime? lastReceivedM253, DateTime? firstDose, DateTime? lastDose, Guid patientId);
        Tuple<PatientItem, bool> GetPatientWithVibItemDeletedStatus(Guid patientId);
        IList<PatientItem> GetPatients(string searchCriteria, int maxCount);
        IList<IPatientFilterInfoRecord> GetPatientFilterInfoRecords(string searchCriteria, int maxCount);
        /// <summary>
        /// One of two MergePatients overloads: this one takes a loaded PatientItem and a Pasient,
        /// while the other takes two id strings. Both default isEpjMerged to false.
        /// </summary>
        PatientMergeResultInfo MergePatients(PatientItem primaryItem, Pasient secondary, string ansvarligLegeHprId, bool isEpjMerged = false);
        void MergePatientsByIdsFromDuplicatesResolved(IList<Ident> primaryIdents, IList<Ident> secondaryIdents);
        bool UpdateAllReceivedM25GeneralCommentsToSeen(Guid patientId, Guid userId, DateTime created);
        PatientM25GeneralComment GetM25GeneralCommentToSend(Guid patientId);
        bool RegisterNewOutgoingM25GeneralComment(Guid patientId, string message);
        void UpdateMdRegistrationAnswer(Guid patientId, bool hasAnswered);
        string GetRefToParent(Guid patientId);
        void UpdatePatientRefToParent(Guid patientId, string refToParent);
        void SetPatientPendingAction(Guid patientId, CodedString action, bool add);
        void UpdatePlo(PatientItem obj);
        IList<PatientEpjStatus> GetStatusOfPatients(IList<string> patientXxxIds, string wardEnhId);
        /// <summary>
        /// Each result tuple has the input's layout except that its first element is a Guid instead
        /// of a string, so callers read the converted id from Item1.
        /// </summary>
        IList<Tuple<Guid, string, string, string, string, Institution>> ConvertPatientIds(IList<Tuple<string, string, string, string, string, Institution>> patientItems);
        IList<CodedString> GetPatientPendingActions(Guid patientId);     
        PatientMergeResultInfo MergePatients(string primaryPatientXxxId, string secondaryPatientXxxId, string responsibleDoctorHprId, bool isEpjMerged = false);
        DateTime? PatientLastOpened(Guid patientId, Guid userId); 
        IEnumerable<string> GetLocallyKnownReferenceNumbers(Guid currentPatientId, IList<string> referenceNumbers);
        void UpdateLastKjLookup(Guid patientId, DateTime newDate, DateTime? newFromDate);
        IList<CaveInfo> GetPatientCaveInfo(Guid patientId, bool deletedOnly);
        void UpdatePlannedMedicationReview(Guid patientId, DateTime nextReviewDate, bool hasPlannedNextReview);
        void UpdateIdentsAsNeeded(Guid patientId, string currentId, bool forceAsCurrent);
        List<QueryMultidosePatientChangeInfo> GetLocalActiveMultidoseDoctors();
        /// <summary>
        /// Returns a nullable Guid, so handling an M921 reply may finish without producing an id.
        /// </summary>
        Guid? UpdateMultidoseDoctorAndPatientIdentsByM921Reply(string hprId, string herId, string pId, IList<string> otherPIds, DateTime m922GenDate);
        void UpdateMultidoseDoctorLastM921Time(string hprId, string herId, DateTime m922GenDate);
        bool UpdatePllFlag(Guid patientId, bool flagValue);
        PatientLimitedInfo GetPatientLimitedInfoByFnrOrDnrValue(string identityValue);
        List<string> GetPatientsIdentities(Guid patientId);
        PatientLimitedInfo GetPatientByReseptId(string reseptId);
    }
}
