/*
 * Serializable data that Hendelse carries as VibForHendelse, with the same four members as
 * VibEtterHendelse.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "VibForHendelse")]
	[DebuggerStepThrough()]
	public class VibForHendelse
	{

		[DataMember]
		public LesVarerIBrukSvar LesVarerIBrukSvar
		{
			get;
			set;
		}

		[DataMember]
		public String PavirketForskrivning
		{
			get;
			set;
		}

		/// <summary>
		/// Non-nullable here, so it is always written, as DateTime.MinValue when unset, where
		/// VibEtterHendelse allows nil.
		/// </summary>
		[DataMember]
		public DateTime PavirketForskrivningRegistreringstidspunkt
		{
			get;
			set;
		}

		[DataMember]
		public String PavirketForskrivningRegistrertAv
		{
			get;
			set;
		}

	}
}
