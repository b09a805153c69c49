/*
 * Models the Yrkesskade schema element as a typed LINQ to XSD wrapper. OmsoktLegemiddel and
 * TidligereBeh are repeated children, each exposed as its own lazily created list. IngenTidlBeh,
 * Vedtak and Arsak are single coded children read by cast. Type-wide static data pairs each child
 * name with its CLR type and records the five names as a sequence, and the runtime reads both
 * through the explicit IXMetaData members. Static Load and Parse, Save and Clone convert between
 * this object and XML.
 */
namespace FM.Common.DataModel.M2.DEPRECATED.V2013_05_30 {
    #pragma warning disable 1591
    
    /// <summary>
    /// All five child names share one schema namespace. A property, its dictionary entry and its
    /// content model entry must spell the name the same way.
    /// </summary>
    public class Yrkesskade : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<OmsoktLegemiddel> OmsoktLegemiddelField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<TidligereBeh> TidligereBehField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Explicit cast from XElement that wraps the element via ToXTypedElement with the shared
        /// type manager.
        /// </summary>
        public static explicit operator Yrkesskade(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Yrkesskade>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The order is required. The dictionary is created first because BuildElementDictionary
        /// calls Add on it, and only then is the sequence model built. A failure here blocks all
        /// later use of the type.
        /// </summary>
        static Yrkesskade() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Vedtak", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))});
        }
        
        public Yrkesskade() {
        }

        /// <summary>
        /// Returns the OmsoktLegemiddel list, creating it on first read so the result is never
        /// null. The list is tied to this element and to the OmsoktLegemiddel name.
        /// </summary>
        public System.Collections.Generic.IList<OmsoktLegemiddel> OmsoktLegemiddel {
            get {
                if ((OmsoktLegemiddelField == null)) {
                    OmsoktLegemiddelField = new Xml.Schema.Linq.XTypedList<OmsoktLegemiddel>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                }
                return OmsoktLegemiddelField;
            }
            // Assigning null resets only the cache, and a later read creates a new list for the
            // same name. A non-null value builds the wrapper through Initialize if none exists
            // yet, or replaces the existing wrapper's items through SetList.
            set {
                if ((value == null)) {
                    OmsoktLegemiddelField = null;
                }
                else {
                    if ((OmsoktLegemiddelField == null)) {
                        OmsoktLegemiddelField = Xml.Schema.Linq.XTypedList<OmsoktLegemiddel>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(OmsoktLegemiddelField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same lazy-list pattern as OmsoktLegemiddel, here over elements of the TidligereBeh
        /// class.
        /// </summary>
        public System.Collections.Generic.IList<TidligereBeh> TidligereBeh {
            get {
                if ((TidligereBehField == null)) {
                    TidligereBehField = new Xml.Schema.Linq.XTypedList<TidligereBeh>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                }
                return TidligereBehField;
            }
            // Same three cases as the OmsoktLegemiddel setter: null clears the cache, the first
            // non-null value uses Initialize, and later values use SetList on the same wrapper.
            set {
                if ((value == null)) {
                    TidligereBehField = null;
                }
                else {
                    if ((TidligereBehField == null)) {
                        TidligereBehField = Xml.Schema.Linq.XTypedList<TidligereBeh>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(TidligereBehField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Single child typed as CV. The getter casts GetElement's result, and the setter stores
        /// the value under IngenTidlBeh.
        /// </summary>
        public FM.Common.DataModel.Stds.CV IngenTidlBeh {
            get {
                return ((FM.Common.DataModel.Stds.CV)(base.GetElement(System.Xml.Linq.XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// Vedtak and Arsak below are both CS-typed single children that follow the same get and
        /// set pattern with their own names.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Vedtak {
            get {
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("Vedtak", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Vedtak", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        public FM.Common.DataModel.Stds.CS Arsak {
            get {
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }

        /// <summary>
        /// These interface-only members give the runtime the child map, this element's name, its
        /// schema origin and its type manager.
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
                // Qualified name of the Yrkesskade element itself.
                return System.Xml.Linq.XName.Get("Yrkesskade", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30");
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
        /// Every Save overload writes Untyped, the wrapped XElement, to a path, TextWriter or
        /// XmlWriter.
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
        /// Load and Parse create a Yrkesskade from a file path, a reader or a string of XML.
        /// </summary>
        public static Yrkesskade Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Yrkesskade>(xmlFile);
        }
        
        public static Yrkesskade Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Yrkesskade>(xmlFile);
        }
        
        public static Yrkesskade Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Yrkesskade>(xml);
        }
        
        /// <summary>
        /// Produces a Yrkesskade copy through CloneXTypedElement, typed as the base class for the
        /// override.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Yrkesskade>(this);
        }
        
        /// <summary>
        /// Runs once from the static constructor, and duplicate names would throw. The types must
        /// agree with the properties: both list children map to their element classes, IngenTidlBeh
        /// maps to CV, and Vedtak and Arsak map to CS.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(OmsoktLegemiddel));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(TidligereBeh));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Vedtak", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.CS));
        }
        
        /// <summary>
        /// Returns the shared content model, the same object for every instance.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    #pragma warning restore 1591
}
