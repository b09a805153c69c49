/*
 * Request extending typeForesporsel with a VarslingId, an Organisasjon, a Callback flag and a
 * SessionId, serialized in that order after any base members.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "StartInbox")]
	[DebuggerStepThrough()]
	public class StartInbox : typeForesporsel
	{

		[DataMember(Order=0)]
		public String VarslingId
		{
			get;
			set;
		}

		[DataMember(Order=1)]
		public Organisasjon Organisasjon
		{
			get;
			set;
		}

		/// <summary>
		/// Non-nullable, so it is always written, false when unset.
		/// </summary>
		[DataMember(Order=2)]
		public Boolean Callback
		{
			get;
			set;
		}

		[DataMember(Order=3)]
		public string SessionId
		{
			get;
			set;
		}

	}
}
