// The 2016-08-23 contracts share the KITH and MsgHead data types of 2017-06-13 (same wire contracts).
using KITH = FM.Core.AppServer.WebServices.V2017_06_13.KITH;
using MsgHead = FM.Core.AppServer.WebServices.V2017_06_13.MsgHead;

namespace FM.Core.AppServer.WebServices.V2016_08_23 {
    
    
    /// <summary>
    /// Every contract in this file shares this namespace, and the namespace is part of each type's
    /// identity on the wire. Changing it on one class makes its messages stop matching what the
    /// peer expects, even if every member stays the same.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SisteM25", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class SisteM25 {
        
        /// <summary>
        /// This backing field reaches the wire only because the Id property carries DataMember. A
        /// field or property added to any class here without that attribute is skipped, because a
        /// data contract type serializes only the members that opt in.
        /// </summary>
        private string idField;
        
        /// <summary>
        /// Nullable, unlike the DateTime fields elsewhere in this file. Null is written as a nil
        /// element rather than a default date.
        /// </summary>
        private System.Nullable<System.DateTime> timestampField;
        
        /// <summary>
        /// No DataMember sets Name or Order. The element name is therefore the property name, and
        /// members are written in alphabetical order after any base-class members. Renaming a
        /// property changes the XML, and so does adding one whose name sorts before the others.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            // The DebuggerStepThrough attribute on each class makes a debugger step over these
            // trivial accessors, so stepping into a call from outside goes straight past them.
            get {
                return this.idField;
            }
            // These accessors have no logic, so whatever is assigned is written unchanged. When a
            // message is read, the serializer fills data members through their setters, so any
            // check added to a setter also runs on every incoming message.
            set {
                this.idField = value;
            }
        }
        
        /// <summary>
        /// When a message is read, an absent Timestamp element and a nil one both leave the
        /// property null. Code reading this value cannot tell which of the two the sender wrote.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
    }
    
    /// <summary>
    /// Holds five Organization members and two plain strings, all optional. On the wire they appear
    /// in ordinal name order: Avdeling, Delsone, Distrikt, Enhet, Institusjon, Post, Sone. Code
    /// that reads or builds this XML by position must follow that sequence, not the declaration
    /// order below.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Organisasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class Organisasjon {
        
        /// <summary>
        /// The five Organization fields are independent. Nothing here requires a higher level to be
        /// set before a lower one. Any of them may be null, and each null one is written as its own
        /// nil element.
        /// </summary>
        private Organization institusjonField;
        
        private Organization enhetField;
        
        private Organization avdelingField;
        
        private Organization postField;
        
        private Organization distriktField;
        
        /// <summary>
        /// Sone and Delsone are free strings, unlike the five Organization members. Nothing in this
        /// class ties a Delsone value to a particular Sone or checks either one.
        /// </summary>
        private string soneField;
        
        private string delsoneField;
        
        /// <summary>
        /// Institusjon is declared first but is written fifth, after Avdeling, Delsone, Distrikt
        /// and Enhet. The order comes from the names and not from the position in this class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organization Institusjon {
            get {
                return this.institusjonField;
            }
            set {
                this.institusjonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organization Enhet {
            get {
                return this.enhetField;
            }
            set {
                this.enhetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organization Avdeling {
            get {
                return this.avdelingField;
            }
            set {
                this.avdelingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organization Post {
            get {
                return this.postField;
            }
            set {
                this.postField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organization Distrikt {
            get {
                return this.distriktField;
            }
            set {
                this.distriktField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sone {
            get {
                return this.soneField;
            }
            set {
                this.soneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Delsone {
            get {
                return this.delsoneField;
            }
            set {
                this.delsoneField = value;
            }
        }
    }
    
    /// <summary>
    /// A one-member wrapper, so each organisation level carries two XML levels: for example an
    /// Institusjon element that contains an Organisation element. The Organisation element is in
    /// this contract's namespace, while its own children follow the contract of
    /// MsgHead.Organisation.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Organization", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class Organization {
        
        /// <summary>
        /// The class is spelled Organization and the property and element Organisation. Making the
        /// two spellings match by renaming the property would change the element name the peer
        /// receives.
        /// </summary>
        private MsgHead.Organisation organisationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MsgHead.Organisation Organisation {
            get {
                return this.organisationField;
            }
            set {
                this.organisationField = value;
            }
        }
    }
    
    /// <summary>
    /// Pairs an id string with one time and is used by StartPasient and StartCave. Because the time
    /// is not nullable, any non-null Innleggelse always sends a time. Leaving the whole Innleggelse
    /// null sends a single nil element instead.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Innleggelse", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class Innleggelse {
        
        private string idField;
        
        /// <summary>
        /// This is a non-nullable DateTime. If it is never assigned it goes out as
        /// DateTime.MinValue instead of being absent.
        /// </summary>
        private System.DateTime innleggelsesTidspunktField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <summary>
        /// When a message is read, a missing InnleggelsesTidspunkt element also leaves
        /// DateTime.MinValue. An unset time therefore looks the same as a sender explicitly writing
        /// the earliest date.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime InnleggelsesTidspunkt {
            get {
                return this.innleggelsesTidspunktField;
            }
            set {
                this.innleggelsesTidspunktField = value;
            }
        }
    }
    
    /// <summary>
    /// SkrivBrukerInfo sends a list of these, and LesBrukerInfoSvar returns one. A member added
    /// here changes the XML of both the write request and the read reply.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BrukerInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class BrukerInfo {
        
        /// <summary>
        /// BrukerNavn here and Brukernavn on typeCallback differ only in case. XML element names
        /// are case-sensitive, so these are two different names on the wire and must not be unified
        /// casually.
        /// </summary>
        private string brukerNavnField;
        
        private KITH.CS statusField;
        
        private string passordField;
        
        /// <summary>
        /// The list is written in its current order. A null list is sent as nil, which is distinct
        /// from an empty list.
        /// </summary>
        private System.Collections.Generic.IList<KITH.CS> roleField;
        
        /// <summary>
        /// The three name parts are separate and none is required. A name with only Fornavn set
        /// still produces nil Etternavn and Mellomnavn elements, one for each null string.
        /// </summary>
        private string etternavnField;
        
        private string mellomnavnField;
        
        private string fornavnField;
        
        /// <summary>
        /// Nullable, so an unknown birth date travels as nil rather than as DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> fodseldatoField;
        
        /// <summary>
        /// Kjonn, Nasjonalitet and Status share the same type. The compiler cannot catch a value
        /// assigned to the wrong one of them, and this class does no checking of its own.
        /// </summary>
        private KITH.CS kjonnField;
        
        private KITH.CS nasjonalitetField;
        
        /// <summary>
        /// The list is serialized as given, so duplicate entries stay duplicates on the wire.
        /// </summary>
        private System.Collections.Generic.IList<KITH.Ident> idField;
        
        /// <summary>
        /// A single address, unlike Telekommunikasjon and Spesialitet, which are lists. Setting
        /// several addresses is not possible in this contract.
        /// </summary>
        private KITH.Address adresseField;
        
        /// <summary>
        /// When a message is read, an absent list element leaves this property null, while an
        /// element with no items gives an empty collection. Callers must check for null before
        /// iterating.
        /// </summary>
        private System.Collections.Generic.IList<KITH.TeleCom> telekommunikasjonField;
        
        private System.Collections.Generic.IList<KITH.CV> spesialitetField;
        
        /// <summary>
        /// AvdelingResh is a plain string. It is separate from the Organisasjon type used elsewhere
        /// in this file, and nothing links the two or keeps them consistent.
        /// </summary>
        private string avdelingReshField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrukerNavn {
            get {
                return this.brukerNavnField;
            }
            set {
                this.brukerNavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CS Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passord {
            get {
                return this.passordField;
            }
            set {
                this.passordField = value;
            }
        }
        
        /// <summary>
        /// The wire element is exactly this property name, Role. Renaming it to match the style of
        /// the other members would change the XML the peer expects.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<KITH.CS> Role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Etternavn {
            get {
                return this.etternavnField;
            }
            set {
                this.etternavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mellomnavn {
            get {
                return this.mellomnavnField;
            }
            set {
                this.mellomnavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fornavn {
            get {
                return this.fornavnField;
            }
            set {
                this.fornavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Fodseldato {
            get {
                return this.fodseldatoField;
            }
            set {
                this.fodseldatoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CS Kjonn {
            get {
                return this.kjonnField;
            }
            set {
                this.kjonnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CS Nasjonalitet {
            get {
                return this.nasjonalitetField;
            }
            set {
                this.nasjonalitetField = value;
            }
        }
        
        /// <summary>
        /// Id here is a list of identifiers, while SisteM25.Id and Innleggelse.Id are single
        /// strings. The same element name therefore holds different shapes depending on the
        /// enclosing type.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<KITH.Ident> Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.Address Adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<KITH.TeleCom> Telekommunikasjon {
            get {
                return this.telekommunikasjonField;
            }
            set {
                this.telekommunikasjonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<KITH.CV> Spesialitet {
            get {
                return this.spesialitetField;
            }
            set {
                this.spesialitetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AvdelingResh {
            get {
                return this.avdelingReshField;
            }
            set {
                this.avdelingReshField = value;
            }
        }
    }
    
    /// <summary>
    /// A request type derived from typeForesporsel. Every message writes the base members first and
    /// then BrukerInfo, whatever order the members appear in here.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivBrukerInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class SkrivBrukerInfo : typeForesporsel {
        
        /// <summary>
        /// A null list goes out as nil and an empty list as an empty element. The receiver sees
        /// these as different.
        /// </summary>
        private System.Collections.Generic.IList<BrukerInfo> brukerInfoField;
        
        /// <summary>
        /// Each list item is written as an element named after the item contract, BrukerInfo,
        /// inside the outer BrukerInfo element. The name therefore appears at two nested levels in
        /// the XML.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<BrukerInfo> BrukerInfo {
            get {
                return this.brukerInfoField;
            }
            set {
                this.brukerInfoField = value;
            }
        }
    }
    
    /// <summary>
    /// Adds no members, so the reply carries only what typeSvar defines. The empty Svar types in
    /// this file all have the same content and differ only in their contract name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivBrukerInfoSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class SkrivBrukerInfoSvar : typeSvar {
    }
    
    /// <summary>
    /// After the base members, the members are written as CAVE, ErstatteAlle, Pasient. That follows
    /// ordinal name order rather than the declaration order below.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivCave", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class SkrivCave : typeForesporsel {
        
        private Pasient pasientField;
        
        /// <summary>
        /// A null list goes out as nil and an empty list as an empty element. Together with
        /// ErstatteAlle, that difference can matter to the receiver.
        /// </summary>
        private System.Collections.Generic.IList<CAVE> cAVEField;
        
        /// <summary>
        /// This is a tri-state value: true, false or null. Null is sent as nil, so the receiver can
        /// tell "not given" apart from false.
        /// </summary>
        private System.Nullable<bool> erstatteAlleField;
        
        /// <summary>
        /// Nothing here requires a patient. A request with a null Pasient is still serialized, with
        /// a nil Pasient element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<CAVE> CAVE {
            get {
                return this.cAVEField;
            }
            set {
                this.cAVEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ErstatteAlle {
            get {
                return this.erstatteAlleField;
            }
            set {
                this.erstatteAlleField = value;
            }
        }
    }
    
    /// <summary>
    /// Returns a single BrukerInfo rather than a list, unlike SkrivBrukerInfo. A null BrukerInfo in
    /// the reply is written as nil, and a reader receives null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesBrukerInfoSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class LesBrukerInfoSvar : typeSvar {
        
        private BrukerInfo brukerInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BrukerInfo BrukerInfo {
            get {
                return this.brukerInfoField;
            }
            set {
                this.brukerInfoField = value;
            }
        }
    }
    
    /// <summary>
    /// Empty like SkrivBrukerInfoSvar: only the typeSvar members are sent back.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivCaveSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class SkrivCaveSvar : typeSvar {
    }
    
    /// <summary>
    /// One of the four selections held by Utskrift. Its members go out as DosettType,
    /// ForsteDoseringsDato, KunDosettLegemidler, MedSeponert, Pasienter, in ordinal name order.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Dosett", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class Dosett {
        
        /// <summary>
        /// Dosett, AkJournal, AkJournalListe and Vib each hold their own PasientListe. If one
        /// instance is assigned to several of them, it is written once per owner, because the
        /// default serializer does not share object references.
        /// </summary>
        private PasientListe pasienterField;
        
        private DosettType dosettTypeField;
        
        /// <summary>
        /// This is a tri-state value. Null reaches the peer as nil, which is distinct from false.
        /// </summary>
        private System.Nullable<bool> medSeponertField;
        
        /// <summary>
        /// Like MedSeponert, this flag is nullable and is written as nil when unset. The two flags
        /// are independent, and nothing here rejects any combination of them.
        /// </summary>
        private System.Nullable<bool> kunDosettLegemidlerField;
        
        /// <summary>
        /// This is a non-nullable DateTime. An unset value is serialized as DateTime.MinValue, so
        /// the receiver gets a date rather than nothing.
        /// </summary>
        private System.DateTime forsteDoseringsDatoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientListe Pasienter {
            get {
                return this.pasienterField;
            }
            set {
                this.pasienterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DosettType DosettType {
            get {
                return this.dosettTypeField;
            }
            set {
                this.dosettTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MedSeponert {
            get {
                return this.medSeponertField;
            }
            set {
                this.medSeponertField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> KunDosettLegemidler {
            get {
                return this.kunDosettLegemidlerField;
            }
            set {
                this.kunDosettLegemidlerField = value;
            }
        }
        
        /// <summary>
        /// The DateTime is written with its Kind. A local time carries an offset, a UTC time a
        /// trailing Z, and an unspecified time neither. The same clock time can therefore produce
        /// different text.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ForsteDoseringsDato {
            get {
                return this.forsteDoseringsDatoField;
            }
            set {
                this.forsteDoseringsDatoField = value;
            }
        }
    }
    
    /// <summary>
    /// Wraps a single list. A PasientListe element contains an inner Pasient element that holds the
    /// PasientListeItem items. A null PasientListe gives nil at the outer level, and a null list
    /// gives nil one level down.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasientListe", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class PasientListe {
        
        private System.Collections.Generic.IList<PasientListeItem> pasientField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<PasientListeItem> Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
    }
    
    /// <summary>
    /// Identifies a patient by a PasientXxxId string and an optional Organisasjon.
    /// LesPasientStatus, PasientStatus and PasientXxxIds carry ids of the same plain string type,
    /// so values pass between them unchanged.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasientListeItem", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class PasientListeItem {
        
        private string pasientXxxIdField;
        
        private Organisasjon organisasjonField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PasientXxxId {
            get {
                return this.pasientXxxIdField;
            }
            set {
                this.pasientXxxIdField = value;
            }
        }
        
        /// <summary>
        /// The Organisasjon belongs to each item, so two items in one list may name different
        /// organisations. SkrivUt carries its own Organisasjon as well, and nothing here reconciles
        /// the two.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organisasjon Organisasjon {
            get {
                return this.organisasjonField;
            }
            set {
                this.organisasjonField = value;
            }
        }
    }
    
    /// <summary>
    /// Holds a patient selection and one optional flag, written as MedHistoriskeDoseringer, then
    /// Pasienter.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AkJournal", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class AkJournal {
        
        private PasientListe pasienterField;
        
        private System.Nullable<bool> medHistoriskeDoseringerField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientListe Pasienter {
            get {
                return this.pasienterField;
            }
            set {
                this.pasienterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MedHistoriskeDoseringer {
            get {
                return this.medHistoriskeDoseringerField;
            }
            set {
                this.medHistoriskeDoseringerField = value;
            }
        }
    }
    
    /// <summary>
    /// Written as ListeType, NesteInrKontroll, Pasienter, Sortering, in ordinal name order. Each
    /// member may be set or left null independently.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AkJournalListe", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class AkJournalListe {
        
        private PasientListe pasienterField;
        
        private ListeType listeTypeField;
        
        private Sortering sorteringField;
        
        /// <summary>
        /// This is an optional reference; when it is null the whole range is sent as nil.
        /// </summary>
        private NesteInrKontroll nesteInrKontrollField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientListe Pasienter {
            get {
                return this.pasienterField;
            }
            set {
                this.pasienterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ListeType ListeType {
            get {
                return this.listeTypeField;
            }
            set {
                this.listeTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Sortering Sortering {
            get {
                return this.sorteringField;
            }
            set {
                this.sorteringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NesteInrKontroll NesteInrKontroll {
            get {
                return this.nesteInrKontrollField;
            }
            set {
                this.nesteInrKontrollField = value;
            }
        }
    }
    
    /// <summary>
    /// Because members go out in ordinal name order, Slutt is written before Start, even though
    /// Start is declared first.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NesteInrKontroll", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class NesteInrKontroll {
        
        /// <summary>
        /// Start and Slutt are both non-nullable. An unset end is written as DateTime.MinValue,
        /// which sorts before any real start. Nothing here checks that Start is not after Slutt.
        /// </summary>
        private System.DateTime startField;
        
        private System.DateTime sluttField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Slutt {
            get {
                return this.sluttField;
            }
            set {
                this.sluttField = value;
            }
        }
    }
    
    /// <summary>
    /// Holds a patient selection and one nullable flag, written as Pasienter, then TaMedNibFib.
    /// When the flag is unset the receiver gets nil rather than an explicit true or false.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Vib", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class Vib {
        
        private PasientListe pasienterField;
        
        private System.Nullable<bool> taMedNibFibField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientListe Pasienter {
            get {
                return this.pasienterField;
            }
            set {
                this.pasienterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TaMedNibFib {
            get {
                return this.taMedNibFibField;
            }
            set {
                this.taMedNibFibField = value;
            }
        }
    }
    
    /// <summary>
    /// Four independent, optional selections. Nothing here requires exactly one of them to be set,
    /// so an Utskrift may carry none, one or all four, and each null one is written as nil.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Utskrift", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class Utskrift {
        
        private Dosett dosettField;
        
        private AkJournal akJournalField;
        
        private AkJournalListe akJournalListeField;
        
        private Vib vibField;
        
        /// <summary>
        /// The order on the wire is AkJournal, AkJournalListe, Dosett, Vib. AkJournal is a prefix
        /// of AkJournalListe, so it sorts first.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dosett Dosett {
            get {
                return this.dosettField;
            }
            set {
                this.dosettField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AkJournal AkJournal {
            get {
                return this.akJournalField;
            }
            set {
                this.akJournalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AkJournalListe AkJournalListe {
            get {
                return this.akJournalListeField;
            }
            set {
                this.akJournalListeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Vib Vib {
            get {
                return this.vibField;
            }
            set {
                this.vibField = value;
            }
        }
    }
    
    /// <summary>
    /// After the base members, this is written as BrukStandardPrinter, Organisasjon, Utskrift.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivUt", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class SkrivUt : typeForesporsel {
        
        /// <summary>
        /// No check here requires an Utskrift. A request with a null Utskrift is serialized with a
        /// nil element and no selection at all.
        /// </summary>
        private Utskrift utskriftField;
        
        private Organisasjon organisasjonField;
        
        /// <summary>
        /// This is a tri-state value, and null is sent as nil, which is distinct from false.
        /// </summary>
        private System.Nullable<bool> brukStandardPrinterField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Utskrift Utskrift {
            get {
                return this.utskriftField;
            }
            set {
                this.utskriftField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organisasjon Organisasjon {
            get {
                return this.organisasjonField;
            }
            set {
                this.organisasjonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BrukStandardPrinter {
            get {
                return this.brukStandardPrinterField;
            }
            set {
                this.brukStandardPrinterField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivUtSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class SkrivUtSvar : typeSvar {
    }
    
    /// <summary>
    /// Beyond the base request members, this carries only a list of id strings.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesPasientStatus", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class LesPasientStatus : typeForesporsel {
        
        /// <summary>
        /// The ids are sent in list order. Nothing here removes duplicates or enforces a count.
        /// </summary>
        private System.Collections.Generic.IList<string> pasientXxxIdField;
        
        /// <summary>
        /// Each id is written as an item element inside the one PasientXxxId element, so that name
        /// appears only once however many ids there are. A null string in the list becomes a nil
        /// item.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<string> PasientXxxId {
            get {
                return this.pasientXxxIdField;
            }
            set {
                this.pasientXxxIdField = value;
            }
        }
    }
    
    /// <summary>
    /// Returns an id together with three nullable fields. They are written as KreverOppmerksomhet,
    /// PasientXxxId, SisteOppdatering, UkjentPasientXxxId.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasientStatus", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class PasientStatus {
        
        private string pasientXxxIdField;
        
        /// <summary>
        /// Nullable, so a status entry may carry neither true nor false for this flag.
        /// </summary>
        private System.Nullable<bool> ukjentPasientXxxIdField;
        
        /// <summary>
        /// An entry can report no last-update time. A reader must handle null here rather than
        /// expect DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> sisteOppdateringField;
        
        /// <summary>
        /// Casting a null Nullable&lt;bool&gt; to bool throws, and GetValueOrDefault turns nil into
        /// false. A reader that needs the unknown case must branch on HasValue first.
        /// </summary>
        private System.Nullable<bool> kreverOppmerksomhetField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PasientXxxId {
            get {
                return this.pasientXxxIdField;
            }
            set {
                this.pasientXxxIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UkjentPasientXxxId {
            get {
                return this.ukjentPasientXxxIdField;
            }
            set {
                this.ukjentPasientXxxIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteOppdatering {
            get {
                return this.sisteOppdateringField;
            }
            set {
                this.sisteOppdateringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> KreverOppmerksomhet {
            get {
                return this.kreverOppmerksomhetField;
            }
            set {
                this.kreverOppmerksomhetField = value;
            }
        }
    }
    
    /// <summary>
    /// Adds the status list to the typeSvar members. A nil list arrives as null and an element with
    /// no items as an empty collection.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesPasientStatusSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class LesPasientStatusSvar : typeSvar {
        
        /// <summary>
        /// There is one PasientStatus per entry. Nothing in this type ties the entries to the order
        /// of the ids that were requested.
        /// </summary>
        private System.Collections.Generic.IList<PasientStatus> pasientStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<PasientStatus> PasientStatus {
            get {
                return this.pasientStatusField;
            }
            set {
                this.pasientStatusField = value;
            }
        }
    }
    
    /// <summary>
    /// After the base members, this is written as Pasient, then Resept.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivKorrespondanseInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class SkrivKorrespondanseInfo : typeForesporsel {
        
        private Pasient pasientField;
        
        /// <summary>
        /// The list is serialized as given. A null list is sent as nil, which is distinct from an
        /// empty list.
        /// </summary>
        private System.Collections.Generic.IList<Resept> reseptField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Resept> Resept {
            get {
                return this.reseptField;
            }
            set {
                this.reseptField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivKorrespondanseInfoSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class SkrivKorrespondanseInfoSvar : typeSvar {
    }
    
    /// <summary>
    /// After the base members, the five optional members are written as CAVE, Pasient, Resept,
    /// ReseptHistorikk, SkrivResepterTilVib. Resept comes before ReseptHistorikk because it is a
    /// prefix of it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivPasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class SkrivPasient : typeForesporsel {
        
        private Pasient pasientField;
        
        /// <summary>
        /// Nothing ties this flag to Resept. It can be true while the Resept list is null, and both
        /// are sent exactly as they stand.
        /// </summary>
        private System.Nullable<bool> skrivResepterTilVibField;
        
        /// <summary>
        /// The list is serialized as given. A null list and an empty list produce different XML.
        /// </summary>
        private System.Collections.Generic.IList<Resept> reseptField;
        
        /// <summary>
        /// A single object beside the Resept list, not part of it. Each is set and sent on its own.
        /// </summary>
        private ReseptHistorikk reseptHistorikkField;
        
        /// <summary>
        /// This list is separate from SkrivCave.CAVE and uses the same CAVE item type.
        /// </summary>
        private System.Collections.Generic.IList<CAVE> cAVEField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SkrivResepterTilVib {
            get {
                return this.skrivResepterTilVibField;
            }
            set {
                this.skrivResepterTilVibField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Resept> Resept {
            get {
                return this.reseptField;
            }
            set {
                this.reseptField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptHistorikk ReseptHistorikk {
            get {
                return this.reseptHistorikkField;
            }
            set {
                this.reseptHistorikkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<CAVE> CAVE {
            get {
                return this.cAVEField;
            }
            set {
                this.cAVEField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivPasientSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class SkrivPasientSvar : typeSvar {
    }
    
    /// <summary>
    /// After the base members, the order on the wire is AnsvarligLege, Callback, Innleggelse,
    /// Organisasjon, Pasient, Samstillingstekst, SessionId.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartPasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class StartPasient : typeForesporsel {
        
        private Pasient pasientField;
        
        /// <summary>
        /// A free string. SlaSammenPasienter uses a separate member named AnsvarligLegeHprId, and
        /// nothing converts between the two.
        /// </summary>
        private string ansvarligLegeField;
        
        private Organisasjon organisasjonField;
        
        private Innleggelse innleggelseField;
        
        /// <summary>
        /// Free text with no length limit or format check in this class.
        /// </summary>
        private string samstillingstekstField;
        
        /// <summary>
        /// This is a plain bool, not Nullable. An unset value is still written as false, so the
        /// receiver cannot tell "not asked" from "no callback".
        /// </summary>
        private bool callbackField;
        
        /// <summary>
        /// This is echoed as a plain string. typeCallback also carries a SessionId, which is how a
        /// later callback can refer back to this request.
        /// </summary>
        private string sessionIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnsvarligLege {
            get {
                return this.ansvarligLegeField;
            }
            set {
                this.ansvarligLegeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organisasjon Organisasjon {
            get {
                return this.organisasjonField;
            }
            set {
                this.organisasjonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Innleggelse Innleggelse {
            get {
                return this.innleggelseField;
            }
            set {
                this.innleggelseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Samstillingstekst {
            get {
                return this.samstillingstekstField;
            }
            set {
                this.samstillingstekstField = value;
            }
        }
        
        /// <summary>
        /// When a message is read, a missing Callback element also leaves false. An absent element
        /// and an explicit false arrive the same way.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Callback {
            get {
                return this.callbackField;
            }
            set {
                this.callbackField = value;
            }
        }
        
        /// <summary>
        /// The caller supplies this value. Nothing in this class generates, validates or compares
        /// it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get {
                return this.sessionIdField;
            }
            set {
                this.sessionIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartPasientSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class StartPasientSvar : typeSvar {
    }
    
    /// <summary>
    /// After the base members, this is written as Callback, Organisasjon, SessionId, VarslingId.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartInbox", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class StartInbox : typeForesporsel {
        
        /// <summary>
        /// VarslingId is the only member here that StartPasient and StartCave do not also carry.
        /// </summary>
        private string varslingIdField;
        
        private Organisasjon organisasjonField;
        
        /// <summary>
        /// This is a plain bool: an unset value is sent as false rather than left out.
        /// </summary>
        private bool callbackField;
        
        /// <summary>
        /// This is a plain string with the same role as SessionId on StartPasient and StartCave.
        /// </summary>
        private string sessionIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VarslingId {
            get {
                return this.varslingIdField;
            }
            set {
                this.varslingIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organisasjon Organisasjon {
            get {
                return this.organisasjonField;
            }
            set {
                this.organisasjonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Callback {
            get {
                return this.callbackField;
            }
            set {
                this.callbackField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get {
                return this.sessionIdField;
            }
            set {
                this.sessionIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartInboxSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class StartInboxSvar : typeSvar {
    }
    
    /// <summary>
    /// Adds nothing to typeForesporsel. A Lukk message is just the base request members under its
    /// own contract name, and LukkSvar is likewise empty.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Lukk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class Lukk : typeForesporsel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LukkSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class LukkSvar : typeSvar {
    }
    
    /// <summary>
    /// Shares Pasient, Organisasjon, Innleggelse, Callback and SessionId with StartPasient. It has
    /// CAVEId where StartPasient has AnsvarligLege and Samstillingstekst.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartCave", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class StartCave : typeForesporsel {
        
        private Pasient pasientField;
        
        /// <summary>
        /// This is a plain string id. It is only serialized here; nothing in this type checks its
        /// format.
        /// </summary>
        private string cAVEIdField;
        
        private Organisasjon organisasjonField;
        
        private Innleggelse innleggelseField;
        
        /// <summary>
        /// This is a plain bool like the Callback on StartPasient: an unset value is sent as false,
        /// never omitted.
        /// </summary>
        private bool callbackField;
        
        /// <summary>
        /// This is a plain string with the same role as SessionId on StartPasient and StartInbox.
        /// </summary>
        private string sessionIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient {
            get {
                return this.pasientField;
            }
            set {
                this.pasientField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CAVEId {
            get {
                return this.cAVEIdField;
            }
            set {
                this.cAVEIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organisasjon Organisasjon {
            get {
                return this.organisasjonField;
            }
            set {
                this.organisasjonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Innleggelse Innleggelse {
            get {
                return this.innleggelseField;
            }
            set {
                this.innleggelseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Callback {
            get {
                return this.callbackField;
            }
            set {
                this.callbackField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get {
                return this.sessionIdField;
            }
            set {
                this.sessionIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartCaveSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class StartCaveSvar : typeSvar {
    }
    
    /// <summary>
    /// Carries only the two typeCallback members. It differs from StartPasientFerdig only in its
    /// contract name, which is all that tells them apart on the wire.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartCaveFerdig", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class StartCaveFerdig : typeCallback {
    }
    
    /// <summary>
    /// The Name keeps the lowercase form, so the wire type name is typeCallback. Renaming the class
    /// alone does not change the wire name, but editing Name does.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="typeCallback", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class typeCallback {
        
        /// <summary>
        /// Every derived callback writes Brukernavn, then SessionId, before any member it adds
        /// itself, such as PasientXxxIds on StartInboxFerdig.
        /// </summary>
        private string brukernavnField;
        
        /// <summary>
        /// The request types each declare SessionId themselves, but here it lives in the base
        /// class. Each of the three derived callbacks carries it without redeclaring it.
        /// </summary>
        private string sessionIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Brukernavn {
            get {
                return this.brukernavnField;
            }
            set {
                this.brukernavnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get {
                return this.sessionIdField;
            }
            set {
                this.sessionIdField = value;
            }
        }
    }
    
    /// <summary>
    /// Same content as StartCaveFerdig; only the contract name differs.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartPasientFerdig", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class StartPasientFerdig : typeCallback {
    }
    
    /// <summary>
    /// Wraps one string list. StartInboxFerdig therefore has an outer PasientXxxIds element with an
    /// inner PasientXxxId element holding the ids. LesPasientStatus carries the same kind of list
    /// without this wrapper.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasientXxxIds", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class PasientXxxIds {
        
        private System.Collections.Generic.IList<string> pasientXxxIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<string> PasientXxxId {
            get {
                return this.pasientXxxIdField;
            }
            set {
                this.pasientXxxIdField = value;
            }
        }
    }
    
    /// <summary>
    /// The only callback here with extra data: after the base Brukernavn and SessionId it writes
    /// PasientXxxIds. A null wrapper is nil, which is distinct from a wrapper whose list is null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartInboxFerdig", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class StartInboxFerdig : typeCallback {
        
        private PasientXxxIds pasientXxxIdsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientXxxIds PasientXxxIds {
            get {
                return this.pasientXxxIdsField;
            }
            set {
                this.pasientXxxIdsField = value;
            }
        }
    }
    
    /// <summary>
    /// After the base members, this is written as AnsvarligLegeHprId, Primaer, Sekundaer. Nothing
    /// stops Primaer and Sekundaer from referring to the same object, which would then be written
    /// twice.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SlaSammenPasienter", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class SlaSammenPasienter : typeForesporsel {
        
        /// <summary>
        /// The two roles come only from which property is set. Swapping the two assignments swaps
        /// the roles without any error.
        /// </summary>
        private MergePasient primaerField;
        
        private MergePasient sekundaerField;
        
        /// <summary>
        /// This is a plain string. No format or length is enforced here.
        /// </summary>
        private string ansvarligLegeHprIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MergePasient Primaer {
            get {
                return this.primaerField;
            }
            set {
                this.primaerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MergePasient Sekundaer {
            get {
                return this.sekundaerField;
            }
            set {
                this.sekundaerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnsvarligLegeHprId {
            get {
                return this.ansvarligLegeHprIdField;
            }
            set {
                this.ansvarligLegeHprIdField = value;
            }
        }
    }
    
    /// <summary>
    /// Wraps a single Pasient, so each side nests Primaer or Sekundaer, then Pasient. A
    /// MergePasient with a null Pasient still sends the outer element with a nil Pasient inside.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MergePasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class MergePasient {
        
        private Pasient pasientField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    /// Empty like the other Svar types; the reply content is whatever typeSvar defines.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SlaSammenPasienterSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")]
    public class SlaSammenPasienterSvar : typeSvar {
    }
}
