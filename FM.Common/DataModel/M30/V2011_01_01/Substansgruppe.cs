using XName = System.Xml.Linq.XName;

namespace FM.Common.DataModel.M30.V2011_01_01 {
    
    
    /// <summary>
    ///  A local type declaration. Object model based on &lt;xs:complexType&gt; element in
    /// M30_2011-01-01.xsd. ///  Local type declaration ///
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xml.Schema.Linq", "4.0.0.0")]
    public class Substansgruppe : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Created lazily by the Substans getter, and reset to null when the property is set to
        /// null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<Substans> SubstansField;

        /// <summary>
        /// One static table per class. Base-class entries are not inherited through it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Initializes a new instance of the Substansgruppe class that can be added as a child to an XML tree.
        /// </summary>
        public Substansgruppe() {
        }
        
        /// <summary>
        /// Casts the element to a new Substansgruppe instance.
        /// </summary>
        /// <param name="xe">
        /// The XElement to be cast.
        /// </param>
        /// <returns>
        /// Returns the instance of Substansgruppe.
        /// </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static explicit operator Substansgruppe(global::System.Xml.Linq.XElement xe) {
            // The cast binds a typed wrapper to an existing XElement. Changes made through the
            // wrapper affect that tree.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Substansgruppe>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Gets or sets the value of the element.
        /// </summary>
        public string Navn {
            // Navn is read with the xs:string datatype, so the text is returned without type
            // conversion.
            get {
                global::System.Xml.Linq.XElement element = base.GetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writing uses the same string datatype as reading, so a value written and read
                // back comes out the same.
                base.SetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets the Substans element.
        /// </summary>
        public global::System.Collections.Generic.IList<Substans> Substans {
            // Each call returns the same cached list while the field is set. The list is a live
            // view of the Substans children, not a copy.
            get {
                // The wrapper is built on first access, so instances that never touch Substans
                // carry no list object.
                if ((this.SubstansField == null)) {
                    this.SubstansField = new global::Xml.Schema.Linq.XTypedList<Substans>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.SubstansField;
            }
            set {
                // Setting null drops only the cached wrapper reference.
                if ((value == null)) {
                    this.SubstansField = null;
                }
                else {
                    if ((this.SubstansField == null)) {
                        // Initialize builds the wrapper and fills it from the given collection in
                        // one step.
                        this.SubstansField = global::Xml.Schema.Linq.XTypedList<Substans>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else {
                        // An existing wrapper is reused. Its contents are replaced with the items
                        // from the new value.
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.SubstansField, value);
                    }
                }
            }
        }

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
                // The name must match the complexType in the schema for the library's type lookup
                // to work.
                return XName.Get("Substansgruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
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
            // Serializes the untyped tree, including any children added outside the typed
            // properties.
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
                // Fragment origin is reported here. The Oppf classes and their base report
                // LocalElement.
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
        /// Loads an Substansgruppe instance from a file.
        /// </summary>
        /// <param name="xmlFile">
        /// Name of file.
        /// </param>
        /// <returns>
        /// An Substansgruppe instance for data in the file.
        /// </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static Substansgruppe Load(string xmlFile) {
            // The root element in the file must fit Substansgruppe for the typed properties to
            // find their children.
            return global::Xml.Schema.Linq.XTypedServices.Load<Substansgruppe>(xmlFile);
        }

        /// <summary>
        /// Loads an Substansgruppe instance from a TextReader.
        /// </summary>
        /// <param name="xmlFile">
        /// TextReader data source.
        /// </param>
        /// <returns>
        /// An Substansgruppe instance for data in the TextReader.
        /// </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static Substansgruppe Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Substansgruppe>(xmlFile);
        }
        
        /// <summary>
        /// Parses an Substansgruppe instance from a string containing XML.
        /// </summary>
        /// <param name="xml">
        /// XML instance source.
        /// </param>
        /// <returns>
        /// An Substansgruppe instance for data in the xml string.
        /// </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static Substansgruppe Parse(string xml) {
            // The string must hold one well-formed root element.
            return global::Xml.Schema.Linq.XTypedServices.Parse<Substansgruppe>(xml);
        }
        
        /// <summary>
        /// Creates a new copy of the instance.
        /// </summary>
        /// <returns>
        /// An Substansgruppe instance.
        /// </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // The clone is typed as Substansgruppe. The cached Substans list is not carried into
            // the copy's field; the copy builds its own list when it is first accessed.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Substansgruppe>(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private static void BuildElementDictionary() {
            // Navn maps to string because it holds simple text, not a typed wrapper.
            localElementDictionary.Add(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            // Substans may repeat, but its key appears only once here. A second Add with the same
            // name would throw.
            localElementDictionary.Add(XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(Substans));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        static Substansgruppe() {
            // This must run before BuildElementDictionary fills the dictionary.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // The order Navn then Substans is the order in which SetElement and the list insert
            // children.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
    }
}
