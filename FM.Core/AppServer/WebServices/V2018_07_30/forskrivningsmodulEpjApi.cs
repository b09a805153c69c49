/*
 * Declares the data contracts for one version of this API, which DataContractSerializer reads and
 * writes under a single shared XML namespace. Request classes derive from typeForesporsel and
 * reply classes from typeSvar, so every reply also carries typeSvar's return code and error texts.
 * Request and reply bodies are built by nesting shared shapes such as Pasient, PasientListe,
 * Organisasjon and the KITH and MsgHead types. The classes hold no logic. The Name in each
 * DataContract attribute, and each property name (no DataMember sets Name), is what appears on the
 * wire, so renaming one breaks existing callers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using FM.Common;
using FM.Core.AppServer.WebServices.V2018_07_30.MsgHead;
using FM.Core.AppServer.WebServices.V2018_07_30.KITH;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_07_30
{
    /// <summary>
    /// LesSisteVibCaveOppdateringSvar
    /// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="LesSisteVibCaveOppdateringSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class LesSisteVibCaveOppdateringSvar: typeSvar
	{
		/// <summary>
		/// All four timestamps are nullable, so an element missing from the reply stays null rather
		/// than becoming DateTime.MinValue, and callers must handle null for each. With no Order
		/// set, the serializer writes typeSvar's members first and then these alphabetically:
		/// SisteCaveOppdatering, SisteOppdateringMax, SisteTakstOppdatering, SisteVibOppdatering.
		/// </summary>
		[DataMember()]
		public DateTime? SisteVibOppdatering { get; set; }
		[DataMember()]
		public DateTime? SisteCaveOppdatering { get; set; }
		[DataMember()]
		public DateTime? SisteTakstOppdatering { get; set; }
		/// <summary>
		/// Carried exactly as received; nothing in this class derives it from the other three
		/// timestamps.
		/// </summary>
		[DataMember()]
		public DateTime? SisteOppdateringMax { get; set; }
	}
	
	/// <summary>
	/// Common base of every reply contract. Through IEpjApiWebServiceSvar, code can read the status
	/// of any reply without knowing its concrete type. The lowercase contract name is part of the
	/// wire format.
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="typeSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class typeSvar: IEpjApiWebServiceSvar
	{
		
		/// <summary>
		/// Nullable, so a reply without the element yields null, which is distinct from 0; a check
		/// for success must handle both.
		/// </summary>
		[DataMember()]
		public Nullable<int> Returkode { get; set; }
		/// <summary>
		/// Both error texts are plain strings that may be null or empty independently of Returkode.
		/// </summary>
		[DataMember()]
		public string Feilmelding { get; set; }
		[DataMember()]
		public string InternFeilmelding { get; set; }
	}
	

    /// <summary>
    /// LesAntallMeldingerForSignering
    /// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="LesAntallMeldingerForSignering", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class LesAntallMeldingerForSignering: typeForesporsel
	{
	}
	
	/// <summary>
	/// LesAntallMeldingerForSigneringSvar
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="LesAntallMeldingerForSigneringSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class LesAntallMeldingerForSigneringSvar: typeSvar
	{
		/// <summary>
		/// Non-nullable ints: if the element is absent the value stays 0, so an absent count cannot
		/// be told apart from a count of zero.
		/// </summary>
		[DataMember()]
		public int AntallM1 { get; set; }
		[DataMember()]
		public int AntallM5 { get; set; }
	}
	
	/// <summary>
	/// LesSisteVibCaveOppdatering
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="LesSisteVibCaveOppdatering", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class LesSisteVibCaveOppdatering: typeForesporsel
	{
		/// <summary>
		/// The only input besides the inherited request fields; the reply is
		/// LesSisteVibCaveOppdateringSvar.
		/// </summary>
		[DataMember()]
		public Pasient Pasient { get; set; }
	}
	

    /// <summary>
    /// LesCaveSvar
    /// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="LesCaveSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class LesCaveSvar: typeSvar
	{
		/// <summary>
		/// Left null when the element is absent and an empty list when it is present but empty, so
		/// check for null before iterating.
		/// </summary>
		[DataMember()]
		public System.Collections.Generic.IList<CAVE> CAVE { get; set; }
	}

    /// <summary>
    /// LesVarslinger
    /// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="LesVarslinger", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class LesVarslinger: typeForesporsel
	{
	}
	
	/// <summary>
	/// LesVarslingerSvar
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="LesVarslingerSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class LesVarslingerSvar: typeSvar
	{
		/// <summary>
		/// Same null-versus-empty rule as the other list replies; each item carries its own
		/// Pasient.
		/// </summary>
		[DataMember()]
		public System.Collections.Generic.IList<Varsling> Varsling { get; set; }
	}
	
	[DebuggerStepThrough]
	[DataContract(Name="Varsling", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class Varsling
	{
		/// <summary>
		/// Every member is a reference type, so any of them may be null after deserialization.
		/// </summary>
		[DataMember()]
		public string VarslingId { get; set; }
		[DataMember()]
		public Pasient Pasient { get; set; }
		[DataMember()]
		public string Melding { get; set; }
		[DataMember()]
		public string Avsender { get; set; }
	}
	

    /// <summary>
    /// LesTakst
    /// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="LesTakst", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class LesTakst: typeForesporsel
	{
		/// <summary>
		/// Dato is non-nullable, so it is always serialized; if the caller never sets it,
		/// 0001-01-01 is sent.
		/// </summary>
		[DataMember()]
		public Pasient Pasient { get; set; }
		[DataMember()]
		public System.DateTime Dato { get; set; }
	}
	
	/// <summary>
	/// One entry in LesTakstSvar. Tidspunkt is non-nullable and defaults to DateTime.MinValue when
	/// absent.
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="Takst", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class Takst
	{
		[DataMember()]
		public string TakstNavn { get; set; }
		[DataMember()]
		public string TakstId { get; set; }
		[DataMember()]
		public System.DateTime Tidspunkt { get; set; }
	}
	
	
	/// <summary>
	/// LesTakstSvar
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="LesTakstSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class LesTakstSvar: typeSvar
	{
		/// <summary>
		/// Same null-versus-empty handling as the other list replies.
		/// </summary>
		[DataMember()]
		public System.Collections.Generic.IList<Takst> Takst { get; set; }
	}

    /// <summary>
    /// LesVarerIBruk
    /// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="LesVarerIBruk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class LesVarerIBruk: typeForesporsel
	{
		/// <summary>
		/// The three dates are optional. A null value is still emitted, as a nil element, because
		/// EmitDefaultValue is left at its default of true.
		/// </summary>
		[DataMember()]
		public DateTime? VibDato { get; set; }
		[DataMember()]
		public DateTime? VibStart { get; set; }
		[DataMember()]
		public DateTime? VibStop { get; set; }
		[DataMember()]
		public Pasient Pasient { get; set; }
	}
	
	/// <summary>
	/// LesVarerIBrukSvar
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="LesVarerIBrukSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class LesVarerIBrukSvar: typeSvar
	{
		/// <summary>
		/// The reply holds two separate lists of the same Resept type: this top-level one and the
		/// one inside Kladdgrunnlag. Code that walks all prescriptions must visit both.
		/// </summary>
		[DataMember()]
		public System.Collections.Generic.IList<Resept> Resept { get; set; }
		[DataMember()]
		public SisteM25 SisteM25 { get; set; }
		[DataMember()]
		public Kladdgrunnlag Kladdgrunnlag { get; set; }
	}
	
	/// <summary>
	/// A small pair of values carried in LesVarerIBrukSvar. Timestamp is nullable while Id is a
	/// string, so either may be missing independently.
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="SisteM25", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class SisteM25
	{
		[DataMember()]
		public string Id { get; set; }
		[DataMember()]
		public DateTime? Timestamp { get; set; }
	}
	
	/// <summary>
	/// Wraps its list in an extra element, so the XML nests as Kladdgrunnlag/Resept rather than
	/// putting Resept items directly in the reply.
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="Kladdgrunnlag", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class Kladdgrunnlag
	{
		[DataMember()]
		public System.Collections.Generic.IList<Resept> Resept { get; set; }
	}
	
	/// <summary>
	/// Five organisational levels, each wrapped in Organization, plus two free-text strings. All
	/// are optional references, so any level may be null.
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="Organisasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class Organisasjon
	{
		[DataMember()]
		public Organization Institusjon { get; set; }
		[DataMember()]
		public Organization Enhet { get; set; }
		[DataMember()]
		public Organization Avdeling { get; set; }
		[DataMember()]
		public Organization Post { get; set; }
		[DataMember()]
		public Organization Distrikt { get; set; }
		[DataMember()]
		public string Sone { get; set; }
		[DataMember()]
		public string Delsone { get; set; }
	}
	
	/// <summary>
	/// Two similar spellings meet here: this local Organization (with z) only wraps
	/// MsgHead.Organisation (with s). A value therefore serializes two levels deep, for example
	/// Institusjon/Organisation/…, and a null Organisation gives an empty wrapper.
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="Organization", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class Organization
	{
		[DataMember()]
		public FM.Core.AppServer.WebServices.V2018_07_30.MsgHead.Organisation Organisation { get; set; }
	}
	
    /// <summary>
    /// CV1
    /// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="CV1", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class CV1
	{
		/// <summary>
		/// Four string members kept under the contract name CV1. With no Order they serialize
		/// alphabetically as DN, OT, S, V.
		/// </summary>
		[DataMember()]
		public string V { get; set; }
		[DataMember()]
		public string S { get; set; }
		[DataMember()]
		public string DN { get; set; }
		[DataMember()]
		public string OT { get; set; }
	}
	
	/// <summary>
	/// Pairs a string Id with a CV1 TypeId. This local type is distinct from KITH.Ident, which
	/// BrukerInfo uses.
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="Ident1", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class Ident1
	{
		[DataMember()]
		public string Id { get; set; }
		[DataMember()]
		public CV1 TypeId { get; set; }
	}
	

    /// <summary>
    /// Address1
    /// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="Address1", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class Address1
	{
		/// <summary>
		/// Type, County and Country reuse CS1, while the remaining fields are plain strings; all
		/// may be null.
		/// </summary>
		[DataMember()]
		public CS1 Type { get; set; }
		[DataMember()]
		public string StreetAdr { get; set; }
		[DataMember()]
		public string PostalCode { get; set; }
		[DataMember()]
		public string City { get; set; }
		[DataMember()]
		public string Postbox { get; set; }
		[DataMember()]
		public CS1 County { get; set; }
		[DataMember()]
		public CS1 Country { get; set; }
	}
	
    /// <summary>
    /// CS1
    /// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="CS1", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class CS1
	{
		/// <summary>
		/// Two string members under the contract name CS1, serialized as DN then V. It is not
		/// interchangeable with KITH.CS.
		/// </summary>
		[DataMember()]
		public string V { get; set; }
		[DataMember()]
		public string DN { get; set; }
	}
	

    /// <summary>
    /// TeleCom1
    /// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="TeleCom1", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class TeleCom1
	{
		/// <summary>
		/// TeleAddress is wrapped in URL1, so its single string value sits one level deeper than
		/// TypeTelecom.
		/// </summary>
		[DataMember()]
		public CS1 TypeTelecom { get; set; }
		[DataMember()]
		public URL1 TeleAddress { get; set; }
	}
	

    /// <summary>
    /// URL1
    /// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="URL1", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class URL1
	{
		/// <summary>
		/// Single string member, emitted as a nested V element inside its parent.
		/// </summary>
		[DataMember()]
		public string V { get; set; }
	}
	

    /// <summary>
    /// Innleggelse
    /// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="Innleggelse", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class Innleggelse
	{
		/// <summary>
		/// InnleggelsesTidspunkt is non-nullable, so an absent value arrives as DateTime.MinValue
		/// rather than null.
		/// </summary>
		[DataMember()]
		public string Id { get; set; }
		[DataMember()]
		public System.DateTime InnleggelsesTidspunkt { get; set; }
	}
	
	/// <summary>
	/// Unlike the local CS1, CV1 and Address1 types above, this class uses the fully qualified KITH
	/// types. Mixing the two families in assignments will not compile, and changing which family is
	/// used changes the element namespaces on the wire.
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="BrukerInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class BrukerInfo
	{
		[DataMember()]
		public string BrukerNavn { get; set; }
		[DataMember()]
		public FM.Core.AppServer.WebServices.V2018_07_30.KITH.CS Status { get; set; }
		[DataMember()]
		public string Passord { get; set; }
		/// <summary>
		/// List of KITH.CS values. It stays null when the element is absent.
		/// </summary>
		[DataMember()]
		public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2018_07_30.KITH.CS> Role { get; set; }
		[DataMember()]
		public string Etternavn { get; set; }
		[DataMember()]
		public string Mellomnavn { get; set; }
		[DataMember()]
		public string Fornavn { get; set; }
		/// <summary>
		/// Fodseldato is the only nullable date here; the other personal fields are references that
		/// may also be null.
		/// </summary>
		[DataMember()]
		public Nullable<System.DateTime> Fodseldato { get; set; }
		[DataMember()]
		public FM.Core.AppServer.WebServices.V2018_07_30.KITH.CS Kjonn { get; set; }
		[DataMember()]
		public FM.Core.AppServer.WebServices.V2018_07_30.KITH.CS Nasjonalitet { get; set; }
		/// <summary>
		/// Each list, including Id, follows the null-versus-empty rule used throughout these
		/// contracts.
		/// </summary>
		[DataMember()]
		public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2018_07_30.KITH.Ident> Id { get; set; }
		[DataMember()]
		public FM.Core.AppServer.WebServices.V2018_07_30.KITH.Address Adresse { get; set; }
		[DataMember()]
		public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2018_07_30.KITH.TeleCom> Telekommunikasjon { get; set; }
		[DataMember()]
		public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2018_07_30.KITH.CV> Spesialitet { get; set; }
		[DataMember()]
		public string AvdelingResh { get; set; }
	}
	
    /// <summary>
    /// SkrivBrukerInfo
    /// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="SkrivBrukerInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class SkrivBrukerInfo: typeForesporsel
	{
		/// <summary>
		/// Carries a list of BrukerInfo in one request; the reply, SkrivBrukerInfoSvar, adds
		/// nothing beyond typeSvar.
		/// </summary>
		[DataMember()]
		public System.Collections.Generic.IList<BrukerInfo> BrukerInfo { get; set; }
	}
	
	/// <summary>
	/// SkrivBrukerInfoSvar
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="SkrivBrukerInfoSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class SkrivBrukerInfoSvar: typeSvar
	{
	}
	
    /// <summary>
    /// SkrivCave
    /// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="SkrivCave", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class SkrivCave: typeForesporsel
	{
		/// <summary>
		/// Sends a patient together with a CAVE list. SkrivCaveSvar returns only the typeSvar
		/// status.
		/// </summary>
		[DataMember()]
		public Pasient Pasient { get; set; }
		[DataMember()]
		public System.Collections.Generic.IList<CAVE> CAVE { get; set; }
		/// <summary>
		/// Nullable&lt;bool&gt; gives three states (null, false, true). Null is sent as a nil
		/// element, not omitted, so receivers see it as distinct from false.
		/// </summary>
		[DataMember()]
		public Nullable<bool> ErstatteAlle { get; set; }
	}
	

    /// <summary>
    /// LesBrukerInfoSvar
    /// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="LesBrukerInfoSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class LesBrukerInfoSvar: typeSvar
	{
		/// <summary>
		/// A single BrukerInfo, which may be null when the reply carries only an error.
		/// </summary>
		[DataMember()]
		public BrukerInfo BrukerInfo { get; set; }
	}
	
	/// <summary>
	/// SkrivCaveSvar
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="SkrivCaveSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class SkrivCaveSvar: typeSvar
	{
	}
	
	/// <summary>
	/// One of the four print sections in Utskrift. ForsteDoseringsDato is non-nullable and defaults
	/// to 0001-01-01 if unset.
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="Dosett", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class Dosett
	{
		/// <summary>
		/// PasientListe is shared by Dosett, AkJournal, AkJournalListe and Vib, so changing it
		/// affects all four print sections.
		/// </summary>
		[DataMember()]
		public PasientListe Pasienter { get; set; }
		[DataMember()]
		public DosettType DosettType { get; set; }
		[DataMember()]
		public Nullable<bool> MedSeponert { get; set; }
		[DataMember()]
		public Nullable<bool> KunDosettLegemidler { get; set; }
		[DataMember()]
		public System.DateTime ForsteDoseringsDato { get; set; }
	}
	
	[DebuggerStepThrough]
	[DataContract(Name="PasientListe", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class PasientListe
	{
		/// <summary>
		/// The list sits one level inside PasientListe, giving XML of the form
		/// Pasienter/Pasient/PasientListeItem items.
		/// </summary>
		[DataMember()]
		public System.Collections.Generic.IList<PasientListeItem> Pasient { get; set; }
	}
	
	[DebuggerStepThrough]
	[DataContract(Name="PasientListeItem", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class PasientListeItem
	{
		/// <summary>
		/// Each item identifies a patient by a string id plus an optional Organisasjon.
		/// </summary>
		[DataMember()]
		public string PasientXxxId { get; set; }
		[DataMember()]
		public Organisasjon Organisasjon { get; set; }
	}
	
	[DebuggerStepThrough]
	[DataContract(Name="AkJournal", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class AkJournal
	{
		[DataMember()]
		public PasientListe Pasienter { get; set; }
		[DataMember()]
		public Nullable<bool> MedHistoriskeDoseringer { get; set; }
	}
	
	/// <summary>
	/// Combines a patient list with ListeType, Sortering and an optional NesteInrKontroll window.
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="AkJournalListe", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class AkJournalListe
	{
		[DataMember()]
		public PasientListe Pasienter { get; set; }
		[DataMember()]
		public ListeType ListeType { get; set; }
		[DataMember()]
		public Sortering Sortering { get; set; }
		[DataMember()]
		public NesteInrKontroll NesteInrKontroll { get; set; }
	}
	
	[DebuggerStepThrough]
	[DataContract(Name="NesteInrKontroll", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class NesteInrKontroll
	{
		/// <summary>
		/// Both bounds are non-nullable DateTime values. Nothing here checks that Start is before
		/// Slutt, and unset bounds serialize as DateTime.MinValue.
		/// </summary>
		[DataMember()]
		public System.DateTime Start { get; set; }
		[DataMember()]
		public System.DateTime Slutt { get; set; }
	}
	
	[DebuggerStepThrough]
	[DataContract(Name="Vib", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class Vib
	{
		[DataMember()]
		public PasientListe Pasienter { get; set; }
		/// <summary>
		/// Optional flag; null is sent as nil rather than being treated as false here.
		/// </summary>
		[DataMember()]
		public Nullable<bool> TaMedNibFib { get; set; }
	}
	
	/// <summary>
	/// Holds four optional print sections. Nothing in the class limits how many are set at once, so
	/// a request may carry none, one or several.
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="Utskrift", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class Utskrift
	{
		[DataMember()]
		public Dosett Dosett { get; set; }
		[DataMember()]
		public AkJournal AkJournal { get; set; }
		[DataMember()]
		public AkJournalListe AkJournalListe { get; set; }
		[DataMember()]
		public Vib Vib { get; set; }
	}
	
    /// <summary>
    /// SkrivUt
    /// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="SkrivUt", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class SkrivUt: typeForesporsel
	{
		/// <summary>
		/// Besides the print sections, the request carries an Organisasjon and a nullable printer
		/// flag that is nil when unset.
		/// </summary>
		[DataMember()]
		public Utskrift Utskrift { get; set; }
		[DataMember()]
		public Organisasjon Organisasjon { get; set; }
		[DataMember()]
		public Nullable<bool> BrukStandardPrinter { get; set; }
	}
	
	/// <summary>
	/// SkrivUtSvar
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="SkrivUtSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class SkrivUtSvar: typeSvar
	{
	}
	

    /// <summary>
    /// LesPasientStatus
    /// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="LesPasientStatus", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class LesPasientStatus: typeForesporsel
	{
		/// <summary>
		/// Only a list of patient id strings is sent; a null list and an empty list are serialized
		/// differently.
		/// </summary>
		[DataMember()]
		public System.Collections.Generic.IList<string> PasientXxxId { get; set; }
	}
	
	/// <summary>
	/// Eight non-nullable bools: any element missing from the XML leaves its flag false, so an
	/// absent flag reads as "not set".
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="KJEndringer", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class KJEndringer
	{
		[DataMember()]
		public bool LIButlevering { get; set; }
		[DataMember()]
		public bool LIBapotek { get; set; }
		[DataMember()]
		public bool LIBlege { get; set; }
		[DataMember()]
		public bool SøknadSLV { get; set; }
		[DataMember()]
		public bool Tilbakekalling { get; set; }
		[DataMember()]
		public bool Utlevering { get; set; }
		[DataMember()]
		public bool Resept { get; set; }
		[DataMember()]
		public bool SvarSLV { get; set; }
	}
	

	/// <summary>
	/// The member names mix lower and upper case, and each property name is used verbatim as its
	/// element name. Renaming one, even only its casing, changes the wire format.
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name="LokaleEndringer", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
	public class LokaleEndringer
	{
		/// <summary>
		/// With no Order, these flags serialize in ordinal order, so uppercase names such as
		/// EndringMDpakking, Ikkehandterteforskrivninger and M25oppmerksomhet come before all the
		/// lowercase ones.
		/// </summary>
		[DataMember()]
		public bool manglerLIBsignering { get; set; }
		[DataMember()]
		public bool importkladd { get; set; }
		[DataMember()]
		public bool negativtsvarfraSLV { get; set; }
		[DataMember()]
		public bool negativsvarfraHelfo { get; set; }
		[DataMember()]
		public bool meldingklartilsignering { get; set; }
		[DataMember()]
		public bool seponeringskladd { get; set; }
		[DataMember()]
		public bool forskrivningskladd { get; set; }
		[DataMember()]
		public bool Ikkehandterteforskrivninger { get; set; }
		[DataMember()]
		public bool EndringMDpakking { get; set; }
		[DataMember()]
		public bool M25oppmerksomhet { get; set; }
	}
}
