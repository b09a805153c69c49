/*
 * Maps XML names to the generated classes for the message envelope and the many other message,
 * receipt, signature and data-type schemas registered here, and hands the maps out through one
 * shared object. The static constructor fills three dictionaries in turn: named schema types,
 * global elements, and element classes paired with their content-type classes. Keys pair a
 * namespace with a local name, so one local name such as Utlevering or Egenandel can lead to
 * several classes depending on the namespace. The interface members, Instance and GetRootType only
 * read these static maps. The schema set is separate state: it is created on first read, can be
 * replaced, and is added into a caller's set by AddSchemas.
 */
namespace FM.Common.DataModel.MsgHead.V2006_05_24 {
    using Xml.Schema.Linq;
    /// <summary>
    /// Maps XML element and type names to the generated classes, one mapping per schema namespace.
    /// The dictionaries are static, so every caller shares one set of maps through Instance.
    /// </summary>
    public class LinqToXsdTypeManager : ILinqToXsdTypeManager {
        /// <summary>
        /// Keyed by schema type name, namespace included. The same local name in different
        /// namespaces is therefore a different key: "CV" appears under the kith.no, msghead and
        /// apprec namespaces.
        /// </summary>
        static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> typeDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        /// <summary>
        /// Keyed by global element name. A local name may repeat across namespaces (Organisasjon,
        /// Helseperson, LegemidlerIBruk and others), but a namespace plus name pair must be unique,
        /// or Add throws.
        /// </summary>
        static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> elementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        /// <summary>
        /// Maps an element class to the class of its content type, for elements whose content is a
        /// named type.
        /// </summary>
        static System.Collections.Generic.Dictionary<System.Type, System.Type> wrapperDictionary = new System.Collections.Generic.Dictionary<System.Type, System.Type>();
        /// <summary>
        /// Starts as null. The Schemas getter creates it on first read, and the setter can replace
        /// it at any time.
        /// </summary>
        static System.Xml.Schema.XmlSchemaSet schemaSet;
        /// <summary>
        /// The field is hidden from the debugger view, so inspecting the singleton does not show a
        /// reference back to itself.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static LinqToXsdTypeManager typeManagerSingleton = new LinqToXsdTypeManager();
        
        /// <summary>
        /// Fills the three dictionaries once, before any static member or Instance is used. They
        /// are only written here and only read afterwards. That is why unsynchronized reads from
        /// several threads need no locking. A duplicate key in any Add throws during type
        /// initialization. After that, every later use of the class fails with
        /// TypeInitializationException instead of showing the original error at the call site.
        /// </summary>
        static LinqToXsdTypeManager() {
            // The three builders each write only their own dictionary and none reads another, so
            // their order does not change the final maps. It only decides how far filling gets
            // before a failing Add stops the rest: a duplicate key in the type map leaves the
            // element and wrapper maps empty as well.
            BuildTypeDictionary();
            // If this step throws, the type map is already filled. The failed static constructor
            // still makes every later access to the class throw, so no caller can read the
            // half-built state.
            BuildElementDictionary();
            // Runs last. Every key it adds is an element class that BuildElementDictionary has
            // also registered, REF and the signature classes included. That pairing is kept by
            // hand in the two lists and is not checked anywhere in this class.
            BuildWrapperDictionary();
        }

        /// <summary>
        /// Lazily creates an empty schema set when none has been assigned yet.
        /// </summary>
        System.Xml.Schema.XmlSchemaSet Xml.Schema.Linq.ILinqToXsdTypeManager.Schemas {
            // The set handed out starts with no schemas in it, since nothing in this class adds
            // any. Whatever it holds comes from callers that add to the returned set or that
            // assign a filled set through the setter.
            get {
                // Two threads may both see null here and each build a set. CompareExchange lets
                // only the first one publish its set, and both then return that winner. Without
                // it, callers could end up holding different set instances.
                if ((schemaSet == null)) {
                    // A set built here that loses the exchange below is never seen by any caller,
                    // so creating it has no effect beyond the allocation.
                    System.Xml.Schema.XmlSchemaSet newSchemas = new System.Xml.Schema.XmlSchemaSet();
                    // Stores newSchemas only if the field is still null. A losing thread's set is
                    // simply discarded.
                    System.Threading.Interlocked.CompareExchange(ref schemaSet, newSchemas, null);
                }
                // Reads the field again rather than returning newSchemas, so a thread that lost
                // the race returns the stored set.
                return schemaSet;
            }
            // Assigns without any check, replacing whatever set earlier callers received. Callers
            // that cached the old instance keep using it.
            set {
                // Assigning null returns the field to its starting state, so the next read of
                // Schemas builds a new empty set again. A set assigned here is also the one
                // AddSchemas reads from.
                schemaSet = value;
            }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy. Anything that modifies it changes the mapping
        /// for every user of the manager.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.ILinqToXsdTypeManager.GlobalTypeDictionary {
            // No null check is needed, because the field initializer creates the dictionary before
            // any member of the class can run.
            get {
                // Every key in this map carries a namespace, so a lookup of CV with an empty
                // namespace finds nothing. A caller must supply the same namespace string that the
                // schema uses.
                return typeDictionary;
            }
        }

        /// <summary>
        /// Returns the live element dictionary. GetRootType reads from this same instance.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.ILinqToXsdTypeManager.GlobalElementDictionary {
            // Like the type map, this dictionary is created by its field initializer, so it is
            // never null once the class is in use.
            get {
                // A lookup here needs the element's full name. Egenandel resolves to the m10, m94
                // or m9na4 class depending on its namespace, and Egenandel with no namespace
                // resolves to nothing.
                return elementDictionary;
            }
        }
        
        /// <summary>
        /// Returns the live element-to-content-type dictionary built by BuildWrapperDictionary.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Type, System.Type> Xml.Schema.Linq.ILinqToXsdTypeManager.RootContentTypeMapping {
            // The values are content classes, with two exceptions at the end of
            // BuildWrapperDictionary that map to void.
            get {
                // Keys are Type objects rather than names, so code must already hold the element
                // class to find its content class. For example, typeof Signature gives
                // SignatureType, and typeof REF gives the base URL class.
                return wrapperDictionary;
            }
        }

        /// <summary>
        /// The single shared manager. The static field initializer runs before the static
        /// constructor body, so the instance exists before the dictionaries are filled. It is not
        /// used until the constructor has finished.
        /// </summary>
        public static LinqToXsdTypeManager Instance {
            // Instance is a read-only property over the static field, so callers cannot replace
            // the shared object. M9NA4 passes this same reference when it casts an XElement or
            // builds its typed lists.
            get {
                // The object holds no instance fields, and its interface members all read static
                // fields. Any number of references to it therefore see the same maps and the same
                // schema set.
                return typeManagerSingleton;
            }
        }
        
        /// <summary>
        /// Registers named schema types. Each key pairs a local name with its namespace URI, and
        /// each namespace corresponds to one standard and version. Adding an entry whose name and
        /// namespace already exist throws ArgumentException and breaks type initialization.
        /// </summary>
        private static void BuildTypeDictionary() {
            // The first twelve entries register the base data types under the base namespace,
            // which carries no message name or date. CS, CV, TS and URL return later under
            // versioned namespaces as separate keys.
            typeDictionary.Add(System.Xml.Linq.XName.Get("BL", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.BL));
            typeDictionary.Add(System.Xml.Linq.XName.Get("REAL", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.REAL));
            typeDictionary.Add(System.Xml.Linq.XName.Get("TS", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.TS));
            typeDictionary.Add(System.Xml.Linq.XName.Get("URL", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.URL));
            // The class is written with a verbatim identifier because base is a C# keyword. The
            // XML local name stays the plain word base, so the key and the class only look
            // different in source.
            typeDictionary.Add(System.Xml.Linq.XName.Get("base", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.@base));
            typeDictionary.Add(System.Xml.Linq.XName.Get("ED", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.ED));
            typeDictionary.Add(System.Xml.Linq.XName.Get("TN", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.TN));
            typeDictionary.Add(System.Xml.Linq.XName.Get("CS", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.CS));
            // Worked lookup: XName.Get with CV and the base namespace returns this entry's Stds.CV
            // class. The same local name under the msghead namespace returns the CV class declared
            // in this class's own namespace instead.
            typeDictionary.Add(System.Xml.Linq.XName.Get("CV", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.CV));
            typeDictionary.Add(System.Xml.Linq.XName.Get("PQ", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.PQ));
            typeDictionary.Add(System.Xml.Linq.XName.Get("MO", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.MO));
            typeDictionary.Add(System.Xml.Linq.XName.Get("RTO", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.RTO));
            // The msghead types share local names with the kith.no base types registered above
            // (CV, CS, TS, URL). The different namespace keeps the keys distinct.
            typeDictionary.Add(System.Xml.Linq.XName.Get("Address", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Address));
            // Unqualified class names such as TeleCom here resolve first in the enclosing
            // namespace, so they mean the msghead classes. The felleskomponent Address, TeleCom
            // and Ident further down are written with full names to reach their own classes.
            typeDictionary.Add(System.Xml.Linq.XName.Get("TeleCom", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(TeleCom));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Ident", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Ident));
            // The msghead CV, CS, TS and URL are classes of this class's own namespace. The base
            // CV, CS, TS and URL keys above point to the Stds classes instead, so each name leads
            // to two classes so far.
            typeDictionary.Add(System.Xml.Linq.XName.Get("CV", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CV));
            typeDictionary.Add(System.Xml.Linq.XName.Get("CS", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CS));
            typeDictionary.Add(System.Xml.Linq.XName.Get("TS", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(TS));
            typeDictionary.Add(System.Xml.Linq.XName.Get("URL", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(URL));
            // Content is registered as a type only. No element named Content exists in any
            // namespace of the element map, so it is found only through GlobalTypeDictionary.
            typeDictionary.Add(System.Xml.Linq.XName.Get("Content", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Content));
            // XML Signature types use the W3C xmldsig namespace. Their element counterparts are
            // paired through the wrapper dictionary.
            typeDictionary.Add(System.Xml.Linq.XName.Get("SignatureType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureType));
            // Each type name here ends in Type, and its element drops that suffix, so
            // SignatureValueType belongs with the SignatureValue element. Adding a new signature
            // pair takes an entry in this map, in the element map and in the wrapper map.
            typeDictionary.Add(System.Xml.Linq.XName.Get("SignatureValueType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureValueType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("SignedInfoType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignedInfoType));
            // SignedInfoType, CanonicalizationMethodType and the other signature types each back
            // exactly one element registered later. A missing type entry would not stop
            // initialization, while a duplicated one would.
            typeDictionary.Add(System.Xml.Linq.XName.Get("CanonicalizationMethodType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.CanonicalizationMethodType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("SignatureMethodType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureMethodType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("ReferenceType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.ReferenceType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("TransformsType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.TransformsType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("TransformType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.TransformType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("DigestMethodType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.DigestMethodType));
            // KeyInfoType and KeyValueType go with the KeyInfo and KeyValue elements. The related
            // KeyName and MgmtData elements have no type entry here and no wrapper pair.
            typeDictionary.Add(System.Xml.Linq.XName.Get("KeyInfoType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.KeyInfoType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("KeyValueType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.KeyValueType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("RetrievalMethodType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.RetrievalMethodType));
            // X509DataType has an element and a wrapper pair. The X509IssuerSerialType registered
            // next has no element of its own name, so it is reached only through this map.
            typeDictionary.Add(System.Xml.Linq.XName.Get("X509DataType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.X509DataType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("X509IssuerSerialType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.X509IssuerSerialType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("PGPDataType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.PGPDataType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("SPKIDataType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SPKIDataType));
            // ObjectType, ManifestType and the two signature property types go with the Object,
            // Manifest, SignatureProperties and SignatureProperty elements, each joined by class
            // in the wrapper map.
            typeDictionary.Add(System.Xml.Linq.XName.Get("ObjectType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.ObjectType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("ManifestType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.ManifestType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("SignaturePropertiesType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignaturePropertiesType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("SignaturePropertyType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignaturePropertyType));
            // The DSA and RSA key value types end the signature block. Like the others, each is
            // paired with its element class, DSAKeyValue or RSAKeyValue, in
            // BuildWrapperDictionary.
            typeDictionary.Add(System.Xml.Linq.XName.Get("DSAKeyValueType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.DSAKeyValueType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("RSAKeyValueType", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.RSAKeyValueType));
            // The apprec types reuse local names from other namespaces (CV, CS, URL, Sender,
            // Receiver). Each key stays unique only by its namespace.
            typeDictionary.Add(System.Xml.Linq.XName.Get("CV", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.CV));
            // This apprec CS is the content class that BuildWrapperDictionary gives the Role
            // element. The base and msghead CS classes have the same local name but are unrelated
            // to Role.
            typeDictionary.Add(System.Xml.Linq.XName.Get("CS", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.CS));
            typeDictionary.Add(System.Xml.Linq.XName.Get("URL", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.URL));
            // Sender and Receiver are types in the apprec namespace but elements in the msghead
            // namespace. The apprec versions are therefore reached through GlobalTypeDictionary
            // and the msghead ones through GlobalElementDictionary.
            typeDictionary.Add(System.Xml.Linq.XName.Get("Sender", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.Sender));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Receiver", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.Receiver));
            // These felleskomponent classes share local names with the msghead Address, TeleCom
            // and Ident. M9NA4 reads its InstitusjonsID child as this felleskomponent Ident, not
            // the msghead one.
            typeDictionary.Add(System.Xml.Linq.XName.Get("Address", "http://www.kith.no/xmlstds/felleskomponent1"), typeof(FM.Common.DataModel.Felleskomponent.V1.Address));
            typeDictionary.Add(System.Xml.Linq.XName.Get("TeleCom", "http://www.kith.no/xmlstds/felleskomponent1"), typeof(FM.Common.DataModel.Felleskomponent.V1.TeleCom));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Ident", "http://www.kith.no/xmlstds/felleskomponent1"), typeof(FM.Common.DataModel.Felleskomponent.V1.Ident));
            // The forskrivning type names use a lower-case type prefix, while the Bestanddel names
            // below do not. Keys must copy the schema spelling exactly, because XName compares
            // local names case-sensitively.
            typeDictionary.Add(System.Xml.Linq.XName.Get("typeDose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.typeDose));
            typeDictionary.Add(System.Xml.Linq.XName.Get("typeLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.typeLegemiddel));
            typeDictionary.Add(System.Xml.Linq.XName.Get("typeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.typeBestanddel));
            typeDictionary.Add(System.Xml.Linq.XName.Get("typeVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.typeVare));
            // BestanddelLegemiddel, BestanddelAnnet and BestanddelVirkestoff are types, whereas
            // BestanddelMatr is an element in the other map. Which map finds a Bestanddel name
            // therefore depends on the name.
            typeDictionary.Add(System.Xml.Linq.XName.Get("BestanddelLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.BestanddelLegemiddel));
            typeDictionary.Add(System.Xml.Linq.XName.Get("BestanddelAnnet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.BestanddelAnnet));
            typeDictionary.Add(System.Xml.Linq.XName.Get("BestanddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.BestanddelVirkestoff));
            // The m1 namespace adds only typeReseptDok here. Its elements, starting with Resept,
            // are registered in BuildElementDictionary under the same namespace string.
            typeDictionary.Add(System.Xml.Linq.XName.Get("typeReseptDok", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.typeReseptDok));
            // The m2 namespace uses a different host from the m1 namespace above. Keys under the
            // two message namespaces never collide, even where local names such as Organisasjon
            // and Helseperson repeat.
            typeDictionary.Add(System.Xml.Linq.XName.Get("typeSoknadLegemiddel", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.M2.V2017_12_01.typeSoknadLegemiddel));
            // The key "TidligereBehandling" is also registered as an element in
            // BuildElementDictionary. That causes no clash, because the two dictionaries are
            // separate, but here it maps to the ...Type class.
            typeDictionary.Add(System.Xml.Linq.XName.Get("TidligereBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.M2.V2017_12_01.TidligereBehandlingType));
            // Like TidligereBehandling, "Yrkesskade" exists both as a type here and as an element
            // later, with distinct classes.
            typeDictionary.Add(System.Xml.Linq.XName.Get("Yrkesskade", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.M2.V2017_12_01.YrkesskadeType));
            // The next four entries use two namespaces, one for messages and one for entities.
            // M30Versjon and Filter sit under messages, and m30Response and m30Request sit under
            // entities.
            typeDictionary.Add(System.Xml.Linq.XName.Get("M30Versjon", "http://slv.no/fest/2.0/messages"), typeof(FM.Common.DataModel.Fest.WebService.V20.Messages.M30Versjon));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Filter", "http://slv.no/fest/2.0/messages"), typeof(FM.Common.DataModel.Fest.WebService.V20.Messages.Filter));
            // m30Response and m30Request are distinct keys from the GetM30Response and
            // GetM30Request elements registered later, because both the local names and the
            // namespace differ.
            typeDictionary.Add(System.Xml.Linq.XName.Get("m30Response", "http://slv.no/fest/2.0/entities"), typeof(FM.Common.DataModel.Fest.WebService.V20.Entities.m30Response));
            typeDictionary.Add(System.Xml.Linq.XName.Get("m30Request", "http://slv.no/fest/2.0/entities"), typeof(FM.Common.DataModel.Fest.WebService.V20.Entities.m30Request));
            // This entry maps to a class outside the FM.Common.DataModel namespace, and its
            // namespace is the 2009 m96 one, distinct from the 2021 m96 entries below.
            typeDictionary.Add(System.Xml.Linq.XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), typeof(dordetor.xmlstds.eresept.m96._2009_03_18.Reseptinfo));
            // PasientInfo and Utlevering belong to the newer m96 namespace. Utlevering here is a
            // type, while the utlevering and m9na4 namespaces register Utlevering as elements, so
            // this class is reached only through the type map.
            typeDictionary.Add(System.Xml.Linq.XName.Get("PasientInfo", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(FM.Common.DataModel.M96.V2021_02_01.PasientInfo));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Utlevering", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(FM.Common.DataModel.M96.V2021_02_01.Utlevering));
            // The m30 types follow. Each Oppf name from OppfLegemiddelMerkevare to OppfStrDosering
            // has a Kat element with the same suffix in BuildElementDictionary, for example
            // OppfRefusjon and KatRefusjon.
            typeDictionary.Add(System.Xml.Linq.XName.Get("typeEnkeltoppforingFest", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.typeEnkeltoppforingFest));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelMerkevare));
            // OppfHandelsvare and OppfVirkestoff live only in this map. The plain Virkestoff name
            // belongs to a forskrivning element, which is a different key in a different map.
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfHandelsvare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.OppfHandelsvare));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.OppfVirkestoff));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelVirkestoff));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelpakning));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.OppfVarselSlv));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfRefusjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.OppfRefusjon));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfVilkar", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.OppfVilkar));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.OppfKodeverk));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfByttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.OppfByttegruppe));
            // OppfLegemiddeldose shares part of its name with the forskrivning Legemiddeldose
            // element, but the two keys are unrelated. Only the exact local name and the namespace
            // decide a match.
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddeldose));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.OppfDiagnose));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.OppfInteraksjon));
            typeDictionary.Add(System.Xml.Linq.XName.Get("OppfStrDosering", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.OppfStrDosering));
            // Referanseelement, Referanse and Substans, like typeEnkeltoppforingFest above, have
            // no Kat element counterpart.
            typeDictionary.Add(System.Xml.Linq.XName.Get("Referanseelement", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Referanseelement));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Referanse", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Referanse));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Substans));
            // The three mv types use a namespace whose host lacks the www prefix that the m2 and
            // newer m96 namespaces have. An element written with the other form of the string
            // would find none of these entries.
            typeDictionary.Add(System.Xml.Linq.XName.Get("SystemInfo", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), typeof(FM.Common.DataModel.MV.V2017_01_01.SystemInfo));
            typeDictionary.Add(System.Xml.Linq.XName.Get("ServiceVendorInfo", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), typeof(FM.Common.DataModel.MV.V2017_01_01.ServiceVendorInfo));
            typeDictionary.Add(System.Xml.Linq.XName.Get("KeyValuePair", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), typeof(FM.Common.DataModel.MV.V2017_01_01.KeyValuePair));
            // Multidosebruker is the only m92 type. Reseptliste and Reseptinfo in the same
            // namespace are registered as elements.
            typeDictionary.Add(System.Xml.Linq.XName.Get("Multidosebruker", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(FM.Common.DataModel.M92.V2013_10_08.Multidosebruker));
        }
        
        /// <summary>
        /// Registers global elements. Parsing and typed loading look up an element's class by its
        /// exact namespace and name. An element missing here is not mapped to a typed class.
        /// </summary>
        private static void BuildElementDictionary() {
            // The root element of the message envelope. GetRootType depends on this exact key
            // being present.
            elementDictionary.Add(System.Xml.Linq.XName.Get("MsgHead", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(MsgHead));
            // The remaining msghead envelope elements share MsgHead's namespace string. All of
            // them resolve only for documents written against that exact version of the namespace.
            elementDictionary.Add(System.Xml.Linq.XName.Get("MsgInfo", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(MsgInfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("PatientReport", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(PatientReport));
            // This Sender, like Receiver below, is the msghead element class. The apprec Sender
            // and Receiver with the same local names are registered as types, not elements.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Sender", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Sender));
            elementDictionary.Add(System.Xml.Linq.XName.Get("OtherReceiver", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(OtherReceiver));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Document", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Document));
            elementDictionary.Add(System.Xml.Linq.XName.Get("RefDoc", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(RefDoc));
            // ConversationRef and RefDoc are msghead element classes with no type entry of the
            // same name, so GlobalTypeDictionary returns nothing for them.
            elementDictionary.Add(System.Xml.Linq.XName.Get("ConversationRef", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(ConversationRef));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Receiver", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Receiver));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Patient", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Patient));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Person", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Person));
            // Organisation, spelled with an s, is the msghead element. The Organisasjon elements
            // of the eresept namespaces are different keys even apart from their namespaces, since
            // the local names differ.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Organisation));
            elementDictionary.Add(System.Xml.Linq.XName.Get("HealthcareProfessional", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(HealthcareProfessional));
            // AppRec begins the apprec elements. The apprec Address here is an element, while
            // Address in the msghead and felleskomponent namespaces was registered as a type, so
            // each map finds a different Address class.
            elementDictionary.Add(System.Xml.Linq.XName.Get("AppRec", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.AppRec));
            elementDictionary.Add(System.Xml.Linq.XName.Get("OriginalMsgId", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.OriginalMsgId));
            elementDictionary.Add(System.Xml.Linq.XName.Get("HCP", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.HCP));
            // HCProf and HCPerson sit beside HCP as separate keys. A local name that is a prefix
            // of another never matches it, because dictionary lookup compares whole names.
            elementDictionary.Add(System.Xml.Linq.XName.Get("HCProf", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.HCProf));
            elementDictionary.Add(System.Xml.Linq.XName.Get("HCPerson", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.HCPerson));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Dept", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.Dept));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Inst", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.Inst));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Address", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.Address));
            elementDictionary.Add(System.Xml.Linq.XName.Get("AdditionalId", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.AdditionalId));
            // The forskrivning elements follow. Within the element map, Doseringsregel is the only
            // forskrivning name that reappears under another namespace, the m30 one.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning));
            elementDictionary.Add(System.Xml.Linq.XName.Get("AdministreringForskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringForskrivning));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Refusjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Dosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Doseringsregel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Infusjonshastighet));
            elementDictionary.Add(System.Xml.Linq.XName.Get("DoseFastTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.DoseFastTidspunkt));
            elementDictionary.Add(System.Xml.Linq.XName.Get("DoseEtterBehov", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.DoseEtterBehov));
            elementDictionary.Add(System.Xml.Linq.XName.Get("FastDose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.FastDose));
            // LegemiddelMerkevare is a forskrivning element. OppfLegemiddelMerkevare and
            // KatLegemiddelMerkevare in the m30 namespace are a type and an element with their own
            // classes.
            elementDictionary.Add(System.Xml.Linq.XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Preparatomtaleavsnitt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Preparatomtaleavsnitt));
            // Legemiddelpakning, PrisVare and the Pakning elements below repeat the forskrivning
            // namespace string on each line. Changing that string on one line alone would move
            // just that element to a different key.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning));
            elementDictionary.Add(System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.PrisVare));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ProduktInfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.ProduktInfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Hjelpestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Hjelpestoff));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Reseptgyldighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Reseptgyldighet));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Markedsforingsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Markedsforingsinfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.PakningByttegruppe));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Pakningsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningsinfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Pakningskomponent", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningskomponent));
            elementDictionary.Add(System.Xml.Linq.XName.Get("PakningsinfoResept", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept));
            // Legemiddeldose and AdministreringLegemiddel are forskrivning elements.
            // AdministreringForskrivning above is a separate key even though both names start with
            // Administrering.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Legemiddeldose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddeldose));
            elementDictionary.Add(System.Xml.Linq.XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringLegemiddel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelVirkestoff));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Virkestoff));
            elementDictionary.Add(System.Xml.Linq.XName.Get("VirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.VirkestoffMedStyrke));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SortertVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.SortertVirkestoffMedStyrke));
            // MedForbMatr and BestanddelMatr are elements, unlike the three Bestanddel names
            // registered as types, so they are found through GlobalElementDictionary.
            elementDictionary.Add(System.Xml.Linq.XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.MedForbMatr));
            elementDictionary.Add(System.Xml.Linq.XName.Get("BestanddelMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.BestanddelMatr));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Naringsmiddel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.ProduktInfoVare));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Leverandor));
            elementDictionary.Add(System.Xml.Linq.XName.Get("StyrkeFormStoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.StyrkeFormStoff));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Lenke));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Legemiddelblanding", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelblanding));
            // Styrke is its own element. VirkestoffMedStyrke and StyrkeFormStoff only contain the
            // word in their local names and are separate keys.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Styrke));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Utblanding", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Utblanding));
            elementDictionary.Add(System.Xml.Linq.XName.Get("MengdeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.MengdeBestanddel));
            // Resept begins the m1 elements, and its content type typeReseptDok is in the type
            // map. Instituert, Organisasjon and Helseperson here are the first of several
            // namespace-specific classes with those names.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.Resept));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.Instituert));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Utlending", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.Utlending));
            elementDictionary.Add(System.Xml.Linq.XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.EkspAnm));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("LegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.LegemiddelUtenMt));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.ReseptDokHandelsvare));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.Organisasjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.Helseperson));
            elementDictionary.Add(System.Xml.Linq.XName.Get("EEA", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.EEA));
            // SoknadHelfo begins the m2 elements. Looking up TidligereBehandling here returns the
            // TidligereBehandling element class, not TidligereBehandlingType, so code has to pick
            // the map that matches whether it needs the element or its type.
            elementDictionary.Add(System.Xml.Linq.XName.Get("SoknadHelfo", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.M2.V2017_12_01.SoknadHelfo));
            // Each m2 class is chosen by its full name in the typeof expression, not by its
            // position. The order of the Add calls has no effect on lookups.
            elementDictionary.Add(System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.M2.V2017_12_01.OmsoktLegemiddel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("TidligereBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.M2.V2017_12_01.TidligereBehandling));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Soknad3", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.M2.V2017_12_01.Soknad3));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Yrkesskade", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.M2.V2017_12_01.Yrkesskade));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ReseptklasseAB", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.M2.V2017_12_01.ReseptklasseAB));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SoknadNaringsmiddel", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.M2.V2017_12_01.SoknadNaringsmiddel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("GyldigForskriver", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.M2.V2017_12_01.GyldigForskriver));
            // Organisasjon, Helseperson and Instituert repeat across m1, m2, m25, m251–m254 with
            // different classes. Only the namespace separates them.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Organisasjon", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.M2.V2017_12_01.Organisasjon));
            // Helseperson and Organisasjon each map to seven classes in all, one per namespace
            // among m1, m2 and m25 to m254. Instituert maps to two, for m1 and m2.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Helseperson", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.M2.V2017_12_01.Helseperson));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Instituert", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.M2.V2017_12_01.Instituert));
            // Tilbakekalling under m5 and KvitteringTilbakekalling under m52 each come from a
            // namespace with a single entry in this map.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Tilbakekalling", "http://www.kith.no/xmlstds/eresept/m5/2013-04-16"), typeof(FM.Common.DataModel.M5.V2013_04_16.Tilbakekalling));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KvitteringTilbakekalling", "http://www.kith.no/xmlstds/eresept/m52/2013-12-01"), typeof(FM.Common.DataModel.M52.V2013_12_01.KvitteringTilbakekalling));
            elementDictionary.Add(System.Xml.Linq.XName.Get("UtleveringsrapportRekvirent", "http://www.kith.no/xmlstds/eresept/m6/2013-10-08"), typeof(FM.Common.DataModel.M6.V2013_10_08.UtleveringsrapportRekvirent));
            // The utlevering namespace registers its own Utlevering, together with Intervensjon,
            // Utleverer and RekvirentPapir. None of these is the m9na4 Utlevering class registered
            // later.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Intervensjon", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(FM.Common.DataModel.Utlevering.V2013_10_08.Intervensjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(FM.Common.DataModel.Utlevering.V2013_10_08.Utleverer));
            elementDictionary.Add(System.Xml.Linq.XName.Get("RekvirentPapir", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(FM.Common.DataModel.Utlevering.V2013_10_08.RekvirentPapir));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SlettetReseptRF", "http://www.kith.no/xmlstds/eresept/m7/2008-05-01"), typeof(FM.Common.DataModel.M7.V2008_05_01.SlettetReseptRF));
            elementDictionary.Add(System.Xml.Linq.XName.Get("UtleveringsrapportFastlege", "http://www.kith.no/xmlstds/eresept/m8/2013-10-08"), typeof(FM.Common.DataModel.M8.V2013_10_08.UtleveringsrapportFastlege));
            // Soknadssvar and VedtaketOmfatter share the m12 namespace, and each is mapped to its
            // own M12 class.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Soknadssvar", "http://www.ehelse.no/xmlstds/eresept/m12/2017-12-01"), typeof(FM.Common.DataModel.M12.V2017_12_01.Soknadssvar));
            elementDictionary.Add(System.Xml.Linq.XName.Get("VedtaketOmfatter", "http://www.ehelse.no/xmlstds/eresept/m12/2017-12-01"), typeof(FM.Common.DataModel.M12.V2017_12_01.VedtaketOmfatter));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SvarSLV", "http://www.kith.no/xmlstds/eresept/m15/2006-10-06"), typeof(FM.Common.DataModel.M15.V2006_07_01.SvarSLV));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m241/2009-02-20"), typeof(FM.Common.DataModel.M241.V2009_02_20.Samtykke));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SvarSamtykke", "http://www.kith.no/xmlstds/eresept/m242/2008-10-03"), typeof(FM.Common.DataModel.M242.V2008_09_01.SvarSamtykke));
            // (class not among the sources yet) elementDictionary.Add(System.Xml.Linq.XName.Get("SamtykkeFlytting", "http://www.kith.no/xmlstds/eresept/m243/2013-10-15"), typeof(FM.Common.DataModel.M243.V2013_10_15.SamtykkeFlytting));
            // (class not among the sources yet) elementDictionary.Add(System.Xml.Linq.XName.Get("SamtykkeEndring", "http://www.kith.no/xmlstds/eresept/m244/2013-10-15"), typeof(FM.Common.DataModel.M244.V2013_10_15.SamtykkeEndring));
            elementDictionary.Add(System.Xml.Linq.XName.Get("GetAvailableVersionsRequest", "http://slv.no/fest/2.0/messages"), typeof(FM.Common.DataModel.Fest.WebService.V20.Messages.GetAvailableVersionsRequest));
            // The GetAvailable request and response elements share the messages namespace with the
            // M30Versjon and Filter types, so both maps hold keys under that namespace.
            elementDictionary.Add(System.Xml.Linq.XName.Get("GetAvailableVersionsResponse", "http://slv.no/fest/2.0/messages"), typeof(FM.Common.DataModel.Fest.WebService.V20.Messages.GetAvailableVersionsResponse));
            elementDictionary.Add(System.Xml.Linq.XName.Get("GetAvailableFiltersRequest", "http://slv.no/fest/2.0/messages"), typeof(FM.Common.DataModel.Fest.WebService.V20.Messages.GetAvailableFiltersRequest));
            elementDictionary.Add(System.Xml.Linq.XName.Get("GetAvailableFiltersResponse", "http://slv.no/fest/2.0/messages"), typeof(FM.Common.DataModel.Fest.WebService.V20.Messages.GetAvailableFiltersResponse));
            // Base64Container has an unversioned namespace of its own and no paired type entry.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Base64Container", "http://www.kith.no/xmlstds/base64container"), typeof(FM.Common.DataModel.Stds.Base64.Base64Container));
            // M41 and M42 map one root element each, under separate namespaces.
            elementDictionary.Add(System.Xml.Linq.XName.Get("M41", "http://www.kith.no/xmlstds/eresept/m41/2006-10-06"), typeof(FM.Common.DataModel.M41.V2006_10_06.M41));
            elementDictionary.Add(System.Xml.Linq.XName.Get("M42", "http://www.kith.no/xmlstds/eresept/m42/2006-10-06"), typeof(FM.Common.DataModel.M42.V2006_10_06.M42));
            // Two M95 and two M96 elements are registered, one per namespace version, each mapped
            // to its own class. A document is matched to a class by its namespace, so the version
            // decides the class.
            elementDictionary.Add(System.Xml.Linq.XName.Get("M95", "http://www.kith.no/xmlstds/eresept/m95/2008-10-03"), typeof(dordetor.xmlstds.eresept.m95._2008_10_03.M95));
            // The older M96 class, like the M95 class just above, sits outside
            // FM.Common.DataModel, in the same outer namespace as the older Reseptinfo type.
            elementDictionary.Add(System.Xml.Linq.XName.Get("M96", "http://www.kith.no/xmlstds/eresept/m96/2009-03-18"), typeof(dordetor.xmlstds.eresept.m96._2009_03_18.M96));
            // M97 and M98 each map one root element under the newer host form of namespace, as m2
            // does.
            elementDictionary.Add(System.Xml.Linq.XName.Get("M97", "http://www.ehelse.no/xmlstds/eresept/m97/2018-07-01"), typeof(FM.Common.DataModel.M97.V2018_07_01.M97));
            elementDictionary.Add(System.Xml.Linq.XName.Get("M98", "http://www.ehelse.no/xmlstds/eresept/m98/2018-07-01"), typeof(FM.Common.DataModel.M98.V2018_07_01.M98));
            // Worked lookup: a root named M95 under the newer namespace gives the M95 class inside
            // FM.Common.DataModel. M95 under the older namespace gives the class from the outside
            // namespace registered earlier, and the two M96 keys split the same way.
            elementDictionary.Add(System.Xml.Linq.XName.Get("M95", "http://www.ehelse.no/xmlstds/eresept/m95/2021-02-01"), typeof(FM.Common.DataModel.M95.V2021_02_01.M95));
            elementDictionary.Add(System.Xml.Linq.XName.Get("M96", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(FM.Common.DataModel.M96.V2021_02_01.M96));
            // Seponering appears under both m96 2021 and m25/m251. The namespaces keep the keys
            // distinct.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Seponering", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(FM.Common.DataModel.M96.V2021_02_01.Seponering));
            // Fornying, Seponering and Tilbakekalling complete the elements of the newer m96
            // namespace. Its PasientInfo and Utlevering were registered as types instead.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Fornying", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(FM.Common.DataModel.M96.V2021_02_01.Fornying));
            // Tilbakekalling is also registered under the m5 namespace with a different class.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Tilbakekalling", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(FM.Common.DataModel.M96.V2021_02_01.Tilbakekalling));
            // Utleveringsrapport in m10, like UtleveringsrapportRekvirent,
            // UtleveringsrapportFastlege and UtleveringsrapportKjernejournal elsewhere, is a
            // distinct local name, so none of them collides.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Utleveringsrapport", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"), typeof(FM.Common.DataModel.M10.V2013_10_08.Utleveringsrapport));
            // This is the m10 Egenandel. m94 and m9na4 register their own Egenandel classes, and
            // M9NA4 reads its Egenandel children as the m9na4 class through its own local element
            // map.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"), typeof(FM.Common.DataModel.M10.V2013_10_08.Egenandel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("UtleveringsrapportKjernejournal", "http://www.kith.no/xmlstds/eresept/m81/2013-10-08"), typeof(FM.Common.DataModel.M81.V2013_10_08.UtleveringsrapportKjernejournal));
            // FEST is the m30 root element, and the Kat elements that follow share its namespace.
            // GetM30Request and GetM30Response further down use the messages namespace instead.
            elementDictionary.Add(System.Xml.Linq.XName.Get("FEST", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.FEST));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.KatLegemiddelMerkevare));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatHandelsvare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.KatHandelsvare));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.KatVirkestoff));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.KatLegemiddelVirkestoff));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.KatLegemiddelpakning));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.KatVarselSlv));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatRefusjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.KatRefusjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatVilkar", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.KatVilkar));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.KatKodeverk));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatByttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.KatByttegruppe));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.KatLegemiddeldose));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.KatDiagnose));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.KatInteraksjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KatStrDosering", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.KatStrDosering));
            // Diagnose through Legemiddelforbruk are m30 elements without the Kat prefix.
            // Diagnose, Byttegruppe, Interaksjon and VarselSlv each share their name with the
            // suffix of an Oppf type and of a Kat element.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Diagnose));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Behandling", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Behandling));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Legemiddelforslag", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Legemiddelforslag));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Doseringsforslag", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Doseringsforslag));
            // Worked lookup: Doseringsregel with the m30 namespace gives this class, and with the
            // forskrivning namespace gives the Forskrivning class. With no namespace the indexer
            // throws KeyNotFoundException and TryGetValue returns false.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Doseringsregel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("GodkjentNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.GodkjentNormaldose));
            elementDictionary.Add(System.Xml.Linq.XName.Get("GodkjentMaksimaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.GodkjentMaksimaldose));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Refusjonshjemmel", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Refusjonshjemmel));
            // Refusjonshjemmel, Refusjonsgruppe, Refusjonskode and Refusjonsvilkar are separate
            // m30 elements. Refusjon itself is a forskrivning element, and OppfRefusjon and
            // KatRefusjon are the m30 forms.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Refusjonsgruppe", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Refusjonsgruppe));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Refusjonskode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Refusjonskode));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Refusjonsvilkar", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Refusjonsvilkar));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Vilkar));
            elementDictionary.Add(System.Xml.Linq.XName.Get("StrukturertVilkar", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.StrukturertVilkar));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Info", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Info));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Element", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Element));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Term", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Term));
            elementDictionary.Add(System.Xml.Linq.XName.Get("VarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.VarselSlv));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Byttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Byttegruppe));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Interaksjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Interaksjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("InteraksjonIkkeVurdert", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.InteraksjonIkkeVurdert));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Substansgruppe", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Substansgruppe));
            // The m30 Kortdose element class differs from M9NA4's Kortdose child. That child is in
            // the m9na4 namespace and is read as a CV value through M9NA4's own local element map.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Kortdose));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Legemiddelforbruk", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Legemiddelforbruk));
            // Verify is the only mv element. SystemInfo, ServiceVendorInfo and KeyValuePair in the
            // same namespace are types.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Verify", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), typeof(FM.Common.DataModel.MV.V2017_01_01.Verify));
            // The ki namespace registers KritiskInformasjon with Allergi and Legemiddelreaksjon,
            // and none of these names appears under another namespace here.
            elementDictionary.Add(System.Xml.Linq.XName.Get("KritiskInformasjon", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(FM.Common.DataModel.KritiskInformasjon.V2013_04_25.KritiskInformasjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Legemiddelreaksjon", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Legemiddelreaksjon));
            // LegemidlerIBruk, EnkeltoppforingLIB, Rolle, Organisasjon and Helseperson are
            // registered under each of m25, m251, m252, m253 and m254, while the rest vary. Among
            // these five namespaces, SisteUtlevering appears only for m25 and m253, Pakkeinfo only
            // for m25, m252 and m253, and Seponering only for m25 and m251.
            elementDictionary.Add(System.Xml.Linq.XName.Get("LegemidlerIBruk", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(FM.Common.DataModel.M25.V2013_10_08.LegemidlerIBruk));
            elementDictionary.Add(System.Xml.Linq.XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(FM.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(FM.Common.DataModel.M25.V2013_10_08.Rolle));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(FM.Common.DataModel.M25.V2013_10_08.SisteUtlevering));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Pakkeinfo", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(FM.Common.DataModel.M25.V2013_10_08.Pakkeinfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(FM.Common.DataModel.M25.V2013_10_08.Seponering));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Sporsmal", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(FM.Common.DataModel.M25.V2013_10_08.Sporsmal));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(FM.Common.DataModel.M25.V2013_10_08.Organisasjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(FM.Common.DataModel.M25.V2013_10_08.Helseperson));
            // M28 stands alone, and M274 brings Multidoselege and Multidoseapotek under the same
            // namespace.
            elementDictionary.Add(System.Xml.Linq.XName.Get("M28", "http://www.kith.no/xmlstds/eresept/m28/2012-06-11"), typeof(FM.Common.DataModel.M28.V2012_06_11.M28));
            elementDictionary.Add(System.Xml.Linq.XName.Get("M274", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(FM.Common.DataModel.M274.V2012_06_11.M274));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(FM.Common.DataModel.M274.V2012_06_11.Multidoselege));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(FM.Common.DataModel.M274.V2012_06_11.Multidoseapotek));
            // The m251 set repeats the m25 names except SisteUtlevering and Pakkeinfo, each mapped
            // to an M251 class.
            elementDictionary.Add(System.Xml.Linq.XName.Get("LegemidlerIBruk", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(FM.Common.DataModel.M251.V2013_10_08.LegemidlerIBruk));
            elementDictionary.Add(System.Xml.Linq.XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(FM.Common.DataModel.M251.V2013_10_08.EnkeltoppforingLIB));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(FM.Common.DataModel.M251.V2013_10_08.Rolle));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(FM.Common.DataModel.M251.V2013_10_08.Seponering));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Sporsmal", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(FM.Common.DataModel.M251.V2013_10_08.Sporsmal));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(FM.Common.DataModel.M251.V2013_10_08.Organisasjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(FM.Common.DataModel.M251.V2013_10_08.Helseperson));
            // The m252 set keeps Pakkeinfo and Sporsmal but has neither Seponering nor
            // SisteUtlevering.
            elementDictionary.Add(System.Xml.Linq.XName.Get("LegemidlerIBruk", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(FM.Common.DataModel.M252.V2013_10_08.LegemidlerIBruk));
            elementDictionary.Add(System.Xml.Linq.XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(FM.Common.DataModel.M252.V2013_10_08.EnkeltoppforingLIB));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(FM.Common.DataModel.M252.V2013_10_08.Rolle));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Pakkeinfo", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(FM.Common.DataModel.M252.V2013_10_08.Pakkeinfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Sporsmal", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(FM.Common.DataModel.M252.V2013_10_08.Sporsmal));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(FM.Common.DataModel.M252.V2013_10_08.Organisasjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(FM.Common.DataModel.M252.V2013_10_08.Helseperson));
            // The m253 set keeps SisteUtlevering and Pakkeinfo but has neither Seponering nor
            // Sporsmal.
            elementDictionary.Add(System.Xml.Linq.XName.Get("LegemidlerIBruk", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(FM.Common.DataModel.M253.V2013_10_08.LegemidlerIBruk));
            elementDictionary.Add(System.Xml.Linq.XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(FM.Common.DataModel.M253.V2013_10_08.EnkeltoppforingLIB));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(FM.Common.DataModel.M253.V2013_10_08.Rolle));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(FM.Common.DataModel.M253.V2013_10_08.SisteUtlevering));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Pakkeinfo", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(FM.Common.DataModel.M253.V2013_10_08.Pakkeinfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(FM.Common.DataModel.M253.V2013_10_08.Organisasjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(FM.Common.DataModel.M253.V2013_10_08.Helseperson));
            // The m254 set has only the five names shared by all of m25 to m254.
            elementDictionary.Add(System.Xml.Linq.XName.Get("LegemidlerIBruk", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(FM.Common.DataModel.M254.V2013_10_08.LegemidlerIBruk));
            elementDictionary.Add(System.Xml.Linq.XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(FM.Common.DataModel.M254.V2013_10_08.EnkeltoppforingLIB));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(FM.Common.DataModel.M254.V2013_10_08.Rolle));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(FM.Common.DataModel.M254.V2013_10_08.Organisasjon));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(FM.Common.DataModel.M254.V2013_10_08.Helseperson));
            // M271, M272 and M273 each register one root element under its own namespace. The
            // namespace strings differ in their date part, so each must be copied exactly.
            elementDictionary.Add(System.Xml.Linq.XName.Get("M271", "http://www.kith.no/xmlstds/eresept/m271/2013-04-16"), typeof(FM.Common.DataModel.M271.V2013_04_16.M271));
            elementDictionary.Add(System.Xml.Linq.XName.Get("M272", "http://www.kith.no/xmlstds/eresept/m272/2013-04-16"), typeof(FM.Common.DataModel.M272.V2013_04_16.M272));
            elementDictionary.Add(System.Xml.Linq.XName.Get("M273", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11"), typeof(FM.Common.DataModel.M273.V2012_06_11.M273));
            // M911 and M912 each map one root element, under namespaces of the newer host form
            // used by m2 and m97.
            elementDictionary.Add(System.Xml.Linq.XName.Get("M911", "http://www.ehelse.no/xmlstds/eresept/m911/2018-07-01"), typeof(FM.Common.DataModel.M911.V2018_07_01.M911));
            elementDictionary.Add(System.Xml.Linq.XName.Get("M912", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01"), typeof(FM.Common.DataModel.M912.V2018_07_01.M912));
            // Reseptinfo is an element here and in the m9na2 namespace, and a type in the older
            // m96 namespace, so its class depends on both the map and the namespace.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Reseptliste", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(FM.Common.DataModel.M92.V2013_10_08.Reseptliste));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(FM.Common.DataModel.M92.V2013_10_08.Reseptinfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("M921", "http://www.ehelse.no/xmlstds/eresept/m921/2019-03-01"), typeof(FM.Common.DataModel.M921.V2019_03_01.M921));
            // M921 and M922 follow M911 and M912 in using the newer host form, with one root
            // element each.
            elementDictionary.Add(System.Xml.Linq.XName.Get("M922", "http://www.ehelse.no/xmlstds/eresept/m922/2019-03-01"), typeof(FM.Common.DataModel.M922.V2019_03_01.M922));
            // (class not among the sources yet) elementDictionary.Add(System.Xml.Linq.XName.Get("ForesporselReseptUtleverer", "http://www.kith.no/xmlstds/eresept/m91/2013-10-08"), typeof(FM.Common.DataModel.M91.V2013_10_08.ForesporselReseptUtleverer));
            elementDictionary.Add(System.Xml.Linq.XName.Get("M93", "http://www.kith.no/xmlstds/eresept/m93/2010-06-04"), typeof(FM.Common.DataModel.M93.V2010_06_04.M93));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ReseptNedlasting", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"), typeof(FM.Common.DataModel.M94.V2010_07_01.ReseptNedlasting));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"), typeof(FM.Common.DataModel.M94.V2010_07_01.Egenandel));
            // M9NA1, M9NA2 and M9NA3 each map a root element. Of the m9na namespaces, only m9na2
            // and m9na4 add child elements here.
            elementDictionary.Add(System.Xml.Linq.XName.Get("M9NA1", "http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06"), typeof(FM.Common.DataModel.M9NA1.V2016_06_06.M9NA1));
            elementDictionary.Add(System.Xml.Linq.XName.Get("M9NA2", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(FM.Common.DataModel.M9NA2.V2016_10_26.M9NA2));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(FM.Common.DataModel.M9NA2.V2016_10_26.Reseptinfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("M9NA3", "http://www.kith.no/xmlstds/eresept/m9na3/2016-06-06"), typeof(FM.Common.DataModel.M9NA3.V2016_06_06.M9NA3));
            // The M9NA4 class reports this same name and namespace as its SchemaName and casts
            // XElements through this manager. The class and this key therefore describe the same
            // element.
            elementDictionary.Add(System.Xml.Linq.XName.Get("M9NA4", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(FM.Common.DataModel.M9NA4.V2016_06_06.M9NA4));
            // Utlevering and Egenandel here are the classes held by M9NA4's Utlevering and
            // Egenandel lists. M9NA4 also maps the same names to them in its own local element
            // map.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(FM.Common.DataModel.M9NA4.V2016_06_06.Utlevering));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(FM.Common.DataModel.M9NA4.V2016_06_06.Egenandel));
            // The input and output namespaces share local names (atcCode, dosageUnit, dosageValue,
            // frequency, epjId, medication). Each maps to its own Input or Output class.
            // (class not among the sources yet) elementDictionary.Add(System.Xml.Linq.XName.Get("lib", "http://www.sybevel.no/epjloeftet/input/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Input.lib));
            elementDictionary.Add(System.Xml.Linq.XName.Get("libItem", "http://www.sybevel.no/epjloeftet/input/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Input.libItem));
            // The output elements begin here. The input and output namespace strings differ only
            // in one path segment, which is enough to keep same-named keys apart.
            elementDictionary.Add(System.Xml.Linq.XName.Get("libOverlap", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Output.libOverlap));
            elementDictionary.Add(System.Xml.Linq.XName.Get("matches", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Output.matches));
            elementDictionary.Add(System.Xml.Linq.XName.Get("matchItem", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Output.matchItem));
            elementDictionary.Add(System.Xml.Linq.XName.Get("medicationLiB", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Output.medicationLiB));
            elementDictionary.Add(System.Xml.Linq.XName.Get("medicationText", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Output.medicationText));
            // REF is registered as an element here and paired with its URL content type in the
            // wrapper dictionary.
            elementDictionary.Add(System.Xml.Linq.XName.Get("REF", "http://www.kith.no/xmlstds"), typeof(FM.Common.DataModel.Stds.REF));
            // Signature begins the XML Signature elements, each differing from its type in the
            // other map only by the Type suffix. Because the maps are separate, even equal names
            // would not clash.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Signature", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.Signature));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SignatureValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureValue));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SignedInfo", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignedInfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("CanonicalizationMethod", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.CanonicalizationMethod));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SignatureMethod", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureMethod));
            // Reference, Transforms and Transform are three separate keys. Singular and plural
            // names are unrelated as far as lookup is concerned.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.Reference));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Transforms", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.Transforms));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.Transform));
            elementDictionary.Add(System.Xml.Linq.XName.Get("DigestMethod", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.DigestMethod));
            // DigestValue, like KeyName and MgmtData below, has neither a type entry nor a wrapper
            // pair, unlike most of the signature elements around it.
            elementDictionary.Add(System.Xml.Linq.XName.Get("DigestValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.DigestValue));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KeyInfo", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.KeyInfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KeyName", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.KeyName));
            elementDictionary.Add(System.Xml.Linq.XName.Get("MgmtData", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.MgmtData));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.KeyValue));
            elementDictionary.Add(System.Xml.Linq.XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.RetrievalMethod));
            elementDictionary.Add(System.Xml.Linq.XName.Get("X509Data", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.X509Data));
            // PGPData and SPKIData, like X509Data, have both a type entry and a wrapper pair.
            elementDictionary.Add(System.Xml.Linq.XName.Get("PGPData", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.PGPData));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SPKIData", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SPKIData));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Object", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.Object));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Manifest", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.Manifest));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SignatureProperties", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureProperties));
            // SignatureProperty and SignatureProperties differ only in their final letters and are
            // distinct keys, each with its own wrapper pair.
            elementDictionary.Add(System.Xml.Linq.XName.Get("SignatureProperty", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureProperty));
            elementDictionary.Add(System.Xml.Linq.XName.Get("DSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.DSAKeyValue));
            elementDictionary.Add(System.Xml.Linq.XName.Get("RSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.RSAKeyValue));
            // These elements also have entries in BuildWrapperDictionary. If one is removed here,
            // its wrapper entry should be removed too, to keep the two consistent.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Role", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.Role));
            // Brystprotese is a forskrivning element whose content class, typeVare, is one of the
            // forskrivning types in the type map.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Brystprotese));
            elementDictionary.Add(System.Xml.Linq.XName.Get("GetM30Request", "http://slv.no/fest/2.0/messages"), typeof(FM.Common.DataModel.Fest.WebService.V20.Messages.GetM30Request));
            elementDictionary.Add(System.Xml.Linq.XName.Get("GetM30Response", "http://slv.no/fest/2.0/messages"), typeof(FM.Common.DataModel.Fest.WebService.V20.Messages.GetM30Response));
            // The input elements atcCode through medication each get a class of their own. Each
            // local name reappears in the output block with a different class, and only the
            // namespace tells each pair apart.
            elementDictionary.Add(System.Xml.Linq.XName.Get("atcCode", "http://www.sybevel.no/epjloeftet/input/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Input.atcCode));
            elementDictionary.Add(System.Xml.Linq.XName.Get("dosageUnit", "http://www.sybevel.no/epjloeftet/input/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Input.dosageUnit));
            elementDictionary.Add(System.Xml.Linq.XName.Get("dosageValue", "http://www.sybevel.no/epjloeftet/input/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Input.dosageValue));
            elementDictionary.Add(System.Xml.Linq.XName.Get("frequency", "http://www.sybevel.no/epjloeftet/input/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Input.frequency));
            elementDictionary.Add(System.Xml.Linq.XName.Get("epjId", "http://www.sybevel.no/epjloeftet/input/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Input.epjId));
            elementDictionary.Add(System.Xml.Linq.XName.Get("medication", "http://www.sybevel.no/epjloeftet/input/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Input.medication));
            // endPos and startPos have no input counterpart and exist only in the output
            // namespace.
            elementDictionary.Add(System.Xml.Linq.XName.Get("endPos", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Output.endPos));
            elementDictionary.Add(System.Xml.Linq.XName.Get("startPos", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Output.startPos));
            elementDictionary.Add(System.Xml.Linq.XName.Get("medication", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Output.medication));
            // The output dosageValue and dosageUnit come after medication, in a different order
            // from the input block. Order has no effect on lookup.
            elementDictionary.Add(System.Xml.Linq.XName.Get("dosageValue", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Output.dosageValue));
            elementDictionary.Add(System.Xml.Linq.XName.Get("dosageUnit", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Output.dosageUnit));
            elementDictionary.Add(System.Xml.Linq.XName.Get("atcCode", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Output.atcCode));
            elementDictionary.Add(System.Xml.Linq.XName.Get("frequency", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Output.frequency));
            // status, statusText, inputText, inputTextRTFMarkup, matchType and matchConfidence
            // also exist only in the output namespace.
            elementDictionary.Add(System.Xml.Linq.XName.Get("status", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Output.status));
            elementDictionary.Add(System.Xml.Linq.XName.Get("statusText", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Output.statusText));
            elementDictionary.Add(System.Xml.Linq.XName.Get("inputText", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Output.inputText));
            elementDictionary.Add(System.Xml.Linq.XName.Get("inputTextRTFMarkup", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Output.inputTextRTFMarkup));
            elementDictionary.Add(System.Xml.Linq.XName.Get("matchType", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Output.matchType));
            elementDictionary.Add(System.Xml.Linq.XName.Get("matchConfidence", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Output.matchConfidence));
            // With this entry, every input local name from atcCode to medication has an output
            // namesake. libItem is the only input element without one.
            elementDictionary.Add(System.Xml.Linq.XName.Get("epjId", "http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(FM.Common.DataModel.Sybevel.Output.epjId));
        }
        
        /// <summary>
        /// Pairs each element class with the class of its content type. A type can appear as a key
        /// only once, or Add throws during type initialization.
        /// </summary>
        private static void BuildWrapperDictionary() {
            // REF pairs with the base URL class, not the msghead or apprec URL classes that share
            // its local name.
            wrapperDictionary.Add(typeof(FM.Common.DataModel.Stds.REF), typeof(FM.Common.DataModel.Stds.URL));
            // Each signature pair joins an element class to the type registered under the same
            // name plus Type. The element map, the type map and this map must agree on those
            // names.
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.Signature), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureType));
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureValue), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureValueType));
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignedInfo), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignedInfoType));
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.CanonicalizationMethod), typeof(FM.Common.DataModel.XmlDsig.V2000_09.CanonicalizationMethodType));
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureMethod), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureMethodType));
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.Reference), typeof(FM.Common.DataModel.XmlDsig.V2000_09.ReferenceType));
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.Transforms), typeof(FM.Common.DataModel.XmlDsig.V2000_09.TransformsType));
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.Transform), typeof(FM.Common.DataModel.XmlDsig.V2000_09.TransformType));
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.DigestMethod), typeof(FM.Common.DataModel.XmlDsig.V2000_09.DigestMethodType));
            // KeyInfo and KeyValue are paired here. KeyName and MgmtData, which are elements too,
            // have no pair.
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.KeyInfo), typeof(FM.Common.DataModel.XmlDsig.V2000_09.KeyInfoType));
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.KeyValue), typeof(FM.Common.DataModel.XmlDsig.V2000_09.KeyValueType));
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.RetrievalMethod), typeof(FM.Common.DataModel.XmlDsig.V2000_09.RetrievalMethodType));
            // X509Data pairs with X509DataType. X509IssuerSerialType, also registered as a type,
            // has no element and so no pair here.
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.X509Data), typeof(FM.Common.DataModel.XmlDsig.V2000_09.X509DataType));
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.PGPData), typeof(FM.Common.DataModel.XmlDsig.V2000_09.PGPDataType));
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.SPKIData), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SPKIDataType));
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.Object), typeof(FM.Common.DataModel.XmlDsig.V2000_09.ObjectType));
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.Manifest), typeof(FM.Common.DataModel.XmlDsig.V2000_09.ManifestType));
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureProperties), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignaturePropertiesType));
            // SignatureProperty pairs with SignaturePropertyType, and SignatureProperties with
            // SignaturePropertiesType. Swapping them would give each element the other's content
            // class without raising any error.
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignatureProperty), typeof(FM.Common.DataModel.XmlDsig.V2000_09.SignaturePropertyType));
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.DSAKeyValue), typeof(FM.Common.DataModel.XmlDsig.V2000_09.DSAKeyValueType));
            wrapperDictionary.Add(typeof(FM.Common.DataModel.XmlDsig.V2000_09.RSAKeyValue), typeof(FM.Common.DataModel.XmlDsig.V2000_09.RSAKeyValueType));
            // Role's content is the apprec CS type, not the msghead or kith.no CS. The namespace
            // of the paired class matters.
            wrapperDictionary.Add(typeof(FM.Common.DataModel.AppRec.V2004_11_20.Role), typeof(FM.Common.DataModel.AppRec.V2004_11_20.CS));
            // Brystprotese's content is the forskrivning typeVare, the same class that the type
            // map registers under the name typeVare.
            wrapperDictionary.Add(typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Brystprotese), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.typeVare));
            // These two map to typeof(void) rather than to a generated content class, unlike every
            // other entry.
            wrapperDictionary.Add(typeof(FM.Common.DataModel.Fest.WebService.V20.Messages.GetM30Request), typeof(void));
            // Like GetM30Request, this entry's value is System.Void. These are the last two pairs
            // and the only ones whose element classes sit in the messages namespace.
            wrapperDictionary.Add(typeof(FM.Common.DataModel.Fest.WebService.V20.Messages.GetM30Response), typeof(void));
        }
        
        /// <summary>
        /// Adds the shared set into the caller's set. It reads the field directly rather than
        /// through the Schemas getter, so it never creates the set itself.
        /// </summary>
        protected internal static void AddSchemas(System.Xml.Schema.XmlSchemaSet schemas) {
            // The argument must be non-null, since Add is called on it. The caller's set gains the
            // schemas, while the shared set is only read.
            schemas.Add(schemaSet);
        }
        
        /// <summary>
        /// Returns the class registered for the MsgHead root element. The indexer throws
        /// KeyNotFoundException if that entry is ever removed from BuildElementDictionary.
        /// </summary>
        public static System.Type GetRootType() {
            // XName.Get returns an atomized name equal to the first key added in
            // BuildElementDictionary, so this indexer returns the MsgHead class of this namespace.
            return elementDictionary[System.Xml.Linq.XName.Get("MsgHead", "http://www.kith.no/xmlstds/msghead/2006-05-24")];
        }
    }
}
