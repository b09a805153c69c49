/*
 * Serializable data for the Dosett member of Utskrift: a patient list, a DosettType and two
 * optional flags.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "Dosett")]
	[DebuggerStepThrough()]
	public class Dosett
	{

		[DataMember]
		public PasientListe Pasienter
		{
			get;
			set;
		}

		[DataMember]
		public DosettType DosettType
		{
			get;
			set;
		}

		[DataMember]
		public Boolean? MedSeponert
		{
			get;
			set;
		}

		[DataMember]
		public Boolean? KunDosettLegemidler
		{
			get;
			set;
		}

		/// <summary>
		/// Not nullable, so it is always serialized; an unset value goes out as DateTime.MinValue.
		/// </summary>
		[DataMember]
		public DateTime ForsteDoseringsDato
		{
			get;
			set;
		}

	}
}
