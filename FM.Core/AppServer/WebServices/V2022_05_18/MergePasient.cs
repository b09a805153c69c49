/*
 * Wraps a single Pasient; SlaSammenPasienter uses two of these, one as Primaer and one as
 * Sekundaer.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "MergePasient")]
	[DebuggerStepThrough()]
	public class MergePasient
	{

		[DataMember]
		public Pasient Pasient
		{
			get;
			set;
		}

	}
}
