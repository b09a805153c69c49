/*
 * Wraps a list of patient id strings; StartInboxFerdig carries one alongside the Brukernavn and
 * SessionId it inherits from typeCallback.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "PasientXxxIds")]
	[DebuggerStepThrough()]
	public class PasientXxxIds
	{

		[DataMember]
		public IList<string> PasientXxxId
		{
			get;
			set;
		}

	}
}
