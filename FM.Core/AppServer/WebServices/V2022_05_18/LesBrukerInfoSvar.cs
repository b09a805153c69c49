/*
 * Reply contract extending typeSvar with one BrukerInfo member; on the wire, any data members of
 * typeSvar precede it.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "LesBrukerInfoSvar")]
	[DebuggerStepThrough()]
	public class LesBrukerInfoSvar : typeSvar
	{

		[DataMember]
		public BrukerInfo BrukerInfo
		{
			get;
			set;
		}

	}
}
