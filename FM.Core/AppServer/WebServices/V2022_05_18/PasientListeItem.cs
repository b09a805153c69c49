/*
 * One entry of PasientListe: a patient id string paired with an Organisasjon, both plain
 * serializable members.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "PasientListeItem")]
	[DebuggerStepThrough()]
	public class PasientListeItem
	{

		[DataMember]
		public string PasientXxxId
		{
			get;
			set;
		}

		[DataMember]
		public Organisasjon Organisasjon
		{
			get;
			set;
		}

	}
}
