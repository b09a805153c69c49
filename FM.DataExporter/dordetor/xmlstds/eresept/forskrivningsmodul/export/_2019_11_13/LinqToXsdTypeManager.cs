/*
 * Maps XML qualified names in one schema namespace to generated .NET classes, so that a LINQ to
 * XSD runtime can choose which class to build for a named schema type or a global element. A
 * static constructor fills three static dictionaries once: type names to classes, element names to
 * classes, and an element class to the content type it wraps. The same constructor creates the
 * single shared instance exposed by Instance. The runtime reads the dictionaries through the
 * explicitly implemented ILinqToXsdTypeManager properties. The schema set is created lazily on the
 * first read of Schemas; AddSchemas copies it into a caller's set, and GetRootType returns the
 * class mapped to PasientExport.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    /// <summary>
    /// The interface members are implemented explicitly, so code reaches them only through an
    /// ILinqToXsdTypeManager reference such as Instance, not through the class name.
    /// </summary>
    public class LinqToXsdTypeManager : Xml.Schema.Linq.ILinqToXsdTypeManager {
        /// <summary>
        /// Keyed by the qualified names of named schema types and filled only by
        /// BuildTypeDictionary. Dictionary.Add throws on a repeated key, so a name listed twice
        /// would make the static constructor fail and leave the whole class unusable.
        /// </summary>
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> typeDictionary;
        /// <summary>
        /// Keyed by global element names and filled only by BuildElementDictionary; the same
        /// no-duplicate rule applies.
        /// </summary>
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> elementDictionary;
        /// <summary>
        /// Maps an element class to the named type class that describes its content; filled only by
        /// BuildWrapperDictionary.
        /// </summary>
        private static System.Collections.Generic.Dictionary<System.Type, System.Type> wrapperDictionary;
        /// <summary>
        /// Not set in the static constructor, so it stays null until Schemas is first read or
        /// assigned.
        /// </summary>
        private static System.Xml.Schema.XmlSchemaSet schemaSet;
        /// <summary>
        /// The attribute hides this field from debugger variable windows; the instance is still
        /// reachable through Instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static LinqToXsdTypeManager typeManagerSingleton;
        /// <summary>
        /// The dictionaries must be allocated before the Build methods run, because those methods
        /// call Add on them. The singleton is created before they are filled, but its properties
        /// read the static fields at call time, so any caller sees the filled dictionaries. The
        /// runtime finishes this constructor before any static member is used.
        /// </summary>
        static LinqToXsdTypeManager() {
            typeDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            elementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            wrapperDictionary = new System.Collections.Generic.Dictionary<System.Type, System.Type>();
            typeManagerSingleton = new LinqToXsdTypeManager();
            BuildTypeDictionary();
            BuildElementDictionary();
            BuildWrapperDictionary();
        }
        /// <summary>
        /// The getter creates an empty set on first use. The setter replaces it without checks;
        /// assigning null makes the next get create a fresh empty set.
        /// </summary>
        System.Xml.Schema.XmlSchemaSet Xml.Schema.Linq.ILinqToXsdTypeManager.Schemas {
            get {
                if ((schemaSet == null)) {
                    System.Xml.Schema.XmlSchemaSet newSet = new System.Xml.Schema.XmlSchemaSet();
                    // CompareExchange stores newSet only if the field is still null. Example:
                    // threads A and B both see null and each builds a set; A's swap succeeds, B's
                    // finds a non-null field and leaves it, so B's set is discarded.
                    System.Threading.Interlocked.CompareExchange(ref schemaSet, newSet, null);
                }
                // Reading the field again, rather than returning newSet, makes a thread whose swap
                // lost return the winning set, so every caller gets the same instance.
                return schemaSet;
            }
            set {
                schemaSet = value;
            }
        }
        /// <summary>
        /// Returns the live static dictionary, not a copy; a caller that adds or removes entries
        /// changes the mapping for every user of this manager.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.ILinqToXsdTypeManager.GlobalTypeDictionary {
            get {
                return typeDictionary;
            }
        }
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.ILinqToXsdTypeManager.GlobalElementDictionary {
            get {
                return elementDictionary;
            }
        }
        /// <summary>
        /// Backed by wrapperDictionary; callers use it to find which type class an element class
        /// wraps.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Type, System.Type> Xml.Schema.Linq.ILinqToXsdTypeManager.RootContentTypeMapping {
            get {
                return wrapperDictionary;
            }
        }
        /// <summary>
        /// Returns the object built in the static constructor, so every read yields the same
        /// instance and the dictionaries are already filled.
        /// </summary>
        public static LinqToXsdTypeManager Instance {
            get {
                return typeManagerSingleton;
            }
        }
        /// <summary>
        /// Adds 15 entries, all in the same namespace. XName.Get returns atomized names, so a later
        /// lookup built from an equal local name and namespace finds the entry. Local names are
        /// case-sensitive: "CV" matches only "CV", not "cv".
        /// </summary>
        private static void BuildTypeDictionary() {
            typeDictionary.Add(System.Xml.Linq.XName.Get("ForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(ForskrivningsInfo));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Address", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Address));
            typeDictionary.Add(System.Xml.Linq.XName.Get("TeleCom", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(TeleCom));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Ident", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Ident));
            typeDictionary.Add(System.Xml.Linq.XName.Get("CV", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            typeDictionary.Add(System.Xml.Linq.XName.Get("CS", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            typeDictionary.Add(System.Xml.Linq.XName.Get("TS", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(TS));
            typeDictionary.Add(System.Xml.Linq.XName.Get("URL", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(URL));
            typeDictionary.Add(System.Xml.Linq.XName.Get("typeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(typeBestanddel));
            typeDictionary.Add(System.Xml.Linq.XName.Get("PQ", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PQ));
            typeDictionary.Add(System.Xml.Linq.XName.Get("typeLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(typeLegemiddel));
            typeDictionary.Add(System.Xml.Linq.XName.Get("typeDose", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(typeDose));
            typeDictionary.Add(System.Xml.Linq.XName.Get("typeReseptDok", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(typeReseptDok));
            typeDictionary.Add(System.Xml.Linq.XName.Get("typeVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(typeVare));
            typeDictionary.Add(System.Xml.Linq.XName.Get("MO", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(MO));
        }
        /// <summary>
        /// Adds 49 global element entries in the same namespace. Keys differ by exact spelling
        /// only, so "Organisation" and "Organisasjon" are separate entries and do not conflict on
        /// Add. A new element needs its own line here with a local name not already used, or the
        /// static constructor throws.
        /// </summary>
        private static void BuildElementDictionary() {
            elementDictionary.Add(System.Xml.Linq.XName.Get("PasientExport", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PasientExport));
            elementDictionary.Add(System.Xml.Linq.XName.Get("LegemiddelForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LegemiddelForskrivningsInfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("HandelsvareForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(HandelsvareForskrivningsInfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Indikasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Indikasjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ExportImport", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(ExportImport));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Patient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Patient));
            elementDictionary.Add(System.Xml.Linq.XName.Get("HealthcareProfessional", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(HealthcareProfessional));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Organisation", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Organisation));
            elementDictionary.Add(System.Xml.Linq.XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CAVE));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Virkestoff));
            elementDictionary.Add(System.Xml.Linq.XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LegemiddelMerkevare));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ATC", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(ATC));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Legemiddelblanding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Legemiddelblanding));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Styrke));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Utblanding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Utblanding));
            elementDictionary.Add(System.Xml.Linq.XName.Get("MengdeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(MengdeBestanddel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Legemiddelpakning));
            elementDictionary.Add(System.Xml.Linq.XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LegemiddelVirkestoff));
            elementDictionary.Add(System.Xml.Linq.XName.Get("LokalVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LokalVare));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(ReseptDokLegemiddel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(ReseptDokHandelsvare));
            elementDictionary.Add(System.Xml.Linq.XName.Get("InstituertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(InstituertAv));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Utlending", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Utlending));
            elementDictionary.Add(System.Xml.Linq.XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(EkspAnm));
            elementDictionary.Add(System.Xml.Linq.XName.Get("LegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LegemiddelUtenMt));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Forskrivning));
            elementDictionary.Add(System.Xml.Linq.XName.Get("AdministreringForskrivning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(AdministreringForskrivning));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Dosering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Dosering));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Doseringsregel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Infusjonshastighet));
            elementDictionary.Add(System.Xml.Linq.XName.Get("DoseFastTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(DoseFastTidspunkt));
            elementDictionary.Add(System.Xml.Linq.XName.Get("DoseEtterBehov", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(DoseEtterBehov));
            elementDictionary.Add(System.Xml.Linq.XName.Get("FastDose", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(FastDose));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Seponering));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(ProduktInfoVare));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Leverandor));
            elementDictionary.Add(System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PrisVare));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Refusjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Naringsmiddel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("StyrkeFormStoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(StyrkeFormStoff));
            elementDictionary.Add(System.Xml.Linq.XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(MedForbMatr));
            elementDictionary.Add(System.Xml.Linq.XName.Get("EEA", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(EEA));
            elementDictionary.Add(System.Xml.Linq.XName.Get("BestanddelMatr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(BestanddelMatr));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Organisasjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Helseperson));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Prescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Prescription));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Utlevering));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SlvSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(SlvSvar));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Brystprotese));
        }
        /// <summary>
        /// One entry: the Brystprotese element class maps to typeVare as the type of its content.
        /// </summary>
        private static void BuildWrapperDictionary() {
            wrapperDictionary.Add(typeof(Brystprotese), typeof(typeVare));
        }
        /// <summary>
        /// Reads the field directly, not through the Schemas getter, so the lazy creation there
        /// does not run. Callers need Schemas to have been read or assigned first; otherwise this
        /// passes null to XmlSchemaSet.Add.
        /// </summary>
        protected internal static void AddSchemas(System.Xml.Schema.XmlSchemaSet schemas) {
            schemas.Add(schemaSet);
        }
        /// <summary>
        /// Uses the dictionary indexer, which throws KeyNotFoundException for a missing key.
        /// PasientExport is always added in BuildElementDictionary, so this returns
        /// typeof(PasientExport) once the static constructor has run. The XName built here is
        /// atomized, so it matches the stored key.
        /// </summary>
        public static System.Type GetRootType() {
            return elementDictionary[System.Xml.Linq.XName.Get("PasientExport", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")];
        }
    }
}
