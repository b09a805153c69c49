/*
 * Serializable start and end pair used by AkJournalListe; both are non-nullable, so each is
 * written, as DateTime.MinValue if unset.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "NesteInrKontroll")]
	[DebuggerStepThrough()]
	public class NesteInrKontroll
	{

		[DataMember]
		public DateTime Start
		{
			get;
			set;
		}

		[DataMember]
		public DateTime Slutt
		{
			get;
			set;
		}

	}
}
