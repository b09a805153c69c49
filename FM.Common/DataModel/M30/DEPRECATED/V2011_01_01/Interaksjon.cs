namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01 {
    #pragma warning disable 1591
    
    
    /// <summary>
    /// Typed wrapper for the KatInteraksjon element, holding a repeating list of OppfInteraksjon
    /// children in the m30 2011-01-01 namespace.
    /// </summary>
    public class KatInteraksjon : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<OppfInteraksjon> OppfInteraksjonField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// The cast wraps an existing element rather than copying it, so edits through the wrapper
        /// change the given XElement. Typing goes through the shared M1 type manager instance, the
        /// same one the TypeManager property returns.
        /// </summary>
        public static explicit operator KatInteraksjon(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<KatInteraksjon>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The element dictionary must be filled before any instance exists, because the library
        /// looks up child wrapper types through it while reading or typing child elements; the
        /// static constructor guarantees that, on first use of the type.
        /// </summary>
        static KatInteraksjon() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // The sequence lists the single child name, so children added through the typed list
            // are placed by this model. Adding another child here without a matching entry in
            // BuildElementDictionary would leave that child untyped.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("OppfInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="KatInteraksjon"/> class.
        /// </summary>
        public KatInteraksjon() {
        }
        
        /// <summary>
        /// An element of type OppfInteraksjon
        /// </summary>
        public global::System.Collections.Generic.IList<OppfInteraksjon> OppfInteraksjon {
            get {
                // The list wrapper is created lazily on first read and reads the live XML children
                // each time, so an element with no OppfInteraksjon children yields an empty list,
                // never null.
                if ((this.OppfInteraksjonField == null)) {
                    this.OppfInteraksjonField = new global::Xml.Schema.Linq.XTypedList<OppfInteraksjon>(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("OppfInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.OppfInteraksjonField;
            }
            // Assigning null only drops the cached list wrapper; the OppfInteraksjon elements
            // already in the XML stay in place and reappear on the next get.
            set {
                if ((value == null)) {
                    this.OppfInteraksjonField = null;
                }
                else {
                    // The first non-null assignment builds the list from the given items; later
                    // assignments replace the contents of the existing list, so references taken
                    // earlier from the getter see the new items.
                    if ((this.OppfInteraksjonField == null)) {
                        this.OppfInteraksjonField = global::Xml.Schema.Linq.XTypedList<OppfInteraksjon>.Initialize(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("OppfInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.OppfInteraksjonField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets a dictionary that maps a local element to the .NET type of its wrapper.
        /// The XName of the local element is the key of the dictionary; the wrapper type is the value.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Gets the schema element's XML qualified name.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("KatInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        /// <summary>
        /// Gets the origin of this type. In the case of a local element, this property returns the origin of the complex type where the element is declared.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:Xml.Schema.Linq.ILinqToXsdTypeManager"/> for this wrapper class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <overloads>Saves the underlying XML of the wrapper using a file or a stream.</overloads>
        /// <summary>
        /// Saves the underlying XML of the wrapper to the specified file.
        /// </summary>
        public void Save(string xmlFile) {
            // Writes the untyped XML under this wrapper, so the output reflects every edit made
            // through the typed properties and lists.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Saves the underlying XML of the wrapper to the specified TextWriter with simple formatting parameters.
        /// </summary>
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Saves the underlying XML of the wrapper to the specified XmlWriter.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <overloads>Loads the wrapper class from an XML file or a stream.</overloads>
        /// <summary>
        /// Loads the wrapper class from the specified XML file.
        /// </summary>
        public static KatInteraksjon Load(string xmlFile) {
            // Loads a document whose root must be the KatInteraksjon element to be wrapped as this
            // type.
            return global::Xml.Schema.Linq.XTypedServices.Load<KatInteraksjon>(xmlFile);
        }
        
        /// <summary>
        /// Loads the wrapper class from the specified TextReader.
        /// </summary>
        public static KatInteraksjon Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<KatInteraksjon>(xmlFile);
        }
        
        /// <summary>
        /// Loads the wrapper class from the XML string.
        /// </summary>
        public static KatInteraksjon Parse(string xml) {
            // Parsing builds the wrapper from an XML string whose root is expected to be the
            // KatInteraksjon element in the m30 namespace.
            return global::Xml.Schema.Linq.XTypedServices.Parse<KatInteraksjon>(xml);
        }
        
        /// <summary>
        /// Returns a deep copy of this XTypedElement.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // The copy is generic over this exact type, so a clone of a KatInteraksjon is again a
            // KatInteraksjon and does not share XML with the source.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<KatInteraksjon>(this);
        }
        
        /// <summary>
        /// Keys must be unique; Dictionary.Add throws on a repeated name, which would fail the
        /// static constructor and make the whole type unusable.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("OppfInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(OppfInteraksjon));
        }
        
        /// <summary>
        /// Gets the content model of this element. The content model includes information on order and multiplicity of child elements.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the static sequence built once in the static constructor; all instances
            // share it and it is never rebuilt.
            return contentModel;
        }
    }
    
    /// <summary>
    /// Typed wrapper for the Diagnose element: an identifier, a coded diagnosis, a usage text and
    /// any number of Behandling children.
    /// </summary>
    public class Diagnose : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<Behandling> BehandlingField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps the given element without copying it; changes through the wrapper are visible in
        /// the XElement.
        /// </summary>
        public static explicit operator Diagnose(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Diagnose>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Same order as in KatInteraksjon: the dictionary is built before the content model, and
        /// both are shared by all Diagnose instances.
        /// </summary>
        static Diagnose() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // Children are kept in the order Id, Diagnosekode, Bruksomrade, Behandling. Setting,
            // for example, Bruksomrade on an element that already holds Behandling inserts it
            // before Behandling rather than appending it.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Diagnosekode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Behandling", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Diagnose"/> class.
        /// </summary>
        public Diagnose() {
        }
        
        /// <summary>
        /// An element with text value of type ID
        /// </summary>
        public string Id {
            // Reads the Id child as the built-in xs:ID type, which only accepts a name that is a
            // valid NCName.
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            // Writing passes the xs:ID datatype so the value is checked on write; assigning null
            // goes through SetElement, which handles removal of the child.
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        /// An element of type CV
        /// </summary>
        public global::FM.Common.DataModel.Stds.CV Diagnosekode {
            // The cast relies on the type manager having typed the child as CV through the element
            // dictionary; a missing Diagnosekode child yields null.
            get {
                return ((global::FM.Common.DataModel.Stds.CV)(this.GetElement(global::System.Xml.Linq.XName.Get("Diagnosekode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            // The CV wrapper's element is placed as the Diagnosekode child at its position in the
            // sequence.
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Diagnosekode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        /// <summary>
        /// An element with text value of type string
        /// </summary>
        public string Bruksomrade {
            // Bruksomrade is plain xs:string, so any text is accepted unchanged.
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// An element of type Behandling
        /// </summary>
        public global::System.Collections.Generic.IList<Behandling> Behandling {
            // Lazily created, like the other typed lists; with no Behandling children it is empty,
            // not null.
            get {
                if ((this.BehandlingField == null)) {
                    this.BehandlingField = new global::Xml.Schema.Linq.XTypedList<Behandling>(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Behandling", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.BehandlingField;
            }
            // Null clears only the cached wrapper, not the Behandling elements in the XML.
            set {
                if ((value == null)) {
                    this.BehandlingField = null;
                }
                else {
                    // First assignment initializes the list from the items given; any later
                    // assignment replaces its contents in place.
                    if ((this.BehandlingField == null)) {
                        this.BehandlingField = global::Xml.Schema.Linq.XTypedList<Behandling>.Initialize(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Behandling", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.BehandlingField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets a dictionary that maps a local element to the .NET type of its wrapper.
        /// The XName of the local element is the key of the dictionary; the wrapper type is the value.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Gets the schema element's XML qualified name.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        /// <summary>
        /// Gets the origin of this type. In the case of a local element, this property returns the origin of the complex type where the element is declared.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:Xml.Schema.Linq.ILinqToXsdTypeManager"/> for this wrapper class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <overloads>Saves the underlying XML of the wrapper using a file or a stream.</overloads>
        /// <summary>
        /// Saves the underlying XML of the wrapper to the specified file.
        /// </summary>
        public void Save(string xmlFile) {
            // Saves the Diagnose subtree as it stands now, with its children in schema order.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Saves the underlying XML of the wrapper to the specified TextWriter with simple formatting parameters.
        /// </summary>
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Saves the underlying XML of the wrapper to the specified XmlWriter.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <overloads>Loads the wrapper class from an XML file or a stream.</overloads>
        /// <summary>
        /// Loads the wrapper class from the specified XML file.
        /// </summary>
        public static Diagnose Load(string xmlFile) {
            // Loads a document whose root is expected to be a Diagnose element in the m30
            // namespace.
            return global::Xml.Schema.Linq.XTypedServices.Load<Diagnose>(xmlFile);
        }
        
        /// <summary>
        /// Loads the wrapper class from the specified TextReader.
        /// </summary>
        public static Diagnose Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Diagnose>(xmlFile);
        }
        
        /// <summary>
        /// Loads the wrapper class from the XML string.
        /// </summary>
        public static Diagnose Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<Diagnose>(xml);
        }
        
        /// <summary>
        /// Returns a deep copy of this XTypedElement.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // Deep copy typed as Diagnose; the clone has its own XML tree, including its
            // Behandling children.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Diagnose>(this);
        }
        
        /// <summary>
        /// Each entry maps a child name to its wrapper or value type; Id and Bruksomrade map to
        /// string because they carry only text, while Diagnosekode and Behandling map to their
        /// typed wrappers.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Diagnosekode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Behandling", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(Behandling));
        }
        
        /// <summary>
        /// Gets the content model of this element. The content model includes information on order and multiplicity of child elements.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Shared sequence model used by the library to place Diagnose children in order.
            return contentModel;
        }
    }
    
    /// <summary>
    /// Typed wrapper for a Behandling element: a description followed by any number of
    /// Legemiddelforslag children.
    /// </summary>
    public class Behandling : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<Legemiddelforslag> LegemiddelforslagField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// No copy is made; the wrapper and the given XElement share one tree.
        /// </summary>
        public static explicit operator Behandling(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Behandling>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary adds to it, and both must be
        /// ready before any Behandling element is typed.
        /// </summary>
        static Behandling() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // Beskrivelse always comes before the Legemiddelforslag children; setting Beskrivelse
            // after proposals were added still places it first.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Legemiddelforslag", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Behandling"/> class.
        /// </summary>
        public Behandling() {
        }
        
        /// <summary>
        /// An element with text value of type string
        /// </summary>
        public string Beskrivelse {
            // A missing Beskrivelse child is passed on to ParseValue as a null element.
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// An element of type Legemiddelforslag
        /// </summary>
        public global::System.Collections.Generic.IList<Legemiddelforslag> Legemiddelforslag {
            // Reflects the live Legemiddelforslag children; creating the wrapper does not add any
            // XML.
            get {
                if ((this.LegemiddelforslagField == null)) {
                    this.LegemiddelforslagField = new global::Xml.Schema.Linq.XTypedList<Legemiddelforslag>(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Legemiddelforslag", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.LegemiddelforslagField;
            }
            // Null drops the cached wrapper only; existing proposal elements remain in the
            // document.
            set {
                if ((value == null)) {
                    this.LegemiddelforslagField = null;
                }
                else {
                    // The initial assignment wraps the items given; later ones replace the list
                    // contents, keeping earlier references to the list valid.
                    if ((this.LegemiddelforslagField == null)) {
                        this.LegemiddelforslagField = global::Xml.Schema.Linq.XTypedList<Legemiddelforslag>.Initialize(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Legemiddelforslag", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.LegemiddelforslagField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets a dictionary that maps a local element to the .NET type of its wrapper.
        /// The XName of the local element is the key of the dictionary; the wrapper type is the value.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Gets the schema element's XML qualified name.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Behandling", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        /// <summary>
        /// Gets the origin of this type. In the case of a local element, this property returns the origin of the complex type where the element is declared.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:Xml.Schema.Linq.ILinqToXsdTypeManager"/> for this wrapper class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <overloads>Saves the underlying XML of the wrapper using a file or a stream.</overloads>
        /// <summary>
        /// Saves the underlying XML of the wrapper to the specified file.
        /// </summary>
        public void Save(string xmlFile) {
            // Saves only this Behandling subtree, not any enclosing Diagnose.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Saves the underlying XML of the wrapper to the specified TextWriter with simple formatting parameters.
        /// </summary>
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Saves the underlying XML of the wrapper to the specified XmlWriter.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <overloads>Loads the wrapper class from an XML file or a stream.</overloads>
        /// <summary>
        /// Loads the wrapper class from the specified XML file.
        /// </summary>
        public static Behandling Load(string xmlFile) {
            // Loads a document whose root is expected to be a Behandling element in the m30
            // namespace.
            return global::Xml.Schema.Linq.XTypedServices.Load<Behandling>(xmlFile);
        }
        
        /// <summary>
        /// Loads the wrapper class from the specified TextReader.
        /// </summary>
        public static Behandling Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Behandling>(xmlFile);
        }
        
        /// <summary>
        /// Loads the wrapper class from the XML string.
        /// </summary>
        public static Behandling Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<Behandling>(xml);
        }
        
        /// <summary>
        /// Returns a deep copy of this XTypedElement.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // Returns an independent Behandling copy of the whole subtree, including its
            // proposals.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Behandling>(this);
        }
        
        /// <summary>
        /// Beskrivelse is text-only and maps to string; Legemiddelforslag maps to its own wrapper
        /// so list items come back typed.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Legemiddelforslag", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(Legemiddelforslag));
        }
        
        /// <summary>
        /// Gets the content model of this element. The content model includes information on order and multiplicity of child elements.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Shared sequence model that keeps Beskrivelse ahead of the proposals.
            return contentModel;
        }
    }
    #pragma warning restore 1591
}
