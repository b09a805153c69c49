namespace FM.Common.DataModel.Sybevel.Input {
    using VALMEBEX = global::FM;
    /// <summary>
    /// %Default global element declaration
    /// </summary>
    public class epjId : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Casting binds an existing XElement to epjId through the shared type manager; the element
        /// must carry the qualified name given in SchemaName.
        /// </summary>
        public static explicit operator epjId(System.Xml.Linq.XElement xe) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<epjId>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }
        
        /// <summary>
        /// Creates an empty element; TypedValue has no content until it is set or the element is
        /// loaded.
        /// </summary>
        public epjId() {
        }
        
        /// <summary>
        /// The record id is kept as plain text, so leading zeros or letters are preserved exactly
        /// as given.
        /// </summary>
        public epjId(string content) {
            this.TypedValue = content;
        }
        
        /// <summary>
        /// %Default global element declaration
        /// </summary>
        public string TypedValue {
            get {
                // Parsed as xs:string, so the id is never converted to a number and no format
                // check is made here.
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.Untyped, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetValue(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets the name of the XSD element.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // This qualified name is the key used when loading and casting, so the namespace
                // text must not change.
                return System.Xml.Linq.XName.Get("epjId", "http://www.sybevel.no/epjloeftet/input/2012/10/10");
            }
        }
        
        /// <summary>
        /// Gets the origin of the XSD element's type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Get a reference to the type system.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves the content of an element to a specified file.
        /// </summary>
        /// <param name="xmlFile">The name and path to the file to which to save.</param>
        public void Save(string xmlFile) {
            // Saves only the underlying XElement, together with whatever tree it belongs to.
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
        public static epjId Load(string xmlFile) {
            // Each Load or Parse returns a new epjId built from freshly read XML.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<epjId>(xmlFile);
        }
        
        /// <summary>
        /// Loads an XML tree from a TextReader, creating a typed in-memory representation.
        /// </summary>
        /// <param name="xmlFile">The TextReader from which to read.</param>
        /// <returns>a new typed element</returns>
        public static epjId Load(System.IO.TextReader xmlFile) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<epjId>(xmlFile);
        }
        
        /// <summary>
        /// Parses an element from a string containing XML.
        /// </summary>
        /// <param name="xml">The string to parse.</param>
        /// <returns>a new typed element</returns>
        public static epjId Parse(string xml) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<epjId>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Returns an independent copy, so edits to the copy leave this element untouched.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<epjId>(this);
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // A simple text element has no children, so the default content model is sufficient.
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
