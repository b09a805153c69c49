/*
 * Base for the callback messages StartCaveFerdig, StartInboxFerdig and StartPasientFerdig,
 * carrying Brukernavn and SessionId; derived members serialize after these two.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "typeCallback")]
	[DebuggerStepThrough()]
	public class typeCallback
	{

		[DataMember]
		public string Brukernavn
		{
			get;
			set;
		}

		[DataMember]
		public string SessionId
		{
			get;
			set;
		}

	}
}
