/*
 * Reply extending typeSvar with a list of PasientStatus entries, each carrying one patient id with
 * its change flags.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "LesPasientStatusSvar")]
	[DebuggerStepThrough()]
	public class LesPasientStatusSvar : typeSvar
	{

		[DataMember]
		public IList<PasientStatus> PasientStatus
		{
			get;
			set;
		}

	}
}
