/*
 * Serializable data that Hendelse carries as VibEtterHendelse: a LesVarerIBrukSvar plus three
 * PavirketForskrivning members.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "VibEtterHendelse")]
	[DebuggerStepThrough()]
	public class VibEtterHendelse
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
		/// Nullable here, unlike the same member in VibForHendelse, so an absent time can be sent
		/// as nil.
		/// </summary>
		[DataMember]
		public DateTime? PavirketForskrivningRegistreringstidspunkt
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
