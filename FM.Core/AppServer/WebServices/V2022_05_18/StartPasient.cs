/*
 * Request extending typeForesporsel with a Pasient, AnsvarligLege, Organisasjon, Innleggelse and
 * Samstillingstekst, followed by a Callback flag and SessionId, in Order 0 to 6.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "StartPasient")]
	[DebuggerStepThrough()]
	public class StartPasient : typeForesporsel
	{

		[DataMember(Order=0)]
		public Pasient Pasient
		{
			get;
			set;
		}

		[DataMember(Order=1)]
		public string AnsvarligLege
		{
			get;
			set;
		}

		[DataMember(Order=2)]
		public Organisasjon Organisasjon
		{
			get;
			set;
		}

		[DataMember(Order=3)]
		public Innleggelse Innleggelse
		{
			get;
			set;
		}

		[DataMember(Order=4)]
		public string Samstillingstekst
		{
			get;
			set;
		}

		/// <summary>
		/// Plain bool, always serialized; false when the caller leaves it unset.
		/// </summary>
		[DataMember(Order=5)]
		public Boolean Callback
		{
			get;
			set;
		}

		/// <summary>
		/// Same member name as typeCallback.SessionId, which StartPasientFerdig inherits.
		/// </summary>
		[DataMember(Order=6)]
		public string SessionId
		{
			get;
			set;
		}

	}
}
