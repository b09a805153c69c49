/*
 * Request extending typeForesporsel that sends a Pasient, an Organisasjon and a list of
 * LibOppforing entries, written in that order by their Order values after any base members.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "SkrivLibVedUtskrivning")]
	[DebuggerStepThrough()]
	public class SkrivLibVedUtskrivning : typeForesporsel
	{

		[DataMember(Order=1)]
		public Pasient Pasient
		{
			get;
			set;
		}
		
		[DataMember(Order=2)]
		public Organisasjon Organisasjon
		{
			get;
			set;
		}

		[DataMember(Order=3)]
		public IList<LibOppforing> LibOppforing
		{
			get;
			set;
		}
	}
}
