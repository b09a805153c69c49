/*
 * Defines the data contracts that DataContractSerializer maps to and from the messages of one
 * dated interface version, and does no processing of its own. The Les request classes derive from
 * typeForesporsel, so each carries LoginInfo ahead of its own members. The Svar reply classes
 * derive from typeSvar, so each carries a return code and two error texts ahead of its members.
 * Larger payloads nest: ImportPasientInfo holds ImportPasient entries, and each of those holds a
 * Pasient, Resept entries, CAVE entries and history blobs, while several requests and replies
 * reuse Pasient, Resept and CAVE. Every class only keeps private fields behind get/set properties,
 * so values are stored and returned exactly as given, with no validation and no copying. Element
 * names and their order come from the contract names and the property names.
 */
namespace FM.Core.AppServer.WebServices.V2016_08_23 {
    using System.Runtime.Serialization;
    using System;
    using FM.Core.AppServer.WebServices.V2017_06_13.KITH;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LegemiddelMerkevare", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class LegemiddelMerkevare {
        
        /// <summary>
        /// Members carry [DataMember] with no Order, so DataContractSerializer writes and expects
        /// them in alphabetical order of their names, not in declaration order. Renaming a property
        /// changes both its element name and its position in the message.
        /// </summary>
        private string LegemiddelIdField;
        
        /// <summary>
        /// LegemiddelNavn is stored as given, with no trimming or length check. A null value goes
        /// out as a nil element because DataMember leaves EmitDefaultValue at true, and an absent
        /// element on input leaves the field null, since no constructor sets a default.
        /// </summary>
        private string LegemiddelNavnField;
        
        /// <summary>
        /// The ATC code is held directly as a CV here. CAVE instead reaches its ATC code through
        /// the ATC wrapper, so in that message the same kind of code sits one element deeper.
        /// </summary>
        private CV ATCKodeField;

        /// <summary>
        /// The IList is exchanged as a repeated element list. A null list is a different state from
        /// an empty one: it is written as a nil element rather than as an empty one.
        /// </summary>
        private System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2016_08_23.Virkestoff> VirkestoffField;
        
        /// <summary>
        /// The contract Name and Namespace on the class decide the element names on the wire, not
        /// the C# class name. A change to either breaks compatibility with the other party of the
        /// interface.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegemiddelId {
            // Worked order for this class: the names sort as ATCKode, LegemiddelId,
            // LegemiddelNavn, Virkestoff. LegemiddelId, declared first, is therefore written
            // second, after the ATCKode element. The DebuggerStepThrough attribute makes the
            // debugger step over this accessor and the others in this file.
            get {
                return this.LegemiddelIdField;
            }
            set {
                this.LegemiddelIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegemiddelNavn {
            get {
                return this.LegemiddelNavnField;
            }
            set {
                this.LegemiddelNavnField = value;
            }
        }
        
        /// <summary>
        /// Because its name sorts first, ATCKode is the first child element of LegemiddelMerkevare
        /// on the wire, even though it is declared third. Renaming it, for example to a name
        /// starting with W, would move it behind Virkestoff.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV ATCKode {
            get {
                return this.ATCKodeField;
            }
            set {
                this.ATCKodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2016_08_23.Virkestoff> Virkestoff {
            get {
                return this.VirkestoffField;
            }
            set {
                // The setter keeps the caller's list reference, not a copy. Adding to or removing
                // from that list elsewhere after assignment changes what this object holds and
                // what is serialized afterwards.
                this.VirkestoffField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ATC", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class ATC {

        /// <summary>
        /// This holds a single code and nothing else. CAVE.ATC uses this wrapper instead of a bare
        /// CV, so the message keeps an extra nesting level that must be preserved.
        /// </summary>
        private CV ATCKodeField;

        /// <summary>
        /// ATCKode is the only member of ATC. A null ATCKode still produces an ATC element
        /// containing a nil child, while a null ATC on CAVE produces a nil ATC element, so the two
        /// empty states look different on the wire.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV ATCKode {
            get {
                return this.ATCKodeField;
            }
            set {
                this.ATCKodeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CAVE", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class CAVE {
        
        /// <summary>
        /// CAVE points to its substance through three separate members: LegemiddelMerkevare,
        /// Virkestoff and ATC. Nothing here forces exactly one of them to be set, so readers must
        /// allow any of them to be null.
        /// </summary>
        private string CAVEIdField;
        
        /// <summary>
        /// The nullable bools in this class are written as nil when null, so "unknown" stays
        /// distinct from false on the wire.
        /// </summary>
        private bool? HjelpestoffReaksjonField;
        
        /// <summary>
        /// With alphabetical ordering, CAVE's members are written starting with ATC, then CAVEId,
        /// then GrunnlagForCAVE, and they end with Virkestoff. GrunnlagForCAVE therefore comes
        /// before HjelpestoffReaksjon although it is declared after it.
        /// </summary>
        private string GrunnlagForCAVEField;
        
        /// <summary>
        /// DateTime is not nullable here, so this member is always serialized. A value that was
        /// never set goes out as DateTime.MinValue, and a missing element deserializes to that same
        /// value.
        /// </summary>
        private System.DateTime RegisteringsDatoField;
        
        /// <summary>
        /// Signatur is a free string. Nothing here ties it to RegisteringsDato or requires the two
        /// to be set together, so a signed entry can carry an unset date and the reverse.
        /// </summary>
        private string SignaturField;
        
        /// <summary>
        /// A null Innaktiv is neither true nor false, so the form of the test matters. Innaktiv ==
        /// true yields false for null and so treats unknown like active, while Innaktiv != false
        /// yields true for null and so treats unknown like inactive.
        /// </summary>
        private bool? InnaktivField;
        
        /// <summary>
        /// LegemiddelMerkevare carries its own Virkestoff list. A CAVE can therefore name
        /// substances both through this member and through its direct Virkestoff member, and
        /// nothing here checks that the two agree.
        /// </summary>
        private LegemiddelMerkevare LegemiddelMerkevareField;
        
        private Virkestoff VirkestoffField;
        
        private ATC ATCField;
        
        /// <summary>
        /// Reaksjon and Kilde are both CV values that differ only by member name. Assigning one
        /// where the other was meant compiles and serializes without any error.
        /// </summary>
        private CV ReaksjonField;
        
        private CV KildeField;
        
        /// <summary>
        /// CAVEId is written second, right after ATC, because C-A sorts just behind A-T-C. It is a
        /// plain string with no uniqueness check across the entries of a CAVE list.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CAVEId {
            get {
                return this.CAVEIdField;
            }
            set {
                this.CAVEIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? HjelpestoffReaksjon {
            get {
                return this.HjelpestoffReaksjonField;
            }
            set {
                this.HjelpestoffReaksjonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GrunnlagForCAVE {
            get {
                return this.GrunnlagForCAVEField;
            }
            set {
                this.GrunnlagForCAVEField = value;
            }
        }
        
        /// <summary>
        /// DataContractSerializer keeps DateTime.Kind. A Local value is written with an offset,
        /// while an Unspecified one is written without an offset. The other side may read the same
        /// instant differently depending on which Kind is used.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RegisteringsDato {
            // The getter returns the stored value unchanged, including its Kind. Any conversion to
            // UTC or local time has to be done by the caller before the value is set.
            get {
                return this.RegisteringsDatoField;
            }
            set {
                this.RegisteringsDatoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Signatur {
            get {
                return this.SignaturField;
            }
            set {
                this.SignaturField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? Innaktiv {
            get {
                return this.InnaktivField;
            }
            set {
                this.InnaktivField = value;
            }
        }
        
        /// <summary>
        /// A non-null LegemiddelMerkevare is written in full, including its Virkestoff list, inside
        /// the CAVE element. A large nested list therefore enlarges every CAVE that carries it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LegemiddelMerkevare LegemiddelMerkevare {
            get {
                return this.LegemiddelMerkevareField;
            }
            set {
                this.LegemiddelMerkevareField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Virkestoff Virkestoff {
            get {
                return this.VirkestoffField;
            }
            set {
                this.VirkestoffField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ATC ATC {
            get {
                return this.ATCField;
            }
            set {
                this.ATCField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV Reaksjon {
            get {
                return this.ReaksjonField;
            }
            set {
                this.ReaksjonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV Kilde {
            get {
                return this.KildeField;
            }
            set {
                this.KildeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "StruktutertReseptHistorikk", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class StruktutertReseptHistorikk
    {
        /// <summary>
        /// The contract Name is spelled exactly as the class is. Correcting the spelling in either
        /// place changes the wire name.
        /// </summary>
        private string LibIdField;

        /// <summary>
        /// ReseptType is stored independently of the Resept bytes. Nothing here checks that the
        /// type string matches what the bytes contain.
        /// </summary>
        private string ReseptTypeField;

        /// <summary>
        /// The serializer carries byte[] as base64 text. This property holds the decoded bytes, and
        /// their content is opaque to this type.
        /// </summary>
        private byte[] ReseptField;

        /// <summary>
        /// The members go out as LibId, Resept, ReseptType. Here that happens to match the
        /// declaration order, because the names already sort that way.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LibId
        {
            get
            {
                return this.LibIdField;
            }
            set
            {
                this.LibIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReseptType
        {
            get
            {
                return this.ReseptTypeField;
            }
            set
            {
                this.ReseptTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Resept
        {
            get
            {
                return this.ReseptField;
            }
            set
            {
                // The array is stored by reference, so changing its contents after assignment
                // changes what is serialized. A null array is written as nil, an empty array as an
                // empty element, and a three-byte array {1, 2, 3} as the base64 text AQID.
                this.ReseptField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Legemiddel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class Legemiddel {
        
        /// <summary>
        /// Despite the B64 suffix, these are byte[] members. The serializer does the base64
        /// conversion on the wire, so callers store the raw bytes and must not encode them again.
        /// </summary>
        private byte[] LegemiddelMerkevareB64Field;
        
        /// <summary>
        /// The two blobs are independent: either, both or neither may be set, and nothing here
        /// relates one to the other.
        /// </summary>
        private byte[] LegemiddelblandingB64Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LegemiddelMerkevareB64 {
            get {
                return this.LegemiddelMerkevareB64Field;
            }
            set {
                // Base64 takes four characters for every three bytes and pads the last group. A
                // four-byte value therefore becomes eight characters on the wire, and a null array
                // becomes a nil element rather than an empty string.
                this.LegemiddelMerkevareB64Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LegemiddelblandingB64 {
            get {
                return this.LegemiddelblandingB64Field;
            }
            set {
                this.LegemiddelblandingB64Field = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Naringsmiddel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class Naringsmiddel {

        /// <summary>
        /// ProduktGruppe is the only member of Naringsmiddel. An instance whose ProduktGruppe is
        /// null still appears as a Naringsmiddel element with a single nil child, unlike a null
        /// Naringsmiddel on HelfoSoknad.
        /// </summary>
        private CV ProduktGruppeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV ProduktGruppe {
            get {
                return this.ProduktGruppeField;
            }
            set {
                this.ProduktGruppeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HelfoSoknad", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class HelfoSoknad {
        
        /// <summary>
        /// HelfoSoknad can carry both Legemiddel and Naringsmiddel. Nothing in the type makes the
        /// two exclusive, so either, both or neither may be null.
        /// </summary>
        private string SokerHprIdField;
        
        /// <summary>
        /// SokerNavn is stored apart from SokerHprId, and nothing checks that the name and the
        /// identifier belong together.
        /// </summary>
        private string SokerNavnField;
        
        /// <summary>
        /// RefHjemmel and RefKode are both CV values that differ only by member name. Each may be
        /// null on its own.
        /// </summary>
        private CV RefHjemmelField;
        
        private CV RefKodeField;
        
        /// <summary>
        /// Sorted, the members run DatoInnvilget, GyldigTil, Legemiddel, Naringsmiddel, then the
        /// two Ref codes and the two Soker strings. The dates open the element even though they are
        /// declared last.
        /// </summary>
        private Legemiddel LegemiddelField;
        
        private Naringsmiddel NaringsmiddelField;
        
        /// <summary>
        /// A null DatoInnvilget or GyldigTil is written as nil. This keeps "no date" distinct from
        /// DateTime.MinValue, unlike the non-nullable dates elsewhere in this file.
        /// </summary>
        private System.DateTime? DatoInnvilgetField;
        
        /// <summary>
        /// Nothing checks that GyldigTil is later than DatoInnvilget. A reversed pair round-trips
        /// unchanged, and GyldigTil may be set while DatoInnvilget stays null.
        /// </summary>
        private System.DateTime? GyldigTilField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SokerHprId {
            get {
                return this.SokerHprIdField;
            }
            set {
                this.SokerHprIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SokerNavn {
            get {
                return this.SokerNavnField;
            }
            set {
                this.SokerNavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV RefHjemmel {
            get {
                return this.RefHjemmelField;
            }
            set {
                this.RefHjemmelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV RefKode {
            get {
                return this.RefKodeField;
            }
            set {
                this.RefKodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Legemiddel Legemiddel {
            get {
                return this.LegemiddelField;
            }
            set {
                this.LegemiddelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Naringsmiddel Naringsmiddel {
            get {
                return this.NaringsmiddelField;
            }
            set {
                this.NaringsmiddelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? DatoInnvilget {
            get {
                return this.DatoInnvilgetField;
            }
            set {
                // The setter stores the value with its time part and Kind intact. Nothing here
                // truncates it to a calendar date.
                this.DatoInnvilgetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? GyldigTil {
            get {
                return this.GyldigTilField;
            }
            set {
                this.GyldigTilField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportPasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class ImportPasient {
        
        /// <summary>
        /// ImportPasient is one patient together with all of that patient's related data. Each list
        /// may arrive null, empty or filled, and readers must handle all three cases.
        /// </summary>
        private Pasient PasientField;
        
        /// <summary>
        /// Each Resept in this list is written in full, including its byte documents and nested
        /// lists. The size of the import grows with every prescription added.
        /// </summary>
        private System.Collections.Generic.IList<Resept> ReseptField;
        
        /// <summary>
        /// ReseptHistorikk is a single wrapper around a byte blob, while StruktutertReseptHistorikk
        /// is a list. Both can be present in the same import.
        /// </summary>
        private ReseptHistorikk ReseptHistorikkField;
        
        /// <summary>
        /// The CAVE entries sit beside the Pasient rather than inside it. Being in the same
        /// ImportPasient is the only link between an entry and the patient.
        /// </summary>
        private System.Collections.Generic.IList<CAVE> CAVEField;

        /// <summary>
        /// Each entry has its own LibId. Nothing here matches those values against the LibId values
        /// in the Resept list of the same import.
        /// </summary>
        private System.Collections.Generic.IList<StruktutertReseptHistorikk> StruktutertReseptHistorikkField;

        /// <summary>
        /// HelfoSoknad entries carry no key that links them to Resept entries in the same import.
        /// Any pairing between them has to be worked out by the reader.
        /// </summary>
        private System.Collections.Generic.IList<HelfoSoknad> HelfoSoknadField;

        /// <summary>
        /// This is nullable, so an unset value is sent as nil, not as false.
        /// </summary>
        private bool? SamtykkeM96Field;
        
        /// <summary>
        /// Wire order for an ImportPasient is CAVE, HelfoSoknad, Pasient, Resept, ReseptHistorikk,
        /// SamtykkeM96, StruktutertReseptHistorikk. The CAVE and HelfoSoknad lists therefore arrive
        /// before the patient they belong to, so a streaming reader sees them first.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.PasientField;
            }
            set {
                this.PasientField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Resept> Resept {
            get {
                return this.ReseptField;
            }
            set {
                this.ReseptField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptHistorikk ReseptHistorikk {
            get {
                return this.ReseptHistorikkField;
            }
            set {
                this.ReseptHistorikkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<CAVE> CAVE {
            get {
                return this.CAVEField;
            }
            set {
                this.CAVEField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<StruktutertReseptHistorikk> StruktutertReseptHistorikk
        {
            get
            {
                return this.StruktutertReseptHistorikkField;
            }
            set
            {
                this.StruktutertReseptHistorikkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<HelfoSoknad> HelfoSoknad {
            get {
                return this.HelfoSoknadField;
            }
            set {
                this.HelfoSoknadField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? SamtykkeM96 {
            get {
                return this.SamtykkeM96Field;
            }
            set {
                this.SamtykkeM96Field = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Pasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class Pasient {
        
        /// <summary>
        /// Although declared first, Etternavn is written third, after Adresse and AnsvarligLege,
        /// because the serializer sorts member names alphabetically.
        /// </summary>
        private string EtternavnField;
        
        /// <summary>
        /// Mellomnavn falls between MedisinskInfo and Nasjonalitet on the wire, well away from
        /// Fornavn and Etternavn. The three name parts do not appear side by side in the raw
        /// message.
        /// </summary>
        private string MellomnavnField;
        
        private string FornavnField;

        /// <summary>
        /// Fodseldato is nullable, so a patient without a birth date round-trips as nil instead of
        /// DateTime.MinValue.
        /// </summary>
        private System.DateTime? FodseldatoField;
        
        private CS KjonnField;
        
        private CS NasjonalitetField;
        
        /// <summary>
        /// Id is a list, so one patient can carry several identifiers. No ordering or uniqueness is
        /// enforced here.
        /// </summary>
        private System.Collections.Generic.IList<Ident> IdField;
        
        /// <summary>
        /// A patient holds a single Address, whereas Telekommunikasjon is a list. A second address
        /// cannot be carried in this contract.
        /// </summary>
        private Address AdresseField;
        
        private System.Collections.Generic.IList<TeleCom> TelekommunikasjonField;
        
        /// <summary>
        /// Frikort is nullable, so an unknown value goes out as nil. A reader must not collapse it
        /// to false.
        /// </summary>
        private bool? FrikortField;
        
        private Utlending UtlendingField;
        
        /// <summary>
        /// MedisinskInfo only wraps a list, so a patient with no measurements may show a nil
        /// MedisinskInfo, or a MedisinskInfo whose Maling list is nil or empty. Readers have to
        /// check both levels.
        /// </summary>
        private MedisinskInfo MedisinskInfoField;
        
        /// <summary>
        /// This list uses the AnsvarligLege class, whereas Resept.AnsvarligLege is only a string.
        /// The two members share a name but not a type.
        /// </summary>
        private System.Collections.Generic.IList<AnsvarligLege> AnsvarligLegeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Etternavn {
            get {
                return this.EtternavnField;
            }
            set {
                this.EtternavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mellomnavn {
            get {
                return this.MellomnavnField;
            }
            set {
                this.MellomnavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fornavn {
            get {
                return this.FornavnField;
            }
            set {
                this.FornavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? Fodseldato {
            get {
                return this.FodseldatoField;
            }
            set {
                // The stored DateTime keeps whatever time part and Kind it was given. A birth date
                // set with a time of day is serialized with that time.
                this.FodseldatoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS Kjonn {
            get {
                return this.KjonnField;
            }
            set {
                this.KjonnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS Nasjonalitet {
            get {
                return this.NasjonalitetField;
            }
            set {
                this.NasjonalitetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Ident> Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Address Adresse {
            get {
                return this.AdresseField;
            }
            set {
                this.AdresseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<TeleCom> Telekommunikasjon {
            get {
                return this.TelekommunikasjonField;
            }
            set {
                this.TelekommunikasjonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? Frikort {
            get {
                return this.FrikortField;
            }
            set {
                this.FrikortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Utlending Utlending {
            get {
                return this.UtlendingField;
            }
            set {
                this.UtlendingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MedisinskInfo MedisinskInfo {
            get {
                return this.MedisinskInfoField;
            }
            set {
                this.MedisinskInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<AnsvarligLege> AnsvarligLege {
            get {
                return this.AnsvarligLegeField;
            }
            set {
                this.AnsvarligLegeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MedisinskInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class MedisinskInfo {
        
        /// <summary>
        /// This list is the only content of MedisinskInfo, so the class adds one container element
        /// between Pasient and the measurements.
        /// </summary>
        private System.Collections.Generic.IList<Maling> MalingField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Maling> Maling {
            get {
                return this.MalingField;
            }
            set {
                this.MalingField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Maling", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class Maling {
        
        private CV TypeField;
        
        private PQ VerdiField;
        
        /// <summary>
        /// Tidsstempel is not nullable, so every measurement carries a timestamp. An unset one is
        /// sent as DateTime.MinValue.
        /// </summary>
        private System.DateTime TidsstempelField;
        
        /// <summary>
        /// Members are written Tidsstempel, Type, Verdi, so the timestamp element comes before the
        /// coded type and the value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PQ Verdi {
            get {
                return this.VerdiField;
            }
            set {
                this.VerdiField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Tidsstempel {
            get {
                return this.TidsstempelField;
            }
            set {
                this.TidsstempelField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnsvarligLege", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class AnsvarligLege {
        
        /// <summary>
        /// HprId is a free string with no format or length check. Nothing ties it to the HprId on a
        /// Resept's Forskriver.
        /// </summary>
        private string HprIdField;
        
        private string FornavnField;
        
        private string EtternavnField;
        
        /// <summary>
        /// Spesialitet is a CV, while Rolle is a CS, so the two coded members of AnsvarligLege use
        /// different code types. Swapping their values does not compile.
        /// </summary>
        private CV SpesialitetField;
        
        private CS RolleField;
        
        /// <summary>
        /// Wire order is Etternavn, Fornavn, HprId, Rolle, Spesialitet, so the surname comes before
        /// the given name, unlike in Pasient, where Adresse and AnsvarligLege come first.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HprId {
            get {
                return this.HprIdField;
            }
            set {
                this.HprIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fornavn {
            get {
                return this.FornavnField;
            }
            set {
                this.FornavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Etternavn {
            get {
                return this.EtternavnField;
            }
            set {
                this.EtternavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV Spesialitet {
            get {
                return this.SpesialitetField;
            }
            set {
                this.SpesialitetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS Rolle {
            get {
                return this.RolleField;
            }
            set {
                this.RolleField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Resept", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class Resept {
        
        /// <summary>
        /// Resept has many members, all optional except that none can be enforced as required.
        /// DataMember has IsRequired left at false, so any missing element simply stays at its
        /// default.
        /// </summary>
        private string ReseptIdField;
        
        /// <summary>
        /// ReseptId and ForskrivningsId are separate identifiers on the same prescription. Nothing
        /// here requires either one to be set or keeps the two in step.
        /// </summary>
        private string ForskrivningsIdField;
        
        /// <summary>
        /// ForrigeForskrivningsId links to an earlier prescription identifier. It is a plain
        /// string, and nothing here checks that the target exists.
        /// </summary>
        private string ForrigeForskrivningsIdField;
        
        /// <summary>
        /// VibStatus is a plain string with no enumeration behind it. Any text, including a status
        /// the reader does not know, round-trips unchanged.
        /// </summary>
        private string VibStatusField;
        
        /// <summary>
        /// ReseptDokLegemiddel and ReseptDokHandelsvare are separate byte wrappers. Both members
        /// can be set or null independently.
        /// </summary>
        private ReseptDokLegemiddel ReseptDokLegemiddelField;
        
        private ReseptDokHandelsvare ReseptDokHandelsvareField;
        
        /// <summary>
        /// This is a plain string, not the AnsvarligLege type used in Pasient.
        /// </summary>
        private string AnsvarligLegeField;
        
        /// <summary>
        /// InstituertAv and InstitueringsDato are independent. A name with a null date, or a date
        /// with no name, both serialize without error.
        /// </summary>
        private string InstituertAvField;
        
        private System.DateTime? InstitueringsDatoField;
        
        /// <summary>
        /// The contract name keeps the spelling Infomasjon, and the property and element use it
        /// too. Changing that spelling in any of these places changes the wire name.
        /// </summary>
        private SeponeringsInfomasjon SeponeringsInfomasjonField;
        
        /// <summary>
        /// RegistreringsType is a free string, and no set of allowed values is enforced here.
        /// </summary>
        private string RegistreringsTypeField;
        
        private CV KortdoseField;
        
        /// <summary>
        /// ForskrivningsDato, InstitueringsDato and GodkjenningsDato are all nullable, unlike
        /// Seponeringsdato inside SeponeringsInfomasjon. Each of them may be absent on its own.
        /// </summary>
        private System.DateTime? ForskrivningsDatoField;
        
        /// <summary>
        /// Varenavn, Styrke and Legemiddelform are free text kept apart from the ReseptDok byte
        /// documents. Nothing checks them against what those documents contain.
        /// </summary>
        private string VarenavnField;
        
        private string StyrkeField;
        
        private string LegemiddelformField;
        
        /// <summary>
        /// Kladd is nullable. Null, false and true are three distinct values on the wire.
        /// </summary>
        private bool? KladdField;
        
        /// <summary>
        /// RegistrertAv and SignertAv are plain strings, separate from the structured Forskriver.
        /// The three can hold different values, and nothing here reconciles them.
        /// </summary>
        private string RegistrertAvField;
        
        private string SignertAvField;
        
        private Forskriver ForskriverField;
        
        /// <summary>
        /// A prescription carries at most one InteraksjonsInformasjon, not a list of them.
        /// </summary>
        private InteraksjonsInformasjon InteraksjonsInformasjonField;
        
        private System.Collections.Generic.IList<VarselSlv> VarselSlvField;
        
        /// <summary>
        /// LibId here and LibId on StruktutertReseptHistorikk are both plain strings. Any matching
        /// between them is left to the caller.
        /// </summary>
        private string LibIdField;

        /// <summary>
        /// The element name comes from the property, BegrunnelseReservasjonGeneriskBytte, not from
        /// this field name. Renaming the field alone does not affect the message.
        /// </summary>
        private string BegrunnelseReservasjonGeneriskByttekField;
       
        /// <summary>
        /// Administrering is a list, and each entry always carries a date. The list itself may
        /// still be null or empty, and the two cases differ on the wire.
        /// </summary>
        private System.Collections.Generic.IList<Administrering> AdministreringField;
        
        private System.DateTime? GodkjenningsDatoField;
        
        /// <summary>
        /// Sorted by name, ReseptId is written after RegistrertAv and both ReseptDok members.
        /// Administrering and AnsvarligLege open the Resept element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReseptId {
            get {
                return this.ReseptIdField;
            }
            set {
                this.ReseptIdField = value;
            }
        }
        
        /// <summary>
        /// ForrigeForskrivningsId sorts ahead of ForskrivningsId. Forskriver falls between the two,
        /// because at the ninth letter e sorts before n.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ForskrivningsId {
            get {
                return this.ForskrivningsIdField;
            }
            set {
                this.ForskrivningsIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ForrigeForskrivningsId {
            get {
                return this.ForrigeForskrivningsIdField;
            }
            set {
                this.ForrigeForskrivningsIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VibStatus {
            get {
                return this.VibStatusField;
            }
            set {
                this.VibStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptDokLegemiddel ReseptDokLegemiddel {
            get {
                return this.ReseptDokLegemiddelField;
            }
            set {
                this.ReseptDokLegemiddelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptDokHandelsvare ReseptDokHandelsvare
        {
            get
            {
                return this.ReseptDokHandelsvareField;
            }
            set
            {
                this.ReseptDokHandelsvareField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnsvarligLege {
            get {
                return this.AnsvarligLegeField;
            }
            set {
                this.AnsvarligLegeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InstituertAv {
            get {
                return this.InstituertAvField;
            }
            set {
                this.InstituertAvField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? InstitueringsDato {
            get {
                return this.InstitueringsDatoField;
            }
            set {
                this.InstitueringsDatoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SeponeringsInfomasjon SeponeringsInfomasjon {
            get {
                return this.SeponeringsInfomasjonField;
            }
            set {
                this.SeponeringsInfomasjonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistreringsType {
            get {
                return this.RegistreringsTypeField;
            }
            set {
                this.RegistreringsTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV Kortdose {
            get {
                return this.KortdoseField;
            }
            set {
                this.KortdoseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? ForskrivningsDato {
            get {
                return this.ForskrivningsDatoField;
            }
            set {
                this.ForskrivningsDatoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Varenavn {
            get {
                return this.VarenavnField;
            }
            set {
                this.VarenavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Styrke {
            get {
                return this.StyrkeField;
            }
            set {
                this.StyrkeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Legemiddelform {
            get {
                return this.LegemiddelformField;
            }
            set {
                this.LegemiddelformField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? Kladd {
            get {
                return this.KladdField;
            }
            set {
                // SeponeringsInfomasjon has its own Kladd, so a prescription and its stop
                // information carry separate Kladd values that need not match.
                this.KladdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistrertAv {
            get {
                return this.RegistrertAvField;
            }
            set {
                this.RegistrertAvField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SignertAv {
            get {
                return this.SignertAvField;
            }
            set {
                this.SignertAvField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Forskriver Forskriver {
            get {
                return this.ForskriverField;
            }
            set {
                this.ForskriverField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InteraksjonsInformasjon InteraksjonsInformasjon {
            get {
                return this.InteraksjonsInformasjonField;
            }
            set {
                this.InteraksjonsInformasjonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<VarselSlv> VarselSlv {
            get {
                return this.VarselSlvField;
            }
            set {
                this.VarselSlvField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LibId {
            get {
                return this.LibIdField;
            }
            set {
                this.LibIdField = value;
            }
        }
        
        /// <summary>
        /// The wire name is taken from this property name, so it must not be renamed without
        /// agreement from the other side.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BegrunnelseReservasjonGeneriskBytte
        {
            get
            {
                return this.BegrunnelseReservasjonGeneriskByttekField;
            }
            set
            {
                this.BegrunnelseReservasjonGeneriskByttekField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Administrering> Administrering {
            get {
                return this.AdministreringField;
            }
            set {
                this.AdministreringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? GodkjenningsDato {
            get {
                return this.GodkjenningsDatoField;
            }
            set {
                this.GodkjenningsDatoField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReseptDokLegemiddel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class ReseptDokLegemiddel {
        
        /// <summary>
        /// Value is the only member, so the document bytes sit one element below
        /// ReseptDokLegemiddel in the message.
        /// </summary>
        private byte[] valueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Value {
            get {
                return this.valueField;
            }
            set {
                // The bytes are held as given and sent as base64 in the Value child. A null Value
                // gives a ReseptDokLegemiddel element with a nil child, which differs from a nil
                // ReseptDokLegemiddel on Resept.
                this.valueField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ReseptDokHandelsvare", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class ReseptDokHandelsvare
    {

        /// <summary>
        /// This class has the same single Value shape as ReseptDokLegemiddel but is a separate
        /// contract type. An instance of one cannot be assigned where the other is expected.
        /// </summary>
        private byte[] valueField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SeponeringsInfomasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class SeponeringsInfomasjon {
        
        /// <summary>
        /// SeponertAv is a free string. Nothing ties it to the Forskriver or SignertAv of the
        /// enclosing Resept.
        /// </summary>
        private string SeponertAvField;
        
        /// <summary>
        /// Seponeringsdato is not nullable. If SeponeringsInfomasjon is present at all, it always
        /// carries a date, which is DateTime.MinValue when unset.
        /// </summary>
        private System.DateTime SeponeringsdatoField;
        
        /// <summary>
        /// Wire order is Kladd, Seponeringsdato, Seponeringsgrunn, SeponertAv. Kladd leads because
        /// its name sorts first, although it is declared last.
        /// </summary>
        private string SeponeringsgrunnField;
        
        private bool? KladdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SeponertAv {
            get {
                return this.SeponertAvField;
            }
            set {
                this.SeponertAvField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Seponeringsdato {
            get {
                return this.SeponeringsdatoField;
            }
            set {
                this.SeponeringsdatoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Seponeringsgrunn {
            get {
                return this.SeponeringsgrunnField;
            }
            set {
                this.SeponeringsgrunnField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? Kladd {
            get {
                return this.KladdField;
            }
            set {
                this.KladdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Forskriver", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class Forskriver {
        
        /// <summary>
        /// BrukerNavn, FullNavn and HprId are independent strings. The same names appear on
        /// LoginInfo and AnsvarligLege, and nothing here links them.
        /// </summary>
        private string BrukerNavnField;
        
        private string FullNavnField;
        
        private string HprIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrukerNavn {
            get {
                return this.BrukerNavnField;
            }
            set {
                this.BrukerNavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullNavn {
            get {
                return this.FullNavnField;
            }
            set {
                this.FullNavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HprId {
            get {
                return this.HprIdField;
            }
            set {
                this.HprIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InteraksjonsInformasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class InteraksjonsInformasjon {
        
        /// <summary>
        /// InteraksjonsNiva is a CS and Kommentar is free text. Either can be set without the
        /// other.
        /// </summary>
        private CS InteraksjonsNivaField;
        
        private string KommentarField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS InteraksjonsNiva {
            get {
                return this.InteraksjonsNivaField;
            }
            set {
                this.InteraksjonsNivaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kommentar {
            get {
                return this.KommentarField;
            }
            set {
                this.KommentarField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VarselSlv", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class VarselSlv {
        
        /// <summary>
        /// Wire order is Overskrift, Type, Varseltekst, so the coded Type sits between the two text
        /// members.
        /// </summary>
        private CV TypeField;
        
        private string OverskriftField;
        
        private string VarseltekstField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Overskrift {
            get {
                return this.OverskriftField;
            }
            set {
                this.OverskriftField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Varseltekst {
            get {
                return this.VarseltekstField;
            }
            set {
                this.VarseltekstField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Administrering", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class Administrering {
        
        /// <summary>
        /// Type here is a plain string, whereas the Type members of Maling and VarselSlv are CV
        /// values. Code that handles several of these classes cannot treat the three Type members
        /// alike.
        /// </summary>
        private string TypeField;
        
        /// <summary>
        /// Dato is not nullable, so each administration entry always serializes a date.
        /// </summary>
        private System.DateTime DatoField;
        
        /// <summary>
        /// Dato sorts ahead of Type, so the date is written first in each Administrering element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Dato {
            get {
                return this.DatoField;
            }
            set {
                this.DatoField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReseptHistorikk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class ReseptHistorikk {
        
        /// <summary>
        /// The whole history travels as one byte blob that the serializer writes as a single base64
        /// text node. A 300-byte blob therefore becomes 400 characters on the wire.
        /// </summary>
        private byte[] ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportPasientInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class ImportPasientInfo {
        
        /// <summary>
        /// A single call can import several patients. An empty or null list carries no patients.
        /// </summary>
        private System.Collections.Generic.IList<ImportPasient> ImportPasientField;
        
        /// <summary>
        /// The setter stores the list reference, and entries are serialized in the list's
        /// enumeration order. Duplicates are not merged, so a patient listed twice goes out twice.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<ImportPasient> ImportPasient {
            get {
                return this.ImportPasientField;
            }
            set {
                this.ImportPasientField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class LoginInfo {
        
        /// <summary>
        /// On the wire, LoginInfo's members run AdditionalId, BrukerNavn, HerId, Passord. The
        /// optional identifier therefore comes first.
        /// </summary>
        private string BrukerNavnField;
        
        /// <summary>
        /// The password is an ordinary string member, so any log or trace of the serialized request
        /// contains it in the clear.
        /// </summary>
        private string PassordField;
        
        /// <summary>
        /// HerId is a string, so leading zeros and non-digit characters pass through unchanged. No
        /// numeric parsing happens here.
        /// </summary>
        private string HerIdField;
        
        /// <summary>
        /// AdditionalId is optional. It is written as nil when not set.
        /// </summary>
        private Ident AdditionalIdField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrukerNavn {
            get {
                return this.BrukerNavnField;
            }
            set {
                this.BrukerNavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passord {
            get {
                return this.PassordField;
            }
            set {
                // Nothing here hashes, masks or clears the value. It stays in the object, as
                // assigned, for as long as the object lives.
                this.PassordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HerId {
            get {
                return this.HerIdField;
            }
            set {
                this.HerIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Ident AdditionalId {
            get {
                return this.AdditionalIdField;
            }
            set {
                this.AdditionalIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesCave", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class LesCave : typeForesporsel {
        
        /// <summary>
        /// LesCave derives from typeForesporsel. The serializer writes the base-class LoginInfo
        /// before the members declared here.
        /// </summary>
        private Pasient PasientField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.PasientField;
            }
            set {
                this.PasientField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="typeForesporsel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class typeForesporsel {
        
        /// <summary>
        /// Every request type in this file inherits LoginInfo from this base. The base members come
        /// first in the message, ahead of the derived members.
        /// </summary>
        private LoginInfo LoginInfoField;
        
        /// <summary>
        /// A null LoginInfo is written as nil. This type does not require credentials, so a request
        /// object can be built and serialized without them.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LoginInfo LoginInfo {
            get {
                return this.LoginInfoField;
            }
            set {
                this.LoginInfoField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesSisteVibCaveOppdateringSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class LesSisteVibCaveOppdateringSvar : typeSvar {
        
        /// <summary>
        /// All four timestamps are nullable, so "never updated" comes back as nil rather than
        /// DateTime.MinValue.
        /// </summary>
        private System.DateTime? SisteVibOppdateringField;
        
        /// <summary>
        /// After the typeSvar members, the four dates run SisteCaveOppdatering,
        /// SisteOppdateringMax, SisteTakstOppdatering, SisteVibOppdatering. Vib and Cave thus
        /// appear in the reverse of their declaration order.
        /// </summary>
        private System.DateTime? SisteCaveOppdateringField;
        
        private System.DateTime? SisteTakstOppdateringField;
        
        /// <summary>
        /// SisteOppdateringMax is stored as received. Nothing recomputes it from the other three
        /// timestamps, so it can disagree with them.
        /// </summary>
        private System.DateTime? SisteOppdateringMaxField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? SisteVibOppdatering {
            get {
                return this.SisteVibOppdateringField;
            }
            set {
                this.SisteVibOppdateringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? SisteCaveOppdatering {
            get {
                return this.SisteCaveOppdateringField;
            }
            set {
                this.SisteCaveOppdateringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? SisteTakstOppdatering {
            get {
                return this.SisteTakstOppdateringField;
            }
            set {
                this.SisteTakstOppdateringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? SisteOppdateringMax {
            get {
                return this.SisteOppdateringMaxField;
            }
            set {
                this.SisteOppdateringMaxField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="typeSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class typeSvar : IEpjApiWebServiceSvar {
        
        /// <summary>
        /// Every reply inherits Returkode, Feilmelding and InternFeilmelding from this base, and
        /// they are serialized ahead of the derived members. Returkode is nullable, so a reply may
        /// carry no code at all.
        /// </summary>
        private int? ReturkodeField;
        
        /// <summary>
        /// Feilmelding and InternFeilmelding are independent strings. Either may be null even when
        /// Returkode is set.
        /// </summary>
        private string FeilmeldingField;
        
        private string InternFeilmeldingField;
        
        /// <summary>
        /// Within typeSvar the order is Feilmelding, InternFeilmelding, Returkode, so the return
        /// code is the last base member, just before the reply's own members. A Returkode of 0 is
        /// written as 0, and a test such as Returkode == 0 yields false for a reply that carries no
        /// code.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? Returkode {
            get {
                return this.ReturkodeField;
            }
            set {
                this.ReturkodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Feilmelding {
            get {
                return this.FeilmeldingField;
            }
            set {
                this.FeilmeldingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InternFeilmelding {
            get {
                return this.InternFeilmeldingField;
            }
            set {
                this.InternFeilmeldingField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesAntallMeldingerForSignering", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class LesAntallMeldingerForSignering : typeForesporsel {
        
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesAntallMeldingerForSigneringSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class LesAntallMeldingerForSigneringSvar : typeSvar {
        
        /// <summary>
        /// These are non-nullable ints. A missing element deserializes as 0, so a zero count cannot
        /// be told apart from an absent one.
        /// </summary>
        private int AntallM1Field;
        
        /// <summary>
        /// AntallM5 follows AntallM1 on the wire, and both come after the typeSvar members.
        /// </summary>
        private int AntallM5Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AntallM1 {
            get {
                return this.AntallM1Field;
            }
            set {
                // Negative values are not rejected. Whatever int arrives is stored.
                this.AntallM1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AntallM5 {
            get {
                return this.AntallM5Field;
            }
            set {
                this.AntallM5Field = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesSisteVibCaveOppdatering", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class LesSisteVibCaveOppdatering : typeForesporsel {
        
        /// <summary>
        /// The request carries a whole Pasient, although only its identifying members are likely to
        /// matter to the reader. Every member of Pasient is serialized regardless.
        /// </summary>
        private Pasient PasientField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.PasientField;
            }
            set {
                this.PasientField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesCaveSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class LesCaveSvar : typeSvar {
        
        /// <summary>
        /// A null list and an empty list are distinct on the wire. Callers should treat both as "no
        /// warnings" only if the reply's Returkode allows it.
        /// </summary>
        private System.Collections.Generic.IList<CAVE> CAVEField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<CAVE> CAVE {
            get {
                return this.CAVEField;
            }
            set {
                this.CAVEField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesVarslinger", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class LesVarslinger : typeForesporsel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesVarslingerSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class LesVarslingerSvar : typeSvar {
        
        /// <summary>
        /// Each Varsling entry stands alone with its own VarslingId. A null list and an empty list
        /// are distinct on the wire.
        /// </summary>
        private System.Collections.Generic.IList<Varsling> VarslingField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Varsling> Varsling {
            get {
                return this.VarslingField;
            }
            set {
                this.VarslingField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Varsling", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class Varsling {
        
        /// <summary>
        /// Each notification can embed a full Pasient, which may be null.
        /// </summary>
        private string VarslingIdField;
        
        /// <summary>
        /// Wire order is Avsender, Melding, Pasient, VarslingId, so the identifier comes last
        /// although it is declared first.
        /// </summary>
        private Pasient PasientField;
        
        /// <summary>
        /// Melding and Avsender are free strings with no length limit in this type.
        /// </summary>
        private string MeldingField;
        
        private string AvsenderField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VarslingId {
            get {
                return this.VarslingIdField;
            }
            set {
                this.VarslingIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.PasientField;
            }
            set {
                this.PasientField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Melding {
            get {
                return this.MeldingField;
            }
            set {
                this.MeldingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Avsender {
            get {
                return this.AvsenderField;
            }
            set {
                this.AvsenderField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesTakst", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class LesTakst : typeForesporsel {
        
        /// <summary>
        /// Wire order is LoginInfo from the base, then Dato, then Pasient, because Dato sorts ahead
        /// of Pasient.
        /// </summary>
        private Pasient PasientField;

        /// <summary>
        /// Dato is not nullable, so it is always sent. A request built without setting it asks for
        /// DateTime.MinValue.
        /// </summary>
        private System.DateTime DatoField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.PasientField;
            }
            set {
                this.PasientField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Dato {
            get {
                return this.DatoField;
            }
            set {
                this.DatoField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Takst", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class Takst {
        
        private string TakstNavnField;
        
        /// <summary>
        /// TakstId is a string with no format check. Members are written TakstId, TakstNavn,
        /// Tidspunkt.
        /// </summary>
        private string TakstIdField;
        
        /// <summary>
        /// Tidspunkt is not nullable, so every fee entry carries a time.
        /// </summary>
        private System.DateTime TidspunktField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TakstNavn {
            get {
                return this.TakstNavnField;
            }
            set {
                this.TakstNavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TakstId {
            get {
                return this.TakstIdField;
            }
            set {
                this.TakstIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Tidspunkt {
            get {
                return this.TidspunktField;
            }
            set {
                this.TidspunktField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesTakstSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class LesTakstSvar : typeSvar {
        
        private System.Collections.Generic.IList<Takst> TakstField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Takst> Takst {
            get {
                return this.TakstField;
            }
            set {
                this.TakstField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesVarerIBruk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class LesVarerIBruk : typeForesporsel {
        
        /// <summary>
        /// VibDato is nullable. Leaving it null sends nil instead of a date.
        /// </summary>
        private System.DateTime? VibDatoField;
        
        /// <summary>
        /// Wire order is LoginInfo from the base, then Pasient, then VibDato.
        /// </summary>
        private Pasient PasientField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? VibDato {
            get {
                return this.VibDatoField;
            }
            set {
                // A set VibDato keeps its time part and Kind, and nothing truncates it to a date.
                this.VibDatoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.PasientField;
            }
            set {
                this.PasientField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesVarerIBrukSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public partial class LesVarerIBrukSvar : typeSvar {
        
        /// <summary>
        /// Each entry is a full Resept with its nested documents and lists. The reply size grows
        /// with every prescription returned.
        /// </summary>
        private System.Collections.Generic.IList<Resept> ReseptField;
        
        /// <summary>
        /// SisteM25 is returned alongside the prescription list and may be null independently of
        /// it.
        /// </summary>
        private SisteM25 SisteM25Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Resept> Resept {
            get {
                return this.ReseptField;
            }
            set {
                // The setter stores the list reference. A null list is written as nil, which
                // differs from an empty list.
                this.ReseptField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SisteM25 SisteM25 {
            get {
                return this.SisteM25Field;
            }
            set {
                this.SisteM25Field = value;
            }
        }
    }
}
