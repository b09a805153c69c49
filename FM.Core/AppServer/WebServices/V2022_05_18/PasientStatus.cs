/*
 * Serializable status for one patient id, returned in a list by LesPasientStatusSvar, with its
 * change flags grouped into KJEndringer and LokaleEndringer.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "PasientStatus")]
	[DebuggerStepThrough()]
	public class PasientStatus
	{

		[DataMember]
		public string PasientXxxId
		{
			get;
			set;
		}

		[DataMember]
		public Boolean UkjentPasientXxxId
		{
			get;
			set;
		}

		/// <summary>
		/// Nullable, so a missing timestamp can be sent as nil, unlike the plain DateTime members
		/// elsewhere.
		/// </summary>
		[DataMember]
		public DateTime? SisteOppdatering
		{
			get;
			set;
		}

		[DataMember]
		public string SistEndretAv
		{
			get;
			set;
		}

		[DataMember]
		public Boolean KreverOppmerksomhet
		{
			get;
			set;
		}

		[DataMember]
		public KJEndringer KJEndringer
		{
			get;
			set;
		}

		[DataMember]
		public LokaleEndringer LokaleEndringer
		{
			get;
			set;
		}

	}
}
