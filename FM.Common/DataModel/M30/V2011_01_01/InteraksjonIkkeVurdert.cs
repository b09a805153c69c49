using XName = System.Xml.Linq.XName;

namespace FM.Common.DataModel.M30.V2011_01_01 {
    
    
    /// <summary>
    ///  A local element declaration. Object model based on &lt;xs:element&gt; element in
    /// M30_2011-01-01.xsd. ///  Local element declaration ///
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xml.Schema.Linq", "4.0.0.0")]
    public class InteraksjonIkkeVurdert : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by every instance and filled once by the static constructor. It maps each child
        /// element name to the CLR type used to wrap it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

        /// <summary>
        /// Holds the schema order of the children. It is built in the static constructor after the
        /// element dictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Initializes a new instance of the InteraksjonIkkeVurdert class that can be added as a child to an XML tree.
        /// </summary>
        public InteraksjonIkkeVurdert() {
        }
        
        /// <summary>
        /// Casts the element to a new InteraksjonIkkeVurdert instance.
        /// </summary>
        /// <param name="xe">
        /// The XElement to be cast.
        /// </param>
        /// <returns>
        /// Returns the instance of InteraksjonIkkeVurdert.
        /// </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static explicit operator InteraksjonIkkeVurdert(global::System.Xml.Linq.XElement xe) {
            // The type manager from the MsgHead namespace is passed so that nested elements
            // resolve to the typed classes registered there. Every class in this set uses the same
            // instance.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<InteraksjonIkkeVurdert>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Gets the Atc element.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CV Atc {
            // The name and namespace must match the schema exactly. An element with the same local
            // name in another namespace is not found.
            get {
                // The namespace is the M30 one. Atc is not taken from the forskrivning namespace
                // used by the Oppf classes.
                global::System.Xml.Linq.XElement element = base.GetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                return ((global::FM.Common.DataModel.Stds.CV)(element));
            }
            set {
                // The content model decides where SetElement places the element among its
                // siblings.
                base.SetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }

        /// <summary>
        /// Read by the library through IXMetaData when it wraps untyped child elements.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // This name is the one used for lookup. Renaming the class does not change it.
                return XName.Get("InteraksjonIkkeVurdert", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        /// <summary>
        /// Serializes the current object to a file.
        /// </summary>
        /// <param name="xmlFile">
        /// Name of file to be written to.
        /// </param>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Save(string xmlFile) {
            // The underlying untyped XElement is written, so the output is exactly the current XML
            // tree.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Serializes the current object to a TextWriter.
        /// </summary>
        /// <param name="tw">
        /// TextWriter to be written to.
        /// </param>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Serializes the current object to an XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">
        /// XmlWriter to be written to.
        /// </param>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Fragment marks this type as coming from a local element declaration rather than
                // a global one.
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Loads an InteraksjonIkkeVurdert instance from a file.
        /// </summary>
        /// <param name="xmlFile">
        /// Name of file.
        /// </param>
        /// <returns>
        /// An InteraksjonIkkeVurdert instance for data in the file.
        /// </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static InteraksjonIkkeVurdert Load(string xmlFile) {
            // The generic argument sets the wrapper type. The root element is still the one read
            // from the file.
            return global::Xml.Schema.Linq.XTypedServices.Load<InteraksjonIkkeVurdert>(xmlFile);
        }

        /// <summary>
        /// Loads an InteraksjonIkkeVurdert instance from a TextReader.
        /// </summary>
        /// <param name="xmlFile">
        /// TextReader data source.
        /// </param>
        /// <returns>
        /// An InteraksjonIkkeVurdert instance for data in the TextReader.
        /// </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static InteraksjonIkkeVurdert Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<InteraksjonIkkeVurdert>(xmlFile);
        }
        
        /// <summary>
        /// Parses an InteraksjonIkkeVurdert instance from a string containing XML.
        /// </summary>
        /// <param name="xml">
        /// XML instance source.
        /// </param>
        /// <returns>
        /// An InteraksjonIkkeVurdert instance for data in the xml string.
        /// </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static InteraksjonIkkeVurdert Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<InteraksjonIkkeVurdert>(xml);
        }
        
        /// <summary>
        /// Creates a new copy of the instance.
        /// </summary>
        /// <returns>
        /// An InteraksjonIkkeVurdert instance.
        /// </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // The copy is a new typed wrapper of the same class, so callers can cast the result
            // back to InteraksjonIkkeVurdert.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<InteraksjonIkkeVurdert>(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private static void BuildElementDictionary() {
            // Dictionary.Add throws on a duplicate key, so each name may appear only once.
            localElementDictionary.Add(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.Stds.CV));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        static InteraksjonIkkeVurdert() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // calls Add on it. Reversing these steps throws a NullReferenceException.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // A one-item sequence: Atc is the only child element that this class knows by name.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
    }
}
