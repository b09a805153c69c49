/*
 * Client-side patient model service: each method wraps one or more calls on three injected WCF
 * proxies in a lambda and hands it to a ModelServiceBase helper. Methods that take a callback
 * return void and deliver their outcome through it. The others return what
 * ExecuteAsyncAndWaitForReturn yields, or discard it when declared void. Only
 * UpdatePatientQueryRfPermissionAndGetM241 combines several proxies in one lambda, so its steps
 * run in a fixed order within a single helper call. No state is held besides the proxies, which
 * the constructor stores unchanged.
 */
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using FM.Common.ClientServerApi;
using System;

namespace FM.Client.Model {
	public class PatientService : ModelServiceBase, IPatientService {

		/// <summary>
		/// Used by every method; the other two fields are read only by
		/// UpdatePatientQueryRfPermissionAndGetM241.
		/// </summary>
		private readonly IWcfPatientService service;
		private readonly IWcfM95PeriodsService m95PeriodsService;
		private readonly IWcfMessageRequestService messageRequestService;

		public PatientService(IWcfPatientService service, IWcfM95PeriodsService m95PeriodsService, IWcfMessageRequestService messageRequestService) {
			this.service = service;
			this.m95PeriodsService = m95PeriodsService;
			this.messageRequestService = messageRequestService;
		}

        /// <summary>
        /// Callback form of GetPatient; the overload below takes the same id but returns the item
        /// directly instead.
        /// </summary>
        public void GetPatient(Guid patientId, Action<IResult<PatientItem>> callback) {      
            this.ExecuteAsync(() => service.GetPatient(patientId), callback);
        }

        public void GetPatientWithVibItemDeletedStatus(Guid patientId, Action<IResult<Tuple<PatientItem, bool>>> callback) {
            this.ExecuteAsync(() => service.GetPatientWithVibItemDeletedStatus(patientId), callback);
        }

	    public PatientItem GetPatient(Guid patientId) {
	        return this.ExecuteAsyncAndWaitForReturn(() => service.GetPatient(patientId));
	    }

	    public IList<PatientItem> GetPatients(string searchCriteria, int maxCount) {
			return this.ExecuteAsyncAndWaitForReturn(() => service.GetPatients(searchCriteria, maxCount));
		}		
		
		public IList<IPatientFilterInfoRecord> GetPatientFilterInfoRecords(string searchCriteria, int maxCount) {
			return this.ExecuteAsyncAndWaitForReturn(() => service.GetPatientFilterInfoRecords(searchCriteria, maxCount));
		}

		public void SavePatient(PatientItem patient, Action<IResult<PatientItem>> callback) {
		    // A null patient returns at once: neither the service nor the callback is called, so a
		    // caller waiting on the callback hears nothing.
		    if (patient is null) return;
		    this.ExecuteAsync(() => service.SavePatient(patient), callback);
		}

		public void UpdatePatientQueryRfPermissionAndGetM241(Guid patientId, PatientConsentInfo consentInfo, FM.Common.DataModel.MsgHead.V2006_05_24.Organisation organisationResponsible,
			bool permissionToReceiveM8Changed, bool permissionToReceiveM8, CodedString consentGivenBy, Action<IResult<Tuple<PatientItem, System.Xml.Linq.XElement>>> callback) {
			// The lambda runs as one unit inside ExecuteAsync, so the consent save, the optional
			// message request and the patient reload happen in that order, and the tuple reaches
			// callback as a single result.
			this.ExecuteAsync(() => {
				// A null consentInfo skips the save entirely; the rest still runs.
				if (consentInfo != null)
					m95PeriodsService.SavePatientConsentInfo(patientId, consentInfo);
				// The message is requested only when the permission flag changed; otherwise Item2
				// of the result is null. Example: permissionToReceiveM8Changed false and
				// permissionToReceiveM8 true gives (patient, null). A null organisationResponsible
				// is passed on as null through ?.
				var m241 = permissionToReceiveM8Changed
					? messageRequestService.RequestUnsignedM241(patientId, organisationResponsible?.Untyped, permissionToReceiveM8, consentGivenBy)
					: null;
				// The patient is read last, after any consent save and request, and paired with
				// the possibly null XElement.
				return Tuple.Create(service.GetPatient(patientId), m241);
			}, callback);
		}

		public SigningQueueInfo GetSigningQueueEntries(Guid patientId) {
			return this.ExecuteAsyncAndWaitForReturn(() => service.GetSigningQueueEntries(patientId));
		}

		public SigningQueueInfo GetSigningQueueEntriesForPrinting(Guid patientId, Guid doctorUserId) {
			return this.ExecuteAsyncAndWaitForReturn(() => service.GetSigningQueueEntriesForPrinting(patientId, doctorUserId));
		}

    public IList<SigningQueueEntry> GetM5ItemsInSigningQueue(Guid patientId, bool allMessages, bool forAllUsers) {
      return this.ExecuteAsyncAndWaitForReturn(() => service.GetM5ItemsInSigningQueue(patientId, allMessages, forAllUsers));
    }

    /// <summary>
    /// Declared void, so the value from ExecuteAsyncAndWaitForReturn is dropped; the other void
    /// writes that go through that helper follow the same pattern.
    /// </summary>
    public void FlushPatientM25ChangedList(Guid patientId, bool deRegisterPll) {
      this.ExecuteAsyncAndWaitForReturn(() => service.FlushPatientM25ChangedList(patientId, deRegisterPll));
    }

    public bool IsAnM25InQueue(Guid patientId) {
      return this.ExecuteAsyncAndWaitForReturn(() => service.IsAnM25InQueue(patientId));
    }

    /// <summary>
    /// The public name differs from the proxy call: this forwards to GetSigningQueueMessageInfo.
    /// requestId defaults to null and is passed on as is. This is the only method here that passes
    /// false as the helper's second argument.
    /// </summary>
    public SigningQueueMessageInfo GetSigningQueueMessageCounts(Guid patientId, string mdHerId, int? requestId = null) {
      return this.ExecuteAsyncAndWaitForReturn(() => service.GetSigningQueueMessageInfo(patientId, mdHerId, requestId), false);
		}

		public SigningQueueMessageInfo GetMessageInfoForCurrentSession(Guid patientId, DateTime sessionCreateTime) {
			return this.ExecuteAsyncAndWaitForReturn(() => service.GetMessageInfoForCurrentSession(patientId, sessionCreateTime));
		}

		public bool SigningQueueHasDeliveryRequest(Guid patientId) {
			return this.ExecuteAsyncAndWaitForReturn(() => service.SigningQueueHasDeliveryRequest(patientId));
		}

		public bool HasUserIssuedRecallsDraftsOrPrintoutsForPatient(Guid patientId, DateTime sessionCreateTime) {
			return this.ExecuteAsyncAndWaitForReturn(() => service.HasUserIssuedRecallsDraftsOrPrintoutsForPatient(patientId, sessionCreateTime));
		}

        public void SigningQueueContainsM5ForVibItem(Guid patientId, Guid vibItemId, Action<IResult<bool>> callback) {
			this.ExecuteAsync(() => service.SigningQueueContainsM5ForVibItem(patientId, vibItemId), callback);
		}

        /// <summary>
        /// The callback receives the proxy's pair of booleans unchanged.
        /// </summary>
        public void SigningQueueContainsFaxResept(Guid patientId, Action<IResult<Tuple<bool, bool>>> callback) {
			this.ExecuteAsync(() => service.SigningQueueContainsFaxResept(patientId), callback);
		}

        public bool SigningQueueContainsMedicationResept(Guid patientId) {
		    return ExecuteAsyncAndWaitForReturn(() => service.SigningQueueContainsMedicationResept(patientId));
        }

        public string GetUnstructuredHistory(Guid patientId) {
			return ExecuteAsyncAndWaitForReturn(() => service.GetUnstructuredHistory(patientId));
		}


		public CodedString GetMostRestrictedPrescriptionGroupFromSigningQueue(Guid patientId) {
			return ExecuteAsyncAndWaitForReturn(() => service.GetMostRestrictedPrescriptionGroupFromSigningQueue(patientId));
		}

		public void UpdateLastReceivedAdmission(Guid patientId, DateTime admissionDate, string organization, string orgReshId) {
			this.ExecuteAsyncAndWaitForReturn(() => service.UpdateLastReceivedAdmission(patientId, admissionDate, organization, orgReshId));
		}

		public VibConfirmations GetLatestVibConfirmation(Guid patientId, DateTime? admissionDate, Guid? institutionId) {
		    return this.ExecuteAsyncAndWaitForReturn(() => service.GetLatestVibConfirmation(patientId, admissionDate, institutionId));
		}

		/// <summary>
		/// Uses ExecuteAsyncAction with a non-generic IResult callback, so the callback carries no
		/// typed value.
		/// </summary>
		public void ConfirmVib(VibConfirmation vibConfirmation, bool confirmedByPll, Action<IResult> callback) {
			this.ExecuteAsyncAction(() => service.ConfirmVib(vibConfirmation,confirmedByPll), callback);
		}

		public IList<VibConfirmation> LoadVibConfirmationsForPatient(Guid patientId) {
			return this.ExecuteAsyncAndWaitForReturn(() => service.LoadVibConfirmationsForPatient(patientId));
		}

		public void UpdateMDRegistrationAnswer(Guid patientId, bool hasAnswered) {
			// No callback and no return value: the caller gets nothing back from this call, and
			// the same holds for UpdatePloInfo and UpdatePlannedMedicationReview.
			this.ExecuteAsync(() => service.UpdateMDRegistrationAnswer(patientId, hasAnswered));
		}

		public void GetUnsentM25GeneralComment(Guid patientId, Action<IResult<PatientM25GeneralComment>> callback) {
			this.ExecuteAsync(() => service.GetUnsentM25GeneralComment(patientId), callback);
		}

		public void RegisterNewOutgoingM25GeneralComment(Guid patientId, string message) {
			this.ExecuteAsyncAndWaitForReturn(() => service.RegisterNewOutgoingM25GeneralComment(patientId, message));
		}
		
		public void PlaceNewM251OnQueue(Guid patientId, Guid prescriptionVersionId) {
			this.ExecuteAsyncAndWaitForReturn(() => service.PlaceNewM251OnQueue(patientId, prescriptionVersionId));
		}

		public void SetPatientPendingAction(Guid patientId, CodedString action, bool add) {
			this.ExecuteAsyncAndWaitForReturn(() => service.SetPatientPendingAction(patientId, action, add));
		}

		public void UpdatePloInfo(PatientItem patient) {
			this.ExecuteAsync(() => service.UpdatePloInfo(patient));
		}

		public bool PatientNeedsLibUpdate(Guid patientId) {
			return ExecuteAsyncAndWaitForReturn(() => service.PatientNeedsLibUpdate(patientId));
		}

		public IList<CodedString> GetPatientPendingActions(Guid patientId) {
			return ExecuteAsyncAndWaitForReturn(() => service.GetPatientPendingActions(patientId));
		}

		/// <summary>
		/// The given reference numbers are forwarded as a whole list in one call; the returned list
		/// comes straight from the proxy.
		/// </summary>
		public IList<string> GetLocallyKnownReferenceNumbers(Guid patientId, IList<string> referenceNumbers) {
			return ExecuteAsyncAndWaitForReturn(() => service.GetLocallyKnownReferenceNumbers(patientId, referenceNumbers));
		}

		public bool HasKnownReferenceNumbers(Guid patientId) {
			return ExecuteAsyncAndWaitForReturn(() => service.HasKnownReferenceNumbers(patientId));
		}

		public DateTime? GetLibLastUpdatedDate(Guid patientId) {
			return ExecuteAsyncAndWaitForReturn(() => service.GetLibLastUpdatedDate(patientId));
		}

		public void UpdatePlannedMedicationReview(Guid patientId, DateTime time) {
			this.ExecuteAsync(() => service.UpdatePlannedMedicationReview(patientId, time));
		}

		/// <summary>
		/// All four filters default to false and are forwarded unchanged, so a call with only
		/// patientId sends false for each.
		/// </summary>
		public bool HasPendingMessagesOnTheSigningQueue(Guid patientId, bool includeDeleted = false, bool ignoreCave = false, bool ignorePll = false, bool ignoreM5s = false) {
			return ExecuteAsyncAndWaitForReturn(() => service.HasPendingMessagesOnTheSigningQueue(patientId, includeDeleted, ignoreCave, ignorePll, ignoreM5s));
		}

	}
}
