/*
 * Request extending typeForesporsel naming two MergePasient wrappers, Primaer then Sekundaer, plus
 * AnsvarligLegeHprId; Order values fix that sequence after any base members.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "SlaSammenPasienter")]
	[DebuggerStepThrough()]
	public class SlaSammenPasienter : typeForesporsel
	{

		[DataMember(Order=0)]
		public MergePasient Primaer
		{
			get;
			set;
		}
		
		[DataMember(Order=1)]
		public MergePasient Sekundaer
		{
			get;
			set;
		}

		[DataMember(Order=2)]
		public string AnsvarligLegeHprId
		{
			get;
			set;
		}
	}
}
