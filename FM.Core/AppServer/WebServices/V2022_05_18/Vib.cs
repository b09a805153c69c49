/*
 * Serializable patient list plus an optional flag, used as one of the members of Utskrift; the
 * nullable flag is sent as nil when unset.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "Vib")]
	[DebuggerStepThrough()]
	public class Vib
	{

		[DataMember]
		public PasientListe Pasienter
		{
			get;
			set;
		}

		[DataMember]
		public Boolean? TaMedNibFib
		{
			get;
			set;
		}

	}
}
