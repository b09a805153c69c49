/*
 * WCF contract that turns a patient's medication text into a SybevelOutput result.
 */
using System;
using System.ServiceModel;

namespace FM.Common.ClientServerApi
{
	[ServiceContract]
	public interface IWcfSybevelService
	{
		[OperationContract]
		SybevelOutput ProcessMedicationText(Guid patientId, string medicationText);
	}
}
