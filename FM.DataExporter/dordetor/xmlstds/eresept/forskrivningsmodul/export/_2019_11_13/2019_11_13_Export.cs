/*
 * Provides typed wrappers over XML elements in the forskrivningsmodul export namespace for two
 * records: Organisasjon and Helseperson. Each class derives from XTypedElement and keeps its data
 * in the underlying XElement, so properties read and write child elements by qualified name rather
 * than storing fields. A static constructor first fills a shared name-to-type dictionary and then
 * builds a four-entry sequence content model, and both are handed to the library through the
 * IXMetaData members. Save, Load, Parse and Clone delegate to XTypedServices, with Save writing
 * the untyped element that the properties have edited.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    using System;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    
    #region "Organisasjon"
    
    // Ns: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13
    public class Organisasjon : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Maps each of the four child element names to the CLR type used for its value. It is
        /// static, so one instance is shared by every Organisasjon object. It is filled once, in
        /// the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> @__localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
        
        /// <summary>
        /// Holds the sequence model built in the static constructor. The same object is returned by
        /// GetContentModel for every instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity @__contentModel;

        /// <summary>
        /// Wraps an existing XElement as an Organisasjon through the shared type manager, so it can
        /// be read with the typed properties below.
        /// </summary>
        public static explicit operator Organisasjon(XElement xe) {
            return XTypedServices.ToXTypedElement<Organisasjon>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// BuildElementDictionary runs before the content model is assigned. Dictionary.Add throws
        /// on a duplicate key, so the names it adds must stay distinct. The sequence records the
        /// expected child order: HerId, Inst, Dept, then InstitusjonsID.
        /// </summary>
        static Organisasjon() {
            BuildElementDictionary();
            @__contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }

        public Organisasjon() : 
                base() {
        }
            #region "Public properties"
        
                /// <summary>
                /// Reads the HerId child and converts it to Ident with an explicit cast. The setter
                /// hands the typed value to SetElement under the same qualified name, so the name
                /// used here must match the entries in the dictionary and the content model.
                /// </summary>
                public Ident HerId {
            get {
                return ((Ident)(GetElement(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                SetElement(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Simple-content child: the getter parses the element text with the built-in xs:string
        /// datatype, and the setter serializes with that same datatype, so a value round-trips as
        /// text.
        /// </summary>
        public string Inst {
            get {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Follows the same xs:string read and write pattern as Inst, applied to the Dept child.
        /// </summary>
        public string Dept {
            get {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Complex child typed as CV, read and written like HerId. The CLR type here must agree
        /// with the one registered for InstitusjonsID in BuildElementDictionary.
        /// </summary>
        public CV InstitusjonsID {
            get {
                return ((CV)(GetElement(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                SetElement(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        #endregion
        
            #region IXMetaData Members
            /// <summary>
            /// Returns the shared static dictionary rather than a copy, so any change made through
            /// it affects every instance of the type.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return @__localElementDictionary;
            }
        }
        
            [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
            [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
            [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes base.Untyped, the XElement that every property setter edits, so the output
        /// includes every change made through the properties.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, base.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, base.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, base.Untyped);
        }
        
        /// <summary>
        /// Static factory that reads a file and returns a typed root. The TextReader overload and
        /// Parse follow the same path, taking a reader or an XML string instead.
        /// </summary>
        public static Organisasjon Load(string xmlFile) {
            return XTypedServices.Load<Organisasjon>(xmlFile);
        }
        
        public static Organisasjon Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<Organisasjon>(xmlFile);
        }
        
        public static Organisasjon Parse(string xml) {
            return XTypedServices.Parse<Organisasjon>(xml);
        }
        
        /// <summary>
        /// Produces an independent Organisasjon through XTypedServices, so later edits to the copy
        /// leave this instance unchanged.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<Organisasjon>(this);
        }
        
            #endregion
            #region "Static methods: BuildElementDictionary"
            /// <summary>
            /// Registers exactly the four names used in the content model and the properties. HerId
            /// maps to Ident, InstitusjonsID maps to CV, and Inst and Dept map to string, matching
            /// the casts and ParseValue calls above.
            /// </summary>
            private static void BuildElementDictionary() {
                __localElementDictionary.Add(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Ident));
                __localElementDictionary.Add(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                __localElementDictionary.Add(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                __localElementDictionary.Add(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            }
        
            /// <summary>
            /// Returns the static sequence model, which is the same object for every instance.
            /// </summary>
            ContentModelEntity IXMetaData.GetContentModel() {
                return @__contentModel;
            }
            #endregion
    }
    #endregion
    #region "Helseperson"
    
    // Ns: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13
    public class Helseperson : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Shared name-to-type map for Helseperson, separate from the one in Organisasjon although
        /// it is built the same way.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> @__localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
        
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity @__contentModel;

        public static explicit operator Helseperson(XElement xe) {
            return XTypedServices.ToXTypedElement<Helseperson>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Same setup order as Organisasjon: the dictionary is filled before the sequence is built.
        /// The sequence order is HprId, Fornavn, Etternavn, Spesialitet.
        /// </summary>
        static Helseperson() {
            BuildElementDictionary();
            @__contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }

        public Helseperson() : 
                base() {
        }
            #region "Public properties"
        
                /// <summary>
                /// HprId is stored as an Ident child, read with an explicit cast and written
                /// through SetElement.
                /// </summary>
                public Ident HprId {
            get {
                return ((Ident)(GetElement(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                SetElement(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Fornavn and Etternavn are plain xs:string children, parsed on read and serialized on
        /// write with the built-in string datatype.
        /// </summary>
        public string Fornavn {
            get {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public string Etternavn {
            get {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Spesialitet uses the same CV type as InstitusjonsID in Organisasjon and is handled as a
        /// complex child.
        /// </summary>
        public CV Spesialitet {
            get {
                return ((CV)(GetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                SetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        #endregion
        
            #region IXMetaData Members
            /// <summary>
            /// Exposes the shared static map, which BuildElementDictionary populates once for the
            /// whole type.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return @__localElementDictionary;
            }
        }
        
            /// <summary>
            /// Element name Helseperson in the same export namespace as Organisasjon.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
            [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
            [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload serializes the untyped XElement behind this wrapper, to a file path,
        /// a TextWriter or an XmlWriter.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, base.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, base.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, base.Untyped);
        }
        
        /// <summary>
        /// Load and Parse create a Helseperson root through XTypedServices, from a file path, a
        /// TextReader or a string.
        /// </summary>
        public static Helseperson Load(string xmlFile) {
            return XTypedServices.Load<Helseperson>(xmlFile);
        }
        
        public static Helseperson Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<Helseperson>(xmlFile);
        }
        
        public static Helseperson Parse(string xml) {
            return XTypedServices.Parse<Helseperson>(xml);
        }
        
        /// <summary>
        /// Returns a copy typed as Helseperson, created with CloneXTypedElement.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<Helseperson>(this);
        }
        
            #endregion
            #region "Static methods: BuildElementDictionary"
            /// <summary>
            /// Keys must match the XName values used in the properties and in the content model.
            /// Two entries map to string, one to Ident and one to CV.
            /// </summary>
            private static void BuildElementDictionary() {
                __localElementDictionary.Add(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Ident));
                __localElementDictionary.Add(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                __localElementDictionary.Add(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                __localElementDictionary.Add(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            }
        
            /// <summary>
            /// Returns the sequence model assigned once in the static constructor.
            /// </summary>
            ContentModelEntity IXMetaData.GetContentModel() {
                return @__contentModel;
            }
            #endregion
    }
    #endregion
}
