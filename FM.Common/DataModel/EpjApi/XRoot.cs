/*
 * Holds one XML message both as an XDocument and as a typed LinqToXsd element object, and exposes
 * that object through one read-only property per accepted root type. An instance is created in one
 * of two ways. A public constructor wraps an already-built typed object's Untyped element in a new
 * XDocument. Load and Parse instead read XML, ask XTypedServices with
 * LinqToXsdTypeManager.Instance to map the root element to a typed object, and throw when no typed
 * object comes back. The doc and rootObject fields are the shared state: each typed property casts
 * rootObject, and each Save overload writes doc.
 */
namespace FM.Common.DataModel.EpjApi {
    using Xml.Schema.Linq;
    using System.Diagnostics;
    
    /// <summary>
    /// Root class for xml messages
    /// </summary>
    public class XRoot {
        
        /// <summary>
        /// The XML tree this wrapper exposes and saves. It is set once, by a public constructor or
        /// by a Load or Parse method, and no member here reassigns it afterwards. The attribute
        /// hides it from debugger variable windows; the public XDocument property returns the same
        /// instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        /// <summary>
        /// The typed view of the message root, held as the common base XTypedElement so that one
        /// field can carry any accepted root type. The typed properties below recover the concrete
        /// type with an as-cast. Each public constructor assigns it together with doc, and so does
        /// each Load or Parse call that returns normally. Like doc, it is hidden from debugger
        /// variable windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;
        
        /// <summary>
        /// Returns the root as a Virkestoff, or null when the root is of another type; reading it
        /// neither throws nor changes state. Every typed property below follows this pattern. A
        /// caller holding an XRoot of unknown content can therefore test several of them in turn
        /// and continue with the one that is not null.
        /// </summary>
        public Virkestoff Virkestoff {
            get {
                // The as-operator yields null instead of throwing when rootObject's runtime type
                // is unrelated, and a non-null result when it is this type or derives from it.
                // Example: after Parse of a message whose root element the type manager maps to
                // ATC, this returns null and the ATC property returns the object.
                return rootObject as Virkestoff;
            }
        }

        /// <summary>
        /// Seven simple names appear twice in this class, each with two different types:
        /// Virkestoff, LegemiddelMerkevare, Naringsmiddel, Resept, ReseptDokLegemiddel,
        /// ReseptDokHandelsvare and Organisasjon. The unsuffixed property uses the unqualified
        /// type. The property ending in 1 uses the namespace-qualified type. A root of one type
        /// returns null from the other property unless one type derives from the other.
        /// </summary>
        public LegemiddelMerkevare LegemiddelMerkevare {
            get {
                return rootObject as LegemiddelMerkevare;
            }
        }

        public ATC ATC {
            get {
                return rootObject as ATC;
            }
        }

        /// <summary>
        /// CAVE and the properties whose names contain Cave, such as LesCave, SkrivCave and
        /// StartCave, have distinct types. What each returns depends on rootObject's runtime type
        /// alone, not on how alike the names look.
        /// </summary>
        public CAVE CAVE {
            get {
                return rootObject as CAVE;
            }
        }

        /// <summary>
        /// StruktutertReseptHistorikk and ReseptHistorikk, further down, are separate properties
        /// over separate types. Code that handles both must test both.
        /// </summary>
        public StruktutertReseptHistorikk StruktutertReseptHistorikk {
            get {
                return rootObject as StruktutertReseptHistorikk;
            }
        }

        public Legemiddel Legemiddel {
            get {
                return rootObject as Legemiddel;
            }
        }

        public Naringsmiddel Naringsmiddel {
            get {
                return rootObject as Naringsmiddel;
            }
        }

        public HelfoSoknad HelfoSoknad {
            get {
                return rootObject as HelfoSoknad;
            }
        }

        public ImportPasient ImportPasient {
            get {
                return rootObject as ImportPasient;
            }
        }

        public ImportPasientInfo ImportPasientInfo {
            get {
                return rootObject as ImportPasientInfo;
            }
        }

        /// <summary>
        /// SystemInfo, SkrivSystemInfo and SkrivSystemInfoSvar further down are three separate
        /// types. A root of one of them makes the other two properties return null unless the types
        /// are related by inheritance.
        /// </summary>
        public SystemInfo SystemInfo {
            get {
                return rootObject as SystemInfo;
            }
        }

        public Driftsleverandor Driftsleverandor {
            get {
                return rootObject as Driftsleverandor;
            }
        }

        public LoginInfo LoginInfo {
            get {
                return rootObject as LoginInfo;
            }
        }

        public LesCave LesCave {
            get {
                return rootObject as LesCave;
            }
        }

        /// <summary>
        /// This is declared before LesSisteVibCaveOppdatering, but the order of these properties
        /// has no effect on behaviour. Each one casts rootObject on its own, and none reads another
        /// property.
        /// </summary>
        public LesSisteVibCaveOppdateringSvar LesSisteVibCaveOppdateringSvar {
            get {
                return rootObject as LesSisteVibCaveOppdateringSvar;
            }
        }

        public LesAntallMeldingerForSignering LesAntallMeldingerForSignering {
            get {
                return rootObject as LesAntallMeldingerForSignering;
            }
        }

        public LesAntallMeldingerForSigneringSvar LesAntallMeldingerForSigneringSvar {
            get {
                return rootObject as LesAntallMeldingerForSigneringSvar;
            }
        }

        public LesSisteVibCaveOppdatering LesSisteVibCaveOppdatering {
            get {
                return rootObject as LesSisteVibCaveOppdatering;
            }
        }

        public LesCaveSvar LesCaveSvar {
            get {
                return rootObject as LesCaveSvar;
            }
        }

        /// <summary>
        /// CaveVarsel is a separate type from the CAVE property's type. A CaveVarsel root returns
        /// null from CAVE unless CaveVarsel derives from it.
        /// </summary>
        public CaveVarsel CaveVarsel {
            get {
                return rootObject as CaveVarsel;
            }
        }

        public LesVarslinger LesVarslinger {
            get {
                return rootObject as LesVarslinger;
            }
        }

        public LesVarslingerSvar LesVarslingerSvar {
            get {
                return rootObject as LesVarslingerSvar;
            }
        }

        /// <summary>
        /// Varsling, VarslingId and LesVarslinger are three distinct types. Code that receives
        /// notifications in more than one of these shapes must test each property, because only the
        /// matching one, or a base type of it, returns the object.
        /// </summary>
        public Varsling Varsling {
            get {
                return rootObject as Varsling;
            }
        }

        public LesTakst LesTakst {
            get {
                return rootObject as LesTakst;
            }
        }

        public Takst Takst {
            get {
                return rootObject as Takst;
            }
        }

        public LesTakstSvar LesTakstSvar {
            get {
                return rootObject as LesTakstSvar;
            }
        }

        public LesVarerIBruk LesVarerIBruk {
            get {
                return rootObject as LesVarerIBruk;
            }
        }

        public LesVarerIBrukSvar LesVarerIBrukSvar {
            get {
                return rootObject as LesVarerIBrukSvar;
            }
        }

        public MedisinskInfo MedisinskInfo {
            get {
                return rootObject as MedisinskInfo;
            }
        }

        public AnsvarligLege AnsvarligLege {
            get {
                return rootObject as AnsvarligLege;
            }
        }

        public SeponeringsInfomasjon SeponeringsInfomasjon {
            get {
                return rootObject as SeponeringsInfomasjon;
            }
        }

        public Forskriver Forskriver {
            get {
                return rootObject as Forskriver;
            }
        }

        public InteraksjonsInformasjon InteraksjonsInformasjon {
            get {
                return rootObject as InteraksjonsInformasjon;
            }
        }

        public VarselSlv VarselSlv {
            get {
                return rootObject as VarselSlv;
            }
        }

        public Administrering Administrering {
            get {
                return rootObject as Administrering;
            }
        }

        public Kladdgrunnlag Kladdgrunnlag {
            get {
                return rootObject as Kladdgrunnlag;
            }
        }

        public SlettingsInformasjon SlettingsInformasjon {
            get {
                return rootObject as SlettingsInformasjon;
            }
        }

        /// <summary>
        /// This unqualified Resept is not the M1.V2013_10_08 Resept read through Resept1. If the
        /// root is an M1 Resept, this property returns null unless that type derives from this one,
        /// so callers must also check Resept1.
        /// </summary>
        public Resept Resept {
            get {
                return rootObject as Resept;
            }
        }

        public ReseptHistorikk ReseptHistorikk {
            get {
                return rootObject as ReseptHistorikk;
            }
        }

        /// <summary>
        /// The unqualified ReseptDokLegemiddel is paired with ReseptDokLegemiddel1 further down,
        /// which casts to the M1.V2013_10_08 type of the same simple name. Check the one that
        /// matches the namespace of the message actually handled.
        /// </summary>
        public ReseptDokLegemiddel ReseptDokLegemiddel {
            get {
                return rootObject as ReseptDokLegemiddel;
            }
        }

        /// <summary>
        /// Organisasjon here, Organisasjon1 (M1.V2013_10_08) and Organisation (MsgHead.V2006_05_24)
        /// are three different types. Despite the similar names, a root of one type does not appear
        /// through the other two properties unless the types are related by inheritance.
        /// </summary>
        public Organisasjon Organisasjon {
            get {
                return rootObject as Organisasjon;
            }
        }

        public Innleggelse Innleggelse {
            get {
                return rootObject as Innleggelse;
            }
        }

        /// <summary>
        /// The unqualified ReseptDokHandelsvare is paired with ReseptDokHandelsvare1, which casts
        /// to the M1.V2013_10_08 type. As with the other pairs, at most the property whose type
        /// matches, or is a base of, the root's runtime type returns the object.
        /// </summary>
        public ReseptDokHandelsvare ReseptDokHandelsvare {
            get {
                return rootObject as ReseptDokHandelsvare;
            }
        }

        public BrukerInfo BrukerInfo {
            get {
                return rootObject as BrukerInfo;
            }
        }

        public SkrivBrukerInfo SkrivBrukerInfo {
            get {
                return rootObject as SkrivBrukerInfo;
            }
        }

        public SkrivBrukerInfoSvar SkrivBrukerInfoSvar {
            get {
                return rootObject as SkrivBrukerInfoSvar;
            }
        }

        public SkrivCave SkrivCave {
            get {
                return rootObject as SkrivCave;
            }
        }

        public LesBrukerInfoSvar LesBrukerInfoSvar {
            get {
                return rootObject as LesBrukerInfoSvar;
            }
        }

        public SkrivCaveSvar SkrivCaveSvar {
            get {
                return rootObject as SkrivCaveSvar;
            }
        }

        public Dosett Dosett {
            get {
                return rootObject as Dosett;
            }
        }

        public AkJournal AkJournal {
            get {
                return rootObject as AkJournal;
            }
        }

        public AkJournalListe AkJournalListe {
            get {
                return rootObject as AkJournalListe;
            }
        }

        /// <summary>
        /// Vib, VibForHendelse and VibEtterHendelse are distinct types. A root of one of the latter
        /// two returns null here unless it derives from Vib.
        /// </summary>
        public Vib Vib {
            get {
                return rootObject as Vib;
            }
        }

        public Utskrift Utskrift {
            get {
                return rootObject as Utskrift;
            }
        }

        public SkrivUt SkrivUt {
            get {
                return rootObject as SkrivUt;
            }
        }

        public SkrivUtSvar SkrivUtSvar {
            get {
                return rootObject as SkrivUtSvar;
            }
        }

        /// <summary>
        /// LesPasientStatus, PasientStatus and LesPasientStatusSvar are three separate types.
        /// Handling code must check the exact property that matches the root it expects.
        /// </summary>
        public LesPasientStatus LesPasientStatus {
            get {
                return rootObject as LesPasientStatus;
            }
        }

        public KJEndringer KJEndringer {
            get {
                return rootObject as KJEndringer;
            }
        }

        public LokaleEndringer LokaleEndringer {
            get {
                return rootObject as LokaleEndringer;
            }
        }

        public PasientStatus PasientStatus {
            get {
                return rootObject as PasientStatus;
            }
        }

        public LesPasientStatusSvar LesPasientStatusSvar {
            get {
                return rootObject as LesPasientStatusSvar;
            }
        }

        public SkrivKorrespondanseInfo SkrivKorrespondanseInfo {
            get {
                return rootObject as SkrivKorrespondanseInfo;
            }
        }

        public SkrivKorrespondanseInfoSvar SkrivKorrespondanseInfoSvar {
            get {
                return rootObject as SkrivKorrespondanseInfoSvar;
            }
        }

        public SkrivPasient SkrivPasient {
            get {
                return rootObject as SkrivPasient;
            }
        }

        public SkrivPasientSvar SkrivPasientSvar {
            get {
                return rootObject as SkrivPasientSvar;
            }
        }

        public StartPasient StartPasient {
            get {
                return rootObject as StartPasient;
            }
        }

        public StartPasientSvar StartPasientSvar {
            get {
                return rootObject as StartPasientSvar;
            }
        }

        public StartInbox StartInbox {
            get {
                return rootObject as StartInbox;
            }
        }

        public StartInboxSvar StartInboxSvar {
            get {
                return rootObject as StartInboxSvar;
            }
        }

        /// <summary>
        /// Lukk and LukkSvar are separate types. A root of one returns null through the other
        /// property unless the types are related by inheritance.
        /// </summary>
        public Lukk Lukk {
            get {
                return rootObject as Lukk;
            }
        }

        public LukkSvar LukkSvar {
            get {
                return rootObject as LukkSvar;
            }
        }

        public StartCave StartCave {
            get {
                return rootObject as StartCave;
            }
        }

        public StartCaveSvar StartCaveSvar {
            get {
                return rootObject as StartCaveSvar;
            }
        }

        public StartCaveFerdig StartCaveFerdig {
            get {
                return rootObject as StartCaveFerdig;
            }
        }

        public StartPasientFerdig StartPasientFerdig {
            get {
                return rootObject as StartPasientFerdig;
            }
        }

        public PasientXxxIds PasientXxxIds {
            get {
                return rootObject as PasientXxxIds;
            }
        }

        public StartInboxFerdig StartInboxFerdig {
            get {
                return rootObject as StartInboxFerdig;
            }
        }

        public SlaSammenPasienter SlaSammenPasienter {
            get {
                return rootObject as SlaSammenPasienter;
            }
        }

        public SlaSammenPasienterSvar SlaSammenPasienterSvar {
            get {
                return rootObject as SlaSammenPasienterSvar;
            }
        }

        public SisteM25 SisteM25 {
            get {
                return rootObject as SisteM25;
            }
        }

        public AkInformasjon AkInformasjon {
            get {
                return rootObject as AkInformasjon;
            }
        }

        public VibForHendelse VibForHendelse {
            get {
                return rootObject as VibForHendelse;
            }
        }

        public VibEtterHendelse VibEtterHendelse {
            get {
                return rootObject as VibEtterHendelse;
            }
        }

        /// <summary>
        /// Hendelse is a separate type from VibForHendelse and VibEtterHendelse. Reading it on a
        /// root of either of those yields null unless they derive from Hendelse.
        /// </summary>
        public Hendelse Hendelse {
            get {
                return rootObject as Hendelse;
            }
        }

        public SkrivLibVedUtskrivning SkrivLibVedUtskrivning {
            get {
                return rootObject as SkrivLibVedUtskrivning;
            }
        }

        public SkrivLibVedUtskrivningSvar SkrivLibVedUtskrivningSvar {
            get {
                return rootObject as SkrivLibVedUtskrivningSvar;
            }
        }

        public LibOppforing LibOppforing {
            get {
                return rootObject as LibOppforing;
            }
        }

        public SkrivSystemInfo SkrivSystemInfo {
            get {
                return rootObject as SkrivSystemInfo;
            }
        }

        public SkrivSystemInfoSvar SkrivSystemInfoSvar {
            get {
                return rootObject as SkrivSystemInfoSvar;
            }
        }

        /// <summary>
        /// This is the last property over an unqualified type. From here on, each property names
        /// its type with the full namespace, which lets the same simple name coexist with one used
        /// above.
        /// </summary>
        public VarslingId VarslingId {
            get {
                return rootObject as VarslingId;
            }
        }

        /// <summary>
        /// The 1 suffix exists because the property name Resept is already taken above by the
        /// unqualified type. The fully qualified type makes this cast target the M1.V2013_10_08
        /// Resept, so an XRoot built from or loaded as that type reads back here and not through
        /// Resept.
        /// </summary>
        public FM.Common.DataModel.M1.V2013_10_08.Resept Resept1 {
            get {
                return rootObject as FM.Common.DataModel.M1.V2013_10_08.Resept;
            }
        }

        /// <summary>
        /// This is the first M1.V2013_10_08 type with no same-named counterpart above. It is still
        /// fully qualified, so the cast target does not depend on which usings are in scope.
        /// </summary>
        public FM.Common.DataModel.M1.V2013_10_08.Instituert Instituert {
            get {
                return rootObject as FM.Common.DataModel.M1.V2013_10_08.Instituert;
            }
        }

        public FM.Common.DataModel.M1.V2013_10_08.Utlending Utlending {
            get {
                return rootObject as FM.Common.DataModel.M1.V2013_10_08.Utlending;
            }
        }

        public FM.Common.DataModel.M1.V2013_10_08.EkspAnm EkspAnm {
            get {
                return rootObject as FM.Common.DataModel.M1.V2013_10_08.EkspAnm;
            }
        }

        /// <summary>
        /// Casts to the M1.V2013_10_08 ReseptDokLegemiddel. The unqualified type of that name is
        /// read through ReseptDokLegemiddel without the suffix.
        /// </summary>
        public FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel ReseptDokLegemiddel1 {
            get {
                return rootObject as FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel;
            }
        }

        public FM.Common.DataModel.M1.V2013_10_08.LegemiddelUtenMt LegemiddelUtenMt {
            get {
                return rootObject as FM.Common.DataModel.M1.V2013_10_08.LegemiddelUtenMt;
            }
        }

        /// <summary>
        /// Casts to the M1.V2013_10_08 ReseptDokHandelsvare. The unqualified type of that name is
        /// read through ReseptDokHandelsvare without the suffix.
        /// </summary>
        public FM.Common.DataModel.M1.V2013_10_08.ReseptDokHandelsvare ReseptDokHandelsvare1 {
            get {
                return rootObject as FM.Common.DataModel.M1.V2013_10_08.ReseptDokHandelsvare;
            }
        }

        /// <summary>
        /// Casts to the M1.V2013_10_08 Organisasjon. The unqualified Organisasjon and the MsgHead
        /// Organisation are read through their own properties.
        /// </summary>
        public FM.Common.DataModel.M1.V2013_10_08.Organisasjon Organisasjon1 {
            get {
                return rootObject as FM.Common.DataModel.M1.V2013_10_08.Organisasjon;
            }
        }

        public FM.Common.DataModel.M1.V2013_10_08.Helseperson Helseperson {
            get {
                return rootObject as FM.Common.DataModel.M1.V2013_10_08.Helseperson;
            }
        }

        public FM.Common.DataModel.M1.V2013_10_08.EEA EEA {
            get {
                return rootObject as FM.Common.DataModel.M1.V2013_10_08.EEA;
            }
        }

        /// <summary>
        /// Starts the Forskrivning.V2013_10_08 group. The property, its type and a namespace
        /// segment all share the simple name Forskrivning, and the fully qualified type reference
        /// keeps the cast target unambiguous inside this class.
        /// </summary>
        public FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning Forskrivning {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringForskrivning AdministreringForskrivning {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringForskrivning;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.Refusjon Refusjon {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Refusjon;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering Dosering {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.Doseringsregel Doseringsregel {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Doseringsregel;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.Infusjonshastighet Infusjonshastighet {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Infusjonshastighet;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.DoseFastTidspunkt DoseFastTidspunkt {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.DoseFastTidspunkt;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.DoseEtterBehov DoseEtterBehov {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.DoseEtterBehov;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.FastDose FastDose {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.FastDose;
            }
        }

        /// <summary>
        /// Casts to the Forskrivning.V2013_10_08 LegemiddelMerkevare. It returns null for a root of
        /// the unqualified LegemiddelMerkevare type read through the unsuffixed property, unless
        /// that type derives from this one.
        /// </summary>
        public FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare LegemiddelMerkevare1 {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.Preparatomtaleavsnitt Preparatomtaleavsnitt {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Preparatomtaleavsnitt;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning Legemiddelpakning {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.PrisVare PrisVare {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.PrisVare;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.ProduktInfo ProduktInfo {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.ProduktInfo;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.Hjelpestoff Hjelpestoff {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Hjelpestoff;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.Reseptgyldighet Reseptgyldighet {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Reseptgyldighet;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.Markedsforingsinfo Markedsforingsinfo {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Markedsforingsinfo;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.PakningByttegruppe PakningByttegruppe {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.PakningByttegruppe;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningsinfo Pakningsinfo {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningsinfo;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningskomponent Pakningskomponent {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningskomponent;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept PakningsinfoResept {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddeldose Legemiddeldose {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddeldose;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringLegemiddel AdministreringLegemiddel {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringLegemiddel;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelVirkestoff LegemiddelVirkestoff {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelVirkestoff;
            }
        }

        /// <summary>
        /// Casts to the Forskrivning.V2013_10_08 Virkestoff. The unsuffixed Virkestoff property
        /// reads the unqualified type of the same simple name.
        /// </summary>
        public FM.Common.DataModel.Forskrivning.V2013_10_08.Virkestoff Virkestoff1 {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Virkestoff;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.VirkestoffMedStyrke VirkestoffMedStyrke {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.VirkestoffMedStyrke;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.SortertVirkestoffMedStyrke SortertVirkestoffMedStyrke {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.SortertVirkestoffMedStyrke;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.MedForbMatr MedForbMatr {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.MedForbMatr;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.BestanddelMatr BestanddelMatr {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.BestanddelMatr;
            }
        }

        /// <summary>
        /// Casts to the Forskrivning.V2013_10_08 Naringsmiddel. The unsuffixed Naringsmiddel
        /// property reads the unqualified type.
        /// </summary>
        public FM.Common.DataModel.Forskrivning.V2013_10_08.Naringsmiddel Naringsmiddel1 {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Naringsmiddel;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.ProduktInfoVare ProduktInfoVare {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.ProduktInfoVare;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.Leverandor Leverandor {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Leverandor;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.StyrkeFormStoff StyrkeFormStoff {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.StyrkeFormStoff;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.Lenke Lenke {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Lenke;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelblanding Legemiddelblanding {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelblanding;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.Styrke Styrke {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Styrke;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.Utblanding Utblanding {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Utblanding;
            }
        }

        public FM.Common.DataModel.Forskrivning.V2013_10_08.MengdeBestanddel MengdeBestanddel {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.MengdeBestanddel;
            }
        }

        /// <summary>
        /// This is the last Forskrivning.V2013_10_08 property. The following properties cast to
        /// types from the MsgHead, Stds and XmlDsig namespaces.
        /// </summary>
        public FM.Common.DataModel.Forskrivning.V2013_10_08.Brystprotese Brystprotese {
            get {
                return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Brystprotese;
            }
        }

        /// <summary>
        /// Starts the MsgHead.V2006_05_24 group. Example: an XRoot loaded from a document whose
        /// root the type manager maps to MsgHead returns that object here, and MsgInfo, Document
        /// and the other members of this group return null unless their types are related to
        /// MsgHead.
        /// </summary>
        public FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead MsgHead {
            get {
                return rootObject as FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead;
            }
        }

        public FM.Common.DataModel.MsgHead.V2006_05_24.MsgInfo MsgInfo {
            get {
                return rootObject as FM.Common.DataModel.MsgHead.V2006_05_24.MsgInfo;
            }
        }

        public FM.Common.DataModel.MsgHead.V2006_05_24.PatientReport PatientReport {
            get {
                return rootObject as FM.Common.DataModel.MsgHead.V2006_05_24.PatientReport;
            }
        }

        public FM.Common.DataModel.MsgHead.V2006_05_24.Sender Sender {
            get {
                return rootObject as FM.Common.DataModel.MsgHead.V2006_05_24.Sender;
            }
        }

        public FM.Common.DataModel.MsgHead.V2006_05_24.OtherReceiver OtherReceiver {
            get {
                return rootObject as FM.Common.DataModel.MsgHead.V2006_05_24.OtherReceiver;
            }
        }

        /// <summary>
        /// Returns a typed MsgHead.V2006_05_24 Document root, not the XML tree. To get the tree,
        /// use the XDocument property, which works for every root type.
        /// </summary>
        public FM.Common.DataModel.MsgHead.V2006_05_24.Document Document {
            get {
                return rootObject as FM.Common.DataModel.MsgHead.V2006_05_24.Document;
            }
        }

        public FM.Common.DataModel.MsgHead.V2006_05_24.RefDoc RefDoc {
            get {
                return rootObject as FM.Common.DataModel.MsgHead.V2006_05_24.RefDoc;
            }
        }

        public FM.Common.DataModel.MsgHead.V2006_05_24.ConversationRef ConversationRef {
            get {
                return rootObject as FM.Common.DataModel.MsgHead.V2006_05_24.ConversationRef;
            }
        }

        public FM.Common.DataModel.MsgHead.V2006_05_24.Receiver Receiver {
            get {
                return rootObject as FM.Common.DataModel.MsgHead.V2006_05_24.Receiver;
            }
        }

        public FM.Common.DataModel.MsgHead.V2006_05_24.Patient Patient {
            get {
                return rootObject as FM.Common.DataModel.MsgHead.V2006_05_24.Patient;
            }
        }

        public FM.Common.DataModel.MsgHead.V2006_05_24.Person Person {
            get {
                return rootObject as FM.Common.DataModel.MsgHead.V2006_05_24.Person;
            }
        }

        /// <summary>
        /// The MsgHead Organisation type is distinct from both Organisasjon types above, despite
        /// the similar name.
        /// </summary>
        public FM.Common.DataModel.MsgHead.V2006_05_24.Organisation Organisation {
            get {
                return rootObject as FM.Common.DataModel.MsgHead.V2006_05_24.Organisation;
            }
        }

        public FM.Common.DataModel.MsgHead.V2006_05_24.HealthcareProfessional HealthcareProfessional {
            get {
                return rootObject as FM.Common.DataModel.MsgHead.V2006_05_24.HealthcareProfessional;
            }
        }

        /// <summary>
        /// REF is the only property over a type from the Stds namespace. It returns null for every
        /// other root unless that root's type derives from REF.
        /// </summary>
        public FM.Common.DataModel.Stds.REF REF {
            get {
                return rootObject as FM.Common.DataModel.Stds.REF;
            }
        }

        /// <summary>
        /// Starts the XmlDsig.V2000_09 group. Each property returns an object only when one of
        /// those types is the document's root element itself. A signature nested inside another
        /// message's root is reached through that root's typed object, not through these
        /// properties.
        /// </summary>
        public FM.Common.DataModel.XmlDsig.V2000_09.Signature Signature {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.Signature;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.SignatureValue SignatureValue {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.SignatureValue;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.SignedInfo SignedInfo {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.SignedInfo;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.CanonicalizationMethod CanonicalizationMethod {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.CanonicalizationMethod;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.SignatureMethod SignatureMethod {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.SignatureMethod;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.Reference Reference {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.Reference;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.Transforms Transforms {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.Transforms;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.Transform Transform {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.Transform;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.DigestMethod DigestMethod {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.DigestMethod;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.DigestValue DigestValue {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.DigestValue;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.KeyInfo KeyInfo {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.KeyInfo;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.KeyName KeyName {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.KeyName;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.MgmtData MgmtData {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.MgmtData;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.KeyValue KeyValue {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.KeyValue;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.RetrievalMethod RetrievalMethod {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.RetrievalMethod;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.X509Data X509Data {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.X509Data;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.PGPData PGPData {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.PGPData;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.SPKIData SPKIData {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.SPKIData;
            }
        }

        /// <summary>
        /// The property named Object returns the XmlDsig.V2000_09 Object type, cast from
        /// rootObject. It is not a general accessor for the root; it returns null for every root of
        /// an unrelated type.
        /// </summary>
        public FM.Common.DataModel.XmlDsig.V2000_09.Object Object {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.Object;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.Manifest Manifest {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.Manifest;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.SignatureProperties SignatureProperties {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.SignatureProperties;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.SignatureProperty SignatureProperty {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.SignatureProperty;
            }
        }

        public FM.Common.DataModel.XmlDsig.V2000_09.DSAKeyValue DSAKeyValue {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.DSAKeyValue;
            }
        }

        /// <summary>
        /// This is the last typed property. Supporting a further root type needs a property like
        /// this and a matching constructor below. Load and Parse can produce that type only if
        /// ToXTypedElement with LinqToXsdTypeManager.Instance returns it for the root element.
        /// </summary>
        public FM.Common.DataModel.XmlDsig.V2000_09.RSAKeyValue RSAKeyValue {
            get {
                return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.RSAKeyValue;
            }
        }

        /// <summary>
        /// Only the Load and Parse methods below call this, and they fill doc and rootObject right
        /// after. Because it is private, outside code cannot create an XRoot with both fields null,
        /// on which every Save overload would throw NullReferenceException.
        /// </summary>
        private XRoot() {
        }
        
        /// <summary>
        /// Wraps an existing Virkestoff object. Every public constructor has this same two-step
        /// body and differs only in parameter type. Overload choice uses the argument's static
        /// type, so a value typed only as XTypedElement matches no constructor and must be cast to
        /// a listed type first, or read through Load or Parse.
        /// </summary>
        public XRoot(Virkestoff root) {
            // root.Untyped is the XElement behind the typed object, and putting it in a new
            // XDocument gives Save and the XDocument property a document to work on. A null root
            // throws NullReferenceException here, before either field is set. If the element
            // already belongs to another tree, LINQ to XML adds a copy, and later edits through
            // root then no longer reach doc.
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            // Stored after doc, so the typed property of the matching type returns this very root
            // object. Typed object and document stay linked only through the element they share,
            // when it was not copied.
            rootObject = root;
        }

        public XRoot(LegemiddelMerkevare root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(ATC root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(CAVE root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(StruktutertReseptHistorikk root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(Legemiddel root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(Naringsmiddel root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(HelfoSoknad root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(ImportPasient root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(ImportPasientInfo root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(SystemInfo root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(Driftsleverandor root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(LoginInfo root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(LesCave root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(LesSisteVibCaveOppdateringSvar root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(LesAntallMeldingerForSignering root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(LesAntallMeldingerForSigneringSvar root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(LesSisteVibCaveOppdatering root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(LesCaveSvar root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(CaveVarsel root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(LesVarslinger root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(LesVarslingerSvar root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(Varsling root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(LesTakst root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(Takst root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(LesTakstSvar root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(LesVarerIBruk root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(LesVarerIBrukSvar root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(MedisinskInfo root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(AnsvarligLege root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(SeponeringsInfomasjon root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(Forskriver root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(InteraksjonsInformasjon root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(VarselSlv root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(Administrering root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(Kladdgrunnlag root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(SlettingsInformasjon root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// Binds for the unqualified Resept. An M1.V2013_10_08 Resept argument binds instead to the
        /// fully qualified overload further down, and its wrapper then reads back through Resept1,
        /// not Resept. The same split applies to the other duplicated simple names.
        /// </summary>
        public XRoot(Resept root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(ReseptHistorikk root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// Accepts the unqualified ReseptDokLegemiddel. The M1.V2013_10_08 type of that name has
        /// its own overload and reads back through ReseptDokLegemiddel1.
        /// </summary>
        public XRoot(ReseptDokLegemiddel root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// Accepts the unqualified Organisasjon. The M1 Organisasjon and the MsgHead Organisation
        /// each have their own overload further down.
        /// </summary>
        public XRoot(Organisasjon root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(Innleggelse root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(ReseptDokHandelsvare root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(BrukerInfo root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(SkrivBrukerInfo root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(SkrivBrukerInfoSvar root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(SkrivCave root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(LesBrukerInfoSvar root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(SkrivCaveSvar root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(Dosett root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(AkJournal root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(AkJournalListe root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(Vib root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(Utskrift root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(SkrivUt root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(SkrivUtSvar root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(LesPasientStatus root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(KJEndringer root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(LokaleEndringer root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(PasientStatus root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(LesPasientStatusSvar root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(SkrivKorrespondanseInfo root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(SkrivKorrespondanseInfoSvar root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(SkrivPasient root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(SkrivPasientSvar root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(StartPasient root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(StartPasientSvar root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(StartInbox root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(StartInboxSvar root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(Lukk root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(LukkSvar root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(StartCave root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(StartCaveSvar root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(StartCaveFerdig root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(StartPasientFerdig root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// Same body as every other constructor. The result returns root through PasientXxxIds, and
        /// through any other property whose type is a base of root's runtime type.
        /// </summary>
        public XRoot(PasientXxxIds root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(StartInboxFerdig root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(SlaSammenPasienter root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(SlaSammenPasienterSvar root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(SisteM25 root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(AkInformasjon root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(VibForHendelse root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(VibEtterHendelse root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(Hendelse root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(SkrivLibVedUtskrivning root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(SkrivLibVedUtskrivningSvar root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(LibOppforing root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(SkrivSystemInfo root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(SkrivSystemInfoSvar root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(VarslingId root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// Starts the fully qualified M1.V2013_10_08 overloads. The full name lets this constructor
        /// coexist with the unqualified Resept overload above, and the object it wraps is read back
        /// through Resept1.
        /// </summary>
        public XRoot(FM.Common.DataModel.M1.V2013_10_08.Resept root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.M1.V2013_10_08.Instituert root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.M1.V2013_10_08.Utlending root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.M1.V2013_10_08.EkspAnm root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.M1.V2013_10_08.LegemiddelUtenMt root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.M1.V2013_10_08.ReseptDokHandelsvare root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.M1.V2013_10_08.Organisasjon root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.M1.V2013_10_08.Helseperson root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.M1.V2013_10_08.EEA root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// Starts the Forskrivning.V2013_10_08 overloads, with the same body as the rest. The
        /// wrapped object reads back through the property of the same name.
        /// </summary>
        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringForskrivning root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Refusjon root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Doseringsregel root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Infusjonshastighet root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.DoseFastTidspunkt root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.DoseEtterBehov root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.FastDose root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// Binds for the Forskrivning.V2013_10_08 LegemiddelMerkevare. The wrapper's object is then
        /// read through LegemiddelMerkevare1, while the unsuffixed LegemiddelMerkevare property
        /// returns null unless the types are related.
        /// </summary>
        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Preparatomtaleavsnitt root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.PrisVare root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.ProduktInfo root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Hjelpestoff root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Reseptgyldighet root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Markedsforingsinfo root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.PakningByttegruppe root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningsinfo root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningskomponent root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddeldose root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringLegemiddel root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelVirkestoff root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// Binds for the Forskrivning.V2013_10_08 Virkestoff, which reads back through Virkestoff1.
        /// </summary>
        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Virkestoff root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.VirkestoffMedStyrke root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.SortertVirkestoffMedStyrke root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.MedForbMatr root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.BestanddelMatr root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// Binds for the Forskrivning.V2013_10_08 Naringsmiddel, which reads back through
        /// Naringsmiddel1.
        /// </summary>
        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Naringsmiddel root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.ProduktInfoVare root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Leverandor root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.StyrkeFormStoff root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Lenke root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelblanding root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Styrke root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Utblanding root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.MengdeBestanddel root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Brystprotese root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// Starts the MsgHead.V2006_05_24 overloads. Example: new XRoot(head).MsgHead returns head,
        /// and Save then writes the document built around head.Untyped, including any changes made
        /// to that element before saving.
        /// </summary>
        public XRoot(FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.MsgHead.V2006_05_24.MsgInfo root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.MsgHead.V2006_05_24.PatientReport root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.MsgHead.V2006_05_24.Sender root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.MsgHead.V2006_05_24.OtherReceiver root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// Wraps a typed MsgHead Document. The resulting XRoot returns it through the Document
        /// property, while the XDocument property returns the surrounding XML tree.
        /// </summary>
        public XRoot(FM.Common.DataModel.MsgHead.V2006_05_24.Document root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.MsgHead.V2006_05_24.RefDoc root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.MsgHead.V2006_05_24.ConversationRef root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.MsgHead.V2006_05_24.Receiver root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.MsgHead.V2006_05_24.Patient root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.MsgHead.V2006_05_24.Person root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.MsgHead.V2006_05_24.Organisation root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.MsgHead.V2006_05_24.HealthcareProfessional root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// The only overload for a Stds type. The object reads back through REF.
        /// </summary>
        public XRoot(FM.Common.DataModel.Stds.REF root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// Starts the XmlDsig.V2000_09 overloads. Each one makes the given signature-related
        /// element the root of a new document of its own.
        /// </summary>
        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.Signature root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.SignatureValue root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.SignedInfo root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.CanonicalizationMethod root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.SignatureMethod root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.Reference root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.Transforms root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.Transform root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.DigestMethod root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.DigestValue root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.KeyInfo root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.KeyName root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.MgmtData root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.KeyValue root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.RetrievalMethod root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.X509Data root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.PGPData root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.SPKIData root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// Accepts the XmlDsig Object type. The fully qualified parameter type makes clear which
        /// Object is meant, and the wrapper returns it through the Object property.
        /// </summary>
        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.Object root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.Manifest root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.SignatureProperties root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.SignatureProperty root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.DSAKeyValue root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// The last constructor. Each typed property above has an overload here of the same type.
        /// </summary>
        public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.RSAKeyValue root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// Returns the same XDocument instance that Save writes, not a copy, so edits made through
        /// it appear in later Save output. When the wrapper was built from a typed object whose
        /// element was not copied, such edits also affect that object, since both refer to the same
        /// element.
        /// </summary>
        public System.Xml.Linq.XDocument XDocument {
            get {
                return doc;
            }
        }
        
        /// <summary>
        /// Loads from a file path or URI, maps the root element to a typed object, and returns a
        /// wrapper holding both. A missing file or malformed XML surfaces as whatever
        /// XDocument.Load throws. A well-formed document whose root cannot be mapped raises
        /// LinqToXsdException. Example: a file whose root maps to LesTakst returns an XRoot with a
        /// non-null LesTakst property.
        /// </summary>
        public static XRoot Load(string xmlFile) {
            // Starts from the private constructor, leaving both fields null until the next lines
            // fill them. If any of those lines throws, this half-built instance is simply dropped
            // and never returned.
            XRoot xRoot = new XRoot();
            // The loaded document keeps its declaration, comments and processing instructions
            // outside the root element, so a later Save of this wrapper writes them back as well.
            xRoot.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            // Passes the loaded document's own root element, so rootObject is built from the tree
            // that Save later writes.
            XTypedElement elm = XTypedServices.ToXTypedElement(xRoot.doc.Root, LinqToXsdTypeManager.Instance);
            // A null result means the type manager supplied no typed object for this root element.
            // Without this check, rootObject would stay null and every typed property would return
            // null for the document.
            if ((elm == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            // Assigned only after the check, so any XRoot this method returns has a non-null
            // rootObject.
            xRoot.rootObject = elm;
            return xRoot;
        }
        
        /// <summary>
        /// Same steps as Load(string), except the LoadOptions go to XDocument.Load. For example,
        /// LoadOptions.PreserveWhitespace keeps insignificant whitespace as text nodes in doc, and
        /// SetLineInfo records line positions on the loaded nodes.
        /// </summary>
        public static XRoot Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            XRoot xRoot = new XRoot();
            xRoot.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            XTypedElement elm = XTypedServices.ToXTypedElement(xRoot.doc.Root, LinqToXsdTypeManager.Instance);
            if ((elm == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            xRoot.rootObject = elm;
            return xRoot;
        }
        
        /// <summary>
        /// Reads the XML from a TextReader. Nothing here disposes the reader, so closing it remains
        /// the caller's job, and the same holds for each reader or writer overload below.
        /// </summary>
        public static XRoot Load(System.IO.TextReader textReader) {
            XRoot xRoot = new XRoot();
            xRoot.doc = System.Xml.Linq.XDocument.Load(textReader);
            XTypedElement elm = XTypedServices.ToXTypedElement(xRoot.doc.Root, LinqToXsdTypeManager.Instance);
            if ((elm == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            xRoot.rootObject = elm;
            return xRoot;
        }
        
        /// <summary>
        /// TextReader variant that also passes LoadOptions to XDocument.Load. Mapping and the null
        /// check are the same as in the other Load overloads.
        /// </summary>
        public static XRoot Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            XRoot xRoot = new XRoot();
            xRoot.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            XTypedElement elm = XTypedServices.ToXTypedElement(xRoot.doc.Root, LinqToXsdTypeManager.Instance);
            if ((elm == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            xRoot.rootObject = elm;
            return xRoot;
        }
        
        /// <summary>
        /// Reads through an XmlReader, whose own settings govern parsing, such as DTD and
        /// whitespace handling. No overload here accepts LoadOptions for this source. An unmapped
        /// root raises the same LinqToXsdException as the other Load methods.
        /// </summary>
        public static XRoot Load(System.Xml.XmlReader xmlReader) {
            XRoot xRoot = new XRoot();
            xRoot.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            XTypedElement elm = XTypedServices.ToXTypedElement(xRoot.doc.Root, LinqToXsdTypeManager.Instance);
            if ((elm == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            xRoot.rootObject = elm;
            return xRoot;
        }

        /// <summary>
        /// Parses XML held in a string instead of reading a source. Malformed text raises
        /// XmlException from XDocument.Parse, and an unmapped root raises LinqToXsdException.
        /// Example: text whose root maps to Lukk yields an XRoot whose Lukk property holds the
        /// object, while LukkSvar returns null unless the types are related.
        /// </summary>
        public static XRoot Parse(string text) {
            XRoot xRoot = new XRoot();
            xRoot.doc = System.Xml.Linq.XDocument.Parse(text);
            XTypedElement elm = XTypedServices.ToXTypedElement(xRoot.doc.Root, LinqToXsdTypeManager.Instance);
            if ((elm == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            xRoot.rootObject = elm;
            return xRoot;
        }
        
        /// <summary>
        /// Same as Parse(string), with LoadOptions applied while parsing. PreserveWhitespace, for
        /// example, keeps the text's layout whitespace in doc for a later Save.
        /// </summary>
        public static XRoot Parse(string text, System.Xml.Linq.LoadOptions options) {
            XRoot xRoot = new XRoot();
            xRoot.doc = System.Xml.Linq.XDocument.Parse(text, options);
            XTypedElement elm = XTypedServices.ToXTypedElement(xRoot.doc.Root, LinqToXsdTypeManager.Instance);
            if ((elm == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            xRoot.rootObject = elm;
            return xRoot;
        }
        
        /// <summary>
        /// Writes doc, not rootObject, so changes reach the file only as far as they altered the
        /// element tree inside doc. XDocument.Save creates or overwrites the named file. This
        /// method and the other Save overloads are virtual, so a subclass can change how the
        /// wrapper is written.
        /// </summary>
        public virtual void Save(string fileName) {
            doc.Save(fileName);
        }
        
        /// <summary>
        /// Writes to a caller-supplied TextWriter that nothing here flushes or disposes, so the
        /// caller must do both to be sure the output is complete.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter) {
            doc.Save(textWriter);
        }
        
        /// <summary>
        /// The XmlWriter's own settings decide indentation, encoding and whether a declaration is
        /// written. Its output may stay buffered until the caller flushes or disposes the writer.
        /// </summary>
        public virtual void Save(System.Xml.XmlWriter writer) {
            doc.Save(writer);
        }
        
        /// <summary>
        /// SaveOptions changes the formatting: for example, DisableFormatting writes the tree
        /// without added indentation, and OmitDuplicateNamespaces drops repeated namespace
        /// declarations. The writer stays open afterwards.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            doc.Save(textWriter, options);
        }
        
        /// <summary>
        /// File variant of the SaveOptions overload. As with Save(string), an existing file at that
        /// path is overwritten with the contents of doc.
        /// </summary>
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            doc.Save(fileName, options);
        }
    }

}
