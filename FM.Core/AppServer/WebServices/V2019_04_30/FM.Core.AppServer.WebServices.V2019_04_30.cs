/*
 * Defines the XML data contracts of a web service API as plain property bags with no logic, which
 * DataContractSerializer turns into XML and back. Request classes derive from typeForesporsel and
 * so carry a LoginInfo member; answer classes derive from typeSvar, which adds a return code and
 * two error texts and implements IEpjApiWebServiceSvar. Several requests have an answer named with
 * a Svar suffix, such as LesCave and LesCaveSvar, and the other classes are nested parts of these
 * messages. No DataMember sets Order, so the serializer writes base-class members first and then
 * each class's own members in alphabetical order.
 */
namespace FM.Core.AppServer.WebServices.V2019_04_30 {
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these accessors. The Name and Namespace in
    /// DataContract fix the XML type name, so renaming the class leaves the wire format alone, but
    /// editing the attribute changes it for every peer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AkInformasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class AkInformasjon {
        /// <summary>
        /// A nullable value type: null is written as a nil element, and a missing element leaves
        /// null after deserialization.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Inr {
            get;
            set;
        }
        
        /// <summary>
        /// Nullable, so an unset date is written as nil rather than DateTime.MinValue.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoInrKontroll {
            get;
            set;
        }
        
        /// <summary>
        /// Not nullable, so it is always written, as 0 when never set, and a missing element also
        /// reads back as 0; a receiver cannot tell "absent" from zero.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InrMinimum {
            get;
            set;
        }
        
        /// <summary>
        /// Same rule as InrMinimum: non-nullable, so 0 is both the unset value and a possible real
        /// value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InrMaximum {
            get;
            set;
        }
        
        /// <summary>
        /// Nullable like DatoInrKontroll; DataContractSerializer writes a DateTime's Kind into the
        /// text, so UTC, local and unspecified values serialize differently.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoNesteInrKontroll {
            get;
            set;
        }
        
        /// <summary>
        /// Reference type: a null string is written as a nil element, which differs on the wire
        /// from an empty string.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kommentar {
            get;
            set;
        }
        
        /// <summary>
        /// Nullable date, so absence is kept distinct from any real date.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoNesteDosekontroll {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Pairs a list of string ids with a single text; the text is one value for the whole list, not
    /// one per id.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CaveVarsel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class CaveVarsel {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<string> CaveId {
            get;
            set;
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BegrunnelseTilOverstyring {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Wraps one byte array; DataContractSerializer writes byte[] as base64 text, and these classes
    /// never read or interpret its content.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReseptHistorikk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class ReseptHistorikk {
        /// <summary>
        /// Null is written as nil; an empty array becomes an empty base64 string.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Value {
            get;
            set;
        }
    }

    /// <summary>
    /// Single-member wrapper around a list of ImportPasient, adding one XML element level around
    /// the items.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportPasientInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class ImportPasientInfo {
        /// <summary>
        /// The property shares its name with its item type, so the XML element is named
        /// ImportPasient and holds the list items.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<ImportPasient> ImportPasient {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Every request class gets this through typeForesporsel. Its string members are serialized as
    /// given, with no encoding or checking in this class.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class LoginInfo {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrukerNavn {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passord {
            get;
            set;
        }
        
        /// <summary>
        /// A plain string, so no format is checked here; any text is accepted and sent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HerId {
            get;
            set;
        }
        
        /// <summary>
        /// Uses the Ident type from the KITH namespace, not the Ident1 class defined in this
        /// namespace; the two are different XML types and cannot be swapped.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_04_30.KITH.Ident AdditionalId {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Request with one Pasient; with the inherited LoginInfo written first, its body is LoginInfo
    /// followed by Pasient.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesCave", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class LesCave : typeForesporsel {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Base of every request class here. Derived contracts serialize LoginInfo ahead of their own
    /// members, so adding a member here changes the element order of all requests.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="typeForesporsel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class typeForesporsel {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LoginInfo LoginInfo {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Answer holding four nullable timestamps after the typeSvar members. Ordering example:
    /// Feilmelding, InternFeilmelding and Returkode come first, then SisteCaveOppdatering,
    /// SisteOppdateringMax, SisteTakstOppdatering, SisteVibOppdatering.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesSisteVibCaveOppdateringSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class LesSisteVibCaveOppdateringSvar : typeSvar {
        /// <summary>
        /// Each of these four dates is nullable, so any subset may be nil independently of the
        /// others.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteVibOppdatering {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteCaveOppdatering {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteTakstOppdatering {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteOppdateringMax {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Base of every answer class here; implementing IEpjApiWebServiceSvar lets code handle any
    /// answer through that interface without knowing the concrete type.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="typeSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class typeSvar : FM.Core.AppServer.WebServices.V2019_04_30.IEpjApiWebServiceSvar {
        /// <summary>
        /// Nullable, so a missing code reads back as null, which is distinct from a code of 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Returkode {
            get;
            set;
        }
        
        /// <summary>
        /// Error text kept separate from InternFeilmelding; both are plain strings and either may
        /// be null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Feilmelding {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InternFeilmelding {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Adds no members, so the request on the wire is only the inherited LoginInfo.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesAntallMeldingerForSignering", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class LesAntallMeldingerForSignering : typeForesporsel {
    }
    
    /// <summary>
    /// Answer with two counts after the inherited typeSvar members.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesAntallMeldingerForSigneringSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class LesAntallMeldingerForSigneringSvar : typeSvar {
        /// <summary>
        /// Non-nullable int: written as 0 when unset, and a missing element also reads back as 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AntallM1 {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AntallM5 {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Request with one Pasient, like LesCave; paired by name with LesSisteVibCaveOppdateringSvar.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesSisteVibCaveOppdatering", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class LesSisteVibCaveOppdatering : typeForesporsel {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Answer carrying a list of CAVE items after the typeSvar members.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesCaveSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class LesCaveSvar : typeSvar {
        /// <summary>
        /// Property and item type share the name CAVE; a null list is written as nil and an empty
        /// list as an empty element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<CAVE> CAVE {
            get;
            set;
        }
    }
    
    /// <summary>
    /// No members of its own; only LoginInfo is sent.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesVarslinger", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class LesVarslinger : typeForesporsel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesVarslingerSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class LesVarslingerSvar : typeSvar {
        /// <summary>
        /// A list of Varsling; each item carries its own Pasient, so one answer can hold items for
        /// several patients.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Varsling> Varsling {
            get;
            set;
        }
    }
    
    /// <summary>
    /// One entry of LesVarslingerSvar. All four members are references, so any of them may be null
    /// and written as nil.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Varsling", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Varsling {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VarslingId {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Melding {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Avsender {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Request with a Pasient and a date.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesTakst", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class LesTakst : typeForesporsel {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get;
            set;
        }
        
        /// <summary>
        /// Non-nullable DateTime: if never set it is sent as DateTime.MinValue instead of being
        /// left out.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Dato {
            get;
            set;
        }
    }
    
    /// <summary>
    /// One item of LesTakstSvar: two strings plus a timestamp that is always written.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Takst", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Takst {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TakstNavn {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TakstId {
            get;
            set;
        }
        
        /// <summary>
        /// Non-nullable, so an unset value goes out as DateTime.MinValue.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Tidspunkt {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Answer holding the Takst list after the typeSvar members.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesTakstSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class LesTakstSvar : typeSvar {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Takst> Takst {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Request with three optional dates and a Pasient. All three dates are nullable, so each one
    /// left unset is written as nil and not as DateTime.MinValue.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesVarerIBruk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class LesVarerIBruk : typeForesporsel {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> VibDato {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> VibStart {
            get;
            set;
        }
        
        /// <summary>
        /// Written order is Pasient, VibDato, VibStart, VibStop, following LoginInfo from the base.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> VibStop {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Answer with Resept items in two places: directly in Resept and again inside Kladdgrunnlag.
    /// These are separate lists, and nothing here links them.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesVarerIBrukSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class LesVarerIBrukSvar : typeSvar {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Resept> Resept {
            get;
            set;
        }
        
        /// <summary>
        /// A single optional object, null when the sender leaves it out.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SisteM25 SisteM25 {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Kladdgrunnlag Kladdgrunnlag {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Id string plus nullable timestamp; either can be absent without affecting the other.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SisteM25", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class SisteM25 {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Timestamp {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Wrapper holding one Resept list, so its items sit one element level deeper than
    /// LesVarerIBrukSvar.Resept.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Kladdgrunnlag", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Kladdgrunnlag {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Resept> Resept {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Five Organization levels plus two strings, each optional. The alphabetical write order is
    /// Avdeling, Delsone, Distrikt, Enhet, Institusjon, Post, Sone, which does not follow
    /// declaration order.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Organisasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Organisasjon {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organization Institusjon {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organization Enhet {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organization Avdeling {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organization Post {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organization Distrikt {
            get;
            set;
        }
        
        /// <summary>
        /// Plain string; no check here ties it to any of the Organization members.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sone {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Delsone {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Single-member wrapper, so each Organisasjon level adds its own element around a
    /// MsgHead.Organisation. This class, Organisasjon and MsgHead.Organisation are three distinct
    /// types despite the similar names.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Organization", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Organization {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_04_30.MsgHead.Organisation Organisation {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Four string members serialized under their own names; these classes attach no meaning or
    /// check to them.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CV1", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class CV1 {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string S {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DN {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OT {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Id string with a CV1-typed TypeId; a different XML type from the KITH Ident used by
    /// LoginInfo and BrukerInfo.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Ident1", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Ident1 {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV1 TypeId {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Address with three CS1 members and four strings. Alphabetical write order: City, Country,
    /// County, PostalCode, Postbox, StreetAdr, Type.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Address1", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Address1 {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS1 Type {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StreetAdr {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostalCode {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Postbox {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS1 County {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS1 Country {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Two string members under their own names, used here by Address1 and TeleCom1.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CS1", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class CS1 {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DN {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Pairs a CS1 with a URL1, so its address text sits one element deeper, inside URL1's V
    /// member.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TeleCom1", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class TeleCom1 {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS1 TypeTelecom {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public URL1 TeleAddress {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Wraps a single string in its own element.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="URL1", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class URL1 {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Id plus a timestamp; the timestamp is non-nullable and therefore always written.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Innleggelse", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Innleggelse {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get;
            set;
        }
        
        /// <summary>
        /// When unset, DateTime.MinValue is sent rather than leaving the element out.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime InnleggelsesTidspunkt {
            get;
            set;
        }
    }
    
    /// <summary>
    /// User record built from plain strings and the KITH types CS, Ident, Address, TeleCom and CV,
    /// not the local CS1, Ident1, Address1 or TeleCom1.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BrukerInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class BrukerInfo {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrukerNavn {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_04_30.KITH.CS Status {
            get;
            set;
        }

        /// <summary>
        /// Plain string, written as given with no transformation in this class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passord {
            get;
            set;
        }
        
        /// <summary>
        /// Several CS values can be sent here, while Status, Kjonn and Nasjonalitet each hold just
        /// one.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2019_04_30.KITH.CS> Role {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Etternavn {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mellomnavn {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fornavn {
            get;
            set;
        }

        /// <summary>
        /// The only date in this class, and nullable, so an unknown date goes out as nil.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Fodseldato {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_04_30.KITH.CS Kjonn {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_04_30.KITH.CS Nasjonalitet {
            get;
            set;
        }
        
        /// <summary>
        /// A list of KITH Ident values; it may be null, empty or hold several entries.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2019_04_30.KITH.Ident> Id {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2019_04_30.KITH.Address Adresse {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2019_04_30.KITH.TeleCom> Telekommunikasjon {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2019_04_30.KITH.CV> Spesialitet {
            get;
            set;
        }

        /// <summary>
        /// Plain string with no format check.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AvdelingResh {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Sends a list of BrukerInfo records in one request, while LesBrukerInfoSvar returns a single
    /// BrukerInfo.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivBrukerInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class SkrivBrukerInfo : typeForesporsel {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<BrukerInfo> BrukerInfo {
            get;
            set;
        }
    }
    
    /// <summary>
    /// No members of its own; the outcome is carried only by the inherited return code and error
    /// texts.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivBrukerInfoSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class SkrivBrukerInfoSvar : typeSvar {
    }
    
    /// <summary>
    /// Request with a Pasient, a CAVE list and a flag.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivCave", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class SkrivCave : typeForesporsel {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<CAVE> CAVE {
            get;
            set;
        }
        
        /// <summary>
        /// Nullable bool, so it has three wire states: true, false and nil. A receiver must treat
        /// nil as its own case.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ErstatteAlle {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Answer carrying one BrukerInfo, which is null when the sender provides none.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesBrukerInfoSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class LesBrukerInfoSvar : typeSvar {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BrukerInfo BrukerInfo {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Like SkrivBrukerInfoSvar, only the typeSvar members are sent.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivCaveSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class SkrivCaveSvar : typeSvar {
    }
    
    /// <summary>
    /// One print option. The two flags are nullable, while ForsteDoseringsDato is not, so that date
    /// is always written, as DateTime.MinValue when never set.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Dosett", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Dosett {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientListe Pasienter {
            get;
            set;
        }
        
        /// <summary>
        /// Its type is a non-nullable value or a reference, depending on how DosettType is
        /// declared; nothing here sets a default.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DosettType DosettType {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MedSeponert {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> KunDosettLegemidler {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ForsteDoseringsDato {
            get;
            set;
        }
    }
    
    /// <summary>
    /// The list member is named Pasient but holds PasientListeItem objects, so XML element Pasient
    /// wraps one PasientListeItem element per entry.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasientListe", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class PasientListe {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<PasientListeItem> Pasient {
            get;
            set;
        }
    }
    
    /// <summary>
    /// One list entry: an id string plus an optional Organisasjon.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasientListeItem", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class PasientListeItem {
        /// <summary>
        /// Use this name as it stands; it is a plain string with no format check here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PasientXxxId {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organisasjon Organisasjon {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Option pairing a patient list with a nullable flag.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AkJournal", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class AkJournal {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientListe Pasienter {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MedHistoriskeDoseringer {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Patient list plus three settings. ListeType and Sortering are written in the alphabetical
    /// order ListeType, NesteInrKontroll, Pasienter, Sortering.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AkJournalListe", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class AkJournalListe {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientListe Pasienter {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ListeType ListeType {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Sortering Sortering {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NesteInrKontroll NesteInrKontroll {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Two non-nullable dates, both always written. Nothing in this class compares Start with
    /// Slutt.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NesteInrKontroll", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class NesteInrKontroll {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Start {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Slutt {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Patient list plus a nullable flag, with the same three wire states as ErstatteAlle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Vib", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Vib {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientListe Pasienter {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TaMedNibFib {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Groups four print options, each a separate reference. These classes do not limit how many
    /// are set, and unset ones are written as nil.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Utskrift", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Utskrift {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dosett Dosett {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AkJournal AkJournal {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AkJournalListe AkJournalListe {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Vib Vib {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Print request: the Utskrift options, an Organisasjon and a nullable flag, written after
    /// LoginInfo.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivUt", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class SkrivUt : typeForesporsel {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Utskrift Utskrift {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organisasjon Organisasjon {
            get;
            set;
        }
        
        /// <summary>
        /// Nullable, so leaving it unset sends nil, which is distinct from false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BrukStandardPrinter {
            get;
            set;
        }
    }
}
