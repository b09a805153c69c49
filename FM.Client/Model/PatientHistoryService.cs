/*
 * Client-side model service that fetches a patient's history item lists by forwarding each request
 * to the injected WCF history service through the base class helpers. It keeps no state beyond
 * that proxy.
 */
using System;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using System.Collections.Generic;

namespace FM.Client.Model {

	public class PatientHistoryService : ModelServiceBase, IPatientHistoryService {

		private readonly IWcfPatientHistoryService service;

		public PatientHistoryService(IWcfPatientHistoryService service) { 
			this.service = service;
		}

		/// <summary>
		/// Differs from the two loads below only in passing false as the helper's second argument.
		/// </summary>
		public IEnumerable<LibItemInfo> LoadHistoryLibItemInfoForPatient(Guid patientId) {
			return this.ExecuteAsyncAndWaitForReturn(() => service.LoadHistoryLibItemInfoForPatient(patientId), false);
		}

		public IEnumerable<NibItemInfo> LoadHistoryNibItemInfoForPatient(Guid patientId) {
			return this.ExecuteAsyncAndWaitForReturn(() => service.LoadHistoryNibItemInfoForPatient(patientId));
		}

		public IEnumerable<FibItemInfo> LoadHistoryFibItemInfoForPatient(Guid patientId) {
			return this.ExecuteAsyncAndWaitForReturn(() => service.LoadHistoryFibItemInfoForPatient(patientId));
		}
	}
}
