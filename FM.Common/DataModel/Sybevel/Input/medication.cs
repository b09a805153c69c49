namespace FM.Common.DataModel.Sybevel.Input {
    using VALMEBEX = global::FM;
    /// <summary>
    /// There are no comments for medication in the schema.
    /// </summary>
    public class medication : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Casting binds an XElement to medication through the shared type manager; this works only
        /// when the element name matches SchemaName.
        /// </summary>
        public static explicit operator medication(System.Xml.Linq.XElement xe) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<medication>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }
        
        /// <summary>
        /// Creates an empty medication element with no text until a value is assigned.
        /// </summary>
        public medication() {
        }
        
        /// <summary>
        /// The medication text is stored as the element body with the xs:string datatype.
        /// </summary>
        public medication(string content) {
            this.TypedValue = content;
        }
        
        /// <summary>
        /// There are no comments for Body of the xs:string schema type.
        /// </summary>
        public string TypedValue {
            get {
                // Read as xs:string, so the medication text comes back as written, with no lookup
                // or code validation applied.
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
                // Loading and casting match on this qualified name, so the namespace string must
                // match incoming documents exactly.
                return System.Xml.Linq.XName.Get("medication", "http://www.sybevel.no/epjloeftet/input/2012/10/10");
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
            // Writes the underlying XElement; the typed wrapper contributes no extra markup.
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
        public static medication Load(string xmlFile) {
            // Load from a file, Load from a reader and Parse each create a new medication from
            // fresh XML.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<medication>(xmlFile);
        }
        
        /// <summary>
        /// Loads an XML tree from a TextReader, creating a typed in-memory representation.
        /// </summary>
        /// <param name="xmlFile">The TextReader from which to read.</param>
        /// <returns>a new typed element</returns>
        public static medication Load(System.IO.TextReader xmlFile) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<medication>(xmlFile);
        }
        
        /// <summary>
        /// Parses an element from a string containing XML.
        /// </summary>
        /// <param name="xml">The string to parse.</param>
        /// <returns>a new typed element</returns>
        public static medication Parse(string xml) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<medication>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The copy is detached from this element, so changing one never alters the other.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<medication>(this);
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Only text content is allowed, so no ordering of child elements needs to be enforced.
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
