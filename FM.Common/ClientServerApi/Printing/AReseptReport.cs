/*
 * Declares a data contract report type that adds no members to HvitReseptPlainReport, inheriting
 * all its data.
 */
using System.Runtime.Serialization;
using FM.Common.ClientServerApi.Printing;

namespace FM.Common.ClientServerApi.Printing
{
	[DataContract(Namespace = "http://www.torsaria.com/schemas/eResept/forskrivningsmodul/api#1")]
	public class AReseptReport : HvitReseptPlainReport
	{
	    public AReseptReport()
		{
		}
	}
}
