/*
 * Defines the data contracts that a DataContractSerializer-based client uses to turn the request
 * and reply messages of one API version into XML and back. Requests derive from typeForesporsel,
 * replies from typeSvar and callback notices from typeCallback, and a base type's members are
 * written before the derived type's own members. Every contract shares one XML namespace and sets
 * its Name explicitly, so renaming a class leaves the wire name unchanged. Each member's element
 * name comes from its property name, so renaming a property does change the XML. The classes hold
 * no logic. Larger messages are built by nesting smaller ones, e.g. SkrivUt → Utskrift → Dosett →
 * PasientListe → PasientListeItem → Organisasjon.
 */
namespace FM.Core.AppServer.WebServices.V2017_06_13 {


    /// <summary>
    /// No member sets an Order, so the serializer writes them in ordinal name order rather than
    /// declaration order: TakstId, TakstNavn, then Tidspunkt, because 'a' sorts before 'i'. On
    /// reading, elements met out of that sequence can be skipped, so renaming a property can move
    /// its element as well as rename it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Takst", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class Takst {

        /// <summary>
        /// A data member needs both accessors; with only a getter the type can no longer be
        /// serialized. Deserialization runs no constructor, so a missing element leaves this
        /// property null.
        /// </summary>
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
        /// A plain DateTime is always written. If it is never set it goes out as DateTime.MinValue
        /// instead of being left out. Its Kind shapes the text: Utc gets a trailing Z, Local gets
        /// an offset, and Unspecified gets neither.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Tidspunkt {
            get;
            set;
        }
    }

    /// <summary>
    /// The inherited typeSvar members come first in the XML, followed by this reply's single Takst
    /// list.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesTakstSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class LesTakstSvar : FM.Core.AppServer.WebServices.V2017_06_13.typeSvar {

        /// <summary>
        /// This is null, not an empty list, when the reply carries no Takst element, since no
        /// initializer runs on deserialization. Callers must check it before iterating.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_06_13.Takst> Takst {
            get;
            set;
        }
    }

    /// <summary>
    /// Written as the typeForesporsel members followed by Pasient and then VibDato, in ordinal
    /// order of the two own members.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesVarerIBruk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class LesVarerIBruk : FM.Core.AppServer.WebServices.V2017_06_13.typeForesporsel {

        /// <summary>
        /// Nullable, so a request can leave the date unset. Members keep the serializer's default
        /// of emitting default values, so null still appears as an element marked nil rather than
        /// being dropped.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> VibDato {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Pasient Pasient {
            get;
            set;
        }
    }

    /// <summary>
    /// The own members follow the typeSvar members as Resept, then SisteM25, because 'R' sorts
    /// before 'S'.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesVarerIBrukSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class LesVarerIBrukSvar : FM.Core.AppServer.WebServices.V2017_06_13.typeSvar {

        /// <summary>
        /// This is a nested object, so an absent SisteM25 element deserializes to null rather than
        /// to an empty SisteM25.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.SisteM25 SisteM25 {
            get;
            set;
        }

        /// <summary>
        /// An empty list and a null list differ on the wire. The first is written as an empty
        /// element; the second is written as a nil element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_06_13.Resept> Resept {
            get;
            set;
        }
    }

    /// <summary>
    /// Both members may be absent. Timestamp is Nullable, so a missing time is not confused with
    /// DateTime.MinValue.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SisteM25", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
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
    /// Five levels reuse the Organization wrapper and two are plain strings. They are written as
    /// Avdeling, Delsone, Distrikt, Enhet, Institusjon, Post, Sone; Delsone precedes Distrikt
    /// because 'e' sorts before 'i'.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Organisasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class Organisasjon {

        /// <summary>
        /// Each level is a separate Organization instance. A level left null is sent as a nil
        /// element, not omitted.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Organization Institusjon {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Organization Enhet {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Organization Avdeling {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Organization Post {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Organization Distrikt {
            get;
            set;
        }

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
    /// Adds one wrapper level around MsgHead.Organisation, so every level element in Organisasjon
    /// holds an inner Organisation element, e.g. Enhet/Organisation.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Organization", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class Organization {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.MsgHead.Organisation Organisation {
            get;
            set;
        }
    }

    /// <summary>
    /// InnleggelsesTidspunkt is a plain DateTime, so it is always present and reads
    /// DateTime.MinValue when it was never set. Id, being a string, may be null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Innleggelse", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class Innleggelse {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime InnleggelsesTidspunkt {
            get;
            set;
        }
    }

    /// <summary>
    /// Has fifteen members, written in ordinal order: Adresse, AvdelingResh, BrukerNavn, Etternavn,
    /// Fodseldato, Fornavn, Id, Kjonn, Mellomnavn, Nasjonalitet, Passord, Role, Spesialitet,
    /// Status, Telekommunikasjon. Fodseldato precedes Fornavn because 'd' sorts before 'r'.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BrukerInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class BrukerInfo {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrukerNavn {
            get;
            set;
        }

        /// <summary>
        /// Status, Kjonn and Nasjonalitet share one contract type, so changing that type changes
        /// all three elements at once.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.CS Status {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passord {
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
        /// Nullable, unlike the DateTime members of several other contracts here, so an unknown
        /// date can be sent as nil instead of DateTime.MinValue.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Fodseldato {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.CS Kjonn {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.CS Nasjonalitet {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.KITH.Address Adresse {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AvdelingResh {
            get;
            set;
        }

        /// <summary>
        /// Role, Id, Telekommunikasjon and Spesialitet are each one collection element holding
        /// repeated items. Each stays null when its element is missing from the XML.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_06_13.KITH.CS> Role {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_06_13.KITH.Ident> Id {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_06_13.KITH.TeleCom> Telekommunikasjon {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_06_13.KITH.CV> Spesialitet {
            get;
            set;
        }
    }

    /// <summary>
    /// Sends a list of BrukerInfo, while LesBrukerInfoSvar returns a single one. Both use the same
    /// BrukerInfo contract, so a change there affects reading and writing alike.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivBrukerInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class SkrivBrukerInfo : FM.Core.AppServer.WebServices.V2017_06_13.typeForesporsel {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_06_13.BrukerInfo> BrukerInfo {
            get;
            set;
        }
    }

    /// <summary>
    /// Declares no members, so its XML is only the inherited typeSvar content. Its own contract
    /// name is what sets it apart from the other empty replies.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivBrukerInfoSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class SkrivBrukerInfoSvar : FM.Core.AppServer.WebServices.V2017_06_13.typeSvar {
    }

    /// <summary>
    /// Own members are written as CAVE, ErstatteAlle, Pasient. ErstatteAlle has three states, null,
    /// true and false, and null is written as nil rather than as false.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivCave", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class SkrivCave : FM.Core.AppServer.WebServices.V2017_06_13.typeForesporsel {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Pasient Pasient {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ErstatteAlle {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_06_13.CAVE> CAVE {
            get;
            set;
        }
    }

    /// <summary>
    /// Carries one BrukerInfo object, which is null when the reply holds no BrukerInfo element.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesBrukerInfoSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class LesBrukerInfoSvar : FM.Core.AppServer.WebServices.V2017_06_13.typeSvar {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.BrukerInfo BrukerInfo {
            get;
            set;
        }
    }

    /// <summary>
    /// Has no members of its own, so its XML is only the typeSvar members under the SkrivCaveSvar
    /// name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivCaveSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class SkrivCaveSvar : FM.Core.AppServer.WebServices.V2017_06_13.typeSvar {
    }

    /// <summary>
    /// Mixes two optional switches with one required date. Members are written as DosettType,
    /// ForsteDoseringsDato, KunDosettLegemidler, MedSeponert, Pasienter.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Dosett", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class Dosett {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.PasientListe Pasienter {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.DosettType DosettType {
            get;
            set;
        }

        /// <summary>
        /// MedSeponert and KunDosettLegemidler are Nullable&lt;bool&gt;, so leaving them unset
        /// sends nil, not false.
        /// </summary>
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

        /// <summary>
        /// A plain DateTime, so it is always written. If the caller forgets to set it,
        /// DateTime.MinValue is sent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ForsteDoseringsDato {
            get;
            set;
        }
    }

    /// <summary>
    /// Dosett, AkJournal, AkJournalListe and Vib all use this list. The XML nests three levels:
    /// Pasienter, then Pasient, then one element per item named after the PasientListeItem
    /// contract.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasientListe", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class PasientListe {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_06_13.PasientListeItem> Pasient {
            get;
            set;
        }
    }

    /// <summary>
    /// Pairs an id string with an optional Organisasjon. In ordinal order Organisasjon is written
    /// before PasientXxxId.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasientListeItem", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class PasientListeItem {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PasientXxxId {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Organisasjon Organisasjon {
            get;
            set;
        }
    }

    /// <summary>
    /// Written as MedHistoriskeDoseringer, then Pasienter. The flag is Nullable, so it can be left
    /// unset.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AkJournal", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class AkJournal {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.PasientListe Pasienter {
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
    /// Written as ListeType, NesteInrKontroll, Pasienter, Sortering. NesteInrKontroll is an object,
    /// so leaving it null sends nil for the whole range.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AkJournalListe", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class AkJournalListe {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.PasientListe Pasienter {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.ListeType ListeType {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Sortering Sortering {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.NesteInrKontroll NesteInrKontroll {
            get;
            set;
        }
    }

    /// <summary>
    /// Start and Slutt are plain DateTime values, so both are always sent. The contract enforces no
    /// ordering between them; a range left unset goes out as MinValue to MinValue.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NesteInrKontroll", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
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
    /// Written as Pasienter, then TaMedNibFib. The flag is Nullable, so null, true and false are
    /// all distinct values.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Vib", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class Vib {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.PasientListe Pasienter {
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
    /// Holds four print payloads as separate optional members, written as AkJournal,
    /// AkJournalListe, Dosett, Vib. AkJournal precedes AkJournalListe because a prefix sorts first.
    /// The class does not limit how many are set, and each unset one is written as nil.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Utskrift", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class Utskrift {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Dosett Dosett {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.AkJournal AkJournal {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.AkJournalListe AkJournalListe {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Vib Vib {
            get;
            set;
        }
    }

    /// <summary>
    /// Own members follow typeForesporsel as BrukStandardPrinter, Organisasjon, Utskrift.
    /// BrukStandardPrinter is Nullable, so it can be left unset instead of being forced to false.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivUt", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class SkrivUt : FM.Core.AppServer.WebServices.V2017_06_13.typeForesporsel {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Utskrift Utskrift {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Organisasjon Organisasjon {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BrukStandardPrinter {
            get;
            set;
        }
    }

    /// <summary>
    /// Has no members of its own, so its XML is only the typeSvar members under the SkrivUtSvar
    /// name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivUtSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class SkrivUtSvar : FM.Core.AppServer.WebServices.V2017_06_13.typeSvar {
    }

    /// <summary>
    /// Sends a bare list of id strings. Each id becomes a repeated string item inside one
    /// PasientXxxId element.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesPasientStatus", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class LesPasientStatus : FM.Core.AppServer.WebServices.V2017_06_13.typeForesporsel {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<string> PasientXxxId {
            get;
            set;
        }
    }

    /// <summary>
    /// Mixes required and optional values. SisteOppdatering and KreverOppmerksomhet are always
    /// written, as DateTime.MinValue and false when unset, while UkjentPasientXxxId can be nil. The
    /// order is KreverOppmerksomhet, PasientXxxId, SisteOppdatering, UkjentPasientXxxId.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasientStatus", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class PasientStatus {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PasientXxxId {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UkjentPasientXxxId {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SisteOppdatering {
            get;
            set;
        }

        /// <summary>
        /// A plain bool, so a reply that lacks this element deserializes as false, with no way to
        /// tell it from an explicit false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KreverOppmerksomhet {
            get;
            set;
        }
    }

    /// <summary>
    /// Returns the statuses as one list. It is null rather than empty when the reply holds no
    /// PasientStatus element.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesPasientStatusSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class LesPasientStatusSvar : FM.Core.AppServer.WebServices.V2017_06_13.typeSvar {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_06_13.PasientStatus> PasientStatus {
            get;
            set;
        }
    }

    /// <summary>
    /// Sends one Pasient with a list of Resept, written in that order after the typeForesporsel
    /// members.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivKorrespondanseInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class SkrivKorrespondanseInfo : FM.Core.AppServer.WebServices.V2017_06_13.typeForesporsel {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Pasient Pasient {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_06_13.Resept> Resept {
            get;
            set;
        }
    }

    /// <summary>
    /// Has no members of its own, so its XML is only the typeSvar members under the
    /// SkrivKorrespondanseInfoSvar name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivKorrespondanseInfoSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class SkrivKorrespondanseInfoSvar : FM.Core.AppServer.WebServices.V2017_06_13.typeSvar {
    }

    /// <summary>
    /// Own members are written as CAVE, Pasient, Resept, ReseptHistorikk, SkrivResepterTilVib.
    /// Resept precedes ReseptHistorikk because a prefix sorts first, and the lists stay null when
    /// their elements are absent.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivPasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class SkrivPasient : FM.Core.AppServer.WebServices.V2017_06_13.typeForesporsel {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Pasient Pasient {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SkrivResepterTilVib {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.ReseptHistorikk ReseptHistorikk {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_06_13.Resept> Resept {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2017_06_13.CAVE> CAVE {
            get;
            set;
        }
    }

    /// <summary>
    /// Has no members of its own, so its XML is only the typeSvar members under the
    /// SkrivPasientSvar name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivPasientSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class SkrivPasientSvar : FM.Core.AppServer.WebServices.V2017_06_13.typeSvar {
    }

    /// <summary>
    /// Written as AnsvarligLege, Callback, Innleggelse, Organisasjon, Pasient, Samstillingstekst,
    /// SessionId. Samstillingstekst precedes SessionId because 'a' sorts before 'e'.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartPasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class StartPasient : FM.Core.AppServer.WebServices.V2017_06_13.typeForesporsel {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Pasient Pasient {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnsvarligLege {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Organisasjon Organisasjon {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Innleggelse Innleggelse {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Samstillingstekst {
            get;
            set;
        }

        /// <summary>
        /// A plain bool, so an unset value sends false rather than omitting the element. StartInbox
        /// and StartCave pair the same Callback flag with a SessionId.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Callback {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get;
            set;
        }
    }

    /// <summary>
    /// Has no members of its own, so its XML is only the typeSvar members under the
    /// StartPasientSvar name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartPasientSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class StartPasientSvar : FM.Core.AppServer.WebServices.V2017_06_13.typeSvar {
    }

    /// <summary>
    /// Written as Callback, Organisasjon, SessionId, VarslingId after the typeForesporsel members.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartInbox", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class StartInbox : FM.Core.AppServer.WebServices.V2017_06_13.typeForesporsel {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VarslingId {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Organisasjon Organisasjon {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Callback {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get;
            set;
        }
    }

    /// <summary>
    /// Has no members of its own, so its XML is only the typeSvar members under the StartInboxSvar
    /// name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartInboxSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class StartInboxSvar : FM.Core.AppServer.WebServices.V2017_06_13.typeSvar {
    }

    /// <summary>
    /// Carries only the inherited typeForesporsel members. Its contract name alone tells this
    /// request apart from the other ones.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Lukk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class Lukk : FM.Core.AppServer.WebServices.V2017_06_13.typeForesporsel {
    }

    /// <summary>
    /// Has no members of its own, so its XML is only the typeSvar members under the LukkSvar name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LukkSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class LukkSvar : FM.Core.AppServer.WebServices.V2017_06_13.typeSvar {
    }

    /// <summary>
    /// Written as CAVEId, Callback, Innleggelse, Organisasjon, Pasient, SessionId. "CAVEId"
    /// precedes "Callback" because uppercase 'A' sorts before lowercase 'a' in ordinal order.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartCave", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class StartCave : FM.Core.AppServer.WebServices.V2017_06_13.typeForesporsel {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Pasient Pasient {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CAVEId {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Organisasjon Organisasjon {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Innleggelse Innleggelse {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Callback {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get;
            set;
        }
    }

    /// <summary>
    /// Has no members of its own, so its XML is only the typeSvar members under the StartCaveSvar
    /// name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartCaveSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class StartCaveSvar : FM.Core.AppServer.WebServices.V2017_06_13.typeSvar {
    }

    /// <summary>
    /// Adds nothing to typeCallback. Its XML is Brukernavn and SessionId under the StartCaveFerdig
    /// name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartCaveFerdig", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class StartCaveFerdig : FM.Core.AppServer.WebServices.V2017_06_13.typeCallback {
    }

    /// <summary>
    /// Serves as the base of StartCaveFerdig, StartPasientFerdig and StartInboxFerdig. Its two
    /// members, Brukernavn then SessionId, are written first in each of those messages, before any
    /// member the derived type adds.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="typeCallback", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class typeCallback {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Brukernavn {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get;
            set;
        }
    }

    /// <summary>
    /// Adds nothing to typeCallback, so it differs from StartCaveFerdig only in its contract name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartPasientFerdig", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class StartPasientFerdig : FM.Core.AppServer.WebServices.V2017_06_13.typeCallback {
    }

    /// <summary>
    /// Wraps the id list in its own contract, so the XML nests PasientXxxIds, then PasientXxxId,
    /// then the string items.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasientXxxIds", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class PasientXxxIds {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<string> PasientXxxId {
            get;
            set;
        }
    }

    /// <summary>
    /// Base members come before derived ones, so the order is Brukernavn, SessionId, PasientXxxIds.
    /// This holds even though 'P' sorts before 'S', because ordinal sorting applies only within one
    /// class level.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartInboxFerdig", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class StartInboxFerdig : FM.Core.AppServer.WebServices.V2017_06_13.typeCallback {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.PasientXxxIds PasientXxxIds {
            get;
            set;
        }
    }

    /// <summary>
    /// Written as AnsvarligLegeHprId, Primaer, Sekundaer. Both sides of the merge use the same
    /// MergePasient wrapper, so they have identical shapes and differ only in element name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SlaSammenPasienter", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class SlaSammenPasienter : FM.Core.AppServer.WebServices.V2017_06_13.typeForesporsel {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.MergePasient Primaer {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.MergePasient Sekundaer {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnsvarligLegeHprId {
            get;
            set;
        }
    }

    /// <summary>
    /// Adds one wrapper level, so each merge side nests a Pasient element inside Primaer or
    /// Sekundaer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MergePasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class MergePasient {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2017_06_13.Pasient Pasient {
            get;
            set;
        }
    }

    /// <summary>
    /// Has no members of its own, so its XML is only the typeSvar members under the
    /// SlaSammenPasienterSvar name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SlaSammenPasienterSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13")]
    public class SlaSammenPasienterSvar : FM.Core.AppServer.WebServices.V2017_06_13.typeSvar {
    }
}
