/*
 * Request extending typeForesporsel that names a Pasient, a CAVEId, an Organisasjon and an
 * Innleggelse, plus a Callback flag and SessionId; StartCaveFerdig, a typeCallback, also carries a
 * SessionId.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "StartCave")]
	[DebuggerStepThrough()]
	public class StartCave : typeForesporsel
	{

		[DataMember(Order=0)]
		public Pasient Pasient
		{
			get;
			set;
		}

		[DataMember(Order=1)]
		public string CAVEId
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

		/// <summary>
		/// Plain bool, so it is always sent and defaults to false.
		/// </summary>
		[DataMember(Order=4)]
		public Boolean Callback
		{
			get;
			set;
		}

		[DataMember(Order=5)]
		public string SessionId
		{
			get;
			set;
		}

	}
}
