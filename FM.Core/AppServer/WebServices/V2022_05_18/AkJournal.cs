/*
 * Serializable request data naming patients and an optional flag; Utskrift holds one as a member
 * alongside Dosett, AkJournalListe and Vib.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "AkJournal")]
	[DebuggerStepThrough()]
	public class AkJournal
	{

		[DataMember]
		public PasientListe Pasienter
		{
			get;
			set;
		}

		[DataMember]
		public Boolean? MedHistoriskeDoseringer
		{
			get;
			set;
		}

	}
}
