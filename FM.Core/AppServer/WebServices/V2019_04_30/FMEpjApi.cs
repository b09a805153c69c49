/*
 * Data contracts for the 2019-04-30 EPJ API messages, written and read by WCF's
 * DataContractSerializer in the XML namespace that every class here declares. Request types derive
 * from typeForesporsel, and most have a reply of the same name with a Svar suffix that derives
 * from typeSvar. The three Ferdig types derive from typeCallback, which carries the same SessionId
 * field that the Start requests carry. No class holds logic: property names, the namespace string
 * and the class hierarchy together form the wire format. Because no DataMember sets Order,
 * base-class members are written first and the rest follow alphabetically, so renaming a property
 * can change both an element name and its position.
 */
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Collections.Generic;

namespace FM.Core.AppServer.WebServices.V2019_04_30
{
    /// <summary>
    /// The body is empty, so a serialized reply holds only the typeSvar members; the separate class
    /// gives it its own contract name.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class SkrivUtSvar : typeSvar
    {
    }

    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class LesPasientStatus : typeForesporsel
    {
        /// <summary>
        /// A null list is written as a nil element, because EmitDefaultValue keeps its default of
        /// true; an empty list is written as an empty element.
        /// </summary>
        [DataMember]
        public IList<string> PasientXxxId { get; set; }
    }

    /// <summary>
    /// Each of the eight flags is a plain bool, so every one is always written, and a flag the
    /// sender never set arrives as false, indistinguishable from an explicit false.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class KJEndringer
    {
        [DataMember]
        public bool LIButlevering { get; set; }

        [DataMember]
        public bool LIBapotek { get; set; }

        [DataMember]
        public bool LIBlege { get; set; }

        [DataMember]
        public bool SøknadSLV { get; set; }

        [DataMember]
        public bool Tilbakekalling { get; set; }

        [DataMember]
        public bool Utlevering { get; set; }

        [DataMember]
        public bool Resept { get; set; }

        [DataMember]
        public bool SvarSLV { get; set; }
    }

    /// <summary>
    /// Each of these ten flags is also a non-nullable bool that is always emitted; the mixed casing
    /// of the names is kept as-is in the XML element names.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class LokaleEndringer
    {
        [DataMember]
        public bool manglerLIBsignering { get; set; }

        [DataMember]
        public bool importkladd { get; set; }

        [DataMember]
        public bool negativtsvarfraSLV { get; set; }

        [DataMember]
        public bool negativsvarfraHelfo { get; set; }

        [DataMember]
        public bool meldingklartilsignering { get; set; }

        [DataMember]
        public bool seponeringskladd { get; set; }

        [DataMember]
        public bool forskrivningskladd { get; set; }

        [DataMember]
        public bool Ikkehandterteforskrivninger { get; set; }

        [DataMember]
        public bool EndringMDpakking { get; set; }

        [DataMember]
        public bool M25oppmerksomhet { get; set; }
    }

    /// <summary>
    /// Mixes nullable and plain members: UkjentPasientXxxId and SisteOppdatering can travel as nil,
    /// while KreverOppmerksomhet is always written; the two nested flag groups are references and
    /// may themselves be null.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class PasientStatus
    {
        [DataMember]
        public string PasientXxxId { get; set; }

        /// <summary>
        /// A nullable bool gives three states (true, false, nil), where a plain bool would collapse
        /// nil into false.
        /// </summary>
        [DataMember]
        public bool? UkjentPasientXxxId { get; set; }

        /// <summary>
        /// Null is written as nil rather than as DateTime.MinValue, which is what an unset
        /// non-nullable DateTime would produce.
        /// </summary>
        [DataMember]
        public System.DateTime? SisteOppdatering { get; set; }

        [DataMember]
        public string SistEndretAv { get; set; }

        [DataMember]
        public bool KreverOppmerksomhet { get; set; }

        [DataMember]
        public KJEndringer KJEndringer { get; set; }

        [DataMember]
        public LokaleEndringer LokaleEndringer { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class LesPasientStatusSvar : typeSvar
    {
        /// <summary>
        /// The reply carries a list of PasientStatus entries; nothing here ties the entries to the
        /// ids sent in LesPasientStatus or fixes their order.
        /// </summary>
        [DataMember]
        public IList<PasientStatus> PasientStatus { get; set; }
    }

    /// <summary>
    /// Pairs one Pasient with a list of Resept; either member can be null on the wire.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class SkrivKorrespondanseInfo : typeForesporsel
    {
        [DataMember]
        public Pasient Pasient { get; set; }

        [DataMember]
        public IList<Resept> Resept { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class SkrivKorrespondanseInfoSvar : typeSvar
    {
    }

    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class SkrivPasient : typeForesporsel
    {
        [DataMember]
        public Pasient Pasient { get; set; }

        /// <summary>
        /// Nullable, unlike the plain-bool Callback on the Start requests, so a sender can leave it
        /// out as nil instead of sending false.
        /// </summary>
        [DataMember]
        public bool? SkrivResepterTilVib { get; set; }

        [DataMember]
        public IList<Resept> Resept { get; set; }

        [DataMember]
        public ReseptHistorikk ReseptHistorikk { get; set; }

        [DataMember]
        public IList<CAVE> CAVE { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class SkrivPasientSvar : typeSvar
    {
    }

    /// <summary>
    /// Opens a patient session; together with StartInbox and StartCave it carries a Callback flag
    /// and a SessionId.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class StartPasient : typeForesporsel
    {
        [DataMember]
        public Pasient Pasient { get; set; }

        [DataMember]
        public string AnsvarligLege { get; set; }

        [DataMember]
        public Organisasjon Organisasjon { get; set; }

        [DataMember]
        public Innleggelse Innleggelse { get; set; }

        [DataMember]
        public string Samstillingstekst { get; set; }

        /// <summary>
        /// A plain bool, so an unset value is sent as false.
        /// </summary>
        [DataMember]
        public bool Callback { get; set; }

        [DataMember]
        public string SessionId { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class StartPasientSvar : typeSvar
    {
    }

    /// <summary>
    /// Unlike StartPasient, this request carries no Pasient; a VarslingId string and the
    /// organisation take its place.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class StartInbox : typeForesporsel
    {
        [DataMember]
        public string VarslingId { get; set; }

        [DataMember]
        public Organisasjon Organisasjon { get; set; }

        [DataMember]
        public bool Callback { get; set; }

        [DataMember]
        public string SessionId { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class StartInboxSvar : typeSvar
    {
    }

    /// <summary>
    /// An empty request whose serialized form holds only the typeForesporsel members; LukkSvar is
    /// its reply.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Lukk : typeForesporsel
    {
    }

    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class LukkSvar : typeSvar
    {
    }

    /// <summary>
    /// Refers to a record by the CAVEId string next to the patient, organisation and admission
    /// data.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class StartCave : typeForesporsel
    {
        [DataMember]
        public Pasient Pasient { get; set; }

        [DataMember]
        public string CAVEId { get; set; }

        [DataMember]
        public Organisasjon Organisasjon { get; set; }

        [DataMember]
        public Innleggelse Innleggelse { get; set; }

        [DataMember]
        public bool Callback { get; set; }

        [DataMember]
        public string SessionId { get; set; }
    }


    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class StartCaveSvar : typeSvar
    {

    }

    /// <summary>
    /// Adds nothing to typeCallback, so it carries only Brukernavn and SessionId.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class StartCaveFerdig : typeCallback
    {
    }

    /// <summary>
    /// Base of the three Ferdig types; under DataContractSerializer rules its two members are
    /// written before any member of a derived class.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class typeCallback
    {
        [DataMember]
        public string Brukernavn { get; set; }

        [DataMember]
        public string SessionId { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class StartPasientFerdig : typeCallback
    {
    }

    /// <summary>
    /// Wraps the id list in its own type, so inside StartInboxFerdig the ids sit one element deeper
    /// than in LesPasientStatus, which holds the list directly.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class PasientXxxIds
    {
        [DataMember]
        public IList<string> PasientXxxId { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class StartInboxFerdig : typeCallback
    {
        [DataMember]
        public PasientXxxIds PasientXxxIds { get; set; }
    }


    /// <summary>
    /// Primaer and Sekundaer each wrap a Pasient in MergePasient, which adds one element level
    /// around each patient.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class SlaSammenPasienter : typeForesporsel
    {
        [DataMember]
        public MergePasient Primaer { get; set; }

        [DataMember]
        public MergePasient Sekundaer { get; set; }

        [DataMember]
        public string AnsvarligLegeHprId { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class MergePasient
    {
        [DataMember]
        public Pasient Pasient { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class SlaSammenPasienterSvar : typeSvar
    {
    }

    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class VibForHendelse
    {
        [DataMember]
        public LesVarerIBrukSvar LesVarerIBrukSvar { get; set; }

        /// <summary>
        /// This string and the two members after it are kept beside the LesVarerIBrukSvar snapshot
        /// rather than inside it.
        /// </summary>
        [DataMember]
        public string PavirketForskrivning { get; set; }

        /// <summary>
        /// Non-nullable here but nullable in VibEtterHendelse: this class always writes a
        /// timestamp, DateTime.MinValue if none was set, while the after-event class can send nil.
        /// </summary>
        [DataMember]
        public System.DateTime PavirketForskrivningRegistreringstidspunkt { get; set; }

        [DataMember]
        public string PavirketForskrivningRegistrertAv { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class VibEtterHendelse
    {
        [DataMember]
        public LesVarerIBrukSvar LesVarerIBrukSvar { get; set; }

        [DataMember]
        public string PavirketForskrivning { get; set; }

        [DataMember]
        public System.DateTime? PavirketForskrivningRegistreringstidspunkt { get; set; }

        [DataMember]
        public string PavirketForskrivningRegistrertAv { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class Hendelse
    {
        [DataMember]
        public string Bruker { get; set; }

        /// <summary>
        /// Non-nullable, so every Hendelse carries a timestamp, DateTime.MinValue when unset.
        /// </summary>
        [DataMember]
        public System.DateTime Tidsstempel { get; set; }

        [DataMember]
        public string Hendelsestype { get; set; }

        [DataMember]
        public Pasient Pasient { get; set; }

        [DataMember]
        public VibForHendelse VibForHendelse { get; set; }

        [DataMember]
        public VibEtterHendelse VibEtterHendelse { get; set; }
    }

    /// <summary>
    /// Sends a list of LibOppforing entries together with the patient and the organisation.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class SkrivLibVedUtskrivning : typeForesporsel
    {
        [DataMember]
        public Pasient Pasient { get; set; }

        [DataMember]
        public Organisasjon Organisasjon { get; set; }

        [DataMember]
        public IList<LibOppforing> LibOppforing { get; set; }
    }


    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class LibOppforing
    {
        [DataMember]
        public string LibId { get; set; }

        [DataMember]
        public string ReseptId { get; set; }

        [DataMember]
        public string TidligereReseptId { get; set; }

        [DataMember]
        public string MeonaId { get; set; }

        /// <summary>
        /// SistEndret and DatoOppstart are both non-nullable, so every entry carries both dates,
        /// with DateTime.MinValue standing in for any that was never set.
        /// </summary>
        [DataMember]
        public System.DateTime SistEndret { get; set; }

        [DataMember]
        public System.DateTime DatoOppstart { get; set; }

        [DataMember]
        public ReseptDokLegemiddel ReseptDokLegemiddel { get; set; }

        /// <summary>
        /// SeponertVedUtskrivning and LastResept are plain bools and are always written, false by
        /// default.
        /// </summary>
        [DataMember]
        public bool SeponertVedUtskrivning { get; set; }

        [DataMember]
        public SeponeringsInfomasjon SeponeringsInfomasjon { get; set; }

        /// <summary>
        /// The element name comes from the property, SneksKode, not from its type, Sneks.
        /// </summary>
        [DataMember]
        public Sneks SneksKode { get; set; }

        [DataMember]
        public bool LastResept { get; set; }

        [DataMember]
        public string RefNr { get; set; }
    }

    /// <summary>
    /// Empty reply; like the other Svar types, only the typeSvar members are serialized.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30")]
    public class SkrivLibVedUtskrivningSvar : typeSvar
    {
    }
}
