/*
 * Defines the data contracts of the 2024-08-12 ImportPasient message. ImportPasient is the root
 * and holds a Pasient, Resept items, ReseptHistorikk, CAVE records, StruktutertReseptHistorikk
 * entries, HelfoSoknad items and SamtykkeM96; the other classes are its nested parts. Every class
 * uses the same XML namespace and marks each property with DataMember, so DataContractSerializer
 * writes each property under its own name. Renaming a property or a contract Name therefore
 * changes the wire format.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using FM.Core.AppServer.WebServices.V2024_08_12.KITH;

namespace FM.Core.AppServer.WebServices.V2024_08_12
{
	/// <summary>
	/// DebuggerStepThrough makes the debugger step over these property accessors, and every class
	/// here carries it.
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name = "Virkestoff", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
	public class Virkestoff
	{
		[DataMember]
		public string VirkestoffId { get; set; }
		[DataMember]
		public string VirkestoffNavn { get; set; }
	}
	
	[DebuggerStepThrough]
	[DataContract(Name = "LegemiddelMerkevare", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
	public class LegemiddelMerkevare
	{
		[DataMember]
		public string LegemiddelId { get; set; }
		[DataMember]
		public string LegemiddelNavn { get; set; }
		[DataMember]
		public CV ATCKode { get; set; }
		/// <summary>
		/// A null list and an empty list serialize differently: null becomes a nil element, while
		/// an empty list becomes an empty element.
		/// </summary>
		[DataMember]
		public IList<Virkestoff> Virkestoff {get; set;}
	}
	
	[DebuggerStepThrough]
	[DataContract(Name = "ATC", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
	public class ATC
	{
		[DataMember]
		public CV ATCKode { get; set; }
	}

	[DebuggerStepThrough]
	[DataContract(Name = "CAVE", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
	public class CAVE
	{
		[DataMember]
		public string CAVEId { get; set; }
		[DataMember]
		public bool? HjelpestoffReaksjon { get; set; }
		[DataMember]
		public string GrunnlagForCAVE { get; set; }
		/// <summary>
		/// RegisteringsDato is not nullable, so it is always written. If the sender omits it, it
		/// stays DateTime.MinValue after deserialization.
		/// </summary>
		[DataMember]
		public DateTime RegisteringsDato { get; set; }
		[DataMember]
		public string Signatur { get; set; }
		[DataMember]
		public bool? Innaktiv { get; set; }
		/// <summary>
		/// A CAVE record can point at a LegemiddelMerkevare, a Virkestoff or an ATC code through
		/// these three members. Nothing here requires any particular one of them to be set.
		/// </summary>
		[DataMember]
		public LegemiddelMerkevare LegemiddelMerkevare {get; set;}
		[DataMember]
		public Virkestoff Virkestoff {get; set;}
		[DataMember]
		public ATC ATC {get; set;}
		[DataMember]
		public CV Reaksjon { get; set; }
		[DataMember]
		public CV Kilde { get; set; }
		[DataMember]
		public CS Alvorlighetsgrad { get; set; }
		[DataMember]
		public CV Sannsynlighet { get; set; }
		[DataMember]
		public bool? Avkreftet { get; set; }
		[DataMember]
		public CAVEOppdaget Oppdaget {get; set;}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "CAVEOppdaget", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
	public class CAVEOppdaget
	{
		/// <summary>
		/// Every member is nullable, and nothing here requires any of them or ties them together.
		/// </summary>
		[DataMember]
		public DateTime? Dato { get; set; }
		[DataMember]
		public int? Alder { get; set; }
		[DataMember]
		public bool? IkkeOppgitt { get; set; }
		[DataMember]
		public bool? Ukjent { get; set; }
	}
	
	/// <summary>
	/// The contract Name must keep this exact spelling, which matches the class name, because it
	/// sets the XML type name on the wire.
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name = "StruktutertReseptHistorikk", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
	public class StruktutertReseptHistorikk
	{
		[DataMember]
		public string LibId { get; set; }
		[DataMember]
		public string ReseptType { get; set; }
		/// <summary>
		/// DataContractSerializer serializes byte[] members as base64 text.
		/// </summary>
		[DataMember]
		public byte[] Resept { get; set; }
	}

	[DebuggerStepThrough]
	[DataContract(Name = "Legemiddel", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
	public class Legemiddel
	{
		[DataMember]
		public byte[] LegemiddelMerkevareB64 {get; set;}
		[DataMember]
		public byte[] LegemiddelblandingB64 {get; set;}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "Naringsmiddel", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
	public class Naringsmiddel
	{
		[DataMember]
		public CV ProduktGruppe {get; set;}
	}
	
	[DebuggerStepThrough]
	[DataContract(Name = "HelfoSoknad", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
	public class HelfoSoknad
	{
		[DataMember]
		public string SokerHprId { get; set; }
		[DataMember]
		public string SokerNavn { get; set; }
		[DataMember]
		public CV RefHjemmel { get; set; }
		[DataMember]
		public CV RefKode { get; set; }
		[DataMember]
		public Legemiddel Legemiddel { get; set; }
		/// <summary>
		/// Legemiddel and Naringsmiddel are separate nullable references, and nothing here requires
		/// exactly one of them.
		/// </summary>
		[DataMember]
		public Naringsmiddel Naringsmiddel { get; set; }
		[DataMember]
		public DateTime? DatoInnvilget { get; set; }
		[DataMember]
		public DateTime? GyldigTil { get; set; }
	}

	[DebuggerStepThrough]
	[DataContract(Name = "ImportPasient", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
	public class ImportPasient
	{
		[DataMember]
		public Pasient Pasient { get; set; }
		[DataMember]
		public IList<Resept> Resept { get; set; }
		[DataMember]
		public ReseptHistorikk ReseptHistorikk { get; set; }
		[DataMember]
		public IList<CAVE> CAVE {get; set;}
		[DataMember]
		public IList<StruktutertReseptHistorikk> StruktutertReseptHistorikk {get; set;}
		[DataMember]
		public IList<HelfoSoknad> HelfoSoknad { get; set; }
		/// <summary>
		/// SamtykkeM96 is a nullable bool, so null, true and false are three distinct states the
		/// receiver can see.
		/// </summary>
		[DataMember]
		public bool? SamtykkeM96 { get; set; }
	}

	[DebuggerStepThrough]
	[DataContract(Name = "Pasient", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
	public class Pasient
	{
		[DataMember]
		public string Etternavn { get; set; }
		[DataMember]
		public string Mellomnavn { get; set; }
		[DataMember]
		public string Fornavn { get; set; }
		/// <summary>
		/// Fodseldato is nullable, unlike the DateTime stamps on CAVE and Maling.
		/// </summary>
		[DataMember]
		public DateTime? Fodseldato { get; set; }
		[DataMember]
		public CS Kjonn {get; set;}
		[DataMember]
		public CS Nasjonalitet {get; set;}
		[DataMember]
		public IList<Ident> Id {get; set;}
		[DataMember]
		public Address Adresse {get; set;}
		[DataMember]
		public IList<TeleCom> Telekommunikasjon {get; set;}
		[DataMember]
		public bool? Frikort { get; set; }
		[DataMember]
		public Utlending Utlending {get; set;}
		[DataMember]
		public MedisinskInfo MedisinskInfo {get; set;}
		[DataMember]
		public IList<AnsvarligLege> AnsvarligLege {get; set;}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "MedisinskInfo", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
	public class MedisinskInfo
	{
		[DataMember]
		public IList<Maling> Maling { get; set; }
	}

	[DebuggerStepThrough]
	[DataContract(Name = "Maling", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
	public class Maling
	{
		[DataMember]
		public CV Type { get; set; }
		[DataMember]
		public PQ Verdi { get; set; }
		/// <summary>
		/// Tidsstempel is not nullable and stays DateTime.MinValue when a measurement arrives
		/// without it.
		/// </summary>
		[DataMember]
		public DateTime Tidsstempel { get; set; }
	}
}
