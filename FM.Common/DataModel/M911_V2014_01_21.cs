/*
 * Maps one XML element, M911 in the eresept m911 2014-01-21 namespace, to a typed C# object and
 * back. M911 wraps an untyped element and reads or writes its four children, Fnr, Samtykke,
 * InklReseptinfo and AnstattId, through GetElement and SetElement, converting text with the
 * built-in XML Schema string and boolean datatypes. A static constructor builds, once per type,
 * the name-to-type dictionary and the ordered sequence model that the IXMetaData members hand to
 * the Linq to XSD runtime. XRootNamespace pairs a whole XDocument with the typed object for its
 * root and throws when that root cannot be mapped to a typed element.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel {
    
    
    namespace M911.V2014_01_21 {
        
        
        /// <summary>
        /// Typed view of one M911 element. It declares no instance fields, so none of the four
        /// element properties keeps a copy of its value: each get and set goes straight through the
        /// base class GetElement or SetElement on the wrapped element.
        /// </summary>
        public class M911 : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
            
            /// <summary>
            /// Shared by every M911 instance and filled once by the static constructor. The runtime
            /// reads it through IXMetaData.LocalElementsDictionary to find the CLR type each child
            /// name maps to, for example InklReseptinfo to bool.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
            
            /// <summary>
            /// Ordered sequence of the four child names, built once in the static constructor and
            /// handed out by GetContentModel. The order is Fnr, Samtykke, InklReseptinfo,
            /// AnstattId.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Xml.Schema.Linq.ContentModelEntity contentModel;
            
            /// <summary>
            /// Explicit cast from an untyped XElement, as in (M911)someElement. The conversion goes
            /// through the MsgHead type manager instance, the same one TypeManager returns, so the
            /// cast and the interface agree on the registry used for lookups.
            /// </summary>
            public static explicit operator M911(System.Xml.Linq.XElement xe) {
                return Xml.Schema.Linq.XTypedServices.ToXTypedElement<M911>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            }

            /// <summary>
            /// Runs once, before the first M911 is created or any static member is used, so every
            /// instance shares the same dictionary and content model.
            /// </summary>
            static M911() {
                localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                // Must come after the dictionary is created: BuildElementDictionary calls Add on
                // localElementDictionary, which would throw NullReferenceException if the field
                // were still null.
                BuildElementDictionary();
                // Built as a sequence, not a choice, so the four names form one ordered list. When
                // a child element is added, keep this list and BuildElementDictionary in step.
                contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(
                            new Xml.Schema.Linq.ContentModelEntity[] {
                                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m911/2014-01-21")),
                                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m911/2014-01-21")),
                                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("InklReseptinfo", "http://www.kith.no/xmlstds/eresept/m911/2014-01-21")),
                                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("AnstattId", "http://www.kith.no/xmlstds/eresept/m911/2014-01-21"))});
            }
            
            /// <summary>
            /// Default constructor of M911
            /// </summary>
            public M911() {
            }
            
            /// <summary>
            /// Gets or sets Fnr element. This property stores element as a string in text format.
            /// </summary>
            public string Fnr {
                get {
                    // Looks up the Fnr child and converts its text with the xs:string datatype.
                    // There is no null check here, so when Fnr is absent, GetElement's result is
                    // passed to ParseValue unchecked.
                    return Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m911/2014-01-21")), 
                                System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set {
                    // Writes value as the text of Fnr with the same xs:string datatype the getter
                    // reads with, so set and get use one conversion.
                    SetElement(System.Xml.Linq.XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m911/2014-01-21"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            
            /// <summary>
            /// Gets or sets Samtykke element.
            /// </summary>
            public FM.Common.DataModel.Stds.CS Samtykke {
                get {
                    // Gets the Samtykke child as an XElement and converts it to CS with an
                    // explicit cast. No datatype is involved, because this child is read as an
                    // element rather than as text.
                    return ((FM.Common.DataModel.Stds.CS)(GetElement(System.Xml.Linq.XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m911/2014-01-21"))));
                }
                set {
                    // Uses the SetElement overload that takes no datatype, matching the getter,
                    // which reads Samtykke as an element.
                    SetElement(System.Xml.Linq.XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m911/2014-01-21"), value);
                }
            }
            
            /// <summary>
            /// Gets or sets InklReseptinfo element. This property stores element as a boolean in text format.
            /// </summary>
            public System.Nullable<bool> InklReseptinfo {
                // Returns null when InklReseptinfo is absent and otherwise parses its text as
                // xs:boolean, so callers can tell a missing element from an explicit false.
                get {
                    System.Xml.Linq.XElement e = GetElement(System.Xml.Linq.XName.Get("InklReseptinfo", "http://www.kith.no/xmlstds/eresept/m911/2014-01-21"));
                    // The check has to come before parsing: ParseValue<bool> yields a non-nullable
                    // bool, so absence is turned into default(bool?), which is null, here.
                    if ((e == null)) {
                        return default(System.Nullable<bool>);
                    }
                    // The xs:boolean lexical forms are true, false, 1 and 0, so an element with
                    // text 1 reads as true and one with text 0 reads as false.
                    return new System.Nullable<bool>(Xml.Schema.Linq.XTypedServices.ParseValue<bool>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
                }
                set {
                    // Passes the bool? straight to SetElement with the xs:boolean datatype. How a
                    // null value is handled is left to SetElement.
                    SetElement(System.Xml.Linq.XName.Get("InklReseptinfo", "http://www.kith.no/xmlstds/eresept/m911/2014-01-21"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            
            /// <summary>
            /// Gets or sets AnstattId element. This property stores element as a string in text format.
            /// </summary>
            public string AnstattId {
                get {
                    // Follows the Fnr pattern: the AnstattId child is read as xs:string, with no
                    // null check before ParseValue.
                    return Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("AnstattId", "http://www.kith.no/xmlstds/eresept/m911/2014-01-21")), 
                                System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set {
                    // Writes AnstattId with the xs:string datatype, mirroring the getter.
                    SetElement(System.Xml.Linq.XName.Get("AnstattId", "http://www.kith.no/xmlstds/eresept/m911/2014-01-21"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }

            /// Returns the dictionary of local xml element names and their type mappings of M911
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                // An explicit interface member, so it is reachable only through an IXMetaData
                // reference. It returns the shared static dictionary itself, so an entry changed
                // through it changes for every M911.
                get {
                    return localElementDictionary;
                }
            }
            
            /// Returns the name of M911 in schema
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
                // The qualified name for M911 is the local name M911 in the m911 2014-01-21
                // namespace. XName equality includes the namespace, so M911 in any other namespace
                // is a different name.
                get {
                    return System.Xml.Linq.XName.Get("M911", "http://www.kith.no/xmlstds/eresept/m911/2014-01-21");
                }
            }

            /// Returns the type origin of M911
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
                // Reports Element as the schema origin of this type.
                get {
                    return Xml.Schema.Linq.SchemaOrigin.Element;
                }
            }

            /// <summary>
            /// Returns the MsgHead type manager singleton, the same instance used by the explicit
            /// cast and by every XRootNamespace loader.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
                }
            }
            
            /// Save M911 into text writer with formatting options
            public void Save(string xmlFile) {
                // Passes only the wrapped element (Untyped), not any document that holds it. Use
                // XRootNamespace.Save to write a whole XDocument.
                Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
            }
            
            /// Save M911 into text writer without formatting options
            public void Save(System.IO.TextWriter tw) {
                // Writes the same Untyped element as the file overload, but to a TextWriter
                // supplied by the caller.
                Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
            }
            
            /// Save M911 into XmlWriter
            public void Save(System.Xml.XmlWriter xmlWriter) {
                Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
            }
            
            /// Load M911 from file using XmlReaderSettings.
            public static M911 Load(string xmlFile) {
                // Loads the file and types its root as M911 in one step through
                // XTypedServices.Load<M911>. Use XRootNamespace.Load when the XDocument itself is
                // also needed.
                return Xml.Schema.Linq.XTypedServices.Load<M911>(xmlFile);
            }
            
            /// Load M911 from TextReader
            public static M911 Load(System.IO.TextReader xmlFile) {
                return Xml.Schema.Linq.XTypedServices.Load<M911>(xmlFile);
            }
            
            /// Parse M911 from string containing xml
            public static M911 Parse(string xml) {
                // Parses xml text, for example a string holding one M911 element, directly into a
                // typed M911.
                return Xml.Schema.Linq.XTypedServices.Parse<M911>(xml);
            }
            
            /// <summary>
            /// Clones through CloneXTypedElement&lt;M911&gt;, but the declared return type is still
            /// XTypedElement, so callers have to cast the result back to M911.
            /// </summary>
            public override Xml.Schema.Linq.XTypedElement Clone() {
                return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<M911>(this);
            }
            
            /// <summary>
            /// Adds one entry per child name and is called only from the static constructor.
            /// Dictionary.Add throws ArgumentException on a duplicate key, so a repeated name or a
            /// second call would fail.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1502:AvoidExcessiveComplexity", Justification="Generated Linq to XSD code.")]
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Linq to XSD code.")]
            private static void BuildElementDictionary() {
                // Fnr maps to string, matching the xs:string datatype its property uses.
                localElementDictionary.Add(System.Xml.Linq.XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m911/2014-01-21"), typeof(string));
                // Samtykke maps to CS, the type its property casts to.
                localElementDictionary.Add(System.Xml.Linq.XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m911/2014-01-21"), typeof(FM.Common.DataModel.Stds.CS));
                // InklReseptinfo maps to bool, not bool?; only the property adds the nullable
                // wrapper.
                localElementDictionary.Add(System.Xml.Linq.XName.Get("InklReseptinfo", "http://www.kith.no/xmlstds/eresept/m911/2014-01-21"), typeof(bool));
                localElementDictionary.Add(System.Xml.Linq.XName.Get("AnstattId", "http://www.kith.no/xmlstds/eresept/m911/2014-01-21"), typeof(string));
            }
            
            /// Returns the content model of M911
            Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
                // Hands out the one static sequence model that all M911 instances share.
                return contentModel;
            }
        }
        
        /// <summary>
        /// Holds an XDocument together with the typed object for its root element. The public
        /// constructor sets both fields, and every Load and Parse starts from the private
        /// constructor and sets both, or throws before the instance is returned.
        /// </summary>
        public class XRootNamespace {
            
            /// <summary>
            /// The whole document, including anything around the root element. Every Save overload
            /// of this class writes this document.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private System.Xml.Linq.XDocument doc;
            
            /// <summary>
            /// The typed object for the document root. It is declared as the base class, which is
            /// why the M911 property has to cast it.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Xml.Schema.Linq.XTypedElement rootObject;
            
            public M911 M911 {
                get {
                    // The as cast yields null instead of throwing when the root is some other
                    // typed element, so check for null after loading a document whose root may not
                    // be M911.
                    return (this.rootObject as M911);
                }
            }
            
            /// <summary>
            /// Private, so outside code can get an instance only through the public constructor or
            /// a Load or Parse method, each of which sets doc.
            /// </summary>
            private XRootNamespace() {
            }
            
            public XRootNamespace(M911 root) {
                // Builds a new document around root.Untyped. A null root throws
                // NullReferenceException here, before either field is set.
                this.doc = new System.Xml.Linq.XDocument(new object[] {
                            root.Untyped});
                // Stores the given M911 instance itself, so the M911 property returns that same
                // object.
                this.rootObject = root;
            }
            
            /// Gets underlying root XDocument
            public System.Xml.Linq.XDocument XDocument {
                // Returns the stored document, not a copy, so edits made through it change what
                // Save writes.
                get {
                    return this.doc;
                }
            }
            
            /// <summary>
            /// Loads the file, then maps its root through the MsgHead type manager. rootObject is
            /// assigned only after the null check, and on failure the exception means no instance
            /// is returned.
            /// </summary>
            public static XRootNamespace Load(string xmlFile) {
                XRootNamespace xd = new XRootNamespace();
                xd.doc = System.Xml.Linq.XDocument.Load(xmlFile);
                // A null result means the root could not be mapped to a typed element; the check
                // below turns it into a LinqToXsdException.
                Xml.Schema.Linq.XTypedElement rootObj = Xml.Schema.Linq.XTypedServices.ToXTypedElement(xd.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
                if ((rootObj == null)) {
                    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
                }
                xd.rootObject = rootObj;
                return xd;
            }
            
            /// <summary>
            /// Follows the steps of Load(string), but passes LoadOptions such as PreserveWhitespace
            /// or SetLineInfo through to XDocument.Load.
            /// </summary>
            public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
                XRootNamespace xd = new XRootNamespace();
                xd.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
                Xml.Schema.Linq.XTypedElement rootObj = Xml.Schema.Linq.XTypedServices.ToXTypedElement(xd.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
                if ((rootObj == null)) {
                    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
                }
                xd.rootObject = rootObj;
                return xd;
            }
            
            /// <summary>
            /// Same steps as Load(string), except that XDocument.Load reads the document from the
            /// given TextReader.
            /// </summary>
            public static XRootNamespace Load(System.IO.TextReader textReader) {
                XRootNamespace xd = new XRootNamespace();
                xd.doc = System.Xml.Linq.XDocument.Load(textReader);
                Xml.Schema.Linq.XTypedElement rootObj = Xml.Schema.Linq.XTypedServices.ToXTypedElement(xd.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
                if ((rootObj == null)) {
                    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
                }
                xd.rootObject = rootObj;
                return xd;
            }
            
            /// <summary>
            /// TextReader form that also passes LoadOptions through; the root is mapped and checked
            /// the same way.
            /// </summary>
            public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
                XRootNamespace xd = new XRootNamespace();
                xd.doc = System.Xml.Linq.XDocument.Load(textReader, options);
                Xml.Schema.Linq.XTypedElement rootObj = Xml.Schema.Linq.XTypedServices.ToXTypedElement(xd.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
                if ((rootObj == null)) {
                    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
                }
                xd.rootObject = rootObj;
                return xd;
            }
            
            /// <summary>
            /// XmlReader form; the reader's own settings apply while the document is read, and the
            /// root check is unchanged.
            /// </summary>
            public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
                XRootNamespace xd = new XRootNamespace();
                xd.doc = System.Xml.Linq.XDocument.Load(xmlReader);
                Xml.Schema.Linq.XTypedElement rootObj = Xml.Schema.Linq.XTypedServices.ToXTypedElement(xd.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
                if ((rootObj == null)) {
                    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
                }
                xd.rootObject = rootObj;
                return xd;
            }
            
            /// <summary>
            /// Parses the text instead of reading a file, then maps and checks the root the same
            /// way.
            /// </summary>
            public static XRootNamespace Parse(string text) {
                XRootNamespace xd = new XRootNamespace();
                xd.doc = System.Xml.Linq.XDocument.Parse(text);
                Xml.Schema.Linq.XTypedElement rootObj = Xml.Schema.Linq.XTypedServices.ToXTypedElement(xd.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
                if ((rootObj == null)) {
                    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
                }
                xd.rootObject = rootObj;
                return xd;
            }
            
            /// <summary>
            /// Parse with LoadOptions, so PreserveWhitespace or SetLineInfo also apply to text held
            /// in memory.
            /// </summary>
            public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
                XRootNamespace xd = new XRootNamespace();
                xd.doc = System.Xml.Linq.XDocument.Parse(text, options);
                Xml.Schema.Linq.XTypedElement rootObj = Xml.Schema.Linq.XTypedServices.ToXTypedElement(xd.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
                if ((rootObj == null)) {
                    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
                }
                xd.rootObject = rootObj;
                return xd;
            }
            
            /// <summary>
            /// Writes the whole stored document, including any nodes outside the root element.
            /// </summary>
            public virtual void Save(string fileName) {
                this.doc.Save(fileName);
            }
            
            public virtual void Save(System.IO.TextWriter textWriter) {
                this.doc.Save(textWriter);
            }
            
            public virtual void Save(System.Xml.XmlWriter writer) {
                this.doc.Save(writer);
            }
            
            /// <summary>
            /// SaveOptions such as DisableFormatting write the document without indentation.
            /// </summary>
            public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
                this.doc.Save(textWriter, options);
            }

            public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
                this.doc.Save(fileName, options);
            }
        }
    }
}
#pragma warning restore 1591
