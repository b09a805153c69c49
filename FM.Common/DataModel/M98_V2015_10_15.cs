/*
 * Maps one XML element, M98 in the eresept m98 2015-10-15 namespace, to a typed C# object and
 * back. Its content model is a choice between two children: IngenResept, read as xs:boolean, and
 * AntallUteveringer, read as xs:int. Each nullable property returns null when its child is absent.
 * A static constructor fills the shared name-to-type dictionary and choice model once, and the
 * IXMetaData members expose them together with the MsgHead type manager. XRootNamespace pairs an
 * XDocument with the typed object for its root and throws when that root cannot be mapped.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel {
    
    
    namespace M98.V2015_10_15 {

        /// <summary>
        /// Typed view of one M98 element. It has no instance fields, so each property works
        /// directly on the wrapped element through GetElement and SetElement, and the constructors
        /// that take arguments just call one property setter.
        /// </summary>
        public class M98 : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {

            /// <summary>
            /// Filled once by the static constructor and shared by every M98. The runtime reads it
            /// through LocalElementsDictionary, where IngenResept maps to bool and
            /// AntallUteveringer maps to int.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

            /// <summary>
            /// The two-way choice model, built once and returned by GetContentModel to every
            /// instance.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Xml.Schema.Linq.ContentModelEntity contentModel;

            /// <summary>
            /// Explicit cast from an XElement, as in (M98)someElement. It uses the same MsgHead
            /// type manager that TypeManager returns.
            /// </summary>
            public static explicit operator M98(System.Xml.Linq.XElement xe) {
                return Xml.Schema.Linq.XTypedServices.ToXTypedElement<M98>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            }

            /// <summary>
            /// Runs once before the first use of M98, so all instances share one dictionary and one
            /// choice model.
            /// </summary>
            static M98() {
                localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                // Has to run after the dictionary is created, because BuildElementDictionary calls
                // Add on it and would throw NullReferenceException on a null field.
                BuildElementDictionary();
                // A choice rather than a sequence: the model names IngenResept and
                // AntallUteveringer as alternatives. When a child name is added, keep this list
                // and BuildElementDictionary in step.
                contentModel =
                        new Xml.Schema.Linq.ChoiceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                                                                             new Xml.Schema.Linq.NamedContentModelEntity(
                                                                                     System.Xml.Linq.XName.Get("IngenResept", "http://www.kith.no/xmlstds/eresept/m98/2015-10-15")),
                                                                             new Xml.Schema.Linq.NamedContentModelEntity(
                                                                                     System.Xml.Linq.XName.Get("AntallUteveringer", "http://www.kith.no/xmlstds/eresept/m98/2015-10-15"))
                                                                     }
                                                     );
            }

            /// <summary>
            /// Default constructor of M98
            /// </summary>
            public M98() {
            }

            /// <summary>
            /// new M98(true) binds here and sets IngenResept. A bare null, as in new M98(null),
            /// does not compile because both one-argument overloads accept it, so write new
            /// M98((bool?)null) instead.
            /// </summary>
            public M98(System.Nullable<bool> IngenResept) {
                this.IngenResept = IngenResept;
            }

            /// <summary>
            /// new M98(3) binds here because 3 is an int, giving an M98 whose AntallUteveringer is
            /// 3. Together with the bool overload, this lets a caller fill one branch of the choice
            /// at construction.
            /// </summary>
            public M98(System.Nullable<int> AntallUteveringer) {
                this.AntallUteveringer = AntallUteveringer;
            }

            /// <summary>
            /// Gets or sets IngenResept element. This property stores element as a boolean in text format.
            /// </summary>
            public System.Nullable<bool> IngenResept {
                // Returns null when IngenResept is absent and otherwise parses its text as
                // xs:boolean, so a missing element can be told apart from false.
                get {
                    System.Xml.Linq.XElement e = GetElement(
                            System.Xml.Linq.XName.Get("IngenResept", "http://www.kith.no/xmlstds/eresept/m98/2015-10-15"));
                    // The check must come before parsing, because ParseValue<bool> returns a plain
                    // bool; absence becomes default(bool?), which is null.
                    if ((e == null)) {
                        return default(System.Nullable<bool>);
                    }
                    // The xs:boolean forms true, false, 1 and 0 are accepted, so text 1 reads as
                    // true.
                    return new System.Nullable<bool>(Xml.Schema.Linq.XTypedServices.ParseValue<bool>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
                }
                set {
                    // Passes the bool? with the xs:boolean datatype; how a null value is handled
                    // is left to SetElement.
                    SetElement(System.Xml.Linq.XName.Get("IngenResept", "http://www.kith.no/xmlstds/eresept/m98/2015-10-15"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }

            /// <summary>
            /// Gets or sets AntallUteveringer element. This property stores element as a int in text format.
            /// </summary>
            public System.Nullable<int> AntallUteveringer {
                // Returns null when AntallUteveringer is absent, and otherwise parses its text as
                // xs:int.
                get {
                    System.Xml.Linq.XElement e = GetElement(
                            System.Xml.Linq.XName.Get("AntallUteveringer", "http://www.kith.no/xmlstds/eresept/m98/2015-10-15"));
                    // Same reasoning as for IngenResept: ParseValue<int> returns a plain int, so
                    // absence has to be mapped to null before the parse.
                    if ((e == null)) {
                        return default(System.Nullable<int>);
                    }
                    // xs:int spans -2147483648 to 2147483647, the same range as int, so text 12
                    // reads as 12 and any valid xs:int fits without overflow.
                    return new System.Nullable<int>(Xml.Schema.Linq.XTypedServices.ParseValue<int>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype));
                }
                set {
                    // Writes the int? with the xs:int datatype, matching the one the getter parses
                    // with.
                    SetElement(System.Xml.Linq.XName.Get("AntallUteveringer", "http://www.kith.no/xmlstds/eresept/m98/2015-10-15"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
                }
            }

            /// Returns the dictionary of local xml element names and their type mappings of M98
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                // Reachable only through an IXMetaData reference. It returns the shared static
                // dictionary itself, not a copy.
                get {
                    return localElementDictionary;
                }
            }

            /// Returns the name of M98 in schema
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
                // The name is the local name M98 in the m98 2015-10-15 namespace. XName equality
                // includes the namespace, so M98 in another namespace is a different name.
                get {
                    return System.Xml.Linq.XName.Get("M98", "http://www.kith.no/xmlstds/eresept/m98/2015-10-15");
                }
            }

            /// Returns the type origin of M98
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
                // Reports Element as the schema origin of this type.
                get {
                    return Xml.Schema.Linq.SchemaOrigin.Element;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                // Returns the MsgHead type manager singleton, the same instance used by the
                // explicit cast and by every XRootNamespace loader in this file.
                get {
                    return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
                }
            }

            /// Save M98 into text writer with formatting options
            public void Save(string xmlFile) {
                // Passes only the wrapped element (Untyped). Use XRootNamespace.Save to write the
                // whole surrounding document.
                Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
            }

            /// Save M98 into text writer without formatting options
            public void Save(System.IO.TextWriter tw) {
                // Writes the same Untyped element to a TextWriter supplied by the caller.
                Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
            }

            /// Save M98 into XmlWriter
            public void Save(System.Xml.XmlWriter xmlWriter) {
                Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
            }

            /// Load M98 from file using XmlReaderSettings.
            public static M98 Load(string xmlFile) {
                // Loads the file and types its root as M98 in one call. Use XRootNamespace.Load
                // when the XDocument is also needed.
                return Xml.Schema.Linq.XTypedServices.Load<M98>(xmlFile);
            }

            /// Load M98 from TextReader
            public static M98 Load(System.IO.TextReader xmlFile) {
                return Xml.Schema.Linq.XTypedServices.Load<M98>(xmlFile);
            }

            /// Parse M98 from string containing xml
            public static M98 Parse(string xml) {
                // Parses xml text holding one M98 element directly into a typed M98.
                return Xml.Schema.Linq.XTypedServices.Parse<M98>(xml);
            }

            /// <summary>
            /// Clones through CloneXTypedElement&lt;M98&gt;, but the declared return type is
            /// XTypedElement, so callers cast the result back to M98.
            /// </summary>
            public override Xml.Schema.Linq.XTypedElement Clone() {
                return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<M98>(this);
            }

            /// <summary>
            /// Adds the two child names once, called only from the static constructor.
            /// Dictionary.Add throws ArgumentException on a duplicate key, so a repeated name or a
            /// second call would fail.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1502:AvoidExcessiveComplexity", Justification = "Generated Linq to XSD code.")]
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated Linq to XSD code.")]
            private static void BuildElementDictionary() {
                // IngenResept maps to bool; the nullable wrapper is added only by its property.
                localElementDictionary.Add(
                        System.Xml.Linq.XName.Get("IngenResept", "http://www.kith.no/xmlstds/eresept/m98/2015-10-15"), typeof(bool));
                // AntallUteveringer maps to int, matching the xs:int datatype its property uses.
                localElementDictionary.Add(
                        System.Xml.Linq.XName.Get("AntallUteveringer", "http://www.kith.no/xmlstds/eresept/m98/2015-10-15"), typeof(int));
            }

            /// Returns the content model of M98
            Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
                // Returns the one static choice model shared by all M98 instances.
                return contentModel;
            }
        }

        /// <summary>
        /// Holds an XDocument together with the typed object for its root element. The public
        /// constructor sets both fields, and each Load and Parse sets both or throws before
        /// returning an instance.
        /// </summary>
        public class XRootNamespace {

            /// <summary>
            /// The whole document, including nodes around the root; every Save overload here writes
            /// it.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private System.Xml.Linq.XDocument doc;

            /// <summary>
            /// The typed object for the document root, declared as the base class, which is why the
            /// M98 property has to cast it.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Xml.Schema.Linq.XTypedElement rootObject;

            public M98 M98 {
                get {
                    // The as cast yields null rather than throwing when the root is some other
                    // typed element, so check the result when the root may not be M98.
                    return (this.rootObject as M98);
                }
            }

            /// <summary>
            /// Private, so instances come only from the public constructor or from Load and Parse,
            /// each of which sets doc.
            /// </summary>
            private XRootNamespace() {
            }

            public XRootNamespace(M98 root) {
                // Wraps root.Untyped in a new document. A null root throws NullReferenceException
                // here, before any field is set.
                this.doc = new System.Xml.Linq.XDocument(new object[] {
                                                                              root.Untyped
                                                                      }
                                                         );
                // Keeps the given instance, so the M98 property returns that same object.
                this.rootObject = root;
            }

            /// Gets underlying root XDocument
            public System.Xml.Linq.XDocument XDocument {
                get {
                    // Returns the stored document, not a copy, so edits made through it change
                    // what Save writes.
                    return this.doc;
                }
            }

            /// <summary>
            /// Loads the file, maps its root through the MsgHead type manager, and stores the typed
            /// root only after the null check.
            /// </summary>
            public static XRootNamespace Load(string xmlFile) {
                XRootNamespace xd = new XRootNamespace();
                xd.doc = System.Xml.Linq.XDocument.Load(xmlFile);
                Xml.Schema.Linq.XTypedElement rootObj =
                        Xml.Schema.Linq.XTypedServices.ToXTypedElement(
                                xd.doc.Root,
                                FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance
                                                                      );
                // A null result means the root could not be mapped to a typed element, so the load
                // fails with LinqToXsdException instead of returning an instance with no root
                // object.
                if ((rootObj == null)) {
                    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
                }
                xd.rootObject = rootObj;
                return xd;
            }

            /// <summary>
            /// Same steps as Load(string), with LoadOptions such as PreserveWhitespace or
            /// SetLineInfo passed to XDocument.Load.
            /// </summary>
            public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
                XRootNamespace xd = new XRootNamespace();
                xd.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
                Xml.Schema.Linq.XTypedElement rootObj =
                        Xml.Schema.Linq.XTypedServices.ToXTypedElement(
                                xd.doc.Root,
                                FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance
                                                                      );
                if ((rootObj == null)) {
                    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
                }
                xd.rootObject = rootObj;
                return xd;
            }

            /// <summary>
            /// Reads the document from the given TextReader, then maps and checks the root as
            /// Load(string) does.
            /// </summary>
            public static XRootNamespace Load(System.IO.TextReader textReader) {
                XRootNamespace xd = new XRootNamespace();
                xd.doc = System.Xml.Linq.XDocument.Load(textReader);
                Xml.Schema.Linq.XTypedElement rootObj =
                        Xml.Schema.Linq.XTypedServices.ToXTypedElement(
                                xd.doc.Root,
                                FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance
                                                                      );
                if ((rootObj == null)) {
                    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
                }
                xd.rootObject = rootObj;
                return xd;
            }

            /// <summary>
            /// TextReader form that also passes LoadOptions through; the root check is unchanged.
            /// </summary>
            public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
                XRootNamespace xd = new XRootNamespace();
                xd.doc = System.Xml.Linq.XDocument.Load(textReader, options);
                Xml.Schema.Linq.XTypedElement rootObj =
                        Xml.Schema.Linq.XTypedServices.ToXTypedElement(
                                xd.doc.Root,
                                FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance
                                                                      );
                if ((rootObj == null)) {
                    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
                }
                xd.rootObject = rootObj;
                return xd;
            }

            /// <summary>
            /// XmlReader form; the reader's own settings apply while the document is read.
            /// </summary>
            public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
                XRootNamespace xd = new XRootNamespace();
                xd.doc = System.Xml.Linq.XDocument.Load(xmlReader);
                Xml.Schema.Linq.XTypedElement rootObj =
                        Xml.Schema.Linq.XTypedServices.ToXTypedElement(
                                xd.doc.Root,
                                FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance
                                                                      );
                if ((rootObj == null)) {
                    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
                }
                xd.rootObject = rootObj;
                return xd;
            }

            /// <summary>
            /// Parses text held in memory instead of reading a file; the root is mapped and checked
            /// the same way.
            /// </summary>
            public static XRootNamespace Parse(string text) {
                XRootNamespace xd = new XRootNamespace();
                xd.doc = System.Xml.Linq.XDocument.Parse(text);
                Xml.Schema.Linq.XTypedElement rootObj =
                        Xml.Schema.Linq.XTypedServices.ToXTypedElement(
                                xd.doc.Root,
                                FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance
                                                                      );
                if ((rootObj == null)) {
                    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
                }
                xd.rootObject = rootObj;
                return xd;
            }

            /// <summary>
            /// Parse with LoadOptions, so whitespace and line-info options also apply to in-memory
            /// text.
            /// </summary>
            public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
                XRootNamespace xd = new XRootNamespace();
                xd.doc = System.Xml.Linq.XDocument.Parse(text, options);
                Xml.Schema.Linq.XTypedElement rootObj =
                        Xml.Schema.Linq.XTypedServices.ToXTypedElement(
                                xd.doc.Root,
                                FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance
                                                                      );
                if ((rootObj == null)) {
                    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
                }
                xd.rootObject = rootObj;
                return xd;
            }

            public virtual void Save(string fileName) {
                // Writes the whole stored document, including any nodes outside the root element.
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
