namespace FM.Common.DataModel.M9NA1.V2016_06_06 {
    
    
    /// <summary>
    /// Meldingstype for retting av enkel eller gruppe av resepter i etablert kundeliste hos Farmasøytisk leverandør.
    ///FM.Common XTypedObject.
    /// </summary>
    public class M9NA1 : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Created lazily by the RefNr getter and bound to this element, so list edits change the
        /// underlying XML directly.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XSimpleList<global::System.String> RefNrField;
        
        /// <summary>
        /// Shared by all instances. It maps each child element name to its CLR type for LINQ to
        /// XSD.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Gives a typed view of an existing XElement, with the same type manager as the Load
        /// methods.
        /// </summary>
        public static explicit operator M9NA1(global::System.Xml.Linq.XElement xe) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<M9NA1>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary adds to it, so these two steps
        /// must stay in this order.
        /// </summary>
        static M9NA1() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // The sequence fixes child order as IdKunde first, then the RefNr entries, so typed
            // setters put new elements in schema order.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("IdKunde", "http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06"))});
        }
        
        /// <summary>
        /// Radhode på M9NA1
        ///FM.Common XTypedElement constructor.
        /// </summary>
        public M9NA1() {
        }
        
        /// <summary>
        /// Radhode på M9NA1
        ///FM.Common Element.
        ///Namespace: http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06
        ///Component Type: LocalComplexElement
        /// </summary>
        /// <summary>
        /// Radhode på M9NA1
        ///FM.Common Typed Element.
        ///Namespace: http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06
        ///Local Element Name: IdKunde
        /// </summary>
        public global::FM.Common.DataModel.Felleskomponent.V1.Ident IdKunde {
            get {
                // Returns null when there is no IdKunde child element.
                return (global::FM.Common.DataModel.Felleskomponent.V1.Ident)this.GetElement(global::System.Xml.Linq.XName.Get("IdKunde", "http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06"));
            }
            set {
                // Setting null removes the IdKunde element.
                this.SetElement(global::System.Xml.Linq.XName.Get("IdKunde", "http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06"), value);
            }
        }
        
        /// <summary>
        /// Radhode på M9NA1
        ///FM.Common Typed Element.
        ///Namespace: http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06
        ///Local Element Name: RefNr
        /// </summary>
        public global::System.Collections.Generic.IList<global::System.String> RefNr {
            get {
                if ((this.RefNrField==null)) {
                    // Each RefNr item is stored as its own RefNr child element, typed as
                    // xs:string.
                    this.RefNrField = new global::Xml.Schema.Linq.XSimpleList<global::System.String>(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype, global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06"));
                }
                return this.RefNrField;
            }
            set {
                // Setting null only drops the cached wrapper. It is not shown here that any RefNr
                // elements are removed.
                if ((value == null)) {
                    this.RefNrField = null;
                    return;
                }
                if ((this.RefNrField == null)) {
                    // On first assignment, the list is built from the given values.
                    this.RefNrField = global::Xml.Schema.Linq.XSimpleList<global::System.String>.Initialize(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype, value, global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06"));
                }
                else {
                    // When a wrapper already exists, its contents are replaced through SetList
                    // rather than by making a new wrapper.
                    global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.RefNrField, value);
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The root element name and namespace for this message; Load and Parse check the
                // root against it.
                return global::System.Xml.Linq.XName.Get("M9NA1", "http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06");
            }
        }
        
        /// <summary>
        /// Meldingstype for retting av enkel eller gruppe av resepter i etablert kundeliste hos Farmasøytisk leverandør.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // Must be the same manager that ToXTypedElement uses, or child elements will not
                // map to their typed classes.
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Save a xml Representation of object to a file.
        /// </summary>
        /// <param name="xmlFile">File name where to save the object.
        ///</param>
        public void Save(string xmlFile) {
            // Saves only this element's XML, without the document prolog that XRootNamespace
            // keeps.
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Save a xml Representation of object to a TextWriter.
        /// </summary>
        /// <param name="tw">TextWriter.
        ///</param>
        public void Save(global::System.IO.TextWriter tw) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Save a xml Representation of object to a XmlWriter
        /// </summary>
        /// <param name="xmlWriter">XmlWriter.
        ///</param>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Creates an instance of the object reading xml Representation from a file
        ///Throws exception if element in the file is not a 
        /// </summary>
        /// <param name="xmlFile">File for loading object from.
        ///<returns>Returns the loaded object.
        ///</returns>
        ///</param>
        public static M9NA1 Load(string xmlFile) {
            // Throws if the file's root is not an M9NA1.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M9NA1>(xmlFile);
        }
        
        /// <summary>
        ///Creates an instance of the object reading xml Representation from a TextReader.
        /// </summary>
        /// <param name="xmlFile">TextReader.
        ///<returns>Returns the loaded object.
        ///</returns>
        ///</param>
        public static M9NA1 Load(global::System.IO.TextReader xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M9NA1>(xmlFile);
        }
        
        /// <summary>
        ///Parse xml Representation from string into 
        /// </summary>
        /// <param name="xml">String to parse the object from.
        ///<returns>Returns the loaded object.
        ///</returns>
        ///</param>
        public static M9NA1 Parse(string xml) {
            // Parses the string and maps its root element to M9NA1.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<M9NA1>(xml);
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // Deep-copies the underlying XML, so the clone is independent of this instance.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Adding a name twice would throw ArgumentException from Dictionary.Add inside the static
        /// constructor, and the type would then be unusable.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("IdKunde", "http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06"), typeof(global::FM.Common.DataModel.Felleskomponent.V1.Ident));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06"), typeof(global::System.String));
        }

        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
