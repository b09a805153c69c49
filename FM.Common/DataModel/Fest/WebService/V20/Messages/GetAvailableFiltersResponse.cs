/*
 * Represents a response element that carries a repeating list of Filter children and an
 * unqualified empty attribute. As with Filter, the static constructor builds a shared name-to-type
 * dictionary and a one-entry content model once. That dictionary maps the Filter name to the
 * Filter class, so list items come back as Filter wrappers. The Filter property lazily creates an
 * XTypedList bound to this element, so adding to or removing from the list edits the underlying
 * XML. Save, Load and Parse move the whole element between files, text readers and writers, XML
 * writers and strings through FmTypedServices.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.Fest.WebService.V20.Messages {
    using VALMEBEX = global::FM;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// GetAvailableFiltersResponse
    /// </summary>
    public class GetAvailableFiltersResponse : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Per-instance cached list view; it stays null until Filter is first read or is set to a
        /// non-null value, and it is reset to null when Filter is assigned null.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Filter> FilterField;
        
        /// <summary>
        /// Static and shared by every response instance, filled once in the static constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence model with the single Filter entry; the runtime uses it when it places
        /// children.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Creates a new GetAvailableFiltersResponse instance.
        /// </summary>
        /// <param name="xe">The underlying Xml.Linq.XElement object.</param>
        public static explicit operator GetAvailableFiltersResponse(global::System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement through FmTypedServices, using the same MsgHead type
            // manager that TypeManager returns.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<GetAvailableFiltersResponse>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static GetAvailableFiltersResponse() {
            // This line must run before BuildElementDictionary, which only calls Add on the field.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Filter", "http://slv.no/fest/2.0/messages"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the GetAvailableFiltersResponse class.
        /// </summary>
        public GetAvailableFiltersResponse() {
        }
        
        /// <summary>
        /// Gets or sets the Filter element.
        /// </summary>
        public System.Collections.Generic.IList<Filter> Filter {
            get {
                // Lazy creation binds the list to this element and the Filter name; on an element
                // with no Filter children, the getter returns an empty list rather than null.
                if ((this.FilterField == null)) {
                    this.FilterField = new Xml.Schema.Linq.XTypedList<Filter>(((Xml.Schema.Linq.XTypedElement)(this)), ((Xml.Schema.Linq.ILinqToXsdTypeManager)(global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)), System.Xml.Linq.XName.Get("Filter", "http://slv.no/fest/2.0/messages"));
                }
                return this.FilterField;
            }
            set {
                // A null assignment only clears the cached view here; no call in this setter
                // touches the existing Filter children in the XML.
                if ((value == null)) {
                    this.FilterField = null;
                }
                else {
                    if ((this.FilterField == null)) {
                        // With no cached view, Initialize builds a new list bound to this element
                        // and loads it with the supplied items.
                        this.FilterField = Xml.Schema.Linq.XTypedList<Filter>.Initialize(((Xml.Schema.Linq.XTypedElement)(this)), ((Xml.Schema.Linq.ILinqToXsdTypeManager)(global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)), value, System.Xml.Linq.XName.Get("Filter", "http://slv.no/fest/2.0/messages"));
                    }
                    else {
                        // With a cached view, SetList replaces the view's contents with value, and
                        // FilterField keeps pointing at the same list object.
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<Filter>(this.FilterField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the empty attribute.
        /// </summary>
        public string empty {
            get {
                // The attribute name has an empty namespace, so it matches only an unqualified
                // empty attribute. Its value goes through the AnyAtomicType datatype and comes
                // back as a string.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.Attribute(System.Xml.Linq.XName.Get("empty", "")), ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyAtomicType))).Datatype);
            }
            set {
                // Writes with the same datatype the getter parses with.
                this.SetAttribute(System.Xml.Linq.XName.Get("empty", ""), value, ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyAtomicType))).Datatype);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The qualified name the runtime matches against a root element to pick this
                // class.
                return System.Xml.Linq.XName.Get("GetAvailableFiltersResponse", "http://slv.no/fest/2.0/messages");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Element origin marks this as a top-level element, in contrast to the Fragment
                // origin of Filter and M30Versjon.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        
        /// <summary>
        /// Serializes the XTypedElement element to file.
        /// </summary>
        /// <param name="xmlFile">A string containing the file path.</param>
        public void Save(string xmlFile) {
            // Saves Untyped, the underlying XElement, so edits made through properties or the
            // Filter list are written out.
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Serializes the XTypedElement to file.
        /// </summary>
        /// <param name="tw">A TextWriter.</param>
        public void Save(System.IO.TextWriter tw) {
            // Same as the file overload, but writes through the caller's TextWriter.
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Serializes the XTypedElement to file.
        /// </summary>
        /// <param name="xmlWriter">A XmlWriter.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            // Writes Untyped into the caller's XmlWriter.
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Deserializes the XTypedElement from file.
        /// </summary>
        /// <param name="xmlFile">A string containing the file path.</param>
        public static GetAvailableFiltersResponse Load(string xmlFile) {
            // Reads the file and returns the root wrapped as this class, through the
            // single-type-argument Load.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<GetAvailableFiltersResponse>(xmlFile);
        }
        
        /// <summary>
        /// Deserializes the XTypedElement from a TextReader.
        /// </summary>
        /// <param name="xmlFile">A TextReader.</param>
        public static GetAvailableFiltersResponse Load(System.IO.TextReader xmlFile) {
            // Same as the file overload, but reads from the given TextReader.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<GetAvailableFiltersResponse>(xmlFile);
        }
        
        /// <summary>
        /// Deserializes xml markup from file into an XTypedElement object.
        /// </summary>
        /// <param name="xml">A string containing the XML markup to be parsed.</param>
        public static GetAvailableFiltersResponse Parse(string xml) {
            // Parses an XML string into a typed instance; malformed markup surfaces from the parse
            // call.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<GetAvailableFiltersResponse>(xml);
        }
        
        /// <summary>
        /// Creates a new GetAvailableFiltersResponse instance and assigns its inner content.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Cloning is delegated to FmTypedServices.CloneXTypedElement, typed to this class.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<GetAvailableFiltersResponse>(this);
        }
        
        private static void BuildElementDictionary() {
            // Registering Filter here makes children named Filter come back as Filter objects in
            // the list.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Filter", "http://slv.no/fest/2.0/messages"), typeof(Filter));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the shared one-entry sequence model.
            return contentModel;
        }
    }
}
#pragma warning restore 1591
