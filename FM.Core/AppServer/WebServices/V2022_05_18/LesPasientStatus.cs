/*
 * Request extending typeForesporsel with a list of patient id strings and an Organisasjon;
 * explicit Order values put the list first, then Organisasjon, after any base members.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "LesPasientStatus")]
	[DebuggerStepThrough()]
	public class LesPasientStatus : typeForesporsel
	{

		[DataMember(Order=0)]
		public IList<String> PasientXxxId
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

	}
}
