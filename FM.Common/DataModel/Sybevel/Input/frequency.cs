namespace FM.Common.DataModel.Sybevel.Input {
    using VALMEBEX = global::FM;
    /// <summary>
    /// There are no comments for frequency in the schema.
    /// </summary>
    public class frequency : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Casting an XElement binds it to this typed class through the shared type manager; the
        /// element name must match the schema name below or the conversion will not produce a
        /// frequency.
        /// </summary>
        public static explicit operator frequency(System.Xml.Linq.XElement xe) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<frequency>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }
        
        /// <summary>
        /// Creates an element with no text content; TypedValue is only meaningful after a value is
        /// set or the element is loaded.
        /// </summary>
        public frequency() {
        }
        
        /// <summary>
        /// Stores the given text as the element's content through the xs:string datatype, so the
        /// string is written as the element body.
        /// </summary>
        public frequency(string content) {
            this.TypedValue = content;
        }
        
        /// <summary>
        /// There are no comments for Body of the xs:string schema type.
        /// </summary>
        public string TypedValue {
            get {
                // The element text is read through the built-in xs:string datatype, so any string
                // content comes back unchanged in type; no numeric or code validation is applied
                // here.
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
                // The namespace must stay exactly as written, because loading and casting match
                // elements by this qualified name.
                return System.Xml.Linq.XName.Get("frequency", "http://www.sybevel.no/epjloeftet/input/2012/10/10");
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
            // Only the underlying XElement is written; the typed wrapper adds nothing to the
            // output.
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
        public static frequency Load(string xmlFile) {
            // Load, Load from a reader and Parse all return a new frequency that owns a freshly
            // read tree, not one attached to an existing document.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<frequency>(xmlFile);
        }
        
        /// <summary>
        /// Loads an XML tree from a TextReader, creating a typed in-memory representation.
        /// </summary>
        /// <param name="xmlFile">The TextReader from which to read.</param>
        /// <returns>a new typed element</returns>
        public static frequency Load(System.IO.TextReader xmlFile) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<frequency>(xmlFile);
        }
        
        /// <summary>
        /// Parses an element from a string containing XML.
        /// </summary>
        /// <param name="xml">The string to parse.</param>
        /// <returns>a new typed element</returns>
        public static frequency Parse(string xml) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<frequency>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The clone is a separate typed element, so changes to it do not reach this instance.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<frequency>(this);
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // The default content model fits a simple text element that has no child elements to
            // order.
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
