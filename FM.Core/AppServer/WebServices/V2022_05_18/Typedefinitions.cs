/*
 * Declares the data contracts exchanged with the service in the epjapi 2022-05-18 XML namespace.
 * Each request type derives from typeForesporsel, so it carries a LoginInfo. Each reply type
 * derives from typeSvar, so it carries a return code and error texts next to its payload.
 * Prescription data travels as nested objects: LesVarerIBrukSvar holds Resept entries, and each
 * Resept nests prescriber, interaction, warning, administration and anticoagulation blocks, with
 * raw documents as byte arrays. The classes hold no logic or shared state, and the
 * DataContractSerializer matches elements by contract Name and namespace, not by C# class name.
 */
namespace FM.Core.AppServer.WebServices.V2022_05_18
{
    using System.Runtime.Serialization;
    using Types = System.Collections.Generic;
    

    /// <summary>
    /// DebuggerStepThrough makes the debugger step over the property accessors of each class that
    /// carries it, so stepping through serialization code does not stop inside these getters and
    /// setters.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "Resept", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class Resept
    {
        
        /// <summary>
        /// Members without an Order value are serialized alphabetically by name, not in declaration
        /// order. Renaming a property therefore changes both its XML element name and its position
        /// in the element sequence.
        /// </summary>
        [DataMember()]
        public string ReseptId { get; set; }
        
        [DataMember()]
        public string ForskrivningsId { get; set; }
        
        [DataMember()]
        public string ForrigeForskrivningsId { get; set; }
        
        [DataMember()]
        public string VibStatus { get; set; }

        /// <summary>
        /// Nothing in this class requires exactly one of the two document wrappers to be set. Both
        /// are nullable references, and with default DataMember settings a null one is written as a
        /// nil element.
        /// </summary>
        [DataMember()]
        public ReseptDokLegemiddel ReseptDokLegemiddel { get; set; }
        
        [DataMember()]
        public ReseptDokHandelsvare ReseptDokHandelsvare { get; set; }
        
        [DataMember()]
        public string AnsvarligLege { get; set; }
        
        [DataMember()]
        public string InstituertAv { get; set; }
        
        /// <summary>
        /// Nullable dates let a missing or nil element come back as null. Plain DateTime members
        /// elsewhere in this file cannot signal absence that way.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> InstitueringsDato { get; set; }

        [DataMember()]
        public SeponeringsInfomasjon SeponeringsInfomasjon { get; set; }
        
        [DataMember()]
        public string RegistreringsType { get; set; }
        
        [DataMember()]
        public KITH.CV Kortdose { get; set; }
        
        [DataMember()]
        public System.Nullable<System.DateTime> ForskrivningsDato { get; set; }
        
        [DataMember()]
        public string Varenavn { get; set; }
        
        [DataMember()]
        public string Styrke { get; set; }
        
        [DataMember()]
        public string Legemiddelform { get; set; }
        
        /// <summary>
        /// Nullable&lt;bool&gt; gives three states: true, false, and null when the element was not
        /// supplied.
        /// </summary>
        [DataMember()]
        public System.Nullable<bool> Kladd { get; set; }

        [DataMember()]
        public string RegistrertAv { get; set; }
        
        [DataMember()]
        public string SignertAv { get; set; }
        
        [DataMember()]
        public Forskriver Forskriver { get; set; }
        
        [DataMember()]
        public InteraksjonsInformasjon InteraksjonsInformasjon { get; set; }
        
        /// <summary>
        /// Several warnings can be attached to one prescription, so this is a list; it may be null
        /// when the element is absent.
        /// </summary>
        [DataMember()]
        public Types.IList<VarselSlv> VarselSlv { get; set; }
        
        [DataMember()]
        public string LibId { get; set; }
        
        [DataMember()]
        public string BegrunnelseReservasjonGeneriskBytte { get; set; }
        
        /// <summary>
        /// The administration entries for one prescription are held as a list of type and date
        /// pairs.
        /// </summary>
        [DataMember()]
        public Types.IList<Administrering> Administrering { get; set; }
        
        [DataMember()]
        public System.Nullable<System.DateTime> GodkjenningsDato { get; set; }
        
        [DataMember()]
        public AkInformasjon AkInformasjon { get; set; }
        
        [DataMember()]
        public CaveVarsel CaveVarsel { get; set; }
        
        [DataMember()]
        public string DobbeltForskrivningsvarsel { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "ReseptDokLegemiddel", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class ReseptDokLegemiddel
    {
        
        /// <summary>
        /// The serializer writes a byte array as base64 text. The bytes are opaque to this class
        /// and nothing in this file parses them.
        /// </summary>
        [DataMember()]
        public byte[] Value { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "ReseptDokHandelsvare", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class ReseptDokHandelsvare
    {

        /// <summary>
        /// Same shape as ReseptDokLegemiddel but under its own contract name, so the two document
        /// kinds stay distinct elements on the wire.
        /// </summary>
        [DataMember()]
        public byte[] Value { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "SeponeringsInfomasjon", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class SeponeringsInfomasjon
    {
        [DataMember()]
        public string SeponertAv { get; set; }
        
        /// <summary>
        /// Both stop timestamps are plain DateTime. If either element is missing from incoming XML,
        /// the property keeps DateTime.MinValue rather than null. Nothing here ties
        /// Seponeringstidspunkt and Seponeringsdato to each other.
        /// </summary>
        [DataMember()]
        public System.DateTime Seponeringstidspunkt { get; set; }
        
        [DataMember()]
        public System.DateTime Seponeringsdato { get; set; }
        
        [DataMember()]
        public string Seponeringsgrunn { get; set; }
        
        /// <summary>
        /// Like Resept.Kladd, this flag is nullable, so false and not-supplied stay
        /// distinguishable.
        /// </summary>
        [DataMember()]
        public System.Nullable<bool> Kladd { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "Forskriver", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class Forskriver
    {
        /// <summary>
        /// Identifies the prescriber by user name, full name and HprId, all as free strings with no
        /// format checks here.
        /// </summary>
        [DataMember()]
        public string BrukerNavn { get; set; }
        
        [DataMember()]
        public string FullNavn { get; set; }
        
        [DataMember()]
        public string HprId { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "InteraksjonsInformasjon", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class InteraksjonsInformasjon
    {
        /// <summary>
        /// The interaction level and a free-text comment are carried together; either may be null.
        /// </summary>
        [DataMember()]
        public KITH.CS InteraksjonsNiva { get; set; }

        [DataMember()]
        public string Kommentar { get; set; }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "VarselSlv", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class VarselSlv
    {
        /// <summary>
        /// Each warning pairs a coded Type with a heading and body text.
        /// </summary>
        [DataMember()]
        public KITH.CV Type { get; set; }

        [DataMember()]
        public string Overskrift { get; set; }

        [DataMember()]
        public string Varseltekst { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "Administrering", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class Administrering
    {
        [DataMember()]
        public string Type { get; set; }
        
        /// <summary>
        /// Dato is a plain DateTime, so an entry read without a date gets DateTime.MinValue.
        /// </summary>
        [DataMember()]
        public System.DateTime Dato { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "AkInformasjon", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class AkInformasjon
    {
        /// <summary>
        /// Inr is nullable, but InrMinimum and InrMaximum are plain decimals. A message that omits
        /// InrMinimum deserializes it as 0, which looks the same as an explicit 0. Nothing here
        /// checks that InrMinimum is at most InrMaximum.
        /// </summary>
        [DataMember()]
        public System.Nullable<decimal> Inr { get; set; }
        
        [DataMember()]
        public System.Nullable<System.DateTime> DatoInrKontroll { get; set; }
        
        [DataMember()]
        public decimal InrMinimum { get; set; }
        
        [DataMember()]
        public decimal InrMaximum { get; set; }
        
        [DataMember()]
        public System.Nullable<System.DateTime> DatoNesteInrKontroll { get; set; }
        
        [DataMember()]
        public string Kommentar { get; set; }
        
        /// <summary>
        /// The next-INR-check and next-dose-check dates are separate nullable values. Either can be
        /// set without the other.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> DatoNesteDosekontroll { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "CaveVarsel", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class CaveVarsel
    {
        /// <summary>
        /// Lists the ids of the warnings involved and carries one shared justification text for all
        /// of them, not one per id.
        /// </summary>
        [DataMember()]
        public Types.IList<string> CaveId { get; set; }

        [DataMember()]
        public string BegrunnelseTilOverstyring { get; set; }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "ReseptHistorikk", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class ReseptHistorikk
    {
        /// <summary>
        /// History is passed as an opaque byte array, serialized as base64 like the prescription
        /// documents.
        /// </summary>
        [DataMember()]
        public byte[] Value { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "ImportPasientInfo", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class ImportPasientInfo
    {

        /// <summary>
        /// A list so that several patients can be carried in one ImportPasientInfo element.
        /// </summary>
        [DataMember()]
        public Types.IList<ImportPasient> ImportPasient { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "SystemInfo", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class SystemInfo
    {

        [DataMember()]
        public string Kode { get; set; }

        [DataMember()]
        public string Navn { get; set; }

        [DataMember()]
        public string Versjon { get; set; }

        /// <summary>
        /// SisteOppdatering is a plain DateTime, so an entry without it reads back as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember()]
        public System.DateTime SisteOppdatering { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "Driftsleverandor", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class Driftsleverandor
    {
        /// <summary>
        /// Contact details for the operating supplier are plain strings with no format checks here.
        /// </summary>
        [DataMember()]
        public string LeverandorNavn { get; set; }

        [DataMember()]
        public string KontaktNavn { get; set; }

        [DataMember()]
        public string KontaktTelefon { get; set; }

        [DataMember()]
        public string KontaktEpost { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "LoginInfo", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class LoginInfo
    {

        /// <summary>
        /// Reaches every request through typeForesporsel.LoginInfo. The user name, password and
        /// HerId are serialized like any other string member.
        /// </summary>
        [DataMember()]
        public string BrukerNavn { get; set; }

        [DataMember()]
        public string Passord { get; set; }

        [DataMember()]
        public string HerId { get; set; }

        [DataMember()]
        public KITH.Ident AdditionalId { get; set; }

        /// <summary>
        /// One login can describe several systems, hence a list of SystemInfo entries.
        /// </summary>
        [DataMember()]
        public Types.IList<SystemInfo> SystemInfo { get; set; }
        
        [DataMember()]
        public Driftsleverandor Driftsleverandor { get; set; }
    }

    /// <summary>
    /// Request whose reply type is LesCaveSvar. The base class LoginInfo is written before Pasient
    /// because the serializer emits base-class members first.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "LesCave", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class LesCave : typeForesporsel
    {
        
        [DataMember()]
        public Pasient Pasient { get; set; }
    }

    /// <summary>
    /// Base of every request type in this file. Its single member, LoginInfo, comes first in every
    /// serialized request, ahead of the derived members.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "typeForesporsel", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class typeForesporsel
    {
        [DataMember()]
        public LoginInfo LoginInfo { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "LesSisteVibCaveOppdateringSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class LesSisteVibCaveOppdateringSvar : typeSvar
    {

        /// <summary>
        /// All four timestamps are nullable, so a reply may leave any of them out.
        /// SisteOppdateringMax is a separate value here and is not computed from the other three.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> SisteVibOppdatering { get; set; }

        [DataMember()]
        public System.Nullable<System.DateTime> SisteCaveOppdatering { get; set; }

        [DataMember()]
        public System.Nullable<System.DateTime> SisteTakstOppdatering { get; set; }

        [DataMember()]
        public System.Nullable<System.DateTime> SisteOppdateringMax { get; set; }
    }

    /// <summary>
    /// Base of every reply type in this file. Returkode and the two error texts are written before
    /// any derived payload members.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "typeSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class typeSvar : IEpjApiWebServiceSvar
    {

        /// <summary>
        /// Nullable, so a reply with no return code reads back as null rather than being mistaken
        /// for 0.
        /// </summary>
        [DataMember()]
        public System.Nullable<int> Returkode { get; set; }

        [DataMember()]
        public string Feilmelding { get; set; }

        /// <summary>
        /// Kept apart from Feilmelding so the two error texts can be handled separately by whoever
        /// reads the reply.
        /// </summary>
        [DataMember()]
        public string InternFeilmelding { get; set; }
    }

    /// <summary>
    /// Declares no members of its own. The request consists only of the inherited LoginInfo.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "LesAntallMeldingerForSignering", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class LesAntallMeldingerForSignering : typeForesporsel
    {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "LesAntallMeldingerForSigneringSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class LesAntallMeldingerForSigneringSvar : typeSvar
    {

        /// <summary>
        /// Plain ints, so a missing count element reads back as 0 and cannot be told apart from a
        /// real zero.
        /// </summary>
        [DataMember()]
        public int AntallM1 { get; set; }
        
        [DataMember()]
        public int AntallM5 { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "LesSisteVibCaveOppdatering", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class LesSisteVibCaveOppdatering : typeForesporsel
    {

        [DataMember()]
        public Pasient Pasient { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "LesCaveSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class LesCaveSvar : typeSvar
    {

        /// <summary>
        /// The reply carries the warning entries for the requested patient as a list that may be
        /// null or empty.
        /// </summary>
        [DataMember()]
        public Types.IList<CAVE> CAVE { get; set; }
    }

    /// <summary>
    /// Like LesAntallMeldingerForSignering, this request has only the inherited LoginInfo.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "LesVarslinger", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class LesVarslinger : typeForesporsel
    {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "LesVarslingerSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class LesVarslingerSvar : typeSvar
    {

        /// <summary>
        /// Each Varsling carries its own Pasient, so one reply can cover several patients.
        /// </summary>
        [DataMember()]
        public Types.IList<Varsling> Varsling { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "Varsling", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class Varsling
    {

        [DataMember()]
        public string VarslingId { get; set; }

        [DataMember()]
        public Pasient Pasient { get; set; }

        [DataMember()]
        public string Melding { get; set; }

        [DataMember()]
        public string Avsender { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "LesTakst", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class LesTakst : typeForesporsel
    {
        
        /// <summary>
        /// An explicit Order overrides alphabetical ordering. Here Pasient is written before Dato,
        /// whereas without Order values Dato would sort ahead of Pasient.
        /// </summary>
        [DataMember(Order = 0)]
        public Pasient Pasient { get; set; }

        /// <summary>
        /// Dato is a plain DateTime, so a request built without setting it sends DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 1)]
        public System.DateTime Dato { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "Takst", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class Takst
    {

        [DataMember()]
        public string TakstNavn { get; set; }

        [DataMember()]
        public string TakstId { get; set; }

        /// <summary>
        /// Tidspunkt is a plain DateTime, defaulting to DateTime.MinValue when absent.
        /// </summary>
        [DataMember()]
        public System.DateTime Tidspunkt { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "LesTakstSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class LesTakstSvar : typeSvar
    {
        [DataMember()]
        public Types.IList<Takst> Takst { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "LesVarerIBruk", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class LesVarerIBruk : typeForesporsel
    {
        /// <summary>
        /// The orders fix the sequence as VibDato, VibStart, VibStop, then Pasient. Alphabetical
        /// order would put Pasient first. Nothing here checks that VibStart is not after VibStop.
        /// </summary>
        [DataMember(Order = 0)]
        public System.Nullable<System.DateTime> VibDato { get; set; }

        [DataMember(Order = 1)]
        public System.Nullable<System.DateTime> VibStart { get; set; }
        
        [DataMember(Order = 2)]
        public System.Nullable<System.DateTime> VibStop { get; set; }

        [DataMember(Order = 3)]
        public Pasient Pasient { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "LesVarerIBrukSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class LesVarerIBrukSvar : typeSvar
    {
        
        /// <summary>
        /// Resept entries in use come here, while Kladdgrunnlag holds a second Resept list. The
        /// same type serves both lists, and only the containing member tells them apart.
        /// </summary>
        [DataMember()]
        public Types.IList<Resept> Resept { get; set; }
        
        [DataMember()]
        public SisteM25 SisteM25 { get; set; }
        
        [DataMember()]
        public Kladdgrunnlag Kladdgrunnlag { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "SisteM25", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class SisteM25
    {
        [DataMember()]
        public string Id { get; set; }
        
        /// <summary>
        /// Timestamp is nullable, so SisteM25 can carry an Id with no time.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> Timestamp { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "Kladdgrunnlag", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class Kladdgrunnlag
    {
        
        /// <summary>
        /// A wrapper element, so its list serializes nested under Kladdgrunnlag and not directly
        /// under the reply.
        /// </summary>
        [DataMember()]
        public Types.IList<Resept> Resept { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "Organisasjon", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class Organisasjon
    {

        /// <summary>
        /// Each organisation level wraps its value in an Organization element. Any level may be
        /// null, and Sone and Delsone are plain strings beside them.
        /// </summary>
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "Organization", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class Organization
    {
        /// <summary>
        /// The extra wrapper class adds one element layer around the Organisation value in the XML.
        /// </summary>
        [DataMember()]
        public MsgHead.Organisation Organisation { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "Innleggelse", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class Innleggelse
    {
        [DataMember()]
        public string Id { get; set; }

        /// <summary>
        /// InnleggelsesTidspunkt is a plain DateTime, defaulting to DateTime.MinValue when absent.
        /// </summary>
        [DataMember()]
        public System.DateTime InnleggelsesTidspunkt { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "BrukerInfo", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class BrukerInfo
    {
        [DataMember()]
        public string BrukerNavn { get; set; }
        
        [DataMember()]
        public KITH.CS Status { get; set; }
        
        [DataMember()]
        public string Passord { get; set; }
        
        /// <summary>
        /// A user can hold several roles, so Role is a list; Status is a single coded value.
        /// </summary>
        [DataMember()]
        public Types.IList<KITH.CS> Role { get; set; }
        
        [DataMember()]
        public string Etternavn { get; set; }
        
        [DataMember()]
        public string Mellomnavn { get; set; }
        
        [DataMember()]
        public string Fornavn { get; set; }
        
        [DataMember()]
        public System.Nullable<System.DateTime> Fodseldato { get; set; }
        
        [DataMember()]
        public KITH.CS Kjonn { get; set; }
        
        [DataMember()]
        public KITH.CS Nasjonalitet { get; set; }

        /// <summary>
        /// A user can have several identifiers, so Id is a list of Ident values rather than a
        /// single one.
        /// </summary>
        [DataMember()]
        public Types.IList<KITH.Ident> Id { get; set; }

        [DataMember()]
        public KITH.Address Adresse { get; set; }
        
        [DataMember()]
        public Types.IList<KITH.TeleCom> Telekommunikasjon { get; set; }
        
        [DataMember()]
        public Types.IList<KITH.CV> Spesialitet { get; set; }
        
        [DataMember()]
        public string AvdelingResh { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "SkrivBrukerInfo", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class SkrivBrukerInfo : typeForesporsel
    {
        
        /// <summary>
        /// One request can write several users at once, since BrukerInfo is a list.
        /// </summary>
        [DataMember()]
        public Types.IList<BrukerInfo> BrukerInfo { get; set; }
    }

    /// <summary>
    /// Declares no members of its own. The reply carries only the inherited return code and error
    /// texts.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "SkrivBrukerInfoSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class SkrivBrukerInfoSvar : typeSvar
    {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "SkrivCave", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class SkrivCave : typeForesporsel
    {
        
        /// <summary>
        /// The orders give Pasient, CAVE, ErstatteAlle. Alphabetical order would instead give CAVE,
        /// ErstatteAlle, Pasient.
        /// </summary>
        [DataMember(Order = 0)]
        public Pasient Pasient { get; set; }
        
        [DataMember(Order = 1)]
        public Types.IList<CAVE> CAVE { get; set; }
        
        /// <summary>
        /// Nullable, so a request can send true, false or leave the flag out; this class gives null
        /// no meaning of its own.
        /// </summary>
        [DataMember(Order = 2)]
        public System.Nullable<bool> ErstatteAlle { get; set; }
    }
}
