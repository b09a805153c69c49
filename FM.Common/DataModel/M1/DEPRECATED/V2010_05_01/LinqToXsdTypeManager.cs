/*
 * Maps XML qualified names, each a local name plus a schema namespace, to the generated CLR
 * classes that represent them, across several dated message namespaces and the shared base
 * namespaces they import. The static constructor fills three static dictionaries before any member
 * can be reached: one for global schema types, one for global elements, and one that pairs an
 * element class with the class of its content type. The single Instance exposes these dictionaries
 * and a lazily created schema set through explicitly implemented ILinqToXsdTypeManager properties.
 * AddSchemas copies the stored schema set into a caller's set, and GetRootType reads the Resept
 * element entry back out as the document's root class.
 */
namespace FM.Common.DataModel.M1.DEPRECATED.V2010_05_01 {
    
    
    /// <summary>
    /// Holds no instance fields, so every instance, including Instance, reads and writes the same
    /// static dictionaries and schema set; the interface members are explicit implementations, so
    /// they are reached only through an ILinqToXsdTypeManager reference.
    /// </summary>
    public class LinqToXsdTypeManager : Xml.Schema.Linq.ILinqToXsdTypeManager {
        
        /// <summary>
        /// Keyed by XName, whose equality compares both the namespace and the local name, so the
        /// same local name declared in two namespaces yields two separate keys rather than a
        /// collision.
        /// </summary>
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> typeDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        
        /// <summary>
        /// Global element names mapped to their element classes; Dictionary.Add throws on a
        /// repeated key, so every XName added below must be unique as a namespace and local-name
        /// pair.
        /// </summary>
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> elementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        
        /// <summary>
        /// Pairs an element class, as the key, with the class generated for that element's content
        /// type, as the value; unlike the other two maps, it is keyed by Type rather than by XName.
        /// </summary>
        private static System.Collections.Generic.Dictionary<System.Type, System.Type> wrapperDictionary = new System.Collections.Generic.Dictionary<System.Type, System.Type>();
        
        /// <summary>
        /// Stays null until the Schemas getter creates a set or the setter assigns one; AddSchemas
        /// reads this field directly and so sees null before either has run.
        /// </summary>
        private static System.Xml.Schema.XmlSchemaSet schemaSet;

        /// <summary>
        /// Never hides this field from debugger variable windows only; it has no effect on runtime
        /// behaviour. Static field initializers run in textual order before the static constructor
        /// body, so this instance exists before the dictionaries are filled, which is harmless
        /// because the constructor it calls does no work.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static LinqToXsdTypeManager typeManagerSingleton = new LinqToXsdTypeManager();
        
        /// <summary>
        /// Runs once, before the first access to any static member or the first instance creation,
        /// so every dictionary is complete before a caller can read it. The three builders are
        /// independent and only call Add, so their order does not matter; if any Add throws on a
        /// duplicate key, type initialization fails and every later use of the class throws
        /// TypeInitializationException.
        /// </summary>
        static LinqToXsdTypeManager() {
            BuildTypeDictionary();
            BuildElementDictionary();
            BuildWrapperDictionary();
        }
        
        /// <summary>
        /// Reached as ((ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance).Schemas, because an
        /// explicit interface implementation is not visible on the class itself.
        /// </summary>
        System.Xml.Schema.XmlSchemaSet Xml.Schema.Linq.ILinqToXsdTypeManager.Schemas {
            get {
                // Lazy creation: the set built here is empty, since nothing in this class adds
                // schemas to it; content has to come from the setter or from callers that add to
                // the returned set.
                if ((schemaSet == null)) {
                    System.Xml.Schema.XmlSchemaSet a = new System.Xml.Schema.XmlSchemaSet();
                    // CompareExchange stores the new set only if the field is still null. When two
                    // threads race past the null check, both build a set, but only the first one
                    // stored is kept and the other is discarded, so both threads return the same
                    // object.
                    System.Threading.Interlocked.CompareExchange(ref schemaSet, a, null);
                }
                // Reads the field again after the exchange rather than returning the local
                // variable, which is what makes a thread that lost the race return the winner's
                // set.
                return schemaSet;
            }
            set {
                // Replaces the shared set with no synchronization; assigning null is accepted, and
                // the next get then creates a fresh empty set.
                schemaSet = value;
            }
        }
        
        /// <summary>
        /// Returns the static dictionary itself, not a copy, so any entry a caller adds or removes
        /// through this property is seen by every other user of the type manager.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.ILinqToXsdTypeManager.GlobalTypeDictionary {
            get {
                return typeDictionary;
            }
        }
        
        /// <summary>
        /// Returns the live static element map; GetRootType reads the same object, so a caller that
        /// removes the Resept entry here would make GetRootType throw.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.ILinqToXsdTypeManager.GlobalElementDictionary {
            get {
                return elementDictionary;
            }
        }
        
        /// <summary>
        /// Exposes the type-keyed pairs built in BuildWrapperDictionary; like the other two
        /// properties, it hands out the shared object itself.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Type, System.Type> Xml.Schema.Linq.ILinqToXsdTypeManager.RootContentTypeMapping {
            get {
                return wrapperDictionary;
            }
        }
        
        /// <summary>
        /// The one instance created at type initialization; because all state is static, it mainly
        /// serves as an ILinqToXsdTypeManager value that can be passed to code expecting the
        /// interface.
        /// </summary>
        public static LinqToXsdTypeManager Instance {
            get {
                return typeManagerSingleton;
            }
        }
        
        /// <summary>
        /// Each entry pairs XName.Get(localName, namespaceName) with a generated class, covering
        /// types from this message namespace, the shared base namespace, a shared component
        /// namespace, the prescribing namespace and the m30 namespace. A second Add with the same
        /// name and namespace would throw and abort type initialization.
        /// </summary>
        private static void BuildTypeDictionary() {
            // The only type entry from this class's own namespace, so the unqualified typeof
            // resolves to the class in this same C# namespace.
            typeDictionary.Add(System.Xml.Linq.XName.Get("typeReseptDok", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(typeReseptDok));
            // Start of the types from the shared base namespace; they are referenced by full C#
            // name because they live outside this namespace.
            typeDictionary.Add(System.Xml.Linq.XName.Get("BL", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.BL));
            typeDictionary.Add(System.Xml.Linq.XName.Get("REAL", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.REAL));
            typeDictionary.Add(System.Xml.Linq.XName.Get("TS", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.TS));
            // URL reappears in BuildWrapperDictionary as the content type of the REF element, so
            // it must stay registered here for that pairing to have a matching global type.
            typeDictionary.Add(System.Xml.Linq.XName.Get("URL", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.URL));
            // The C# class needs the verbatim identifier @base because base is a keyword, while
            // the XML local name stays the plain string used in XName.Get.
            typeDictionary.Add(System.Xml.Linq.XName.Get("base", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.@base));
            typeDictionary.Add(System.Xml.Linq.XName.Get("ED", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.ED));
            typeDictionary.Add(System.Xml.Linq.XName.Get("TN", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.TN));
            typeDictionary.Add(System.Xml.Linq.XName.Get("CS", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.CS));
            typeDictionary.Add(System.Xml.Linq.XName.Get("CV", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.CV));
            typeDictionary.Add(System.Xml.Linq.XName.Get("PQ", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.PQ));
            typeDictionary.Add(System.Xml.Linq.XName.Get("MO", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.MO));
            typeDictionary.Add(System.Xml.Linq.XName.Get("RTO", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.RTO));
            // Start of the three types from the shared component namespace.
            typeDictionary.Add(System.Xml.Linq.XName.Get("Address", "http://www.kith.no/xmlstds/felleskomponent1"), typeof(FM.Common.DataModel.Felleskomponent.V1.Address));
            typeDictionary.Add(System.Xml.Linq.XName.Get("TeleCom", "http://www.kith.no/xmlstds/felleskomponent1"), typeof(FM.Common.DataModel.Felleskomponent.V1.TeleCom));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Ident", "http://www.kith.no/xmlstds/felleskomponent1"), typeof(FM.Common.DataModel.Felleskomponent.V1.Ident));
            // Start of the types from the prescribing namespace; the C# folder date matches the
            // date in the XML namespace, so a mismatch between the two would bind a name to the
            // wrong schema version.
            typeDictionary.Add(System.Xml.Linq.XName.Get("typeDose", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.typeDose));
            typeDictionary.Add(System.Xml.Linq.XName.Get("typeLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.typeLegemiddel));
            typeDictionary.Add(System.Xml.Linq.XName.Get("typeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.typeBestanddel));
            // typeVare is also the content type recorded for the Brystprotese element in
            // BuildWrapperDictionary.
            typeDictionary.Add(System.Xml.Linq.XName.Get("typeVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.typeVare));
            typeDictionary.Add(System.Xml.Linq.XName.Get("BestanddelLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.BestanddelLegemiddel));
            typeDictionary.Add(System.Xml.Linq.XName.Get("BestanddelAnnet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.BestanddelAnnet));
            // Start of the m30 types; the m30 elements registered later in BuildElementDictionary
            // use the same namespace string, so the two lists stay consistent only while both
            // strings are kept identical.
            typeDictionary.Add(System.Xml.Linq.XName.Get("typeEnkeltoppforingFest", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.typeEnkeltoppforingFest));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfLegemiddelMerkevare));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfHandelsvare", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfHandelsvare));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfVirkestoff));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfLegemiddelVirkestoff));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfLegemiddelpakning));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfVarselSlv));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfRefusjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfRefusjon));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfVilkar));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfKodeverk));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfByttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfByttegruppe));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfLegemiddeldose));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfDiagnose));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfInteraksjon));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Referanseelement", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Referanseelement));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Referanse", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Referanse));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Substans));
        }
        
        /// <summary>
        /// Registers global elements rather than types, again keyed by namespace and local name.
        /// The first group belongs to this message namespace, followed by elements from the
        /// prescribing, dispensing, m12, m81 and m30 namespaces and the shared base namespace.
        /// </summary>
        private static void BuildElementDictionary() {
            // The Resept entry is the one GetRootType reads back, so removing it or changing its
            // namespace string makes GetRootType throw KeyNotFoundException.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(Resept));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(Instituert));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Utlending", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(Utlending));
            elementDictionary.Add(System.Xml.Linq.XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(EkspAnm));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(ReseptDokLegemiddel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("LegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(LegemiddelUtenMt));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(ReseptDokHandelsvare));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(Organisasjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(Helseperson));
            elementDictionary.Add(System.Xml.Linq.XName.Get("EEA", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(EEA));
            // Start of the prescribing-namespace elements; these classes sit in the same C#
            // namespace as the types registered from that XML namespace in BuildTypeDictionary.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Forskrivning));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Administrering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Administrering));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Refusjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Dosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Dosering));
            // This Doseringsregel key and the m30 one added later share a local name but differ in
            // namespace, so XName equality keeps them apart and both Adds succeed; each maps to
            // the class in its own dated folder.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Doseringsregel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Infusjonshastighet));
            elementDictionary.Add(System.Xml.Linq.XName.Get("DoseFastTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.DoseFastTidspunkt));
            elementDictionary.Add(System.Xml.Linq.XName.Get("DoseEtterBehov", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.DoseEtterBehov));
            elementDictionary.Add(System.Xml.Linq.XName.Get("FastDose", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.FastDose));
            elementDictionary.Add(System.Xml.Linq.XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelMerkevare));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Preparatomtaleavsnitt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Preparatomtaleavsnitt));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelpakning));
            elementDictionary.Add(System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PrisVare));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ProduktInfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.ProduktInfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Hjelpestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Hjelpestoff));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Reseptgyldighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Reseptgyldighet));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Markedsforingsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Markedsforingsinfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PakningByttegruppe));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Pakningsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Pakningsinfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("PakningsinfoResept", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PakningsinfoResept));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Legemiddelblanding", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelblanding));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Legemiddeldose", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddeldose));
            elementDictionary.Add(System.Xml.Linq.XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.AdministreringLegemiddel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelVirkestoff));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Virkestoff));
            elementDictionary.Add(System.Xml.Linq.XName.Get("VirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.VirkestoffMedStyrke));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SortertVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.SortertVirkestoffMedStyrke));
            elementDictionary.Add(System.Xml.Linq.XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.MedForbMatr));
            elementDictionary.Add(System.Xml.Linq.XName.Get("BestanddelMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.BestanddelMatr));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Naringsmiddel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.ProduktInfoVare));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Leverandor));
            elementDictionary.Add(System.Xml.Linq.XName.Get("StyrkeFormStoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.StyrkeFormStoff));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Lenke));
            // Each of the following entries comes from a different message schema with its own
            // dated namespace, and each is bound to the class folder with the matching date.
            // (class not among the sources yet) elementDictionary.Add(System.Xml.Linq.XName.Get("Tilbakekalling", "http://www.kith.no/xmlstds/eresept/m5/2009-02-20"), typeof(FM.Common.DataModel.M5.DEPRECATED.V2009_02_20.Tilbakekalling));
            // (class not among the sources yet) elementDictionary.Add(System.Xml.Linq.XName.Get("UtleveringsrapportRekvirent", "http://www.kith.no/xmlstds/eresept/m6/2010-05-01"), typeof(FM.Common.DataModel.M6.DEPRECATED.V2010_05_01.UtleveringsrapportRekvirent));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), typeof(FM.Common.DataModel.Utlevering.DEPRECATED.V2010_05_01.Utlevering));
            // Dispensing-namespace elements continue here, bound to the C# folder dated like their
            // XML namespace.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Intervensjon", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), typeof(FM.Common.DataModel.Utlevering.DEPRECATED.V2010_05_01.Intervensjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), typeof(FM.Common.DataModel.Utlevering.DEPRECATED.V2010_05_01.Utleverer));
            // (class not among the sources yet) elementDictionary.Add(System.Xml.Linq.XName.Get("UtleveringsrapportFastlege", "http://www.kith.no/xmlstds/eresept/m8/2010-06-07"), typeof(FM.Common.DataModel.M8.DEPRECATED.V2010_06_07.UtleveringsrapportFastlege));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Soknadssvar", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), typeof(FM.Common.DataModel.M12.DEPRECATED.V2010_07_01.Soknadssvar));
            // Both m12 entries use the same namespace string, so a change to that date has to be
            // made in both places.
            elementDictionary.Add(System.Xml.Linq.XName.Get("VedtaketOmfatter", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), typeof(FM.Common.DataModel.M12.DEPRECATED.V2010_07_01.VedtaketOmfatter));
            elementDictionary.Add(System.Xml.Linq.XName.Get("UtleveringsrapportKjernejournal", "http://www.kith.no/xmlstds/eresept/m81/2012-10-10"), typeof(FM.Common.DataModel.M81.DEPRECATED.V2012_10_10.UtleveringsrapportKjernejournal));
            // Start of the m30 elements; FEST and the Kat entries that follow share the namespace
            // used by the Oppf types registered in BuildTypeDictionary.
            elementDictionary.Add(System.Xml.Linq.XName.Get("FEST", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.FEST));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelMerkevare));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatHandelsvare", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatHandelsvare));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVirkestoff));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelVirkestoff));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelpakning));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVarselSlv));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatRefusjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatRefusjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVilkar));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatKodeverk));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatByttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatByttegruppe));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddeldose));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatDiagnose));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatInteraksjon));
            // From here the m30 entries are nested elements rather than the Kat containers, still
            // registered globally so each can be resolved by its qualified name.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Diagnose));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Behandling", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Behandling));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Legemiddelforslag", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Legemiddelforslag));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Doseringsforslag", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Doseringsforslag));
            // A second Doseringsregel entry: with the prescribing namespace,
            // XName.Get("Doseringsregel", ...) returns the forskrivning class, and with the m30
            // namespace it returns this m30 class, because the keys differ only in namespace.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Doseringsregel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("GodkjentNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.GodkjentNormaldose));
            elementDictionary.Add(System.Xml.Linq.XName.Get("GodkjentMaksimaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.GodkjentMaksimaldose));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Refusjonshjemmel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Refusjonshjemmel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Refusjonsgruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Refusjonsgruppe));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Refusjonskode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Refusjonskode));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Vilkar));
            elementDictionary.Add(System.Xml.Linq.XName.Get("StrukturertVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.StrukturertVilkar));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Info", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Info));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Element", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Element));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Term", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Term));
            elementDictionary.Add(System.Xml.Linq.XName.Get("VarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.VarselSlv));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Byttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Byttegruppe));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Interaksjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Interaksjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("InteraksjonIkkeVurdert", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.InteraksjonIkkeVurdert));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Substansgruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Substansgruppe));
            // REF is the only element taken from the shared base namespace, and it is one of the
            // two keys given a content-type pairing in BuildWrapperDictionary.
            elementDictionary.Add(System.Xml.Linq.XName.Get("REF", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.REF));
            // Added last, after the m30 elements, even though it belongs to the prescribing
            // namespace; it is the second element that BuildWrapperDictionary pairs with a content
            // type.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Brystprotese));
        }
        
        /// <summary>
        /// Each key here is an element class registered in BuildElementDictionary, and each value
        /// is a class registered in BuildTypeDictionary: REF pairs with URL and Brystprotese with
        /// typeVare. Adding a pair whose classes are missing from those maps would break that
        /// correspondence.
        /// </summary>
        private static void BuildWrapperDictionary() {
            wrapperDictionary.Add(typeof(FM.Common.DataModel.Stds.REF), typeof(FM.Common.DataModel.Stds.URL));
            wrapperDictionary.Add(typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Brystprotese), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.typeVare));
        }
        
        /// <summary>
        /// Reads the static field directly instead of going through the lazy Schemas getter, so a
        /// set exists to pass along only after Schemas has been read or assigned. protected
        /// internal makes this callable from the same assembly or from derived classes.
        /// </summary>
        protected internal static void AddSchemas(System.Xml.Schema.XmlSchemaSet schemas) {
            schemas.Add(schemaSet);
        }
        
        /// <summary>
        /// The static constructor has already run by the time this executes, so the lookup sees the
        /// entry added for Resept and returns that class.
        /// </summary>
        public static System.Type GetRootType() {
            // XName.Get builds a key equal to the one added at registration, because XName
            // compares by namespace and local name; if the entry is absent, the Dictionary indexer
            // throws KeyNotFoundException rather than returning null.
            return elementDictionary[System.Xml.Linq.XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")];
        }
    }
}
