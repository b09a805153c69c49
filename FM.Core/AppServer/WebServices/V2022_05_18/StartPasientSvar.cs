/*
 * Reply deriving from typeSvar with no members of its own, so only base data is sent.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "StartPasientSvar")]
	[DebuggerStepThrough()]
	public class StartPasientSvar : typeSvar
	{

	}
}
