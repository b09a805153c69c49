/*
 * Wraps an XML element of the ReseptklasseAB schema type as a typed object on the LINQ to XSD
 * runtime. Four single-valued properties read and write child elements by qualified name through
 * the base GetElement and SetElement. GyldigForskriver exposes the repeated children as a list
 * that is created lazily and bound to this element. A static constructor fills a shared
 * name-to-type dictionary and a sequence content model once per type, and the explicit IXMetaData
 * members hand both to the runtime. Static Load and Parse build instances from text, and the Save
 * overloads write out the underlying untyped element.
 */
namespace FM.Common.DataModel.M2.DEPRECATED.V2013_05_30 {
    #pragma warning disable 1591
    
    /// <summary>
    /// Every child name in this class uses the same schema namespace. A property's name string, its
    /// BuildElementDictionary entry and its content model entry must be kept identical, because
    /// each is looked up separately.
    /// </summary>
    public class ReseptklasseAB : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<GyldigForskriver> GyldigForskriverField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Turns an existing XElement into this typed wrapper through the shared type manager, so a
        /// result from an XElement query can be cast with (ReseptklasseAB)xe.
        /// </summary>
        public static explicit operator ReseptklasseAB(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<ReseptklasseAB>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once per type before first use. The dictionary has to be created before
        /// BuildElementDictionary adds to it, or the first Add would dereference null. An exception
        /// here, such as a duplicate key, would make every later use of the type fail.
        /// </summary>
        static ReseptklasseAB() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("HoyesteDogndose", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Behandlingsplan", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("AvhengihetsfareVurdert", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Smerteanalyse", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GyldigForskriver", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))});
        }
        
        public ReseptklasseAB() {
        }
        
        /// <summary>
        /// Single child read as PQ. The getter casts whatever GetElement yields for this name, and
        /// the setter passes the value to SetElement under the same name.
        /// </summary>
        public FM.Common.DataModel.Stds.PQ HoyesteDogndose {
            get {
                return ((FM.Common.DataModel.Stds.PQ)(base.GetElement(System.Xml.Linq.XName.Get("HoyesteDogndose", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("HoyesteDogndose", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// Behandlingsplan, AvhengihetsfareVurdert and Smerteanalyse all follow this CS-typed
        /// pattern and differ only in the child name they pass.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Behandlingsplan {
            get {
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("Behandlingsplan", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Behandlingsplan", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        public FM.Common.DataModel.Stds.CS AvhengihetsfareVurdert {
            get {
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("AvhengihetsfareVurdert", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("AvhengihetsfareVurdert", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        public FM.Common.DataModel.Stds.CS Smerteanalyse {
            get {
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("Smerteanalyse", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Smerteanalyse", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// Repeated child. Because the getter creates the wrapper on first access, it never returns
        /// null. The list is constructed with this element and the child name, so it operates on
        /// those children.
        /// </summary>
        public System.Collections.Generic.IList<GyldigForskriver> GyldigForskriver {
            get {
                if ((GyldigForskriverField == null)) {
                    GyldigForskriverField = new Xml.Schema.Linq.XTypedList<GyldigForskriver>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("GyldigForskriver", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                }
                return GyldigForskriverField;
            }
            // Assigning null only drops the cached wrapper, and the next read builds a fresh list
            // for the same name. A non-null value either initializes the wrapper from that value
            // on first use or replaces the existing contents through SetList.
            set {
                if ((value == null)) {
                    GyldigForskriverField = null;
                }
                else {
                    if ((GyldigForskriverField == null)) {
                        GyldigForskriverField = Xml.Schema.Linq.XTypedList<GyldigForskriver>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("GyldigForskriver", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(GyldigForskriverField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// These explicit IXMetaData members can only be reached through the interface. They give
        /// the runtime the child map, this type's schema name, its origin and its type manager.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The qualified name of this type itself, which is separate from the child names
                // used by the properties.
                return System.Xml.Linq.XName.Get("ReseptklasseAB", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.InputSchema;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes Untyped, the underlying element, so what is saved is whatever
        /// the properties have set on it.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load reads from a file path or a TextReader, and Parse reads from an XML string. All of
        /// them return the result typed as ReseptklasseAB.
        /// </summary>
        public static ReseptklasseAB Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<ReseptklasseAB>(xmlFile);
        }
        
        public static ReseptklasseAB Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<ReseptklasseAB>(xmlFile);
        }
        
        public static ReseptklasseAB Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<ReseptklasseAB>(xml);
        }
        
        /// <summary>
        /// Produces a copy through CloneXTypedElement, returned as the base type to match the
        /// override signature.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ReseptklasseAB>(this);
        }
        
        /// <summary>
        /// Keys must be unique because Dictionary.Add throws on duplicates. Each type must agree
        /// with its property, for example HoyesteDogndose maps to PQ just as its getter casts to
        /// PQ.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("HoyesteDogndose", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Behandlingsplan", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("AvhengihetsfareVurdert", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Smerteanalyse", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("GyldigForskriver", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(GyldigForskriver));
        }
        
        /// <summary>
        /// Returns the one shared sequence built in the static constructor, so every instance gives
        /// back the same object.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    #pragma warning restore 1591
}
