/*
 * Callback message adding a PasientXxxIds list to the Brukernavn and SessionId inherited from
 * typeCallback, which serialize first.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "StartInboxFerdig")]
	[DebuggerStepThrough()]
	public class StartInboxFerdig : typeCallback
	{

		[DataMember]
		public PasientXxxIds PasientXxxIds
		{
			get;
			set;
		}

	}
}
