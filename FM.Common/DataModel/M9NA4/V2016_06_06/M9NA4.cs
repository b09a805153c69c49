/*
 * Wraps an XML element in the M9NA4 2016-06-06 namespace as a typed object. It exposes six single
 * child elements and two repeating child lists, Egenandel and Utlevering. Every read and write
 * goes through the underlying element, so the typed view and the XML tree stay the same data. A
 * static constructor builds a shared map from element name to type and a sequence content model
 * once per process, and the IXMetaData members hand these to the LinqToXsd runtime. Loading,
 * parsing, saving, cloning and casting are delegated to FmTypedServices, each time with the same
 * MsgHead type manager instance.
 */
namespace FM.Common.DataModel.M9NA4.V2016_06_06 {
    using VALMEBEX = global::FM;
    /// <summary>
    /// There are no comments for M9NA4 in the schema.
    /// </summary>
    public class M9NA4 : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list view over the Egenandel children. It stays null until the property is first
        /// read or set to a non-null value, and assigning null resets it to null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Egenandel> EgenandelField;
        
        /// <summary>
        /// Cached list view over the Utlevering children. It follows the same null and lazy rules
        /// as EgenandelField.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Utlevering> UtleveringField;
        
        /// <summary>
        /// Shared by every instance and filled once by the static constructor. It maps each of the
        /// eight child element names to the CLR type used for that child.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        /// <summary>
        /// Sequence model of the eight child names, held once for the whole type and returned by
        /// GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement through FmTypedServices using the shared type manager. What
        /// happens for an element of another name is decided inside that call.
        /// </summary>
        public static explicit operator M9NA4(System.Xml.Linq.XElement xe) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<M9NA4>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }
        
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary runs, because that method
        /// only calls Add on it. Dictionary.Add throws on a repeated key, so each name may be
        /// listed only once.
        /// </summary>
        static M9NA4() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The order of the entries in this array is the order in which the sequence model
            // expects the child elements: ReseptId first and Utlevering last.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("BytteresRekvirent", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"))});
        }
        
        /// <summary>
        /// Creates an element with no children; a child appears only after its property is set.
        /// </summary>
        public M9NA4() {
        }
        
        /// <summary>
        /// Unik identifikator for resepten
        /// </summary>
        public string ReseptId {
            // Finds the ReseptId child and converts its text through the built-in xs:string
            // datatype.
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes ReseptId through the same xs:string datatype that the getter reads with,
                // so the two stay symmetric.
                base.SetElement(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Status
        /// </summary>
        public VALMEBEX.Common.DataModel.Stds.CS Status {
            // Casts whatever GetElement returns to CS. A null result passes through as null, while
            // an object of another type makes the cast throw InvalidCastException.
            get {
                return ((VALMEBEX.Common.DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"))));
            }
            set {
                // Passes the CS object to the base class without a datatype, unlike the
                // string-valued ReseptId setter.
                base.SetElement(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value);
            }
        }
        
        /// <summary>
        /// Same get and set pattern as Status, with the child typed as CV.
        /// </summary>
        public VALMEBEX.Common.DataModel.Stds.CV RefKode {
            get {
                return ((VALMEBEX.Common.DataModel.Stds.CV)(base.GetElement(System.Xml.Linq.XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value);
            }
        }
        
        /// <summary>
        /// Same pattern again, with the child typed as Ident from Felleskomponent V1.
        /// </summary>
        public VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident InstitusjonsID {
            get {
                return ((VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident)(base.GetElement(System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value);
            }
        }
        
        /// <summary>
        /// Uses CS like Status does, so both of these names map to the same type in
        /// localElementDictionary.
        /// </summary>
        public VALMEBEX.Common.DataModel.Stds.CS BytteresRekvirent {
            get {
                return ((VALMEBEX.Common.DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("BytteresRekvirent", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("BytteresRekvirent", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value);
            }
        }
        
        /// <summary>
        /// Same pattern as RefKode, with the child typed as CV.
        /// </summary>
        public VALMEBEX.Common.DataModel.Stds.CV Kortdose {
            get {
                return ((VALMEBEX.Common.DataModel.Stds.CV)(base.GetElement(System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value);
            }
        }
        
        public System.Collections.Generic.IList<Egenandel> Egenandel {
            get {
                // The list is created on first read and bound to this element and the Egenandel
                // name. Later reads return the same wrapper object.
                if ((this.EgenandelField == null)) {
                    this.EgenandelField = new Xml.Schema.Linq.XTypedList<Egenandel>(
                    this, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)), System.Xml.Linq.XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
                }
                return this.EgenandelField;
            }
            set {
                // A null assignment only drops the cached wrapper; this branch does not touch any
                // XML child. The next read builds a new wrapper over this element.
                if ((value == null)) {
                    this.EgenandelField = null;
                    return;
                }
                if ((this.EgenandelField == null)) {
                    // With no wrapper cached yet, a new list is built from the supplied items
                    // through XTypedList.Initialize.
                    this.EgenandelField = Xml.Schema.Linq.XTypedList<Egenandel>.Initialize(
                        this, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)), value, System.Xml.Linq.XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
                    return;
                }
                // With a wrapper already cached, its contents are replaced from value through
                // SetList, and the same list object is kept.
                VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.EgenandelField, value);
            }
        }
        
        public System.Collections.Generic.IList<Utlevering> Utlevering {
            get {
                // Same lazy creation as Egenandel, bound to the Utlevering name instead.
                if ((this.UtleveringField == null)) {
                    this.UtleveringField = new Xml.Schema.Linq.XTypedList<Utlevering>(
                    this, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)), System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
                }
                return this.UtleveringField;
            }
            set {
                // As with Egenandel, null resets only the cached wrapper.
                if ((value == null)) {
                    this.UtleveringField = null;
                    return;
                }
                if ((this.UtleveringField == null)) {
                    // First non-null assignment builds the Utlevering wrapper from the supplied
                    // items.
                    this.UtleveringField = Xml.Schema.Linq.XTypedList<Utlevering>.Initialize(
                        this, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)), value, System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
                    return;
                }
                // Later assignments refill the existing Utlevering wrapper through SetList.
                VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.UtleveringField, value);
            }
        }
        
        /// <summary>
        /// Gets the defined local elements.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Returns the shared static dictionary itself rather than a copy, so any change
                // made through it is seen by every M9NA4 instance.
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Gets the name of the XSD element.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Name of the root element this class represents, in the same namespace as its
                // children.
                return System.Xml.Linq.XName.Get("M9NA4", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06");
            }
        }
        
        /// <summary>
        /// Gets the origin of the XSD element's type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Marks the type as coming from an element declaration, as opposed to a named
                // schema type.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Get a reference to the type system.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // The same type manager instance that the cast operator, the lists and the loaders
                // use.
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves the content of an element to a specified file.
        /// </summary>
        /// <param name="xmlFile">The name and path to the file to which to save.</param>
        public void Save(string xmlFile) {
            // Saves the element held in Untyped; the TextWriter and XmlWriter overloads below do
            // the same with another target.
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Saves the content of an element to a specified TextWriter.
        /// </summary>
        /// <param name="tw">The TextWriter to which to save the content of this element.</param>
        /// <remarks>
        /// If this element is a child element, it is saved with its parent element, and all of its parent elements.
        /// If this element is a parent element, it is saved with all of its child nodes.
        /// </remarks>
        public void Save(System.IO.TextWriter tw) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Saves the entire content of an element to a specified XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to which to save the content of this element.</param>
        /// <remarks>
        /// If this element is a child element, it is saved with all of its parent elements.
        /// If this element is a parent element, it is saved with all of its child nodes.
        /// </remarks>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads an XML tree from a file, creating a typed in-memory representation.
        /// </summary>
        /// <param name="xmlFile">The name of the file.</param>
        /// <returns>a new typed element</returns>
        public static M9NA4 Load(string xmlFile) {
            // Load reads from a file path; the overload that follows takes a TextReader. Both
            // return a new M9NA4 built through FmTypedServices.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M9NA4>(xmlFile);
        }
        
        /// <summary>
        /// Loads an XML tree from a TextReader, creating a typed in-memory representation.
        /// </summary>
        /// <param name="xmlFile">The TextReader from which to read.</param>
        /// <returns>a new typed element</returns>
        public static M9NA4 Load(System.IO.TextReader xmlFile) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M9NA4>(xmlFile);
        }
        
        /// <summary>
        /// Parses an element from a string containing XML.
        /// </summary>
        /// <param name="xml">The string to parse.</param>
        /// <returns>a new typed element</returns>
        public static M9NA4 Parse(string xml) {
            // Builds a new M9NA4 from an XML string through FmTypedServices.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<M9NA4>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The copy is made by FmTypedServices using M9NA4 as the type argument, so the result
            // can be cast back to M9NA4.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<M9NA4>(this);
        }
        
        private static void BuildElementDictionary() {
            // Each name must match an entry in the content model. Only ReseptId maps to a plain
            // string; the others map to typed element classes, such as Egenandel mapping to
            // Egenandel.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(VALMEBEX.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(VALMEBEX.Common.DataModel.Stds.CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("BytteresRekvirent", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(VALMEBEX.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(VALMEBEX.Common.DataModel.Stds.CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(Egenandel));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(Utlevering));
        }
        
        /// <summary>
        /// Returns the static sequence model, so every instance reports the same child order.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
