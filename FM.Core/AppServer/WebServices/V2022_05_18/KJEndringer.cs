/*
 * Serializable set of eight plain boolean flags, carried by PasientStatus. Being non-nullable,
 * every flag is always written, and an unset one reads as false; members without an Order value
 * serialize sorted by name, not in declaration order.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "KJEndringer")]
	[DebuggerStepThrough()]
	public class KJEndringer
	{

		[DataMember]
		public Boolean LIButlevering
		{
			get;
			set;
		}

		[DataMember]
		public Boolean LIBapotek
		{
			get;
			set;
		}

		[DataMember]
		public Boolean LIBlege
		{
			get;
			set;
		}

		[DataMember]
		public Boolean SøknadSLV
		{
			get;
			set;
		}

		[DataMember]
		public Boolean Tilbakekalling
		{
			get;
			set;
		}

		[DataMember]
		public Boolean Utlevering
		{
			get;
			set;
		}

		[DataMember]
		public Boolean Resept
		{
			get;
			set;
		}

		[DataMember]
		public Boolean SvarSLV
		{
			get;
			set;
		}

	}
}
