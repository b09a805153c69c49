/*
 * Defines the patient import payload. ImportPasientInfo wraps a list of ImportPasient, and each
 * ImportPasient groups one Pasient with that patient's Resept list, history, CAVE entries and
 * HelfoSoknad records. Each Resept nests its own document bytes, discontinuation data, prescriber,
 * interaction and warning details, administrations and AkInformasjon. All classes are logic-free
 * DataContractSerializer shapes marked DebuggerStepThrough, so any rules must live in whatever
 * fills or reads them. A missing element leaves a null reference, a null Nullable or the value
 * type's default.
 */
namespace FM.Core.AppServer.WebServices.V2019_07_26 {
    using System.Runtime.Serialization;
    using System;
    using FM.Core.AppServer.WebServices.V2019_07_26.KITH;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Holds one patient's import unit. The serializer emits its members as CAVE, HelfoSoknad,
    /// Pasient, Resept, ReseptHistorikk, SamtykkeM96, StruktutertReseptHistorikk, so moving
    /// declarations does not change the XML.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportPasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class ImportPasient {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient { get; set; }
        
        /// <summary>
        /// Each list member here is null when its element is absent. A null list is written as a
        /// nil element and an empty list as an empty element, so the two round-trip as different
        /// values.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Resept> Resept { get; set; }
        
        /// <summary>
        /// ReseptHistorikk is a single byte-array wrapper, unlike the list of structured history
        /// entries below.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptHistorikk ReseptHistorikk { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<CAVE> CAVE { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<StruktutertReseptHistorikk> StruktutertReseptHistorikk { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<HelfoSoknad> HelfoSoknad { get; set; }
        
        /// <summary>
        /// Being nullable, SamtykkeM96 carries three states: true, false, or nil when not given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SamtykkeM96 { get; set; }
    }
    
    /// <summary>
    /// Holds patient identity and contact data. Id and Telekommunikasjon are lists, so one patient
    /// can carry several identifiers and contact entries. On the wire Adresse comes first and
    /// Utlending last, because members sort alphabetically.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Pasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class Pasient {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Etternavn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mellomnavn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fornavn { get; set; }
        
        /// <summary>
        /// Fodseldato is nullable, so an unknown birth date is sent as nil rather than as
        /// DateTime.MinValue.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Fodseldato { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.CS Kjonn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.CS Nasjonalitet { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2019_07_26.KITH.Ident> Id { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.Address Adresse { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2019_07_26.KITH.TeleCom> Telekommunikasjon { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Frikort { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.Utlending Utlending { get; set; }
        
        /// <summary>
        /// MedisinskInfo only wraps a list of Maling. This extra level lets a present but empty
        /// measurement set be told apart from a missing MedisinskInfo.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MedisinskInfo MedisinskInfo { get; set; }
        
        /// <summary>
        /// Holds full AnsvarligLege records, whereas Resept.AnsvarligLege is a plain string, so
        /// values cannot be assigned between the two.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<AnsvarligLege> AnsvarligLege { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MedisinskInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class MedisinskInfo {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Maling> Maling { get; set; }
    }
    
    /// <summary>
    /// A measurement pairs a coded Type with a PQ value. Tidsstempel is a non-nullable DateTime, so
    /// it is always written and reads back as DateTime.MinValue if the element is missing.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Maling", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class Maling {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.CV Type { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.PQ Verdi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Tidsstempel { get; set; }
    }
    
    /// <summary>
    /// Identifies a doctor by HprId and names, with Spesialitet as a CV and Rolle as a CS coded
    /// value.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnsvarligLege", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class AnsvarligLege {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HprId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fornavn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Etternavn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.CV Spesialitet { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.CS Rolle { get; set; }
    }
    
    /// <summary>
    /// Holds identifiers, status strings, document bytes, dates, product text and nested detail
    /// objects for one Resept. Every member is optional and every date is nullable, so a partly
    /// filled record serializes with gaps instead of failing.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Resept", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class Resept {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReseptId { get; set; }
        
        /// <summary>
        /// ForskrivningsId and ForrigeForskrivningsId are independent strings. Nothing here checks
        /// that the previous id matches another Resept in the same import.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ForskrivningsId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ForrigeForskrivningsId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VibStatus { get; set; }
        
        /// <summary>
        /// Each ReseptDok member wraps a byte array in its own class. It therefore appears as its
        /// own element containing a Value child with base64 text, not as bare base64.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptDokLegemiddel ReseptDokLegemiddel { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptDokHandelsvare ReseptDokHandelsvare { get; set; }
        
        /// <summary>
        /// This is a single string. Forskriver below is a separate object with its own HprId, and
        /// the contract does not link the two.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnsvarligLege { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InstituertAv { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> InstitueringsDato { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SeponeringsInfomasjon SeponeringsInfomasjon { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistreringsType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.CV Kortdose { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ForskrivningsDato { get; set; }
        
        /// <summary>
        /// Varenavn, Styrke and Legemiddelform are plain strings kept apart from the encoded
        /// document bytes. The contract does not derive one from the other.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Varenavn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Styrke { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Legemiddelform { get; set; }
        
        /// <summary>
        /// Kladd here and Kladd in SeponeringsInfomasjon are two separate nullable flags.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Kladd { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistrertAv { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SignertAv { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Forskriver Forskriver { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InteraksjonsInformasjon InteraksjonsInformasjon { get; set; }
        
        /// <summary>
        /// VarselSlv and Administrering below are lists, so each may be null, empty or hold several
        /// entries.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<VarselSlv> VarselSlv { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LibId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BegrunnelseReservasjonGeneriskBytte { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Administrering> Administrering { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> GodkjenningsDato { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AkInformasjon AkInformasjon { get; set; }
        
        /// <summary>
        /// CaveVarsel carries a list of id strings plus one justification text, not CAVE objects.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CaveVarsel CaveVarsel { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DobbeltForskrivningsvarsel { get; set; }
    }
    
    /// <summary>
    /// Wraps raw document bytes. The serializer base64-encodes Value, so the bytes 01 02 03 go out
    /// as AQID inside a Value element.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReseptDokLegemiddel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class ReseptDokLegemiddel {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Value { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReseptDokHandelsvare", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class ReseptDokHandelsvare {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Value { get; set; }
    }
    
    /// <summary>
    /// Seponeringstidspunkt and Seponeringsdato are both non-nullable DateTime values, so both are
    /// always written. Either one missing on input reads as DateTime.MinValue, and the contract
    /// does not check that the two agree.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SeponeringsInfomasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class SeponeringsInfomasjon {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SeponertAv { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Seponeringstidspunkt { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Seponeringsdato { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Seponeringsgrunn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Kladd { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Forskriver", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class Forskriver {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrukerNavn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullNavn { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HprId { get; set; }
    }
    
    /// <summary>
    /// Pairs a coded InteraksjonsNiva with free-text Kommentar; either may be null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InteraksjonsInformasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class InteraksjonsInformasjon {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.CS InteraksjonsNiva { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kommentar { get; set; }
    }
    
    /// <summary>
    /// Holds one warning entry: a coded Type, a heading and the body text.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VarselSlv", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class VarselSlv {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_07_26.KITH.CV Type { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Overskrift { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Varseltekst { get; set; }
    }
    
    /// <summary>
    /// Type is a plain string, not a coded value. Dato is a non-nullable DateTime that defaults to
    /// DateTime.MinValue when absent.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Administrering", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class Administrering {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Dato { get; set; }
    }
    
    /// <summary>
    /// Inr is a nullable decimal, but InrMinimum and InrMaximum are not: they are always written
    /// and read back as 0 when missing. A range of 0 to 0 can therefore mean no range was sent, and
    /// nothing here checks that the minimum is below the maximum.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AkInformasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class AkInformasjon {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Inr { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoInrKontroll { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InrMinimum { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InrMaximum { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoNesteInrKontroll { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kommentar { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoNesteDosekontroll { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CaveVarsel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class CaveVarsel {
        /// <summary>
        /// Each entry is an id string. The list is null if the element is absent and may hold
        /// duplicates, since no check is made.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<string> CaveId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BegrunnelseTilOverstyring { get; set; }
    }
    
    /// <summary>
    /// Has the same shape as the ReseptDok wrappers: one byte array written as base64 under a Value
    /// element.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReseptHistorikk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class ReseptHistorikk {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Value { get; set; }
    }
    
    /// <summary>
    /// Top-level container for a batch, holding a list of ImportPasient entries that each carry
    /// their own Pasient.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportPasientInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class ImportPasientInfo {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<ImportPasient> ImportPasient { get; set; }
    }
}
