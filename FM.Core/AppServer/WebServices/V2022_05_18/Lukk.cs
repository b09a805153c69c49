/*
 * Request with no members of its own; only what typeForesporsel defines is serialized.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "Lukk")]
	[DebuggerStepThrough()]
	public class Lukk : typeForesporsel
	{

	}
}
