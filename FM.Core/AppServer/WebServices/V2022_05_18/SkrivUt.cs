/*
 * Request extending typeForesporsel with an Utskrift, whose members are Dosett, AkJournal,
 * AkJournalListe and Vib, plus an Organisasjon and an optional printer flag.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "SkrivUt")]
	[DebuggerStepThrough()]
	public class SkrivUt : typeForesporsel
	{

		[DataMember(Order=0)]
		public Utskrift Utskrift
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
		/// Nullable, so unset is sent as nil rather than false.
		/// </summary>
		[DataMember(Order=2)]
		public Boolean? BrukStandardPrinter
		{
			get;
			set;
		}

	}
}
