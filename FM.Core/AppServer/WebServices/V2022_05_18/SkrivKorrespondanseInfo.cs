/*
 * Request extending typeForesporsel with a Pasient and a list of Resept. Order values start at 1
 * here; only their relative order matters to serialization.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "SkrivKorrespondanseInfo")]
	[DebuggerStepThrough()]
	public class SkrivKorrespondanseInfo : typeForesporsel
	{

		[DataMember(Order=1)]
		public Pasient Pasient
		{
			get;
			set;
		}

		[DataMember(Order=2)]
		public IList<Resept> Resept
		{
			get;
			set;
		}

	}
}
