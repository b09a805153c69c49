/*
 * Serializable record of one event: a user, a time, an event type string, the patient, and the
 * VibForHendelse and VibEtterHendelse snapshots around it.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "Hendelse")]
	[DebuggerStepThrough()]
	public class Hendelse
	{

		[DataMember]
		public string Bruker
		{
			get;
			set;
		}

		/// <summary>
		/// Always serialized; DateTime.MinValue when not set.
		/// </summary>
		[DataMember]
		public DateTime Tidsstempel
		{
			get;
			set;
		}

		[DataMember]
		public String Hendelsestype
		{
			get;
			set;
		}

		[DataMember]
		public Pasient Pasient
		{
			get;
			set;
		}

		[DataMember]
		public VibForHendelse VibForHendelse
		{
			get;
			set;
		}

		[DataMember]
		public VibEtterHendelse VibEtterHendelse
		{
			get;
			set;
		}

	}
}
