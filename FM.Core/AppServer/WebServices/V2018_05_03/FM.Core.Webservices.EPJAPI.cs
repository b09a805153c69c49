/*
 * Declares the data contracts that a web service sends and receives, all serialized by the .NET
 * DataContractSerializer under one shared XML namespace. The Les classes whose names lack Svar
 * derive from typeForesporsel, so each of them carries a LoginInfo. Each Les…Svar class derives
 * from typeSvar, which adds a return code and two error texts. ImportPasientInfo holds
 * ImportPasient entries, and each entry groups a Pasient with Resept, CAVE, history and
 * HelfoSoknad records. Every property only reads or writes its backing field, so any checking of
 * values happens outside these types.
 */
namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    /// <summary>
    /// The attribute pins the element name to LegemiddelMerkevare. None of the DataMember
    /// attributes in this namespace set Name or Order, so the serializer names each element after
    /// its property and writes the elements in ordinal alphabetical order, not declaration order.
    /// Here that order is ATCKode, LegemiddelId, LegemiddelNavn, Virkestoff. Renaming a property
    /// therefore changes both its element name and possibly its position on the wire, and the peer
    /// must expect the same. DebuggerStepThrough, set on every class here, makes the debugger step
    /// over these accessors.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LegemiddelMerkevare", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class LegemiddelMerkevare {
        
        private string legemiddelIdField;
        
        private string legemiddelNavnField;

        private KITH.CV aTCKodeField;

        /// <summary>
        /// This field stays null unless a caller or the serializer assigns it. The class has no
        /// constructor or initializer, and DataContractSerializer does not run constructors when it
        /// builds an object. Readers must handle both null and empty: a null list is written as an
        /// element marked nil, while an empty list is written as an empty element, and the two come
        /// back differently.
        /// </summary>
        private global::System.Collections.Generic.IList<Virkestoff> virkestoffField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LegemiddelId {
            get {
                return this.legemiddelIdField;
            }
            set {
                this.legemiddelIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LegemiddelNavn {
            get {
                return this.legemiddelNavnField;
            }
            set {
                this.legemiddelNavnField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV ATCKode {
            get {
                return this.aTCKodeField;
            }
            set {
                this.aTCKodeField = value;
            }
        }

        /// <summary>
        /// Here Virkestoff is a list, while CAVE.Virkestoff holds a single instance of the same
        /// type. Code that moves data between the two contracts must pick one element, or wrap a
        /// single one in a list.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.Generic.IList<Virkestoff> Virkestoff {
            get {
                return this.virkestoffField;
            }
            set {
                this.virkestoffField = value;
            }
        }
    }
    
    /// <summary>
    /// Wraps one KITH.CV value in its own contract. A CAVE entry's ATC member therefore nests as an
    /// ATC element containing ATCKode, whereas LegemiddelMerkevare carries ATCKode directly.
    /// Mapping code that copies the value between the two shapes has to add or remove this extra
    /// level.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ATC", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class ATC {

        private KITH.CV aTCKodeField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV ATCKode {
            get {
                return this.aTCKodeField;
            }
            set {
                this.aTCKodeField = value;
            }
        }
    }
    
    /// <summary>
    /// Elements go out in ordinal order: ATC, CAVEId, GrunnlagForCAVE, HjelpestoffReaksjon,
    /// Innaktiv, Kilde, LegemiddelMerkevare, Reaksjon, RegisteringsDato, Signatur, Virkestoff.
    /// Reaksjon precedes RegisteringsDato because 'a' sorts before 'g' at the third character. The
    /// same type is used both in ImportPasient.CAVE and in LesCaveSvar.CAVE, so any change here
    /// alters both the import message and that response.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CAVE", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class CAVE {
        
        private string cAVEIdField;

        /// <summary>
        /// A nullable bool has three states: true, false and absent. EmitDefaultValue keeps its
        /// default of true, so null is written as a nil element rather than left out. Readers
        /// should treat null as not stated, distinct from false. Innaktiv below follows the same
        /// rule.
        /// </summary>
        private System.Nullable<bool> hjelpestoffReaksjonField;
        
        private string grunnlagForCAVEField;
        
        /// <summary>
        /// Unlike the nullable flags, this DateTime always has a value. If nothing sets it, it
        /// stays at DateTime.MinValue and is serialized as such. A reader can only tell that from a
        /// real value by checking for MinValue explicitly.
        /// </summary>
        private System.DateTime registeringsDatoField;
        
        private string signaturField;
        
        private System.Nullable<bool> innaktivField;

        /// <summary>
        /// LegemiddelMerkevare, Virkestoff and ATC are three separate optional references. Nothing
        /// in this class requires exactly one of them, so a record may arrive with none, one or
        /// several set, and consumers must decide which one to read first.
        /// </summary>
        private LegemiddelMerkevare legemiddelMerkevareField;

        private Virkestoff virkestoffField;

        private ATC aTCField;

        private KITH.CV reaksjonField;

        private KITH.CV kildeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CAVEId {
            get {
                return this.cAVEIdField;
            }
            set {
                this.cAVEIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HjelpestoffReaksjon {
            get {
                return this.hjelpestoffReaksjonField;
            }
            set {
                this.hjelpestoffReaksjonField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GrunnlagForCAVE {
            get {
                return this.grunnlagForCAVEField;
            }
            set {
                this.grunnlagForCAVEField = value;
            }
        }
        
        /// <summary>
        /// DataContractSerializer writes a DateTime together with its Kind. A Utc value gets a
        /// trailing Z, a Local value gets the local offset, and an Unspecified value gets neither.
        /// Assigning a value whose Kind does not match what the peer expects shifts or blurs the
        /// instant the peer reads.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RegisteringsDato {
            get {
                return this.registeringsDatoField;
            }
            set {
                this.registeringsDatoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Signatur {
            get {
                return this.signaturField;
            }
            set {
                this.signaturField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Innaktiv {
            get {
                return this.innaktivField;
            }
            set {
                this.innaktivField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public LegemiddelMerkevare LegemiddelMerkevare {
            get {
                return this.legemiddelMerkevareField;
            }
            set {
                this.legemiddelMerkevareField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Virkestoff Virkestoff {
            get {
                return this.virkestoffField;
            }
            set {
                this.virkestoffField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ATC ATC {
            get {
                return this.aTCField;
            }
            set {
                this.aTCField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Reaksjon {
            get {
                return this.reaksjonField;
            }
            set {
                this.reaksjonField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Kilde {
            get {
                return this.kildeField;
            }
            set {
                this.kildeField = value;
            }
        }
    }
    
    /// <summary>
    /// Holds one stored entry as an opaque byte array plus two strings, written as LibId, Resept,
    /// ReseptType. The contract name is fixed in the attribute with the spelling
    /// StruktutertReseptHistorikk. Renaming the class leaves the wire name unchanged, but changing
    /// the Name value would break any peer that uses it.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="StruktutertReseptHistorikk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class StruktutertReseptHistorikk {
        
        private string libIdField;
        
        private string reseptTypeField;
        
        /// <summary>
        /// DataContractSerializer writes a byte array as base64 text inside its element, so the XML
        /// text is about four thirds the size of the raw bytes; for example, 3 bytes become 4
        /// characters. The setter stores the caller's array reference. Changing that array after
        /// assignment therefore changes what is serialized later.
        /// </summary>
        private byte[] reseptField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LibId {
            get {
                return this.libIdField;
            }
            set {
                this.libIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ReseptType {
            get {
                return this.reseptTypeField;
            }
            set {
                this.reseptTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Resept {
            get {
                return this.reseptField;
            }
            set {
                this.reseptField = value;
            }
        }
    }
    
    /// <summary>
    /// Carries two optional byte-array payloads. Ordinal ordering puts LegemiddelMerkevareB64
    /// before LegemiddelblandingB64, because uppercase 'M' (code 77) sorts before lowercase 'b'
    /// (code 98). A case-insensitive sort would reverse them, so the peer's element order must
    /// follow the ordinal rule.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Legemiddel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class Legemiddel {
        
        /// <summary>
        /// Like every byte[] member here, this is written to XML as base64 text. Nothing in the
        /// class decodes or inspects the bytes.
        /// </summary>
        private byte[] legemiddelMerkevareB64Field;
        
        private byte[] legemiddelblandingB64Field;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LegemiddelMerkevareB64 {
            get {
                return this.legemiddelMerkevareB64Field;
            }
            set {
                this.legemiddelMerkevareB64Field = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LegemiddelblandingB64 {
            get {
                return this.legemiddelblandingB64Field;
            }
            set {
                this.legemiddelblandingB64Field = value;
            }
        }
    }
    
    /// <summary>
    /// The only content is one KITH.CV value. A null ProduktGruppe still produces a nil child
    /// element, not an empty Naringsmiddel element.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Naringsmiddel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class Naringsmiddel {

        private KITH.CV produktGruppeField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV ProduktGruppe {
            get {
                return this.produktGruppeField;
            }
            set {
                this.produktGruppeField = value;
            }
        }
    }
    
    /// <summary>
    /// Element order is DatoInnvilget, GyldigTil, Legemiddel, Naringsmiddel, RefHjemmel, RefKode,
    /// SokerHprId, SokerNavn. The two dates therefore come first, even though they are declared
    /// last.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="HelfoSoknad", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class HelfoSoknad {
        
        private string sokerHprIdField;
        
        private string sokerNavnField;

        private KITH.CV refHjemmelField;

        private KITH.CV refKodeField;

        /// <summary>
        /// Legemiddel and Naringsmiddel are both optional. Both may be set or both may be null,
        /// because the class does not make them exclusive, so readers must check each one.
        /// </summary>
        private Legemiddel legemiddelField;

        private Naringsmiddel naringsmiddelField;

        /// <summary>
        /// DatoInnvilget and GyldigTil are nullable and are not related in code. No check keeps
        /// GyldigTil after DatoInnvilget, and a null in either is written as nil.
        /// </summary>
        private System.Nullable<System.DateTime> datoInnvilgetField;

        private System.Nullable<System.DateTime> gyldigTilField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SokerHprId {
            get {
                return this.sokerHprIdField;
            }
            set {
                this.sokerHprIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SokerNavn {
            get {
                return this.sokerNavnField;
            }
            set {
                this.sokerNavnField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV RefHjemmel {
            get {
                return this.refHjemmelField;
            }
            set {
                this.refHjemmelField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV RefKode {
            get {
                return this.refKodeField;
            }
            set {
                this.refKodeField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Legemiddel Legemiddel {
            get {
                return this.legemiddelField;
            }
            set {
                this.legemiddelField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Naringsmiddel Naringsmiddel {
            get {
                return this.naringsmiddelField;
            }
            set {
                this.naringsmiddelField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoInnvilget {
            get {
                return this.datoInnvilgetField;
            }
            set {
                this.datoInnvilgetField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> GyldigTil {
            get {
                return this.gyldigTilField;
            }
            set {
                this.gyldigTilField = value;
            }
        }
    }
    
    /// <summary>
    /// Groups a Pasient with its lists of records. The wire order is CAVE, HelfoSoknad, Pasient,
    /// Resept, ReseptHistorikk, SamtykkeM96, StruktutertReseptHistorikk. Resept precedes
    /// ReseptHistorikk because a string that is a prefix of another sorts first. SamtykkeM96
    /// precedes StruktutertReseptHistorikk because 'a' sorts before 't'. Each member is
    /// independent, so any of them may arrive null or empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ImportPasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class ImportPasient {

        private Pasient pasientField;

        private global::System.Collections.Generic.IList<Resept> reseptField;

        /// <summary>
        /// ReseptHistorikk is a single wrapper around one byte array. StruktutertReseptHistorikk
        /// below is a list of entries, each with its own bytes and type string. The two are
        /// separate members and nothing links them.
        /// </summary>
        private ReseptHistorikk reseptHistorikkField;

        private global::System.Collections.Generic.IList<CAVE> cAVEField;

        private global::System.Collections.Generic.IList<StruktutertReseptHistorikk> struktutertReseptHistorikkField;

        private global::System.Collections.Generic.IList<HelfoSoknad> helfoSoknadField;
        
        /// <summary>
        /// Tri-state like the other nullable flags: null is written as nil and means no value was
        /// given, which is distinct from false.
        /// </summary>
        private System.Nullable<bool> samtykkeM96Field;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.Generic.IList<Resept> Resept {
            get {
                return this.reseptField;
            }
            set {
                this.reseptField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptHistorikk ReseptHistorikk {
            get {
                return this.reseptHistorikkField;
            }
            set {
                this.reseptHistorikkField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.Generic.IList<CAVE> CAVE {
            get {
                return this.cAVEField;
            }
            set {
                this.cAVEField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.Generic.IList<StruktutertReseptHistorikk> StruktutertReseptHistorikk {
            get {
                return this.struktutertReseptHistorikkField;
            }
            set {
                this.struktutertReseptHistorikkField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.Generic.IList<HelfoSoknad> HelfoSoknad {
            get {
                return this.helfoSoknadField;
            }
            set {
                this.helfoSoknadField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SamtykkeM96 {
            get {
                return this.samtykkeM96Field;
            }
            set {
                this.samtykkeM96Field = value;
            }
        }
    }
    
    /// <summary>
    /// Element order is Adresse, AnsvarligLege, Etternavn, Fodseldato, Fornavn, Frikort, Id, Kjonn,
    /// MedisinskInfo, Mellomnavn, Nasjonalitet, Telekommunikasjon, Utlending. MedisinskInfo comes
    /// before Mellomnavn because 'd' sorts before 'l' at the third character. ImportPasient,
    /// Varsling, LesCave, LesSisteVibCaveOppdatering and LesTakst all reuse this type, so adding or
    /// renaming a member changes all of those messages.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Pasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class Pasient {
        
        private string etternavnField;
        
        private string mellomnavnField;
        
        private string fornavnField;
        
        /// <summary>
        /// Nullable, so a missing value travels as nil instead of DateTime.MinValue. The Kind rules
        /// for DateTime still apply when a value is present.
        /// </summary>
        private System.Nullable<System.DateTime> fodseldatoField;

        private KITH.CS kjonnField;

        private KITH.CS nasjonalitetField;

        /// <summary>
        /// A list, so several identifiers may be attached to one Pasient. The class neither sorts
        /// nor deduplicates them, and they are written in list order.
        /// </summary>
        private global::System.Collections.Generic.IList<KITH.Ident> idField;

        private KITH.Address adresseField;

        private global::System.Collections.Generic.IList<KITH.TeleCom> telekommunikasjonField;
        
        private System.Nullable<bool> frikortField;

        private KITH.Utlending utlendingField;

        private MedisinskInfo medisinskInfoField;

        /// <summary>
        /// A list of AnsvarligLege records. Resept.AnsvarligLege, by contrast, is a plain string,
        /// so the same element name carries a structured list in one contract and text in the
        /// other.
        /// </summary>
        private global::System.Collections.Generic.IList<AnsvarligLege> ansvarligLegeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Etternavn {
            get {
                return this.etternavnField;
            }
            set {
                this.etternavnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Mellomnavn {
            get {
                return this.mellomnavnField;
            }
            set {
                this.mellomnavnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Fornavn {
            get {
                return this.fornavnField;
            }
            set {
                this.fornavnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Fodseldato {
            get {
                return this.fodseldatoField;
            }
            set {
                this.fodseldatoField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CS Kjonn {
            get {
                return this.kjonnField;
            }
            set {
                this.kjonnField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CS Nasjonalitet {
            get {
                return this.nasjonalitetField;
            }
            set {
                this.nasjonalitetField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.Generic.IList<KITH.Ident> Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.Address Adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.Generic.IList<KITH.TeleCom> Telekommunikasjon {
            get {
                return this.telekommunikasjonField;
            }
            set {
                this.telekommunikasjonField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Frikort {
            get {
                return this.frikortField;
            }
            set {
                this.frikortField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.Utlending Utlending {
            get {
                return this.utlendingField;
            }
            set {
                this.utlendingField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public MedisinskInfo MedisinskInfo {
            get {
                return this.medisinskInfoField;
            }
            set {
                this.medisinskInfoField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.Generic.IList<AnsvarligLege> AnsvarligLege {
            get {
                return this.ansvarligLegeField;
            }
            set {
                this.ansvarligLegeField = value;
            }
        }
    }
    
    /// <summary>
    /// Adds one nesting level: the Maling list sits inside a MedisinskInfo element, which sits
    /// inside Pasient. An absent MedisinskInfo and a present one with a null Maling are two
    /// different shapes that a reader must handle.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="MedisinskInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class MedisinskInfo {
        
        private global::System.Collections.Generic.IList<Maling> malingField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.Generic.IList<Maling> Maling {
            get {
                return this.malingField;
            }
            set {
                this.malingField = value;
            }
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Maling", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class Maling {

        /// <summary>
        /// Elements go out as Tidsstempel, Type, Verdi. Type and Verdi are KITH types whose content
        /// is written by their own contracts.
        /// </summary>
        private KITH.CV typeField;

        private KITH.PQ verdiField;
        
        /// <summary>
        /// Non-nullable, so a Maling built without a Tidsstempel still sends DateTime.MinValue. A
        /// reader cannot tell unset from that value.
        /// </summary>
        private System.DateTime tidsstempelField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.PQ Verdi {
            get {
                return this.verdiField;
            }
            set {
                this.verdiField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Tidsstempel {
            get {
                return this.tidsstempelField;
            }
            set {
                this.tidsstempelField = value;
            }
        }
    }
    
    /// <summary>
    /// Element order is Etternavn, Fornavn, HprId, Rolle, Spesialitet. HprId is a plain string with
    /// no format check. Forskriver.HprId and HelfoSoknad.SokerHprId are separate strings, and
    /// nothing ties them to this one.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="AnsvarligLege", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class AnsvarligLege {
        
        private string hprIdField;
        
        private string fornavnField;
        
        private string etternavnField;

        private KITH.CV spesialitetField;

        private KITH.CS rolleField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string HprId {
            get {
                return this.hprIdField;
            }
            set {
                this.hprIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Fornavn {
            get {
                return this.fornavnField;
            }
            set {
                this.fornavnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Etternavn {
            get {
                return this.etternavnField;
            }
            set {
                this.etternavnField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Spesialitet {
            get {
                return this.spesialitetField;
            }
            set {
                this.spesialitetField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CS Rolle {
            get {
                return this.rolleField;
            }
            set {
                this.rolleField = value;
            }
        }
    }
    
    /// <summary>
    /// With 27 members, the element order is easy to misjudge. Ordinal sorting places
    /// Administrering before AkInformasjon ('d' before 'k'), ForrigeForskrivningsId before
    /// Forskriver ('r' before 's'), InstitueringsDato before InstituertAv, and RegistreringsType
    /// before RegistrertAv. The two pairs sharing a prefix separate at their tenth character, where
    /// 'i' sorts before 't'. None of these follows declaration order, so the peer's schema must use
    /// the ordinal sequence.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Resept", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class Resept {
        
        private string reseptIdField;
        
        private string forskrivningsIdField;
        
        /// <summary>
        /// ForskrivningsId and ForrigeForskrivningsId are independent strings. The class does not
        /// check that the second refers to any existing entry or that it differs from the first.
        /// </summary>
        private string forrigeForskrivningsIdField;
        
        private string vibStatusField;
        
        /// <summary>
        /// ReseptDokLegemiddel and ReseptDokHandelsvare are two separate byte-array wrappers.
        /// Either, both or neither may be set, because nothing here makes them exclusive. Each is
        /// written as its own element holding a Value child with base64 text.
        /// </summary>
        private ReseptDokLegemiddel reseptDokLegemiddelField;
        
        private ReseptDokHandelsvare reseptDokHandelsvareField;
        
        /// <summary>
        /// A plain string here, whereas Pasient.AnsvarligLege is a list of AnsvarligLege records.
        /// Copying between them needs an explicit mapping.
        /// </summary>
        private string ansvarligLegeField;
        
        private string instituertAvField;
        
        private System.Nullable<System.DateTime> institueringsDatoField;
        
        private SeponeringsInfomasjon seponeringsInfomasjonField;
        
        private string registreringsTypeField;
        
        private KITH.CV kortdoseField;
        
        private System.Nullable<System.DateTime> forskrivningsDatoField;
        
        private string varenavnField;
        
        private string styrkeField;
        
        private string legemiddelformField;
        
        /// <summary>
        /// Resept.Kladd and SeponeringsInfomasjon.Kladd are separate nullable flags, and setting
        /// one does not change the other.
        /// </summary>
        private System.Nullable<bool> kladdField;
        
        private string registrertAvField;
        
        private string signertAvField;
        
        /// <summary>
        /// Forskriver carries its own HprId and names. Nothing links it to the RegistrertAv or
        /// SignertAv strings on this Resept.
        /// </summary>
        private Forskriver forskriverField;
        
        private InteraksjonsInformasjon interaksjonsInformasjonField;
        
        /// <summary>
        /// VarselSlv and Administrering below are lists with no initializer. They are null on a new
        /// Resept, and on a deserialized one when the element was nil or missing.
        /// </summary>
        private global::System.Collections.Generic.IList<VarselSlv> varselSlvField;
        
        private string libIdField;
        
        private string begrunnelseReservasjonGeneriskBytteField;
        
        private global::System.Collections.Generic.IList<Administrering> administreringField;
        
        private System.Nullable<System.DateTime> godkjenningsDatoField;
        
        private AkInformasjon akInformasjonField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ReseptId {
            get {
                return this.reseptIdField;
            }
            set {
                this.reseptIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ForskrivningsId {
            get {
                return this.forskrivningsIdField;
            }
            set {
                this.forskrivningsIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ForrigeForskrivningsId {
            get {
                return this.forrigeForskrivningsIdField;
            }
            set {
                this.forrigeForskrivningsIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VibStatus {
            get {
                return this.vibStatusField;
            }
            set {
                this.vibStatusField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptDokLegemiddel ReseptDokLegemiddel {
            get {
                return this.reseptDokLegemiddelField;
            }
            set {
                this.reseptDokLegemiddelField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptDokHandelsvare ReseptDokHandelsvare {
            get {
                return this.reseptDokHandelsvareField;
            }
            set {
                this.reseptDokHandelsvareField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AnsvarligLege {
            get {
                return this.ansvarligLegeField;
            }
            set {
                this.ansvarligLegeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string InstituertAv {
            get {
                return this.instituertAvField;
            }
            set {
                this.instituertAvField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> InstitueringsDato {
            get {
                return this.institueringsDatoField;
            }
            set {
                this.institueringsDatoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public SeponeringsInfomasjon SeponeringsInfomasjon {
            get {
                return this.seponeringsInfomasjonField;
            }
            set {
                this.seponeringsInfomasjonField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistreringsType {
            get {
                return this.registreringsTypeField;
            }
            set {
                this.registreringsTypeField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Kortdose {
            get {
                return this.kortdoseField;
            }
            set {
                this.kortdoseField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ForskrivningsDato {
            get {
                return this.forskrivningsDatoField;
            }
            set {
                this.forskrivningsDatoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Varenavn {
            get {
                return this.varenavnField;
            }
            set {
                this.varenavnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Styrke {
            get {
                return this.styrkeField;
            }
            set {
                this.styrkeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Legemiddelform {
            get {
                return this.legemiddelformField;
            }
            set {
                this.legemiddelformField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Kladd {
            get {
                return this.kladdField;
            }
            set {
                this.kladdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistrertAv {
            get {
                return this.registrertAvField;
            }
            set {
                this.registrertAvField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SignertAv {
            get {
                return this.signertAvField;
            }
            set {
                this.signertAvField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Forskriver Forskriver {
            get {
                return this.forskriverField;
            }
            set {
                this.forskriverField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public InteraksjonsInformasjon InteraksjonsInformasjon {
            get {
                return this.interaksjonsInformasjonField;
            }
            set {
                this.interaksjonsInformasjonField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.Generic.IList<VarselSlv> VarselSlv {
            get {
                return this.varselSlvField;
            }
            set {
                this.varselSlvField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LibId {
            get {
                return this.libIdField;
            }
            set {
                this.libIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BegrunnelseReservasjonGeneriskBytte {
            get {
                return this.begrunnelseReservasjonGeneriskBytteField;
            }
            set {
                this.begrunnelseReservasjonGeneriskBytteField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.Generic.IList<Administrering> Administrering {
            get {
                return this.administreringField;
            }
            set {
                this.administreringField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> GodkjenningsDato {
            get {
                return this.godkjenningsDatoField;
            }
            set {
                this.godkjenningsDatoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public AkInformasjon AkInformasjon {
            get {
                return this.akInformasjonField;
            }
            set {
                this.akInformasjonField = value;
            }
        }
    }
    
    /// <summary>
    /// Wraps one byte array under the element name Value. ReseptDokHandelsvare and ReseptHistorikk
    /// have the same shape but different contract names. The types cannot be swapped in a message
    /// even though their members match.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ReseptDokLegemiddel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class ReseptDokLegemiddel {
        
        private byte[] valueField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <summary>
    /// The distinct contract name is the only thing separating this payload from
    /// ReseptDokLegemiddel on the wire, since both contain a single base64 Value element.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ReseptDokHandelsvare", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class ReseptDokHandelsvare {
        
        private byte[] valueField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <summary>
    /// Element order is Kladd, Seponeringsdato, Seponeringsgrunn, Seponeringstidspunkt, SeponertAv.
    /// All the Seponerings members come before SeponertAv because, after the shared prefix Seponer,
    /// 'i' sorts before 't'.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SeponeringsInfomasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class SeponeringsInfomasjon {
        
        private string seponertAvField;
        
        /// <summary>
        /// Seponeringstidspunkt and Seponeringsdato are both non-nullable, so both are always
        /// written, and an unset one goes out as DateTime.MinValue. Nothing keeps the two values in
        /// agreement, so a reader choosing one should not assume the other matches.
        /// </summary>
        private System.DateTime seponeringstidspunktField;
        
        private System.DateTime seponeringsdatoField;
        
        private string seponeringsgrunnField;
        
        private System.Nullable<bool> kladdField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SeponertAv {
            get {
                return this.seponertAvField;
            }
            set {
                this.seponertAvField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Seponeringstidspunkt {
            get {
                return this.seponeringstidspunktField;
            }
            set {
                this.seponeringstidspunktField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Seponeringsdato {
            get {
                return this.seponeringsdatoField;
            }
            set {
                this.seponeringsdatoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Seponeringsgrunn {
            get {
                return this.seponeringsgrunnField;
            }
            set {
                this.seponeringsgrunnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Kladd {
            get {
                return this.kladdField;
            }
            set {
                this.kladdField = value;
            }
        }
    }
    
    /// <summary>
    /// Element order is BrukerNavn, FullNavn, HprId. The three strings are independent and carry no
    /// format checks.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Forskriver", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class Forskriver {
        
        private string brukerNavnField;
        
        private string fullNavnField;
        
        private string hprIdField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BrukerNavn {
            get {
                return this.brukerNavnField;
            }
            set {
                this.brukerNavnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FullNavn {
            get {
                return this.fullNavnField;
            }
            set {
                this.fullNavnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string HprId {
            get {
                return this.hprIdField;
            }
            set {
                this.hprIdField = value;
            }
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="InteraksjonsInformasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class InteraksjonsInformasjon {
        
        /// <summary>
        /// Pairs a KITH.CS value with free text, written as InteraksjonsNiva and then Kommentar.
        /// Either may be null and is then written as nil.
        /// </summary>
        private KITH.CS interaksjonsNivaField;
        
        private string kommentarField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CS InteraksjonsNiva {
            get {
                return this.interaksjonsNivaField;
            }
            set {
                this.interaksjonsNivaField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Kommentar {
            get {
                return this.kommentarField;
            }
            set {
                this.kommentarField = value;
            }
        }
    }
    
    /// <summary>
    /// Elements go out as Overskrift, Type, Varseltekst, which places the KITH.CV Type between the
    /// two texts.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="VarselSlv", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class VarselSlv {
        
        private KITH.CV typeField;
        
        private string overskriftField;
        
        private string varseltekstField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Overskrift {
            get {
                return this.overskriftField;
            }
            set {
                this.overskriftField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Varseltekst {
            get {
                return this.varseltekstField;
            }
            set {
                this.varseltekstField = value;
            }
        }
    }
    
    /// <summary>
    /// Here Type is a plain string, unlike the KITH.CV Type of Maling and VarselSlv. The order is
    /// Dato then Type, and Dato always carries a value, which is DateTime.MinValue if unset.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Administrering", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class Administrering {
        
        private string typeField;
        
        private System.DateTime datoField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Dato {
            get {
                return this.datoField;
            }
            set {
                this.datoField = value;
            }
        }
    }
    
    /// <summary>
    /// Element order is DatoInrKontroll, DatoNesteDosekontroll, DatoNesteInrKontroll, Inr,
    /// InrMaximum, InrMinimum, Kommentar. Inr comes before InrMaximum because a prefix sorts first,
    /// and InrMaximum before InrMinimum because 'a' sorts before 'i'.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="AkInformasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class AkInformasjon {
        
        /// <summary>
        /// Inr is nullable, but InrMinimum and InrMaximum are plain decimals, so an unset bound
        /// goes out as 0. A reader cannot tell no bound from a bound of 0. Nothing relates the
        /// bounds to each other or to Inr; each is set and read on its own. For example, a new
        /// AkInformasjon with only Inr set serializes both bounds as 0, while every date member is
        /// written as nil.
        /// </summary>
        private System.Nullable<decimal> inrField;
        
        private System.Nullable<System.DateTime> datoInrKontrollField;
        
        private decimal inrMinimumField;
        
        private decimal inrMaximumField;
        
        private System.Nullable<System.DateTime> datoNesteInrKontrollField;
        
        private string kommentarField;
        
        private System.Nullable<System.DateTime> datoNesteDosekontrollField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Inr {
            get {
                return this.inrField;
            }
            set {
                this.inrField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoInrKontroll {
            get {
                return this.datoInrKontrollField;
            }
            set {
                this.datoInrKontrollField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InrMinimum {
            get {
                return this.inrMinimumField;
            }
            set {
                this.inrMinimumField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InrMaximum {
            get {
                return this.inrMaximumField;
            }
            set {
                this.inrMaximumField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoNesteInrKontroll {
            get {
                return this.datoNesteInrKontrollField;
            }
            set {
                this.datoNesteInrKontrollField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Kommentar {
            get {
                return this.kommentarField;
            }
            set {
                this.kommentarField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoNesteDosekontroll {
            get {
                return this.datoNesteDosekontrollField;
            }
            set {
                this.datoNesteDosekontrollField = value;
            }
        }
    }
    
    /// <summary>
    /// Another single-Value byte-array wrapper. ImportPasient holds exactly one of these, not a
    /// list.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ReseptHistorikk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class ReseptHistorikk {
        
        private byte[] valueField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <summary>
    /// Outermost container, holding a list of ImportPasient entries. A null list is written as nil
    /// and an empty one as an empty element. The entries keep their list order.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ImportPasientInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class ImportPasientInfo {
        
        private global::System.Collections.Generic.IList<ImportPasient> importPasientField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.Generic.IList<ImportPasient> ImportPasient {
            get {
                return this.importPasientField;
            }
            set {
                this.importPasientField = value;
            }
        }
    }
    
    /// <summary>
    /// Element order is AdditionalId, BrukerNavn, HerId, Passord. Every Les request inherits this
    /// through typeForesporsel, so a change here changes all of them at once.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LoginInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class LoginInfo {
        
        private string brukerNavnField;
        
        private string passordField;
        
        private string herIdField;

        private KITH.Ident additionalIdField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BrukerNavn {
            get {
                return this.brukerNavnField;
            }
            set {
                this.brukerNavnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Passord {
            get {
                return this.passordField;
            }
            set {
                this.passordField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string HerId {
            get {
                return this.herIdField;
            }
            set {
                this.herIdField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.Ident AdditionalId {
            get {
                return this.additionalIdField;
            }
            set {
                this.additionalIdField = value;
            }
        }
    }
    
    /// <comentario>
    /// 
    /// Type forespørsel som benyttes for å lese CAVE
    /// 
    /// </comentario>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LesCave", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class LesCave : typeForesporsel {
        
        /// <summary>
        /// LesCave derives from typeForesporsel, so the serializer writes the base member LoginInfo
        /// first and then Pasient. Base-class members always precede derived ones, whatever their
        /// names.
        /// </summary>
        private Pasient pasientField;
        
        /// <comentario>
        /// 
        /// Pasientinformasjon
        /// 
        /// </comentario>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
    }
    
    /// <summary>
    /// Base of LesCave, LesAntallMeldingerForSignering, LesSisteVibCaveOppdatering, LesVarslinger
    /// and LesTakst, supplying the LoginInfo that each carries. DataContractSerializer requires the
    /// base of a data contract to be a data contract too, which this attribute provides. If a
    /// member is declared as typeForesporsel but holds a derived instance, that derived type must
    /// also be registered as a known type, and these attributes do not register it.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="typeForesporsel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class typeForesporsel {
        
        private LoginInfo loginInfoField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public LoginInfo LoginInfo {
            get {
                return this.loginInfoField;
            }
            set {
                this.loginInfoField = value;
            }
        }
    }
    
    /// <summary>
    /// Written as the typeSvar members Feilmelding, InternFeilmelding, Returkode, followed by this
    /// class's SisteCaveOppdatering, SisteOppdateringMax, SisteTakstOppdatering,
    /// SisteVibOppdatering.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LesSisteVibCaveOppdateringSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class LesSisteVibCaveOppdateringSvar : typeSvar {
        
        private System.Nullable<System.DateTime> sisteVibOppdateringField;
        
        private System.Nullable<System.DateTime> sisteCaveOppdateringField;
        
        private System.Nullable<System.DateTime> sisteTakstOppdateringField;

        /// <summary>
        /// SisteOppdateringMax is a stored value like the other three. Nothing here computes it
        /// from them, so whoever fills the response sets it independently.
        /// </summary>
        private System.Nullable<System.DateTime> sisteOppdateringMaxField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteVibOppdatering {
            get {
                return this.sisteVibOppdateringField;
            }
            set {
                this.sisteVibOppdateringField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteCaveOppdatering {
            get {
                return this.sisteCaveOppdateringField;
            }
            set {
                this.sisteCaveOppdateringField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteTakstOppdatering {
            get {
                return this.sisteTakstOppdateringField;
            }
            set {
                this.sisteTakstOppdateringField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteOppdateringMax {
            get {
                return this.sisteOppdateringMaxField;
            }
            set {
                this.sisteOppdateringMaxField = value;
            }
        }
    }
    
    /// <summary>
    /// Base of LesSisteVibCaveOppdateringSvar, LesAntallMeldingerForSigneringSvar, LesCaveSvar and
    /// LesVarslingerSvar. Its three members are written ahead of each derived response's own
    /// members.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="typeSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class typeSvar : IEpjApiWebServiceSvar {
        
        /// <summary>
        /// Nullable, so a response may carry no return code at all, and null is sent as nil. The
        /// class attaches no meaning to particular values.
        /// </summary>
        private System.Nullable<int> returkodeField;
        
        private string feilmeldingField;
        
        /// <summary>
        /// Feilmelding and InternFeilmelding are separate strings, and nothing fills one from the
        /// other.
        /// </summary>
        private string internFeilmeldingField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Returkode {
            get {
                return this.returkodeField;
            }
            set {
                this.returkodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Feilmelding {
            get {
                return this.feilmeldingField;
            }
            set {
                this.feilmeldingField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string InternFeilmelding {
            get {
                return this.internFeilmeldingField;
            }
            set {
                this.internFeilmeldingField = value;
            }
        }
    }
    
    /// <comentario>
    /// 
    /// Type forespørsel som benyttes for å hente antall meldinger for signering
    /// 
    /// </comentario>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LesAntallMeldingerForSignering", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class LesAntallMeldingerForSignering : typeForesporsel {
    }
    
    /// <summary>
    /// AntallM1 and AntallM5 are plain ints, so they default to 0 and are always written. A
    /// response whose counts were never filled reads the same as one reporting zero.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LesAntallMeldingerForSigneringSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class LesAntallMeldingerForSigneringSvar : typeSvar {
        
        private int antallM1Field;
        
        private int antallM5Field;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AntallM1 {
            get {
                return this.antallM1Field;
            }
            set {
                this.antallM1Field = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AntallM5 {
            get {
                return this.antallM5Field;
            }
            set {
                this.antallM5Field = value;
            }
        }
    }
    
    /// <comentario>
    /// 
    /// Type forespørsel som sjekker når det sist er gjort oppdatering i epjen (når det gjelder VIB/CAVE/PrisAlgoritme)
    /// 
    /// </comentario>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LesSisteVibCaveOppdatering", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class LesSisteVibCaveOppdatering : typeForesporsel {
        
        /// <summary>
        /// As in LesCave, the inherited LoginInfo is written before Pasient.
        /// </summary>
        private Pasient pasientField;
        
        /// <comentario>
        /// 
        /// Pasientinformasjon
        /// 
        /// </comentario>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
    }
    
    /// <summary>
    /// Reuses the CAVE type from ImportPasient, so its element order and null rules are the same.
    /// The CAVE list follows the three typeSvar members.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LesCaveSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class LesCaveSvar : typeSvar {
        
        private global::System.Collections.Generic.IList<CAVE> cAVEField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.Generic.IList<CAVE> CAVE {
            get {
                return this.cAVEField;
            }
            set {
                this.cAVEField = value;
            }
        }
    }
    
    /// <comentario>
    /// 
    /// Type forespørsel som brukes for å hente varslinger
    /// 
    /// </comentario>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LesVarslinger", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class LesVarslinger : typeForesporsel {
    }
    
    /// <summary>
    /// The Varsling list follows the typeSvar members. Null and empty lists are written
    /// differently, as with every list here.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LesVarslingerSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class LesVarslingerSvar : typeSvar {
        
        private global::System.Collections.Generic.IList<Varsling> varslingField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.Generic.IList<Varsling> Varsling {
            get {
                return this.varslingField;
            }
            set {
                this.varslingField = value;
            }
        }
    }

    /// <summary>
    /// Element order is Avsender, Melding, Pasient, VarslingId. Each Varsling embeds a full
    /// Pasient, so changes to Pasient also reach this contract.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Varsling", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class Varsling {
        
        private string varslingIdField;

        private Pasient pasientField;

        private string meldingField;
        
        private string avsenderField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VarslingId {
            get {
                return this.varslingIdField;
            }
            set {
                this.varslingIdField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Avsender {
            get {
                return this.avsenderField;
            }
            set {
                this.avsenderField = value;
            }
        }
    }
    
    /// <comentario>
    /// 
    /// Type forespørsel som henter en takst.
    /// 
    /// </comentario>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LesTakst", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class LesTakst : typeForesporsel {
        
        private Pasient pasientField;
        
        /// <summary>
        /// Unlike most dates in these contracts, Dato here is not nullable. A LesTakst sent without
        /// it carries DateTime.MinValue. Written order is LoginInfo, then Dato, then Pasient.
        /// </summary>
        private System.DateTime datoField;
        
        /// <comentario>
        /// 
        /// Pasientinformasjon
        /// 
        /// </comentario>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Dato {
            get {
                return this.datoField;
            }
            set {
                this.datoField = value;
            }
        }
    }
    
    /// <summary>
    /// Element order is TakstId, TakstNavn, Tidspunkt. Tidspunkt is non-nullable and goes out as
    /// DateTime.MinValue when unset.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Takst", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class Takst {
        
        private string takstNavnField;
        
        private string takstIdField;
        
        private System.DateTime tidspunktField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TakstNavn {
            get {
                return this.takstNavnField;
            }
            set {
                this.takstNavnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TakstId {
            get {
                return this.takstIdField;
            }
            set {
                this.takstIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Tidspunkt {
            get {
                return this.tidspunktField;
            }
            set {
                this.tidspunktField = value;
            }
        }
    }
}
