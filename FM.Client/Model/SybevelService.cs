/*
 * Client-side wrapper that sends a patient's free medication text to the injected WCF service and
 * returns the SybevelOutput through the caller's callback rather than as a return value.
 */
using System;
using FM.Client.Framework;
using FM.Common.DataModel;
using FM.Common.ClientServerApi;

namespace FM.Client.Model {
	public class SybevelService : ModelServiceBase, ISybevelService {

		private readonly IWcfSybevelService service;

		public SybevelService(IWcfSybevelService service) {
			this.service = service;
		}


		public void ProcessMedicationText(Guid patientId, string medicationText,
				Action<IResult<SybevelOutput>> callback) {
			this.ExecuteAsync(() => service.ProcessMedicationText(patientId, medicationText), callback);				
		}


 	}
}
