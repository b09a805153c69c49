/*
 * Serializable data grouping a patient list with a ListeType, a Sortering choice and a
 * NesteInrKontroll window, carried by Utskrift. Members without an Order value serialize sorted by
 * name, not in declaration order.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "AkJournalListe")]
	[DebuggerStepThrough()]
	public class AkJournalListe
	{

		[DataMember]
		public PasientListe Pasienter
		{
			get;
			set;
		}

		[DataMember]
		public ListeType ListeType
		{
			get;
			set;
		}

		[DataMember]
		public Sortering Sortering
		{
			get;
			set;
		}

		[DataMember]
		public NesteInrKontroll NesteInrKontroll
		{
			get;
			set;
		}

	}
}
