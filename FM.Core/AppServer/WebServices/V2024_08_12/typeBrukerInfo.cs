/*
 * Data contracts for a versioned web service API, with no logic of their own: each class is a
 * property bag that DataContractSerializer turns to and from XML elements in one shared contract
 * namespace. Request messages derive from typeForesporsel, replies from typeSvar, and completion
 * notices from typeCallback; the empty reply and notice classes carry only what their base types
 * define. Requests are built by nesting, for example SkrivUt holds an Utskrift whose Dosett,
 * AkJournal, AkJournalListe or Vib each point at a PasientListe of PasientListeItem entries.
 * Without an Order setting, the serializer writes base-class members first and then each class's
 * own members alphabetically, so the wire order differs from the declaration order shown here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2024_08_12
{
    /// <summary>
    /// The explicit contract Name keeps the XML type name fixed even if the C# class is renamed,
    /// while DebuggerStepThrough makes the debugger skip the generated property accessors. The same
    /// pair of attributes, with the same namespace string, is repeated on every class here, and a
    /// type only matches its counterpart on the other side when both name and namespace are equal.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="URL1", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class URL1 {
        
        /// <summary>
        /// With no Name given, the element is called after the property, so renaming V changes the
        /// XML element and breaks compatibility with existing peers. EmitDefaultValue keeps its
        /// default of true, so a null string is still written, as an element marked nil, instead of
        /// being left out.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V { get; set; }
    }

    /// <summary>
    /// InnleggelsesTidspunkt is a plain DateTime, not a Nullable, so it cannot be left out of the
    /// message: if it is never set, DateTime.MinValue (0001-01-01T00:00:00) is serialized. Fields
    /// such as BrukerInfo.Fodseldato use Nullable&lt;DateTime&gt; when absence must be expressed.
    /// StartPasient and StartCave in this file both carry an Innleggelse.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Innleggelse", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class Innleggelse {

        /// Id
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id { get; set; }

        /// InnleggelsesTidspunkt
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime InnleggelsesTidspunkt { get; set; }
    }

    /// BrukerInfo
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BrukerInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class BrukerInfo {

        /// BrukerNavn
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrukerNavn { get; set; }

        /// Status
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2024_08_12.KITH.CS Status { get; set; }

        /// Passord
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Passord { get; set; }

        /// Role
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2024_08_12.KITH.CS> Role { get; set; }

        /// Etternavn
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Etternavn { get; set; }

        /// Mellomnavn
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mellomnavn { get; set; }

        /// Fornavn
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fornavn { get; set; }

        /// Fodseldato
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Fodseldato { get; set; }

        /// Kjonn
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2024_08_12.KITH.CS Kjonn { get; set; }

        /// Nasjonalitet
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2024_08_12.KITH.CS Nasjonalitet { get; set; }

        /// Id
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2024_08_12.KITH.Ident> Id { get; set; }

        /// Adresse
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FM.Core.AppServer.WebServices.V2024_08_12.KITH.Address Adresse { get; set; }

        /// Telekommunikasjon
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2024_08_12.KITH.TeleCom> Telekommunikasjon { get; set; }

        /// Spesialitet
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<FM.Core.AppServer.WebServices.V2024_08_12.KITH.CV> Spesialitet { get; set; }

        /// AvdelingResh
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AvdelingResh { get; set; }
    }

    /// SkrivBrukerInfo
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivBrukerInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class SkrivBrukerInfo : typeForesporsel {

        /// BrukerInfo
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<BrukerInfo> BrukerInfo { get; set; }
    }

    /// SkrivBrukerInfoSvar
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivBrukerInfoSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class SkrivBrukerInfoSvar : typeSvar {
    }

    /// SkrivCave
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivCave", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class SkrivCave : typeForesporsel {

        /// Pasient
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient { get; set; }

        /// CAVE
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<CAVE> CAVE { get; set; }

        /// ErstatteAlle
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ErstatteAlle { get; set; }
    }

    /// LesBrukerInfoSvar
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesBrukerInfoSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class LesBrukerInfoSvar : typeSvar {

        /// BrukerInfo
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BrukerInfo BrukerInfo { get; set; }
    }

    /// SkrivCaveSvar
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivCaveSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class SkrivCaveSvar : typeSvar {
    }

    /// Dosett
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Dosett", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class Dosett {

        /// Pasienter
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientListe Pasienter { get; set; }

        /// DosettType
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DosettType DosettType { get; set; }

        /// MedSeponert
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MedSeponert { get; set; }

        /// KunDosettLegemidler
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> KunDosettLegemidler { get; set; }

        /// ForsteDoseringsDato
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ForsteDoseringsDato { get; set; }
    }

    /// PasientListe
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasientListe", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class PasientListe {

        /// Pasient
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<PasientListeItem> Pasient { get; set; }
    }

    /// PasientListeItem
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasientListeItem", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class PasientListeItem {

        /// PasientXxxId
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PasientXxxId { get; set; }

        /// Organisasjon
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organisasjon Organisasjon { get; set; }
    }

    /// AkJournal
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AkJournal", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class AkJournal {

        /// Pasienter
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientListe Pasienter { get; set; }

        /// MedHistoriskeDoseringer
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MedHistoriskeDoseringer { get; set; }
    }

    /// AkJournalListe
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AkJournalListe", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class AkJournalListe {

        /// Pasienter
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientListe Pasienter { get; set; }

        /// ListeType
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ListeType ListeType { get; set; }

        /// Sortering
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Sortering Sortering { get; set; }

        /// NesteInrKontroll
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NesteInrKontroll NesteInrKontroll { get; set; }
    }

    /// NesteInrKontroll
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NesteInrKontroll", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class NesteInrKontroll {

        /// Start
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Start { get; set; }

        /// Slutt
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Slutt { get; set; }
    }

    /// Vib
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Vib", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class Vib {

        /// Pasienter
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientListe Pasienter { get; set; }

        /// TaMedNibFib
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TaMedNibFib { get; set; }
    }

    /// Utskrift
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Utskrift", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class Utskrift {

        /// Dosett
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dosett Dosett { get; set; }

        /// AkJournal
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AkJournal AkJournal { get; set; }

        /// AkJournalListe
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AkJournalListe AkJournalListe { get; set; }

        /// Vib
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Vib Vib { get; set; }
    }

    /// SkrivUt
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivUt", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class SkrivUt : typeForesporsel {

        /// Utskrift
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Utskrift Utskrift { get; set; }

        /// Organisasjon
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organisasjon Organisasjon { get; set; }

        /// BrukStandardPrinter
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BrukStandardPrinter { get; set; }
    }

    /// SkrivUtSvar
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivUtSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class SkrivUtSvar : typeSvar {
    }

    /// LesPasientStatus
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesPasientStatus", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class LesPasientStatus : typeForesporsel {

        /// PasientXxxId
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<string> PasientXxxId { get; set; }

        /// Organisasjon
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organisasjon Organisasjon { get; set; }
    }

    /// KJEndringer
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KJEndringer", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class KJEndringer {

        /// LIButlevering
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LIButlevering { get; set; }

        /// LIBapotek
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LIBapotek { get; set; }

        /// LIBlege
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LIBlege { get; set; }

        /// SøknadSLV
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SøknadSLV { get; set; }

        /// Tilbakekalling
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Tilbakekalling { get; set; }

        /// Utlevering
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Utlevering { get; set; }

        /// Resept
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Resept { get; set; }

        /// SvarSLV
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SvarSLV { get; set; }
    }

    /// LokaleEndringer
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LokaleEndringer", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class LokaleEndringer {

        /// manglerLIBsignering
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool manglerLIBsignering { get; set; }

        /// importkladd
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool importkladd { get; set; }

        /// negativtsvarfraSLV
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool negativtsvarfraSLV { get; set; }

        /// negativsvarfraHelfo
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool negativsvarfraHelfo { get; set; }

        /// meldingklartilsignering
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool meldingklartilsignering { get; set; }

        /// seponeringskladd
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool seponeringskladd { get; set; }

        /// forskrivningskladd
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool forskrivningskladd { get; set; }

        /// Ikkehandterteforskrivninger
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Ikkehandterteforskrivninger { get; set; }

        /// EndringMDpakking
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EndringMDpakking { get; set; }

        /// M25oppmerksomhet
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool M25oppmerksomhet { get; set; }
    }

    /// PasientStatus
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasientStatus", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class PasientStatus {

        /// PasientXxxId
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PasientXxxId { get; set; }

        /// UkjentPasientXxxId
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UkjentPasientXxxId { get; set; }

        /// SisteOppdatering
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SisteOppdatering { get; set; }

        /// SistEndretAv
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SistEndretAv { get; set; }

        /// KreverOppmerksomhet
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KreverOppmerksomhet { get; set; }

        /// KJEndringer
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KJEndringer KJEndringer { get; set; }

        /// LokaleEndringer
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LokaleEndringer LokaleEndringer { get; set; }
    }

    /// LesPasientStatusSvar
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesPasientStatusSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class LesPasientStatusSvar : typeSvar {

        /// PasientStatus
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<PasientStatus> PasientStatus { get; set; }
    }

    /// SkrivKorrespondanseInfo
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivKorrespondanseInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class SkrivKorrespondanseInfo : typeForesporsel {

        /// Pasient
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient { get; set; }

        /// Resept
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Resept> Resept { get; set; }
    }

    /// SkrivKorrespondanseInfoSvar
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivKorrespondanseInfoSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class SkrivKorrespondanseInfoSvar : typeSvar {
    }
    
    /// SkrivPasient
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivPasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class SkrivPasient : typeForesporsel {

        /// Pasient
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient { get; set; }

        /// SkrivResepterTilVib
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SkrivResepterTilVib { get; set; }

        /// Resept
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Resept> Resept { get; set; }

        /// ReseptHistorikk
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptHistorikk ReseptHistorikk { get; set; }

        /// CAVE
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<CAVE> CAVE { get; set; }
    }

    /// SkrivPasientSvar
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SkrivPasientSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class SkrivPasientSvar : typeSvar {
    }

    /// StartPasient
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartPasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class StartPasient : typeForesporsel {

        /// Pasient
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient { get; set; }

        /// AnsvarligLege
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnsvarligLege { get; set; }

        /// Organisasjon
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organisasjon Organisasjon { get; set; }

        /// Innleggelse
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Innleggelse Innleggelse { get; set; }

        /// Samstillingstekst
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Samstillingstekst { get; set; }

        /// Callback
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Callback { get; set; }

        /// SessionId
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId { get; set; }
    }

    /// StartPasientSvar
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartPasientSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class StartPasientSvar : typeSvar {
    }

    /// StartInbox
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartInbox", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class StartInbox : typeForesporsel {

        /// VarslingId
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VarslingId { get; set; }

        /// Organisasjon
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organisasjon Organisasjon { get; set; }

        /// Callback
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Callback { get; set; }

        /// SessionId
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId { get; set; }
    }

    /// StartInboxSvar
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartInboxSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class StartInboxSvar : typeSvar {
    }

    /// Lukk
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Lukk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class Lukk : typeForesporsel {
    }

    /// LukkSvar
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LukkSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class LukkSvar : typeSvar {
    }

    /// StartCave
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartCave", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class StartCave : typeForesporsel {

        /// Pasient
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient { get; set; }

        /// CAVEId
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CAVEId { get; set; }

        /// Organisasjon
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organisasjon Organisasjon { get; set; }

        /// Innleggelse
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Innleggelse Innleggelse { get; set; }

        /// Callback
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Callback { get; set; }

        /// SessionId
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId { get; set; }
    }

    /// StartCaveSvar
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartCaveSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class StartCaveSvar : typeSvar {
    }

    /// StartCaveFerdig
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartCaveFerdig", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class StartCaveFerdig : typeCallback {
    }

    /// typeCallback
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="typeCallback", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class typeCallback {

        /// Brukernavn
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Brukernavn { get; set; }

        /// SessionId
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId { get; set; }
    }

    /// StartPasientFerdig
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartPasientFerdig", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class StartPasientFerdig : typeCallback {
    }

    /// StartInboxFerdig
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartInboxFerdig", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class StartInboxFerdig : typeCallback {

        /// PasientXxxIds
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientXxxIds PasientXxxIds { get; set; }
    }

    /// PasientXxxIds
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasientXxxIds", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class PasientXxxIds {

        /// PasientXxxId
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<string> PasientXxxId { get; set; }
    }

    /// SlaSammenPasienter
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SlaSammenPasienter", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class SlaSammenPasienter : typeForesporsel {

        /// Primaer
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MergePasient Primaer { get; set; }

        /// Sekundaer
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MergePasient Sekundaer { get; set; }

        /// AnsvarligLegeHprId
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnsvarligLegeHprId { get; set; }
    }

    /// MergePasient
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MergePasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class MergePasient {

        /// Pasient
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient { get; set; }
    }

    /// SlaSammenPasienterSvar
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SlaSammenPasienterSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class SlaSammenPasienterSvar : typeSvar {
    }

    /// VibForHendelse
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VibForHendelse", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class VibForHendelse {

        /// LesVarerIBrukSvar
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LesVarerIBrukSvar LesVarerIBrukSvar { get; set; }

        /// PavirketForskrivning
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PavirketForskrivning { get; set; }

        /// PavirketForskrivningRegistreringstidspunkt
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime PavirketForskrivningRegistreringstidspunkt { get; set; }

        /// PavirketForskrivningRegistrertAv
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PavirketForskrivningRegistrertAv { get; set; }
    }

    /// VibEtterHendelse
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VibEtterHendelse", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class VibEtterHendelse {

        /// LesVarerIBrukSvar
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LesVarerIBrukSvar LesVarerIBrukSvar { get; set; }

        /// PavirketForskrivning
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PavirketForskrivning { get; set; }

        /// PavirketForskrivningRegistreringstidspunkt
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PavirketForskrivningRegistreringstidspunkt { get; set; }

        /// PavirketForskrivningRegistrertAv
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PavirketForskrivningRegistrertAv { get; set; }
    }

    /// Hendelse
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Hendelse", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class Hendelse {

        /// Bruker
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Bruker { get; set; }

        /// Tidsstempel
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Tidsstempel { get; set; }

        /// Hendelsestype
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Hendelsestype { get; set; }

        /// Pasient
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient { get; set; }

        /// VibForHendelse
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VibForHendelse VibForHendelse { get; set; }

        /// VibEtterHendelse
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VibEtterHendelse VibEtterHendelse { get; set; }
    }
}
