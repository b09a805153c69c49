/*
 * Declares the message contracts for one dated version of a web service API, serialized by
 * DataContractSerializer under one shared XML namespace. Request classes derive from
 * typeForesporsel and response classes from typeSvar, and most requests have a matching response
 * named with a Svar suffix. Several responses, such as SkrivCaveSvar and SkrivUtSvar, add nothing
 * to typeSvar's status fields. Nested contracts such as PasientListe, Organisasjon, BrukerInfo and
 * Utskrift are shared by several messages. The classes hold no logic, and DebuggerStepThrough on
 * each one makes the debugger step over their property accessors.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using FM.Core.AppServer.WebServices.V2019_07_26.KITH;

namespace FM.Core.AppServer.WebServices.V2019_07_26
{
    using System;

    /// <summary>
    /// Base of every response class here. DataContractSerializer writes base members before derived
    /// ones, so these three status elements come before each response's own data. The Name argument
    /// fixes the wire name, so renaming the C# class does not change the XML.
    /// </summary>
    [DebuggerStepThrough()]
    [DataContract(Name = "typeSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class typeSvar : IEpjApiWebServiceSvar
    {
        /// <summary>
        /// Nullable, so a missing element reads back as null, which differs from a code of 0. The
        /// DataMember attributes carry no Name, so each element name is the property name and
        /// renaming a property changes the wire format.
        /// </summary>
        [DataMember()]
        public int? Returkode { get; set; }

        [DataMember()]
        public string Feilmelding { get; set; }

        /// <summary>
        /// Travels as its own element, independent of Feilmelding. Either string is null when its
        /// element is absent.
        /// </summary>
        [DataMember()]
        public string InternFeilmelding { get; set; }
    }

    /// <summary>
    /// Has no members of its own, so its body holds only what typeForesporsel contributes.
    /// </summary>
    [DebuggerStepThrough()]
    [DataContract(Name = "LesAntallMeldingerForSignering", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class LesAntallMeldingerForSignering : typeForesporsel
    {
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "LesAntallMeldingerForSigneringSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class LesAntallMeldingerForSigneringSvar : typeSvar
    {
        /// <summary>
        /// Non-nullable, so an omitted element reads back as 0 and cannot be told apart from a real
        /// count of zero. The same holds for AntallM1.
        /// </summary>
        [DataMember()]
        public int AntallM1 { get; set; }

        [DataMember()]
        public int AntallM5 { get; set; }
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "LesSisteVibCaveOppdatering", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class LesSisteVibCaveOppdatering : typeForesporsel
    {
        /// <summary>
        /// A single patient reference that is null if the element is missing.
        /// </summary>
        [DataMember()]
        public Pasient Pasient { get; set; }
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "LesCaveSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class LesCaveSvar : typeSvar
    {
        /// <summary>
        /// Null when the element is absent. Readers should check for null before iterating, because
        /// an empty list and a missing list are different results.
        /// </summary>
        [DataMember()]
        public IList<CAVE> CAVE { get; set; }
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "LesVarslinger", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class LesVarslinger : typeForesporsel
    {
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "LesVarslingerSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class LesVarslingerSvar : typeSvar
    {
        [DataMember()]
        public IList<Varsling> Varsling { get; set; }
    }

    /// <summary>
    /// One item of LesVarslingerSvar.Varsling. Every member is a reference type, so each one may be
    /// null after deserialization.
    /// </summary>
    [DebuggerStepThrough()]
    [DataContract(Name = "Varsling", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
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

    [DebuggerStepThrough()]
    [DataContract(Name = "LesTakst", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class LesTakst : typeForesporsel
    {
        /// <summary>
        /// DataMember has no Order, so members are written alphabetically: here Dato is written
        /// before Pasient, whatever their order in the source.
        /// </summary>
        [DataMember()]
        public Pasient Pasient { get; set; }

        /// <summary>
        /// Non-nullable, so a request that omits it deserializes to DateTime.MinValue rather than
        /// null.
        /// </summary>
        [DataMember()]
        public DateTime Dato { get; set; }
    }

    /// <summary>
    /// Item type of LesTakstSvar.Takst. Tidspunkt is non-nullable, while both identifying members
    /// are strings that may be null.
    /// </summary>
    [DebuggerStepThrough()]
    [DataContract(Name = "Takst", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class Takst
    {
        [DataMember()]
        public string TakstNavn { get; set; }

        [DataMember()]
        public string TakstId { get; set; }

        [DataMember()]
        public DateTime Tidspunkt { get; set; }
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "LesTakstSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class LesTakstSvar : typeSvar
    {
        [DataMember()]
        public IList<Takst> Takst { get; set; }
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "LesVarerIBruk", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class LesVarerIBruk : typeForesporsel
    {
        /// <summary>
        /// All three dates are nullable, so any combination may be omitted. The contract itself
        /// places no ordering rule between VibStart and VibStop.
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

    [DebuggerStepThrough()]
    [DataContract(Name = "LesVarerIBrukSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class LesVarerIBrukSvar : typeSvar
    {
        /// <summary>
        /// Resept here is a separate list from Kladdgrunnlag.Resept. A reader that wants every
        /// prescription in the response must walk both.
        /// </summary>
        [DataMember()]
        public IList<Resept> Resept { get; set; }

        [DataMember()]
        public SisteM25 SisteM25 { get; set; }

        /// <summary>
        /// A reference that is null when absent. Its Resept items sit one element deeper on the
        /// wire than the top-level Resept list.
        /// </summary>
        [DataMember()]
        public Kladdgrunnlag Kladdgrunnlag { get; set; }
    }

    /// <summary>
    /// Both members may be absent: Id is a string and Timestamp is nullable.
    /// </summary>
    [DebuggerStepThrough()]
    [DataContract(Name = "SisteM25", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class SisteM25
    {
        [DataMember()]
        public string Id { get; set; }

        [DataMember()]
        public DateTime? Timestamp { get; set; }
    }

    /// <summary>
    /// A one-member wrapper, so an empty draft basis and a missing one are different: a missing
    /// Kladdgrunnlag gives null, and a present one with no items gives an empty list.
    /// </summary>
    [DebuggerStepThrough()]
    [DataContract(Name = "Kladdgrunnlag", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class Kladdgrunnlag
    {
        [DataMember()]
        public IList<Resept> Resept { get; set; }
    }

    /// <summary>
    /// Five organisational levels, each wrapped in Organization, plus two plain strings.
    /// PasientListeItem, SkrivUt and StartPasient all reuse this class.
    /// </summary>
    [DebuggerStepThrough()]
    [DataContract(Name = "Organisasjon", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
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
    /// Wraps exactly one MsgHead.Organisation, so the data sits two levels deep: for example, the
    /// Institusjon element contains an Organisation element. The two spellings belong to different
    /// types.
    /// </summary>
    [DebuggerStepThrough()]
    [DataContract(Name = "Organization", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class Organization
    {
        [DataMember()]
        public MsgHead.Organisation Organisation { get; set; }
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "Innleggelse", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class Innleggelse
    {
        [DataMember()]
        public string Id { get; set; }

        /// <summary>
        /// Non-nullable, so an omitted admission time becomes DateTime.MinValue, while Id stays
        /// null.
        /// </summary>
        [DataMember()]
        public DateTime InnleggelsesTidspunkt { get; set; }
    }

    /// <summary>
    /// Sent as a list by SkrivBrukerInfo and returned as a single object by LesBrukerInfoSvar.
    /// Members are written alphabetically, so AvdelingResh comes first on the wire.
    /// </summary>
    [DebuggerStepThrough()]
    [DataContract(Name = "BrukerInfo", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class BrukerInfo
    {
        [DataMember()]
        public string BrukerNavn { get; set; }

        /// <summary>
        /// The global:: qualified name refers to the same KITH.CS type that the using directive at
        /// the top already brings into scope.
        /// </summary>
        [DataMember()]
        public global::FM.Core.AppServer.WebServices.V2019_07_26.KITH.CS Status { get; set; }

        [DataMember()]
        public string Passord { get; set; }

        /// <summary>
        /// Role holds a list of coded values, while Status, Kjonn and Nasjonalitet each hold a
        /// single one.
        /// </summary>
        [DataMember()]
        public IList<global::FM.Core.AppServer.WebServices.V2019_07_26.KITH.CS> Role { get; set; }

        [DataMember()]
        public string Etternavn { get; set; }

        [DataMember()]
        public string Mellomnavn { get; set; }

        [DataMember()]
        public string Fornavn { get; set; }

        /// <summary>
        /// Nullable, so an unknown birth date is sent as null rather than as DateTime.MinValue.
        /// </summary>
        [DataMember()]
        public DateTime? Fodseldato { get; set; }

        [DataMember()]
        public global::FM.Core.AppServer.WebServices.V2019_07_26.KITH.CS Kjonn { get; set; }

        [DataMember()]
        public global::FM.Core.AppServer.WebServices.V2019_07_26.KITH.CS Nasjonalitet { get; set; }

        /// <summary>
        /// Despite the singular name, Id holds a list of Ident entries rather than one identifier.
        /// </summary>
        [DataMember()]
        public global::System.Collections.Generic.IList<global::FM.Core.AppServer.WebServices.V2019_07_26.KITH.Ident> Id { get; set; }

        [DataMember()]
        public Address Adresse { get; set; }

        [DataMember()]
        public IList<global::FM.Core.AppServer.WebServices.V2019_07_26.KITH.TeleCom> Telekommunikasjon { get; set; }

        [DataMember()]
        public IList<global::FM.Core.AppServer.WebServices.V2019_07_26.KITH.CV> Spesialitet { get; set; }

        [DataMember()]
        public string AvdelingResh { get; set; }
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "SkrivBrukerInfo", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class SkrivBrukerInfo : typeForesporsel
    {
        /// <summary>
        /// Carries a list, so one request can hold several users. An empty list and a null list are
        /// different payloads.
        /// </summary>
        [DataMember()]
        public IList<BrukerInfo> BrukerInfo { get; set; }
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "SkrivBrukerInfoSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class SkrivBrukerInfoSvar : typeSvar
    {
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "SkrivCave", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class SkrivCave : typeForesporsel
    {
        [DataMember()]
        public Pasient Pasient { get; set; }

        [DataMember()]
        public IList<CAVE> CAVE { get; set; }

        /// <summary>
        /// Three states: true, false, or null when the element is omitted.
        /// </summary>
        [DataMember()]
        public bool? ErstatteAlle { get; set; }
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "LesBrukerInfoSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class LesBrukerInfoSvar : typeSvar
    {
        [DataMember()]
        public BrukerInfo BrukerInfo { get; set; }
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "SkrivCaveSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class SkrivCaveSvar : typeSvar
    {
    }

    /// <summary>
    /// One of the four print variants carried by Utskrift. ForsteDoseringsDato is non-nullable,
    /// unlike the two optional flags.
    /// </summary>
    [DebuggerStepThrough()]
    [DataContract(Name = "Dosett", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class Dosett
    {
        [DataMember()]
        public PasientListe Pasienter { get; set; }

        [DataMember()]
        public DosettType DosettType { get; set; }

        [DataMember()]
        public bool? MedSeponert { get; set; }

        [DataMember()]
        public bool? KunDosettLegemidler { get; set; }

        [DataMember()]
        public DateTime ForsteDoseringsDato { get; set; }
    }

    /// <summary>
    /// Wrapper around the patient list shared by Dosett, AkJournal, AkJournalListe and Vib. Each
    /// item pairs a PasientXxxId string with an Organisasjon.
    /// </summary>
    [DebuggerStepThrough()]
    [DataContract(Name = "PasientListe", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class PasientListe
    {
        [DataMember()]
        public IList<PasientListeItem> Pasient { get; set; }
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "PasientListeItem", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class PasientListeItem
    {
        [DataMember()]
        public string PasientXxxId { get; set; }

        [DataMember()]
        public Organisasjon Organisasjon { get; set; }
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "AkJournal", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class AkJournal
    {
        [DataMember()]
        public PasientListe Pasienter { get; set; }

        [DataMember()]
        public bool? MedHistoriskeDoseringer { get; set; }
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "AkJournalListe", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class AkJournalListe
    {
        /// <summary>
        /// Like the other print variants, it selects patients through PasientListe.
        /// NesteInrKontroll is a reference and may be null.
        /// </summary>
        [DataMember()]
        public PasientListe Pasienter { get; set; }

        [DataMember()]
        public ListeType ListeType { get; set; }

        [DataMember()]
        public Sortering Sortering { get; set; }

        [DataMember()]
        public NesteInrKontroll NesteInrKontroll { get; set; }
    }

    /// <summary>
    /// Start and Slutt are non-nullable, so both are always serialized, and an unset one reads back
    /// as DateTime.MinValue.
    /// </summary>
    [DebuggerStepThrough()]
    [DataContract(Name = "NesteInrKontroll", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class NesteInrKontroll
    {
        [DataMember()]
        public DateTime Start { get; set; }

        [DataMember()]
        public DateTime Slutt { get; set; }
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "Vib", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class Vib
    {
        [DataMember()]
        public PasientListe Pasienter { get; set; }

        /// <summary>
        /// Nullable flag, so it is null when the element is omitted.
        /// </summary>
        [DataMember()]
        public bool? TaMedNibFib { get; set; }
    }

    /// <summary>
    /// Four optional print variants, each a nullable reference. The contract does not require
    /// exactly one to be set; a request may carry none or several.
    /// </summary>
    [DebuggerStepThrough()]
    [DataContract(Name = "Utskrift", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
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

    [DebuggerStepThrough()]
    [DataContract(Name = "SkrivUt", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class SkrivUt : typeForesporsel
    {
        [DataMember()]
        public Utskrift Utskrift { get; set; }

        /// <summary>
        /// Organisasjon at request level, distinct from the Organisasjon on each PasientListeItem
        /// inside the chosen print variant.
        /// </summary>
        [DataMember()]
        public Organisasjon Organisasjon { get; set; }

        [DataMember()]
        public bool? BrukStandardPrinter { get; set; }
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "SkrivUtSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class SkrivUtSvar : typeSvar
    {
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "LesPasientStatus", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class LesPasientStatus : typeForesporsel
    {
        /// <summary>
        /// Holds a list of ids. Each PasientStatus in LesPasientStatusSvar carries its own
        /// PasientXxxId, which gives a key to match results against the requested ids.
        /// </summary>
        [DataMember()]
        public IList<string> PasientXxxId { get; set; }
    }

    /// <summary>
    /// Eight non-nullable flags. An omitted element reads back as false, so "not sent" and "no
    /// change" look the same. SøknadSLV contains a non-ASCII letter that appears as-is in the XML
    /// element name.
    /// </summary>
    [DebuggerStepThrough()]
    [DataContract(Name = "KJEndringer", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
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
    /// Ten non-nullable flags with mixed casing. XML element names are case-sensitive and follow
    /// the property names exactly, so changing the case of a property changes the wire format.
    /// </summary>
    [DebuggerStepThrough()]
    [DataContract(Name = "LokaleEndringer", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class LokaleEndringer
    {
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

    [DebuggerStepThrough()]
    [DataContract(Name = "PasientStatus", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class PasientStatus
    {
        [DataMember()]
        public string PasientXxxId { get; set; }

        /// <summary>
        /// Nullable, so this flag has three states, unlike the non-nullable KreverOppmerksomhet
        /// below.
        /// </summary>
        [DataMember()]
        public bool? UkjentPasientXxxId { get; set; }

        [DataMember()]
        public DateTime? SisteOppdatering { get; set; }

        [DataMember()]
        public string SistEndretAv { get; set; }

        [DataMember()]
        public bool KreverOppmerksomhet { get; set; }

        /// <summary>
        /// KJEndringer and LokaleEndringer are references and may be null, even though every flag
        /// inside them is a plain bool.
        /// </summary>
        [DataMember()]
        public KJEndringer KJEndringer { get; set; }

        [DataMember()]
        public LokaleEndringer LokaleEndringer { get; set; }
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "LesPasientStatusSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class LesPasientStatusSvar : typeSvar
    {
        [DataMember()]
        public IList<PasientStatus> PasientStatus { get; set; }
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "SkrivKorrespondanseInfo", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class SkrivKorrespondanseInfo : typeForesporsel
    {
        [DataMember()]
        public Pasient Pasient { get; set; }

        /// <summary>
        /// A list of Resept alongside a single Pasient. A null list and an empty list are different
        /// payloads.
        /// </summary>
        [DataMember()]
        public IList<Resept> Resept { get; set; }
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "SkrivKorrespondanseInfoSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class SkrivKorrespondanseInfoSvar : typeSvar
    {
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "SkrivPasient", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class SkrivPasient : typeForesporsel
    {
        [DataMember()]
        public Pasient Pasient { get; set; }

        /// <summary>
        /// Nullable flag, so it is null when the element is omitted. Resept, ReseptHistorikk and
        /// CAVE are each null when their elements are absent.
        /// </summary>
        [DataMember()]
        public bool? SkrivResepterTilVib { get; set; }

        [DataMember()]
        public IList<Resept> Resept { get; set; }

        [DataMember()]
        public ReseptHistorikk ReseptHistorikk { get; set; }

        [DataMember()]
        public IList<CAVE> CAVE { get; set; }
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "SkrivPasientSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class SkrivPasientSvar : typeSvar
    {
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "StartPasient", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class StartPasient : typeForesporsel
    {
        [DataMember()]
        public Pasient Pasient { get; set; }

        [DataMember()]
        public string AnsvarligLege { get; set; }

        [DataMember()]
        public Organisasjon Organisasjon { get; set; }

        [DataMember()]
        public Innleggelse Innleggelse { get; set; }

        [DataMember()]
        public string Samstillingstekst { get; set; }

        /// <summary>
        /// Non-nullable, so Callback is always serialized and defaults to false when it is not set.
        /// SessionId is a plain string that may be null.
        /// </summary>
        [DataMember()]
        public bool Callback { get; set; }

        [DataMember()]
        public string SessionId { get; set; }
    }

    [DebuggerStepThrough()]
    [DataContract(Name = "StartPasientSvar", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class StartPasientSvar : typeSvar
    {
    }
}
