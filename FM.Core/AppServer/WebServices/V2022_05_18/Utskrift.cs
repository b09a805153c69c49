/*
 * Container sent inside SkrivUt with four reference members, Dosett, AkJournal, AkJournalListe and
 * Vib; any left null is still written, as a nil element.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "Utskrift")]
	[DebuggerStepThrough()]
	public class Utskrift
	{

		[DataMember]
		public Dosett Dosett
		{
			get;
			set;
		}

		[DataMember]
		public AkJournal AkJournal
		{
			get;
			set;
		}

		[DataMember]
		public AkJournalListe AkJournalListe
		{
			get;
			set;
		}

		[DataMember]
		public Vib Vib
		{
			get;
			set;
		}

	}
}
