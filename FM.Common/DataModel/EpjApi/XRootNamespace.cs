/*
 * Wraps one XML document together with a typed object for its root element, so a caller can work
 * with the raw tree or with the typed view of the same root. Instances come from two routes. A
 * public constructor takes an already-built typed root and builds a new XDocument around its
 * Untyped element. A static Load or Parse overload reads XML and asks the LinqToXsd type manager
 * to map the root element to a typed object. Both routes fill the same two private fields, each
 * typed property reads rootObject through an as cast, and the Save overloads write doc out through
 * the matching XDocument.Save overload.
 */
namespace FM.Common.DataModel.EpjApi {
    using System.Xml.Linq;
    using Xml.Schema.Linq;

    /// <summary>
    /// Offers a read-only property for each possible root type plus the raw XDocument. No member
    /// assigns the fields outside the constructors and the Load and Parse methods, so an instance
    /// keeps the same document and root for its whole life.
    /// </summary>
    public class XRootNamespace {
        
        /// <summary>
        /// The whole document as LINQ to XML sees it; Save and the XDocument property read it. It
        /// is non-null once a public constructor or a Load or Parse call has returned, because each
        /// one either assigns a new or loaded XDocument or throws. Hidden from the debugger view so
        /// that inspecting an instance shows the typed properties instead.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XDocument doc;
        
        /// <summary>
        /// Typed object for the root element, held as the common base type so that one field serves
        /// every root kind; each property below recovers the concrete type with an as cast. The
        /// Load and Parse paths assign it only after the conversion result has been checked for
        /// null. The constructors read root.Untyped before storing root, so a null root throws
        /// first. Either way, it is non-null once construction finishes.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;
        
        /// <summary>
        /// Returns the root only when it is a Virkestoff or derives from it; for any other root the
        /// as cast yields null instead of throwing. No member here reports the root's kind
        /// directly, so callers probe these properties in turn. For example, after Parse of a
        /// document whose root converts to Resept, this property returns null and the Resept
        /// property returns the object.
        /// </summary>
        public Virkestoff Virkestoff {
            get {
                return this.rootObject as Virkestoff;
            }
        }
        
        /// <summary>
        /// Non-null only when the stored root is a LegemiddelMerkevare or a subtype of it, as after
        /// the LegemiddelMerkevare constructor or a Load whose root converted to that type.
        /// </summary>
        public LegemiddelMerkevare LegemiddelMerkevare {
            get {
                return this.rootObject as LegemiddelMerkevare;
            }
        }
        
        /// <summary>
        /// Repeated reads return the same reference, because rootObject is never reassigned after
        /// construction and the getter does no caching or copying of its own.
        /// </summary>
        public ATC ATC {
            get {
                return this.rootObject as ATC;
            }
        }
        
        public CAVE CAVE {
            get {
                return this.rootObject as CAVE;
            }
        }
        
        /// <summary>
        /// Read-only, with no setter. Switching the root to another type means building a new
        /// instance through the matching constructor or a fresh Load or Parse.
        /// </summary>
        public StruktutertReseptHistorikk StruktutertReseptHistorikk {
            get {
                return this.rootObject as StruktutertReseptHistorikk;
            }
        }
        
        public Legemiddel Legemiddel {
            get {
                return this.rootObject as Legemiddel;
            }
        }
        
        /// <summary>
        /// The cast runs on every read rather than once at load time. It is cheap, but a caller
        /// that probes many properties repeats the type check each time.
        /// </summary>
        public Naringsmiddel Naringsmiddel {
            get {
                return this.rootObject as Naringsmiddel;
            }
        }
        
        public HelfoSoknad HelfoSoknad {
            get {
                return this.rootObject as HelfoSoknad;
            }
        }
        
        /// <summary>
        /// For an instance built with the ImportPasient constructor, this returns the very object
        /// passed in, so changes made through either reference are seen through both.
        /// </summary>
        public ImportPasient ImportPasient {
            get {
                return this.rootObject as ImportPasient;
            }
        }
        
        public ImportPasientInfo ImportPasientInfo {
            get {
                return this.rootObject as ImportPasientInfo;
            }
        }
        
        public SystemInfo SystemInfo {
            get {
                return this.rootObject as SystemInfo;
            }
        }
        
        /// <summary>
        /// Null for every root that is neither a Driftsleverandor nor derived from one, including
        /// roots of the other types with which this class can be built.
        /// </summary>
        public Driftsleverandor Driftsleverandor {
            get {
                return this.rootObject as Driftsleverandor;
            }
        }
        
        public LoginInfo LoginInfo {
            get {
                return this.rootObject as LoginInfo;
            }
        }
        
        public LesCave LesCave {
            get {
                return this.rootObject as LesCave;
            }
        }
        
        /// <summary>
        /// A document loaded from XML lands here only when the type manager maps its root element
        /// to LesSisteVibCaveOppdateringSvar; a root it maps elsewhere leaves this null.
        /// </summary>
        public LesSisteVibCaveOppdateringSvar LesSisteVibCaveOppdateringSvar {
            get {
                return this.rootObject as LesSisteVibCaveOppdateringSvar;
            }
        }
        
        public LesAntallMeldingerForSignering LesAntallMeldingerForSignering {
            get {
                return this.rootObject as LesAntallMeldingerForSignering;
            }
        }
        
        public LesAntallMeldingerForSigneringSvar LesAntallMeldingerForSigneringSvar {
            get {
                return this.rootObject as LesAntallMeldingerForSigneringSvar;
            }
        }
        
        public LesSisteVibCaveOppdatering LesSisteVibCaveOppdatering {
            get {
                return this.rootObject as LesSisteVibCaveOppdatering;
            }
        }
        
        /// <summary>
        /// Like the other properties, this never throws on a type mismatch. A caller that needs the
        /// root to be LesCaveSvar must test for null itself.
        /// </summary>
        public LesCaveSvar LesCaveSvar {
            get {
                return this.rootObject as LesCaveSvar;
            }
        }
        
        public CaveVarsel CaveVarsel {
            get {
                return this.rootObject as CaveVarsel;
            }
        }
        
        public LesVarslinger LesVarslinger {
            get {
                return this.rootObject as LesVarslinger;
            }
        }
        
        public LesVarslingerSvar LesVarslingerSvar {
            get {
                return this.rootObject as LesVarslingerSvar;
            }
        }
        
        public Varsling Varsling {
            get {
                return this.rootObject as Varsling;
            }
        }
        
        public LesTakst LesTakst {
            get {
                return this.rootObject as LesTakst;
            }
        }
        
        /// <summary>
        /// Non-null when the root is a Takst or a subtype; a LesTakst or LesTakstSvar root gives
        /// null here unless that type derives from Takst.
        /// </summary>
        public Takst Takst {
            get {
                return this.rootObject as Takst;
            }
        }
        
        public LesTakstSvar LesTakstSvar {
            get {
                return this.rootObject as LesTakstSvar;
            }
        }
        
        public LesVarerIBruk LesVarerIBruk {
            get {
                return this.rootObject as LesVarerIBruk;
            }
        }
        
        public LesVarerIBrukSvar LesVarerIBrukSvar {
            get {
                return this.rootObject as LesVarerIBrukSvar;
            }
        }
        
        /// <summary>
        /// Same cast pattern. If several root classes share a base type that also has a property
        /// here, more than one property can return the same object.
        /// </summary>
        public MedisinskInfo MedisinskInfo {
            get {
                return this.rootObject as MedisinskInfo;
            }
        }
        
        public AnsvarligLege AnsvarligLege {
            get {
                return this.rootObject as AnsvarligLege;
            }
        }
        
        public SeponeringsInfomasjon SeponeringsInfomasjon {
            get {
                return this.rootObject as SeponeringsInfomasjon;
            }
        }
        
        public Forskriver Forskriver {
            get {
                return this.rootObject as Forskriver;
            }
        }
        
        public InteraksjonsInformasjon InteraksjonsInformasjon {
            get {
                return this.rootObject as InteraksjonsInformasjon;
            }
        }
        
        public VarselSlv VarselSlv {
            get {
                return this.rootObject as VarselSlv;
            }
        }
        
        public Administrering Administrering {
            get {
                return this.rootObject as Administrering;
            }
        }
        
        public Kladdgrunnlag Kladdgrunnlag {
            get {
                return this.rootObject as Kladdgrunnlag;
            }
        }
        
        public SlettingsInformasjon SlettingsInformasjon {
            get {
                return this.rootObject as SlettingsInformasjon;
            }
        }
        
        /// <summary>
        /// Returns the root when it is a Resept or a subtype, such as after Parse of XML whose root
        /// element converts to Resept.
        /// </summary>
        public Resept Resept {
            get {
                return this.rootObject as Resept;
            }
        }
        
        public ReseptHistorikk ReseptHistorikk {
            get {
                return this.rootObject as ReseptHistorikk;
            }
        }
        
        public ReseptDokLegemiddel ReseptDokLegemiddel {
            get {
                return this.rootObject as ReseptDokLegemiddel;
            }
        }
        
        public Organisasjon Organisasjon {
            get {
                return this.rootObject as Organisasjon;
            }
        }
        
        public Innleggelse Innleggelse {
            get {
                return this.rootObject as Innleggelse;
            }
        }
        
        public ReseptDokHandelsvare ReseptDokHandelsvare {
            get {
                return this.rootObject as ReseptDokHandelsvare;
            }
        }
        
        /// <summary>
        /// Because the root is fixed at construction, a null here stays null for the life of the
        /// instance.
        /// </summary>
        public BrukerInfo BrukerInfo {
            get {
                return this.rootObject as BrukerInfo;
            }
        }
        
        public SkrivBrukerInfo SkrivBrukerInfo {
            get {
                return this.rootObject as SkrivBrukerInfo;
            }
        }
        
        public SkrivBrukerInfoSvar SkrivBrukerInfoSvar {
            get {
                return this.rootObject as SkrivBrukerInfoSvar;
            }
        }
        
        public SkrivCave SkrivCave {
            get {
                return this.rootObject as SkrivCave;
            }
        }
        
        public LesBrukerInfoSvar LesBrukerInfoSvar {
            get {
                return this.rootObject as LesBrukerInfoSvar;
            }
        }
        
        public SkrivCaveSvar SkrivCaveSvar {
            get {
                return this.rootObject as SkrivCaveSvar;
            }
        }
        
        /// <summary>
        /// Non-null only for a Dosett root or a subtype of Dosett; any other root gives null.
        /// </summary>
        public Dosett Dosett {
            get {
                return this.rootObject as Dosett;
            }
        }
        
        public AkJournal AkJournal {
            get {
                return this.rootObject as AkJournal;
            }
        }
        
        public AkJournalListe AkJournalListe {
            get {
                return this.rootObject as AkJournalListe;
            }
        }
        
        public Vib Vib {
            get {
                return this.rootObject as Vib;
            }
        }
        
        public Utskrift Utskrift {
            get {
                return this.rootObject as Utskrift;
            }
        }
        
        public SkrivUt SkrivUt {
            get {
                return this.rootObject as SkrivUt;
            }
        }
        
        public SkrivUtSvar SkrivUtSvar {
            get {
                return this.rootObject as SkrivUtSvar;
            }
        }

        /// <summary>
        /// Reads rootObject alone and never looks at doc, so it reflects whichever typed object the
        /// constructor or the Load conversion produced.
        /// </summary>
        public LesPasientStatus LesPasientStatus {
            get {
                return this.rootObject as LesPasientStatus;
            }
        }

        public KJEndringer KJEndringer {
            get {
                return this.rootObject as KJEndringer;
            }
        }

        public LokaleEndringer LokaleEndringer {
            get {
                return this.rootObject as LokaleEndringer;
            }
        }

        public PasientStatus PasientStatus {
            get {
                return this.rootObject as PasientStatus;
            }
        }

        public LesPasientStatusSvar LesPasientStatusSvar {
            get {
                return this.rootObject as LesPasientStatusSvar;
            }
        }

        public SkrivKorrespondanseInfo SkrivKorrespondanseInfo {
            get {
                return this.rootObject as SkrivKorrespondanseInfo;
            }
        }

        public SkrivKorrespondanseInfoSvar SkrivKorrespondanseInfoSvar {
            get {
                return this.rootObject as SkrivKorrespondanseInfoSvar;
            }
        }

        public SkrivPasient SkrivPasient {
            get {
                return this.rootObject as SkrivPasient;
            }
        }

        public SkrivPasientSvar SkrivPasientSvar {
            get {
                return this.rootObject as SkrivPasientSvar;
            }
        }

        /// <summary>
        /// For an instance built with the StartPasient constructor, this returns that argument; for
        /// a loaded document, it returns what the type manager produced for the root element.
        /// </summary>
        public StartPasient StartPasient {
            get {
                return this.rootObject as StartPasient;
            }
        }

        public StartPasientSvar StartPasientSvar {
            get {
                return this.rootObject as StartPasientSvar;
            }
        }

        public StartInbox StartInbox {
            get {
                return this.rootObject as StartInbox;
            }
        }

        public StartInboxSvar StartInboxSvar {
            get {
                return this.rootObject as StartInboxSvar;
            }
        }

        public Lukk Lukk {
            get {
                return this.rootObject as Lukk;
            }
        }

        public LukkSvar LukkSvar {
            get {
                return this.rootObject as LukkSvar;
            }
        }

        public StartCave StartCave {
            get {
                return this.rootObject as StartCave;
            }
        }

        public StartCaveSvar StartCaveSvar {
            get {
                return this.rootObject as StartCaveSvar;
            }
        }

        public StartCaveFerdig StartCaveFerdig {
            get {
                return this.rootObject as StartCaveFerdig;
            }
        }
        
        public StartPasientFerdig StartPasientFerdig {
            get {
                return this.rootObject as StartPasientFerdig;
            }
        }

        /// <summary>
        /// Follows the same as-cast rule as every other root property; the name is used as it
        /// stands.
        /// </summary>
        public PasientXxxIds PasientXxxIds {
            get {
                return this.rootObject as PasientXxxIds;
            }
        }
        
        public StartInboxFerdig StartInboxFerdig {
            get {
                return this.rootObject as StartInboxFerdig;
            }
        }
        
        public SlaSammenPasienter SlaSammenPasienter {
            get {
                return this.rootObject as SlaSammenPasienter;
            }
        }

        public SlaSammenPasienterSvar SlaSammenPasienterSvar {
            get {
                return this.rootObject as SlaSammenPasienterSvar;
            }
        }

        public SisteM25 SisteM25 {
            get {
                return this.rootObject as SisteM25;
            }
        }

        public AkInformasjon AkInformasjon {
            get {
                return this.rootObject as AkInformasjon;
            }
        }

        public VibForHendelse VibForHendelse {
            get {
                return this.rootObject as VibForHendelse;
            }
        }

        public VibEtterHendelse VibEtterHendelse {
            get {
                return this.rootObject as VibEtterHendelse;
            }
        }

        /// <summary>
        /// Null unless the stored root is a Hendelse or a subtype; a VibForHendelse or
        /// VibEtterHendelse root gives null here unless that type derives from Hendelse.
        /// </summary>
        public Hendelse Hendelse {
            get {
                return this.rootObject as Hendelse;
            }
        }
        
        public SkrivLibVedUtskrivning SkrivLibVedUtskrivning {
            get {
                return this.rootObject as SkrivLibVedUtskrivning;
            }
        }
        
        public SkrivLibVedUtskrivningSvar SkrivLibVedUtskrivningSvar {
            get {
                return this.rootObject as SkrivLibVedUtskrivningSvar;
            }
        }
        
        public LibOppforing LibOppforing {
            get {
                return this.rootObject as LibOppforing;
            }
        }
        
        public SkrivSystemInfo SkrivSystemInfo {
            get {
                return this.rootObject as SkrivSystemInfo;
            }
        }
        
        public SkrivSystemInfoSvar SkrivSystemInfoSvar {
            get {
                return this.rootObject as SkrivSystemInfoSvar;
            }
        }

        /// <summary>
        /// Non-null only when the stored root is a VarslingId or a subtype of it.
        /// </summary>
        public VarslingId VarslingId {
            get {
                return this.rootObject as VarslingId;
            }
        }

        /// <summary>
        /// Used only by the static Load and Parse overloads, which assign doc and rootObject
        /// themselves after parsing. Keeping it private means outside code cannot obtain an
        /// instance with both fields still null.
        /// </summary>
        private XRootNamespace() {
        }
        
        /// <summary>
        /// Builds a new document whose one top-level node is the Untyped element of root, and keeps
        /// root itself as the typed view. A null root throws NullReferenceException at root.Untyped
        /// before either field is assigned. Every public constructor below has this same two-step
        /// shape; only the parameter type differs, so overload resolution picks the constructor
        /// from the argument's static type.
        /// </summary>
        public XRootNamespace(Virkestoff root) {
            // The object array is passed as the document content; its one element becomes the
            // document Root, which Save writes out and the XDocument property exposes.
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        /// <summary>
        /// A LegemiddelMerkevare argument selects this overload at compile time. An argument typed
        /// only as XTypedElement matches none of these constructors and needs a cast to a concrete
        /// root type first.
        /// </summary>
        public XRootNamespace(LegemiddelMerkevare root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(ATC root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(CAVE root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(StruktutertReseptHistorikk root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(Legemiddel root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(Naringsmiddel root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(HelfoSoknad root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        /// <summary>
        /// Wraps an ImportPasient root; afterwards the ImportPasient property returns this same
        /// object, and a property whose type the object is not returns null.
        /// </summary>
        public XRootNamespace(ImportPasient root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(ImportPasientInfo root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(SystemInfo root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(Driftsleverandor root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(LoginInfo root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(LesCave root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(LesSisteVibCaveOppdateringSvar root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(LesAntallMeldingerForSignering root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(LesAntallMeldingerForSigneringSvar root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(LesSisteVibCaveOppdatering root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(LesCaveSvar root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(CaveVarsel root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(LesVarslinger root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(LesVarslingerSvar root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        /// <summary>
        /// A null Varsling argument throws at root.Untyped, so doc and rootObject are never left
        /// with one set and the other not.
        /// </summary>
        public XRootNamespace(Varsling root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(LesTakst root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(Takst root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(LesTakstSvar root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(LesVarerIBruk root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(LesVarerIBrukSvar root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(MedisinskInfo root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(AnsvarligLege root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(SeponeringsInfomasjon root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(Forskriver root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(InteraksjonsInformasjon root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(VarselSlv root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(Administrering root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(Kladdgrunnlag root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(SlettingsInformasjon root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        /// <summary>
        /// Wraps a Resept root. Saving the new instance writes that root element as the top-level
        /// node of the output.
        /// </summary>
        public XRootNamespace(Resept root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(ReseptHistorikk root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(ReseptDokLegemiddel root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(Organisasjon root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(Innleggelse root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(ReseptDokHandelsvare root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(BrukerInfo root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(SkrivBrukerInfo root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(SkrivBrukerInfoSvar root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(SkrivCave root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(LesBrukerInfoSvar root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(SkrivCaveSvar root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        /// <summary>
        /// Same shape as the other constructors; once it runs, the Dosett property is non-null.
        /// </summary>
        public XRootNamespace(Dosett root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(AkJournal root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(AkJournalListe root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(Vib root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(Utskrift root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(SkrivUt root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(SkrivUtSvar root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(LesPasientStatus root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(KJEndringer root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(LokaleEndringer root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(PasientStatus root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(LesPasientStatusSvar root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(SkrivKorrespondanseInfo root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(SkrivKorrespondanseInfoSvar root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(SkrivPasient root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(SkrivPasientSvar root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        /// <summary>
        /// Builds the document around a StartPasient root. The StartPasient and XDocument.Root
        /// views then describe the same top-level element.
        /// </summary>
        public XRootNamespace(StartPasient root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(StartPasientSvar root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(StartInbox root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(StartInboxSvar root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(Lukk root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(LukkSvar root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(StartCave root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(StartCaveSvar root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(StartCaveFerdig root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(StartPasientFerdig root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(PasientXxxIds root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(StartInboxFerdig root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(SlaSammenPasienter root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(SlaSammenPasienterSvar root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        /// <summary>
        /// Wraps a SisteM25 root; the name is used as it stands, and the two-step shape is the same
        /// as in every other constructor.
        /// </summary>
        public XRootNamespace(SisteM25 root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(AkInformasjon root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(VibForHendelse root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(VibEtterHendelse root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(Hendelse root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(SkrivLibVedUtskrivning root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(SkrivLibVedUtskrivningSvar root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(LibOppforing root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(SkrivSystemInfo root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(SkrivSystemInfoSvar root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        /// <summary>
        /// Wraps a VarslingId root; it follows the same two steps as every other public
        /// constructor.
        /// </summary>
        public XRootNamespace(VarslingId root) {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        /// <summary>
        /// Gives the underlying document for LINQ to XML queries or edits. It is the same object
        /// that Save writes, so edits made through it appear in the saved output.
        /// </summary>
        public XDocument XDocument {
            get {
                return this.doc;
            }
        }
        
        /// <summary>
        /// Reads the file named by xmlFile with default load options, then converts its root
        /// element to a typed object through LinqToXsdTypeManager.Instance. A missing file or
        /// malformed XML fails inside XDocument.Load before any conversion runs. A root that the
        /// type manager cannot map gives null, which becomes a LinqToXsdException, so a caller
        /// never receives an instance whose rootObject is null.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            // Starts from the private constructor; both fields are filled below before the
            // instance is returned.
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Load(xmlFile);
            // Maps the root element to its typed class. The result is held in a local and stored
            // only after the null check, so a failed conversion never reaches the field.
            XTypedElement rootObject = XTypedServices.ToXTypedElement(result.doc.Root, LinqToXsdTypeManager.Instance);
            // A null here means the root element has no typed mapping. Throwing stops a caller
            // from getting back an instance on which every typed property returns null.
            if ((rootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            // Assigned last; doc is already set, so after this both fields describe the same
            // loaded document.
            result.rootObject = rootObject;
            return result;
        }
        
        /// <summary>
        /// Same steps as the overload that takes only a file name, but it forwards options to
        /// XDocument.Load. Values such as LoadOptions.PreserveWhitespace or LoadOptions.SetLineInfo
        /// shape the tree held in doc before the root is converted.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, LoadOptions options) {
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Load(xmlFile, options);
            // Converts the root of the tree loaded with the given options, so any whitespace or
            // line information kept by those options is part of the element being converted.
            XTypedElement rootObject = XTypedServices.ToXTypedElement(result.doc.Root, LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = rootObject;
            return result;
        }
        
        /// <summary>
        /// Reads XML from textReader and converts the root as the file-based overloads do. Nothing
        /// here disposes textReader, so the caller still owns and closes it.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Load(textReader);
            XTypedElement rootObject = XTypedServices.ToXTypedElement(result.doc.Root, LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = rootObject;
            return result;
        }
        
        /// <summary>
        /// TextReader variant that also forwards LoadOptions; a malformed document throws from
        /// XDocument.Load, and a root with no typed mapping throws LinqToXsdException.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader, LoadOptions options) {
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Load(textReader, options);
            XTypedElement rootObject = XTypedServices.ToXTypedElement(result.doc.Root, LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = rootObject;
            return result;
        }
        
        /// <summary>
        /// Loads from an XmlReader, so the reader's own settings govern how the input is read;
        /// nothing here disposes the reader.
        /// </summary>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Load(xmlReader);
            XTypedElement rootObject = XTypedServices.ToXTypedElement(result.doc.Root, LinqToXsdTypeManager.Instance);
            // Same guard as the other overloads: a root the type manager cannot map is rejected
            // rather than stored as null.
            if ((rootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = rootObject;
            return result;
        }
        
        /// <summary>
        /// Parses XML held in memory instead of reading a file or stream. An empty or non-XML
        /// string makes XDocument.Parse throw an XmlException before the conversion is tried.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Parse(text);
            // Converts the parsed root. For example, text whose root element maps to Resept yields
            // an instance whose Resept property returns the object and whose other properties
            // return null, unless their type is a base type of Resept.
            XTypedElement rootObject = XTypedServices.ToXTypedElement(result.doc.Root, LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = rootObject;
            return result;
        }
        
        /// <summary>
        /// In-memory variant that forwards LoadOptions to XDocument.Parse; its checks and failure
        /// cases match the other Load and Parse overloads.
        /// </summary>
        public static XRootNamespace Parse(string text, LoadOptions options) {
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Parse(text, options);
            XTypedElement rootObject = XTypedServices.ToXTypedElement(result.doc.Root, LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = rootObject;
            return result;
        }
        
        /// <summary>
        /// Writes doc to fileName through XDocument.Save with default formatting, creating the file
        /// or replacing it. The method is virtual, so a subclass can change how output is written.
        /// </summary>
        public virtual void Save(string fileName) {
            this.doc.Save(fileName);
        }
        
        /// <summary>
        /// Writes doc to textWriter; nothing here flushes or disposes the writer, so the caller
        /// keeps ownership of it.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        /// <summary>
        /// Writes doc through an XmlWriter, so that writer's settings, such as encoding and
        /// indentation, govern the output; nothing here disposes the writer.
        /// </summary>
        public virtual void Save(System.Xml.XmlWriter writer) {
            this.doc.Save(writer);
        }
        
        /// <summary>
        /// TextWriter variant that forwards SaveOptions; for example, SaveOptions.DisableFormatting
        /// writes the document without added indentation.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, SaveOptions options) {
            this.doc.Save(textWriter, options);
        }

        /// <summary>
        /// File variant that forwards SaveOptions to XDocument.Save; like the other Save overloads,
        /// it writes doc and does not read rootObject.
        /// </summary>
        public virtual void Save(string fileName, SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
