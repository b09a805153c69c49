/*
 * M95 exposes one XML element as a typed object whose properties read and write child elements by
 * qualified name, all in one shared schema namespace. Text values go through the built-in XML
 * Schema string datatype, and AlleResepter and Samtykke come back as CS objects. A static
 * constructor builds a name-to-type map and a sequence content model once for all instances, and
 * the IXMetaData members hand them to the typing library. Conversion, loading, parsing, saving and
 * cloning all call FmTypedServices, and every path that needs a type manager uses the same
 * LinqToXsdTypeManager instance.
 */
namespace dordetor.xmlstds.eresept.m95._2008_10_03
{
    
    
    public class M95 : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Cached list view behind RefNr. The getter creates it on first read, and assigning null
        /// to RefNr resets it so the next read builds a new view.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XSimpleList<string> RefNrField;
        
        /// <summary>
        /// Shared by all instances and filled once by the static constructor. It maps each child
        /// element name to the CLR type of its content.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Explicit cast from an untyped element. It passes the same type manager as the
        /// IXMetaData.TypeManager property, so a cast instance and a loaded instance resolve types
        /// the same way.
        /// </summary>
        public static explicit operator M95(global::System.Xml.Linq.XElement xe) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<M95>(
                xe, 
                global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Order matters here: the dictionary must exist before BuildElementDictionary adds to it,
        /// or the first Add would hit a null field and throw.
        /// </summary>
        static M95() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // A sequence model: the four child names are expected in this order, Fnr,
            // AlleResepter, RefNr, Samtykke, matching the dictionary entries.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m95/2008-10-03")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("AlleResepter", "http://www.kith.no/xmlstds/eresept/m95/2008-10-03")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m95/2008-10-03")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m95/2008-10-03"))});
        }
        
        public M95() {
        }
        
        public string Fnr {
            get {
                // Reads the Fnr child element and converts its text with the built-in string
                // datatype.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(
                    GetElement(global::System.Xml.Linq.XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m95/2008-10-03")), 
                    global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes value as the Fnr child element, using the same string datatype as the
                // getter.
                SetElement(global::System.Xml.Linq.XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m95/2008-10-03"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public global::FM.Common.DataModel.Stds.CS AlleResepter {
            get {
                // The child element is returned through an explicit cast to CS.
                return ((global::FM.Common.DataModel.Stds.CS)(GetElement(global::System.Xml.Linq.XName.Get("AlleResepter", "http://www.kith.no/xmlstds/eresept/m95/2008-10-03"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("AlleResepter", "http://www.kith.no/xmlstds/eresept/m95/2008-10-03"), value);
            }
        }
        
        public global::System.Collections.Generic.IList<string> RefNr {
            get {
                // The view is built lazily and then reused, so later reads return the same list
                // object, and changes to it go to the RefNr elements of this instance.
                if ((this.RefNrField == null)) {
                    this.RefNrField = new global::Xml.Schema.Linq.XSimpleList<string>(
                        this, 
                        global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype, 
                        global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m95/2008-10-03"));
                }
                return this.RefNrField;
            }
            set {
                // A null assignment only drops the cached view here. The next read of RefNr
                // creates a fresh one.
                if ((value == null)) {
                    this.RefNrField = null;
                    return;
                }
                if ((this.RefNrField == null)) {
                    // With no cached view yet, Initialize builds one from this element, the string
                    // datatype, the given items and the RefNr name.
                    this.RefNrField = global::Xml.Schema.Linq.XSimpleList<string>.Initialize(
                        this, 
                        global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype, 
                        value, 
                        global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m95/2008-10-03"));
                }
                else {
                    // With a view already cached, SetList loads the new items into that same view,
                    // so callers holding the old list reference keep seeing the current contents.
                    global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<string>(this.RefNrField, value);
                }
            }
        }
        
        public global::FM.Common.DataModel.Stds.CS Samtykke {
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(GetElement(global::System.Xml.Linq.XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m95/2008-10-03"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m95/2008-10-03"), value);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Returns the static map filled by BuildElementDictionary, not a per-instance
                // copy.
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The qualified name of the M95 element itself, in the same namespace as its
                // children.
                return global::System.Xml.Linq.XName.Get("M95", "http://www.kith.no/xmlstds/eresept/m95/2008-10-03");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Marks this type as standing for a global element of the schema.
                return global::Xml.Schema.Linq.SchemaOrigin.GlobalElement;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // Same type manager instance as the explicit conversion operator and
                // FmTypedServices calls use.
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Serialize the in-memory representation of the typed class to the specified file. Before serializing,
        ///it syncs the tree so that non-typed tree and 
        ///typed XML classes are in sync.
        /// </summary>
        public void Save(string xmlFile) {
            // Hands the underlying untyped tree to FmTypedServices.Save. The file, TextWriter and
            // XmlWriter overloads differ only in their target.
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        ///Serialize the in-memory representation of the typed class to the specified textWriter. Before serializing,
        ///it syncs the tree so that non-typed tree and 
        ///typed XML classes are in sync.
        /// </summary>
        public void Save(global::System.IO.TextWriter tw) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        ///Serialize the in-memory representation of the typed class to the specified xmlWriter. Before serializing,
        ///it syncs the tree so that non-typed tree and 
        ///typed XML classes are in sync.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        ///Deserialize an xml file and build an in-memory typed tree. If there is any invalid
        ///XML found, this will throw an exception.
        /// </summary>
        public static M95 Load(string xmlFile) {
            // Generic load bound to M95, so the result comes back already typed as M95.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M95>(xmlFile);
        }
        
        /// <summary>
        ///Deserialize an xml file and build an in-memory typed tree. If there is any invalid
        ///XML found, this will throw an exception.
        /// </summary>
        public static M95 Load(global::System.IO.TextReader xmlFile) {
            // Same as the file overload, but reads from an open TextReader.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M95>(xmlFile);
        }
        
        /// <summary>
        ///Deserialize an xml string and build an in-memory typed tree.
        /// </summary>
        public static M95 Parse(string xml) {
            // Parses XML from a string in memory rather than from a file or reader.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<M95>(xml);
        }
        
        /// <summary>
        ///Clones the object, so that any updates on cloned will have no impact on the original tree.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // Passes M95 as the type argument so the copy comes back as an M95 instance.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<M95>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor. Dictionary.Add throws on a duplicate key, so
        /// each name appears once, and RefNr maps to string because each list item is a string.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m95/2008-10-03"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("AlleResepter", "http://www.kith.no/xmlstds/eresept/m95/2008-10-03"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m95/2008-10-03"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m95/2008-10-03"), typeof(global::FM.Common.DataModel.Stds.CS));
        }
        
        /// <summary>
        /// Returns the shared sequence model built in the static constructor.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
