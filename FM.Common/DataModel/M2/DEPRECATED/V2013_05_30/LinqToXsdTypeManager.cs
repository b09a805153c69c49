/*
 * Maps XML qualified names from the M2 schema namespace and the shared kith.no namespaces to CLR
 * classes, so the Xml.Schema.Linq library can turn XML elements into typed wrappers. One shared
 * instance, reached through Instance, serves each typed class shown here; they pass it to
 * ToXTypedElement and return it as their TypeManager. The static constructor fills three static
 * dictionaries once, and after that they are only read through the explicit interface properties.
 * The schema set is handled apart from them: the Schemas getter creates it lazily, its setter
 * replaces it, and AddSchemas merges it into a caller's set.
 */
namespace FM.Common.DataModel.M2.DEPRECATED.V2013_05_30
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Linq;
    using System.Xml.Schema;

    public class LinqToXsdTypeManager : Xml.Schema.Linq.ILinqToXsdTypeManager {

        /// <summary>
        /// Keys are schema type names and values are the CLR classes for those types. A name can
        /// also appear in elementDictionary with a different target, as TidligereBeh does:
        /// TidligereBehType here, the element class TidligereBeh there.
        /// </summary>
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> typeDictionary;

        /// <summary>
        /// Keys are global element names. GetRootType reads this dictionary, and the library sees
        /// it as GlobalElementDictionary.
        /// </summary>
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> elementDictionary;

        /// <summary>
        /// Keys and values are both CLR types, and the library sees this as RootContentTypeMapping.
        /// Its single entry pairs REF with URL.
        /// </summary>
        private static System.Collections.Generic.Dictionary<System.Type, System.Type> wrapperDictionary;

        /// <summary>
        /// Shared by every caller. It stays null until the Schemas getter or setter runs.
        /// </summary>
        private static XmlSchemaSet schemaSet;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static LinqToXsdTypeManager typeManagerSingleton = new LinqToXsdTypeManager();
        
        /// <summary>
        /// Runs once, before the type is first used. If any Add below meets a duplicate key it
        /// throws, and the type then fails to initialize for every later caller.
        /// </summary>
        static LinqToXsdTypeManager() {
            BuildTypeDictionary();
            BuildElementDictionary();
            BuildWrapperDictionary();
        }
        
        XmlSchemaSet Xml.Schema.Linq.ILinqToXsdTypeManager.Schemas {
            get {
                // Lazy creation without a lock. CompareExchange stores tempSchemaSet only if
                // schemaSet is still null. When two threads race, both build a set, but only the
                // first one stored is kept and returned to both.
                if ((schemaSet == null)) {
                    XmlSchemaSet tempSchemaSet = new XmlSchemaSet();
                    System.Threading.Interlocked.CompareExchange(ref schemaSet, tempSchemaSet, null);
                }
                return schemaSet;
            }
            set {
                // Replaces the shared set for every caller. Assigning null makes the next get
                // create a new empty set.
                schemaSet = value;
            }
        }
        
        Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.ILinqToXsdTypeManager.GlobalTypeDictionary {
            get {
                return typeDictionary;
            }
        }
        
        Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.ILinqToXsdTypeManager.GlobalElementDictionary {
            get {
                return elementDictionary;
            }
        }
        
        Dictionary<System.Type, System.Type> Xml.Schema.Linq.ILinqToXsdTypeManager.RootContentTypeMapping {
            get {
                return wrapperDictionary;
            }
        }
        
        public static LinqToXsdTypeManager Instance {
            get {
                return typeManagerSingleton;
            }
        }
        
        private static void BuildTypeDictionary() {
            // Each XName pairs a local name with a namespace URI, and equality compares both
            // parts. Entries from three namespaces can therefore share one dictionary without
            // clashing.
            typeDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            typeDictionary.Add(System.Xml.Linq.XName.Get("typeSoknadLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(typeSoknadLegemiddel));
            typeDictionary.Add(System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(TidligereBehType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Yrkesskade", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(YrkesskadeType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("BL", "http://www.kith.no/xmlstds"), typeof(Common.DataModel.Stds.BL));
            typeDictionary.Add(System.Xml.Linq.XName.Get("REAL", "http://www.kith.no/xmlstds"), typeof(Common.DataModel.Stds.REAL));
            typeDictionary.Add(System.Xml.Linq.XName.Get("TS", "http://www.kith.no/xmlstds"), typeof(Common.DataModel.Stds.TS));
            typeDictionary.Add(System.Xml.Linq.XName.Get("URL", "http://www.kith.no/xmlstds"), typeof(Common.DataModel.Stds.URL));
            typeDictionary.Add(System.Xml.Linq.XName.Get("base", "http://www.kith.no/xmlstds"), typeof(Common.DataModel.Stds.@base));
            typeDictionary.Add(System.Xml.Linq.XName.Get("ED", "http://www.kith.no/xmlstds"), typeof(Common.DataModel.Stds.ED));
            typeDictionary.Add(System.Xml.Linq.XName.Get("TN", "http://www.kith.no/xmlstds"), typeof(Common.DataModel.Stds.TN));
            typeDictionary.Add(System.Xml.Linq.XName.Get("CS", "http://www.kith.no/xmlstds"), typeof(Common.DataModel.Stds.CS));
            typeDictionary.Add(System.Xml.Linq.XName.Get("CV", "http://www.kith.no/xmlstds"), typeof(Common.DataModel.Stds.CV));
            typeDictionary.Add(System.Xml.Linq.XName.Get("PQ", "http://www.kith.no/xmlstds"), typeof(Common.DataModel.Stds.PQ));
            typeDictionary.Add(System.Xml.Linq.XName.Get("MO", "http://www.kith.no/xmlstds"), typeof(Common.DataModel.Stds.MO));
            typeDictionary.Add(System.Xml.Linq.XName.Get("RTO", "http://www.kith.no/xmlstds"), typeof(Common.DataModel.Stds.RTO));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Address", "http://www.kith.no/xmlstds/felleskomponent1"), typeof(Common.DataModel.Felleskomponent.V1.Address));
            typeDictionary.Add(System.Xml.Linq.XName.Get("TeleCom", "http://www.kith.no/xmlstds/felleskomponent1"), typeof(Common.DataModel.Felleskomponent.V1.TeleCom));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Ident", "http://www.kith.no/xmlstds/felleskomponent1"), typeof(Common.DataModel.Felleskomponent.V1.Ident));
        }
        
        private static void BuildElementDictionary() {
            // These entries map element names to element classes, while the type dictionary maps
            // type names. REF is the only entry outside the M2 namespace.
            elementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            elementDictionary.Add(System.Xml.Linq.XName.Get("SoknadHelfo", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(SoknadHelfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(OmsoktLegemiddel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(TidligereBeh));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Soknad3a", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(Soknad3a));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Soknad3b", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(Soknad3b));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Yrkesskade", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(Yrkesskade));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ReseptklasseAB", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(ReseptklasseAB));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SoknadNaringsmiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(SoknadNaringsmiddel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("GyldigForskriver", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(GyldigForskriver));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(Organisasjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(Helseperson));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(Instituert));
            elementDictionary.Add(System.Xml.Linq.XName.Get("REF", "http://www.kith.no/xmlstds"), typeof(Common.DataModel.Stds.REF));
        }
        
        private static void BuildWrapperDictionary() {
            wrapperDictionary = new System.Collections.Generic.Dictionary<System.Type, System.Type>();
            wrapperDictionary.Add(typeof(Common.DataModel.Stds.REF), typeof(Common.DataModel.Stds.URL));
        }

        protected internal static void AddSchemas(XmlSchemaSet schemas) {
            // Adds each schema held in the shared set to the caller's set. The shared set is
            // whatever the Schemas getter created or the setter stored.
            schemas.Add(schemaSet);
        }
        
        public static Type GetRootType() {
            // The indexer throws KeyNotFoundException for a missing key. BuildElementDictionary
            // adds SoknadHelfo during type initialization, so this returns typeof(SoknadHelfo).
            return elementDictionary[System.Xml.Linq.XName.Get("SoknadHelfo", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")];
        }
    }
}
