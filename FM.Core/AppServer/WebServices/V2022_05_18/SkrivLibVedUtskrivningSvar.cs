/*
 * Empty reply type deriving from typeSvar; its serialized content is whatever that base
 * contributes.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "SkrivLibVedUtskrivningSvar")]
	[DebuggerStepThrough()]
	public class SkrivLibVedUtskrivningSvar : typeSvar
	{

	}
}
