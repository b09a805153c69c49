/*
 * Serializable entry, sent as a list in SkrivLibVedUtskrivning, holding id strings, two dates, a
 * ReseptDokLegemiddel, stop details and a Sneks code.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2022_05_18
{
	[DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18", Name = "LibOppforing")]
	[DebuggerStepThrough()]
	public class LibOppforing
	{

		[DataMember]
		public string LibId
		{
			get;
			set;
		}

		[DataMember]
		public string ReseptId
		{
			get;
			set;
		}

		[DataMember]
		public string TidligereReseptId
		{
			get;
			set;
		}

		[DataMember]
		public string MeonaId
		{
			get;
			set;
		}

		/// <summary>
		/// Both dates here are non-nullable, so each is always written, as DateTime.MinValue when
		/// unset.
		/// </summary>
		[DataMember]
		public DateTime SistEndret
		{
			get;
			set;
		}

		[DataMember]
		public DateTime DatoOppstart
		{
			get;
			set;
		}

		[DataMember]
		public ReseptDokLegemiddel ReseptDokLegemiddel
		{
			get;
			set;
		}

		[DataMember]
		public Boolean SeponertVedUtskrivning
		{
			get;
			set;
		}

		[DataMember]
		public SeponeringsInfomasjon SeponeringsInfomasjon
		{
			get;
			set;
		}

		/// <summary>
		/// The property name SneksKode, not the type name Sneks, becomes the serialized element
		/// name.
		/// </summary>
		[DataMember]
		public Sneks SneksKode
		{
			get;
			set;
		}

		/// <summary>
		/// Nullable, so an unset value is written as nil rather than false.
		/// </summary>
		[DataMember]
		public Boolean? LastResept
		{
			get;
			set;
		}

		[DataMember]
		public string RefNr
		{
			get;
			set;
		}

	}
}
