/*
 * Wraps a list of PasientListeItem under the member name Pasient; AkJournal, AkJournalListe,
 * Dosett and Vib each use it.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "PasientListe")]
	[DebuggerStepThrough()]
	public class PasientListe
	{

		[DataMember]
		public IList<PasientListeItem> Pasient
		{
			get;
			set;
		}

	}
}
