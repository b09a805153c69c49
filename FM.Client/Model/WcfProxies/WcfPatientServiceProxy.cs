/*
 * A client-side proxy for the patient service, whose methods each forward their arguments through
 * a lambda to the inherited Execute helper. Execute provides the IWcfPatientService instance `x`
 * that the lambda calls. Value-returning methods hand back whatever Execute returns, and void
 * methods use the action form and return nothing. The class keeps no state of its own, so calls do
 * not depend on each other and need no particular order. The two patient interfaces are served by
 * this single set of forwarding methods.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using FM.Common.Framework;
using System.Xml.Linq;
using VALMEBEX.Common.DataModel;

namespace FM.Client.Model.WcfProxies
{
    /// <summary>
    /// Satisfies both IWcfPatientService and IWcfEpjApiPatientService with one set of methods, yet
    /// every lambda calls members of IWcfPatientService, the type argument given to the base proxy.
    /// </summary>
    public class WcfPatientServiceProxy : WcfServiceProxy<IWcfPatientService>, IWcfPatientService, IWcfEpjApiPatientService
    {
        /// <summary>
        /// The locator goes straight to the base class; this class keeps no reference of its own.
        /// </summary>
        public WcfPatientServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        public PatientItem GetPatient(Guid patientId)
        {
            // The lambda only captures patientId; the service call itself runs when Execute
            // invokes the lambda.
            return Execute(x => x.GetPatient(patientId));
        }

        public PatientLimitedInfo GetPatientBasicInfo(Guid patientId)
        {
            return Execute(x => x.GetPatientBasicInfo(patientId));
        }

        public PatientItem SavePatient(PatientItem patient)
        {
            // The returned PatientItem is whatever the service sends back, which the caller can
            // use in place of the argument it passed.
            return Execute(x => x.SavePatient(patient));
        }

        public PatientItem UpdatePatientFromEpj(XElement pasient, bool registerIfNotExists)
        {
            // The patient XML and the flag are passed through as given; any parsing of the element
            // happens on the service side.
            return Execute(x => x.UpdatePatientFromEpj(pasient, registerIfNotExists));
        }

        public SigningQueueInfo GetSigningQueueEntries(Guid patientId)
        {
            return Execute(x => x.GetSigningQueueEntries(patientId));
        }

        public SigningQueueInfo GetSigningQueueEntriesForPrinting(Guid patientId, Guid doctorUserId)
        {
            return Execute(x => x.GetSigningQueueEntriesForPrinting(patientId, doctorUserId));
        }

        public SigningQueueMessageInfo GetSigningQueueMessageInfo(Guid patientId, string mdHerId, int? requestId)
        {
            // A null requestId is forwarded as null, because the proxy does no checking of its
            // own.
            return Execute(x => x.GetSigningQueueMessageInfo(patientId, mdHerId, requestId));
        }

        public bool HasUserIssuedRecallsDraftsOrPrintoutsForPatient(Guid patientId, DateTime sessionCreateTime)
        {
            return Execute(x => x.HasUserIssuedRecallsDraftsOrPrintoutsForPatient(patientId, sessionCreateTime));
        }

        public bool SigningQueueContainsM5ForVibItem(Guid patientId, Guid vibItemId)
        {
            return Execute(x => x.SigningQueueContainsM5ForVibItem(patientId, vibItemId));
        }

        /// <summary>
        /// The two flags in the tuple come straight from the service; the proxy does not interpret
        /// or reorder them.
        /// </summary>
        public Tuple<bool, bool> SigningQueueContainsFaxResept(Guid patientId)
        {
            return Execute(x => x.SigningQueueContainsFaxResept(patientId));
        }

        public bool SigningQueueContainsMedicationResept(Guid patientId)
        {
            return Execute(x => x.SigningQueueContainsMedicationResept(patientId));
        }

        public string GetUnstructuredHistory(Guid patientId)
        {
            return Execute(x => x.GetUnstructuredHistory(patientId));
        }

        public CodedString GetMostRestrictedPrescriptionGroupFromSigningQueue(Guid patientId)
        {
            return Execute(x => x.GetMostRestrictedPrescriptionGroupFromSigningQueue(patientId));
        }

        public void UpdateLastReceivedAdmission(Guid patientId, DateTime admissionDate, string organization, string orgReshId)
        {
            // This uses the Execute overload that takes an action, so nothing comes back to the
            // caller.
            Execute(x => x.UpdateLastReceivedAdmission(patientId, admissionDate, organization, orgReshId));
        }

        public VibConfirmations GetLatestVibConfirmation(Guid patientId, DateTime? admissionDate, Guid? institutionId)
        {
            // Both optional filters may be null and are passed on unchanged for the service to
            // handle.
            return Execute(x => x.GetLatestVibConfirmation(patientId, admissionDate, institutionId));
        }

        public void ConfirmVib(VibConfirmation vibConfirmation, bool confirmedByPll)
        {
            Execute(x => x.ConfirmVib(vibConfirmation, confirmedByPll));
        }

        public IList<VibConfirmation> LoadVibConfirmationsForPatient(Guid patientId)
        {
            return Execute(x => x.LoadVibConfirmationsForPatient(patientId));
        }

        public List<PatientItem> GetRandomPatients(int maxCount)
        {
            // maxCount is not checked here, so a zero or negative count reaches the service as
            // given.
            return Execute(x => x.GetRandomPatients(maxCount));
        }

        public IList<PatientItem> GetPatients(string searchCriteria, int maxCount)
        {
            // The search text is forwarded untouched, so empty or null criteria are interpreted by
            // the service.
            return Execute(x => x.GetPatients(searchCriteria, maxCount));
        }

        public IList<IPatientFilterInfoRecord> GetPatientFilterInfoRecords(string searchCriteria, int maxCount)
        {
            return Execute(x => x.GetPatientFilterInfoRecords(searchCriteria, maxCount));
        }

        public bool SigningQueueHasDeliveryRequest(Guid patientId)
        {
            return Execute(x => x.SigningQueueHasDeliveryRequest(patientId));
        }

        public PatientUpdateTimes GetTimestampsForLatestPatientUpdates(Guid patientId)
        {
            return Execute(x => x.GetTimestampsForLatestPatientUpdates(patientId));
        }

        public IList<SigningQueueEntry> GetM5ItemsInSigningQueue(Guid patientId, bool allMessages, bool forAllUsers)
        {
            return Execute(x => x.GetM5ItemsInSigningQueue(patientId, allMessages, forAllUsers));
        }

        public SigningQueueMessageInfo GetMessageInfoForCurrentSession(Guid patientId, DateTime sessionCreateTime)
        {
            return Execute(x => x.GetMessageInfoForCurrentSession(patientId, sessionCreateTime));
        }

        public Tuple<PatientItem, bool> GetPatientWithVibItemDeletedStatus(Guid patientId)
        {
            return Execute(x => x.GetPatientWithVibItemDeletedStatus(patientId));
        }

        public PatientItem GetPatientByPatientInfo(XElement patient)
        {
            return Execute(x => x.GetPatientByPatientInfo(patient));
        }

        /// <summary>
        /// C# binds default parameter values at compile time from the declared type of the call
        /// target. A caller typed as this class gets isEpjMerged = false, while a caller going
        /// through an interface gets that interface's default, and the lambda always passes the
        /// resolved value explicitly.
        /// </summary>
        public PatientMergeResultInfo MergePatients(XElement primary, XElement secondary, string ansvarligLegeHprId, bool isEpjMerged = false)
        {
            return Execute(x => x.MergePatients(primary, secondary, ansvarligLegeHprId, isEpjMerged));
        }

        public void FlushPatientM25ChangedList(Guid patientId, bool deRegisterPll)
        {
            // deRegisterPll is forwarded unchanged; this method returns nothing to show what the
            // flush did.
            Execute(x => x.FlushPatientM25ChangedList(patientId, deRegisterPll));
        }

        public bool IsAnM25InQueue(Guid patientId)
        {
            return Execute(x => x.IsAnM25InQueue(patientId));
        }

        public PatientM25GeneralComment GetUnsentM25GeneralComment(Guid patientId)
        {
            return Execute(x => x.GetUnsentM25GeneralComment(patientId));
        }

        public void RegisterNewOutgoingM25GeneralComment(Guid patientId, string message)
        {
            Execute(x => x.RegisterNewOutgoingM25GeneralComment(patientId, message));
        }

        public void UpdateMDRegistrationAnswer(Guid patientId, bool hasAnswered)
        {
            Execute(x => x.UpdateMDRegistrationAnswer(patientId, hasAnswered));
        }

        public void PlaceNewM251OnQueue(Guid patientId, Guid prescriptionVersionId)
        {
            // Void like the other queue and update calls, so the caller receives no identifier for
            // the queued item.
            Execute(x => x.PlaceNewM251OnQueue(patientId, prescriptionVersionId));
        }

        public XElement SkrivPasient(SkrivPasientData pasientData)
        {
            return Execute(x => x.SkrivPasient(pasientData));
        }

        public void SetPatientPendingAction(Guid patientId, CodedString action, bool add)
        {
            // A single call serves both directions: add set to true or false is sent with the same
            // action code.
            Execute(x => x.SetPatientPendingAction(patientId, action, add));
        }

        public void UpdatePloInfo(PatientItem patient)
        {
            Execute(x => x.UpdatePloInfo(patient));
        }

        public IList<PatientEpjStatus> GetStatusOfPatients(IList<string> patientXxxIds, string wardEnhId)
        {
            // The ID list and ward ID are captured by reference in the lambda and handed to
            // Execute as they stand.
            return Execute(x => x.GetStatusOfPatients(patientXxxIds, wardEnhId));
        }

        public Tuple<string, DateTime> GetSisteM25(Guid patientId)
        {
            return Execute(x => x.GetSisteM25(patientId));
        }

        /// <summary>
        /// Only the first tuple item changes type, a string in and a Guid out, while the other five
        /// keep their types. How output items match input items is decided by the service.
        /// </summary>
        public IList<Tuple<Guid, string, string, string, string, Institution>> ConvertPatientIds(IList<Tuple<string, string, string, string, string, Institution>> patientItems)
        {
            return Execute(x => x.ConvertPatientIds(patientItems));
        }

        public bool PatientNeedsLibUpdate(Guid patientId)
        {
            return Execute(x => x.PatientNeedsLibUpdate(patientId));
        }

        public IList<CodedString> GetPatientPendingActions(Guid patientId)
        {
            return Execute(x => x.GetPatientPendingActions(patientId));
        }

        public IList<string> GetLocallyKnownReferenceNumbers(Guid patientId, IList<string> referenceNumbers)
        {
            // The reference numbers are sent as a list, and the service returns the ones it
            // recognises for this patient.
            return Execute(x => x.GetLocallyKnownReferenceNumbers(patientId, referenceNumbers));
        }

        public bool HasKnownReferenceNumbers(Guid patientId)
        {
            return Execute(x => x.HasKnownReferenceNumbers(patientId));
        }

        public DateTime? GetLibLastUpdatedDate(Guid patientId)
        {
            // A null result comes straight from the service and is not replaced with a default
            // here.
            return Execute(x => x.GetLibLastUpdatedDate(patientId));
        }

        public void UpdatePlannedMedicationReview(Guid patientId, DateTime time)
        {
            Execute(x => x.UpdatePlannedMedicationReview(patientId, time));
        }

        /// <summary>
        /// ignoreM5s has a default of false, which applies only to callers typed as this class. The
        /// three required flags and the optional one reach the service in the same order they are
        /// declared.
        /// </summary>
        public bool HasPendingMessagesOnTheSigningQueue(Guid patientId, bool includeDeleted, bool ignoreCave, bool ignoreM25Queue, bool ignoreM5s = false)
        {
            return Execute(x => x.HasPendingMessagesOnTheSigningQueue(patientId, includeDeleted, ignoreCave, ignoreM25Queue, ignoreM5s));
        }

        public bool PatientHasDrafts(Guid patientId)
        {
            // Like every method here, this adds no caching, so each call goes through Execute
            // again.
            return Execute(x => x.PatientHasDrafts(patientId));
        }
    }
}
