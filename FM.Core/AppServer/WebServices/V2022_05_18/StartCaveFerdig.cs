/*
 * Callback message deriving from typeCallback with nothing added, so it carries only Brukernavn
 * and SessionId.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "StartCaveFerdig")]
	[DebuggerStepThrough()]
	public class StartCaveFerdig : typeCallback
	{

	}
}
