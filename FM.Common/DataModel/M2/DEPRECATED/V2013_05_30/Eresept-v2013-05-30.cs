/*
 * Soknad3a and Soknad3b are typed views over XML elements in one schema namespace, and both are
 * built on the LINQ to XSD runtime (Xml.Schema.Linq). Each class fills static metadata once, in
 * its static constructor. That metadata is a map from child element name to CLR type, plus a
 * sequence content model that lists five children in a fixed order. The runtime reads both through
 * the explicit IXMetaData members, together with the shared LinqToXsdTypeManager.Instance.
 * Instances come from Load, Parse or the explicit XElement conversion. Their properties read and
 * write child elements of the wrapped element, Save writes that element out, and Clone copies it.
 */
namespace FM.Common.DataModel.M2.DEPRECATED.V2013_05_30 {
    /// <summary>
    /// Typed wrapper whose children run in this sequence: two repeating lists (OmsoktLegemiddel and
    /// TidligereBeh), two CV-typed single elements (IngenTidlBeh and Refusjonskode) and one string
    /// element (Underterm).
    /// </summary>
    public class Soknad3a : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list wrapper for the OmsoktLegemiddel children. It stays null until the property
        /// is first read or assigned, so instances that never touch the list never allocate it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<OmsoktLegemiddel> OmsoktLegemiddelField;
        
        /// <summary>
        /// Cached list wrapper for the TidligereBeh children. It follows the same lazy,
        /// null-until-used rule as the field above.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<TidligereBeh> TidligereBehField;
        
        /// <summary>
        /// Static, so one map serves every Soknad3a instance. The static constructor fills it
        /// before any instance exists, and IXMetaData.LocalElementsDictionary hands it to the
        /// runtime, which uses it to pick the CLR type for each child element name.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Static sequence model of the five child names, in schema order. It is built once and
        /// returned by IXMetaData.GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as a Soknad3a through XTypedServices.ToXTypedElement, passing
        /// the same type manager that the rest of the class uses. The cast goes through the runtime
        /// rather than copying fields by hand.
        /// </summary>
        public static explicit operator Soknad3a(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Soknad3a>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The order of the first two statements matters. The dictionary must exist before
        /// BuildElementDictionary runs, because that method calls Add on it and would throw a
        /// NullReferenceException on a null field. The content model then lists the same five names
        /// as the dictionary, in sequence order. A child added to one list but not the other would
        /// leave the two out of step.
        /// </summary>
        static Soknad3a() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Refusjonskode", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Underterm", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))});
        }
        
        /// <summary>
        /// The getter builds the wrapper lazily, bound to this element and the OmsoktLegemiddel
        /// name. Adds, removes and enumeration then work on the matching child elements of the
        /// wrapped XML.
        /// </summary>
        public global::System.Collections.Generic.IList<OmsoktLegemiddel> OmsoktLegemiddel {
            get {
                if ((this.OmsoktLegemiddelField == null)) {
                    this.OmsoktLegemiddelField = new global::Xml.Schema.Linq.XTypedList<OmsoktLegemiddel>(this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                }
                return this.OmsoktLegemiddelField;
            }
            // The setter has three cases. Null only clears the cached wrapper field, and the next
            // get builds a fresh wrapper over the same element name. With no cached wrapper,
            // Initialize creates one from the given items. With a cached wrapper, SetList replaces
            // its contents. For example, assigning a two-item list after a read has already cached
            // the wrapper takes the SetList branch.
            set {
                if ((value == null)) {
                    this.OmsoktLegemiddelField = null;
                }
                else {
                    if ((this.OmsoktLegemiddelField == null)) {
                        this.OmsoktLegemiddelField = global::Xml.Schema.Linq.XTypedList<OmsoktLegemiddel>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.OmsoktLegemiddelField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same lazy pattern as OmsoktLegemiddel, here bound to the TidligereBeh element name, with
        /// items typed as TidligereBeh.
        /// </summary>
        public global::System.Collections.Generic.IList<TidligereBeh> TidligereBeh {
            get {
                if ((this.TidligereBehField == null)) {
                    this.TidligereBehField = new global::Xml.Schema.Linq.XTypedList<TidligereBeh>(this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                }
                return this.TidligereBehField;
            }
            // The same three cases as the OmsoktLegemiddel setter: null clears the cache, the
            // first assignment uses Initialize, and later assignments use SetList on the existing
            // wrapper.
            set {
                if ((value == null)) {
                    this.TidligereBehField = null;
                }
                else {
                    if ((this.TidligereBehField == null)) {
                        this.TidligereBehField = global::Xml.Schema.Linq.XTypedList<TidligereBeh>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.TidligereBehField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Single child element read through GetElement and cast to CV. That cast agrees with the
        /// CV type registered for IngenTidlBeh in BuildElementDictionary, so changing one without
        /// the other breaks the cast.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CV IngenTidlBeh {
            get {
                return ((global::FM.Common.DataModel.Stds.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            // SetElement writes or replaces the IngenTidlBeh child under the schema-qualified name
            // used by the getter.
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// Second CV-typed child. It uses the same GetElement-and-cast pattern as IngenTidlBeh, and
        /// the registered type must match here too.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CV Refusjonskode {
            get {
                return ((global::FM.Common.DataModel.Stds.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("Refusjonskode", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Refusjonskode", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// Simple-content child. The getter parses the element's text with the built-in xs:string
        /// datatype, and the setter writes it with that same datatype, so reads and writes agree on
        /// the value format.
        /// </summary>
        public string Underterm {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Underterm", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Underterm", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Explicit interface member, so callers reach it only through IXMetaData. It returns the
        /// shared static map built in the static constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of the element this class stands for: the local name Soknad3a in the
        /// schema namespace used by every child name above.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Soknad3a", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30");
            }
        }
        
        /// <summary>
        /// Tells the runtime that this type's metadata comes from an XML Schema definition.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.XmlSchemaLanguage;
            }
        }
        
        /// <summary>
        /// Returns the same type manager singleton that the list wrappers, the XElement conversion
        /// and the typed lookups use. That keeps type resolution consistent across all of them.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// The three Save overloads differ only in the target: a file path, a TextWriter or an
        /// XmlWriter. Each passes the wrapped untyped element to XTypedServices.Save.
        /// </summary>
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Reads XML from a path and returns it typed as Soknad3a. The TextReader overload below
        /// does the same from an open reader.
        /// </summary>
        public static Soknad3a Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Soknad3a>(xmlFile);
        }
        
        public static Soknad3a Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Soknad3a>(xmlFile);
        }
        
        /// <summary>
        /// Builds a Soknad3a from an XML string held in memory rather than a file or reader.
        /// </summary>
        public static Soknad3a Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<Soknad3a>(xml);
        }
        
        /// <summary>
        /// Overrides the base Clone so that the copy comes back typed as Soknad3a, not as a bare
        /// XTypedElement.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Soknad3a>(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this method may run only once, and it must
        /// run on the freshly created dictionary in the static constructor. Both IngenTidlBeh and
        /// Refusjonskode map to CV, and Underterm maps to string.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(OmsoktLegemiddel));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(TidligereBeh));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Refusjonskode", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Underterm", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
        }
        
        /// <summary>
        /// Returns the static sequence model. The runtime receives the same instance for every
        /// Soknad3a.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Follows the same structure as Soknad3a and shares the first three children. The last two
    /// children differ: Alvorlighetsgrad is a string and SjeldenSykdom is CS, in place of
    /// Refusjonskode and Underterm. Its static metadata is separate from Soknad3a's.
    /// </summary>
    public class Soknad3b : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Lazily created wrapper for this class's OmsoktLegemiddel children. It is null until the
        /// property is first read or assigned.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<OmsoktLegemiddel> OmsoktLegemiddelField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<TidligereBeh> TidligereBehField;
        
        /// <summary>
        /// Static map owned by Soknad3b alone. It is filled once in the static constructor below
        /// and is independent of the Soknad3a map.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an XElement as a Soknad3b through the runtime, using the shared type manager.
        /// </summary>
        public static explicit operator Soknad3b(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Soknad3b>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// As in Soknad3a, the dictionary is created before BuildElementDictionary adds to it. The
        /// sequence names Alvorlighetsgrad and SjeldenSykdom as the last two children.
        /// </summary>
        static Soknad3b() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Alvorlighetsgrad", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SjeldenSykdom", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))});
        }
        
        public global::System.Collections.Generic.IList<OmsoktLegemiddel> OmsoktLegemiddel {
            get {
                if ((this.OmsoktLegemiddelField == null)) {
                    this.OmsoktLegemiddelField = new global::Xml.Schema.Linq.XTypedList<OmsoktLegemiddel>(this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                }
                return this.OmsoktLegemiddelField;
            }
            // Null clears the cached wrapper, the first non-null assignment calls Initialize, and
            // any later assignment calls SetList on the existing wrapper.
            set {
                if ((value == null)) {
                    this.OmsoktLegemiddelField = null;
                }
                else {
                    if ((this.OmsoktLegemiddelField == null)) {
                        this.OmsoktLegemiddelField = global::Xml.Schema.Linq.XTypedList<OmsoktLegemiddel>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.OmsoktLegemiddelField, value);
                    }
                }
            }
        }
        
        public global::System.Collections.Generic.IList<TidligereBeh> TidligereBeh {
            get {
                if ((this.TidligereBehField == null)) {
                    this.TidligereBehField = new global::Xml.Schema.Linq.XTypedList<TidligereBeh>(this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                }
                return this.TidligereBehField;
            }
            // Same three-way setter as above, applied to the TidligereBeh wrapper field.
            set {
                if ((value == null)) {
                    this.TidligereBehField = null;
                }
                else {
                    if ((this.TidligereBehField == null)) {
                        this.TidligereBehField = global::Xml.Schema.Linq.XTypedList<TidligereBeh>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.TidligereBehField, value);
                    }
                }
            }
        }
        
        public global::FM.Common.DataModel.Stds.CV IngenTidlBeh {
            get {
                return ((global::FM.Common.DataModel.Stds.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// String child handled through the built-in xs:string datatype on both the parse and the
        /// write path, like Underterm in Soknad3a.
        /// </summary>
        public string Alvorlighetsgrad {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Alvorlighetsgrad", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Alvorlighetsgrad", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Typed child cast to CS. The cast agrees with the CS entry registered for SjeldenSykdom
        /// in BuildElementDictionary.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS SjeldenSykdom {
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("SjeldenSykdom", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("SjeldenSykdom", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name Soknad3b, in the same namespace as its children.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Soknad3b", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.XmlSchemaLanguage;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// The three Save overloads write the wrapped element to a path, a TextWriter or an
        /// XmlWriter through XTypedServices.Save.
        /// </summary>
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads XML from a path or a TextReader and returns it typed as Soknad3b.
        /// </summary>
        public static Soknad3b Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Soknad3b>(xmlFile);
        }
        
        public static Soknad3b Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Soknad3b>(xmlFile);
        }
        
        public static Soknad3b Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<Soknad3b>(xml);
        }
        
        /// <summary>
        /// Clone returns a copy typed as Soknad3b.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Soknad3b>(this);
        }
        
        /// <summary>
        /// Registers exactly five child names, and Add would throw if any name repeated. Three map
        /// to class types: TidligereBeh, plus CV and CS for IngenTidlBeh and SjeldenSykdom.
        /// OmsoktLegemiddel maps to its own type, and Alvorlighetsgrad maps to string.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(OmsoktLegemiddel));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(TidligereBeh));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Alvorlighetsgrad", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SjeldenSykdom", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(global::FM.Common.DataModel.Stds.CS));
        }
        
        /// <summary>
        /// Returns this class's own static sequence model, not the one from Soknad3a.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
