/*
 * Holds data sent between client and server: an administration mode with its date, and a
 * prescriber's identity. It also defines plain result objects, where a conversion result adds the
 * converted EpjResept list to a validation result's validity flag and error message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using VALMEBEX.Common.DataModel;
using System.ServiceModel;
using FM.Common.DataModel;
using FM.Common.ClientServerApi.Epj;

namespace VALMEBEX.Common.ClientServerApi.Epj
{
	[DataContract]
	public class AdministreringInfo
	{
		[DataMember]
		public DeliveryModes Administrering { get; set; }
		[DataMember]
		public DateTime Date { get; set; }
	}

	[DataContract]
	public class PrescriberInfo
	{
		[DataMember]
		public string Username { get; set; }
		[DataMember]
		public string FullName { get; set; }
		[DataMember]
		public string HprId { get; set; }
	}

	public class ReseptConversionResult : ReseptValidationResult
	{
		public IList<EpjResept> ConvertedResepts;
		/// <summary>
		/// Hands validity and message to the base constructor, so a conversion result can be used
		/// wherever a validation result is expected.
		/// </summary>
		public ReseptConversionResult(bool isValid, string errorMessage, IList<EpjResept> convertedResepts)
			: base(isValid, errorMessage)
		{
			ConvertedResepts = convertedResepts;
		}
	}

	public class ReseptValidationResult
	{
		public bool IsValid;
		public string ErrorMessage;

		public ReseptValidationResult(bool isValid, string errorMessage)
		{
			IsValid = isValid;
			ErrorMessage = errorMessage;
		}
	}
}
