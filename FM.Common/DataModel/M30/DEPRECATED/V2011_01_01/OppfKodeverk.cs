/*
 * Wraps an XML element from the m30 2011-01-01 namespace as a typed object, so callers can read
 * and write its Info child and its repeated Element children as properties instead of walking
 * XElement nodes. An XElement enters through the explicit cast. Property reads and writes go
 * through the base class's GetElement and SetElement, keyed by qualified name. The LinqToXsd
 * runtime gets the name-to-type map, schema name and type manager through the IXMetaData members.
 * That map is built once by the static constructor and shared by all instances.
 */
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01 {
    
    /// <summary>
    /// Informasjonsmengde for oppfriskning av koder/termer
    /// </summary>
    public class OppfKodeverk : typeEnkeltoppforingFest, Xml.Schema.Linq.IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Element> ElementField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Converts an XElement into this type through the shared type manager from the M1
        /// namespace, the same instance that TypeManager reports.
        /// </summary>
        public static explicit operator OppfKodeverk (System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<OppfKodeverk>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs, because that method calls
        /// Add on the field directly. Reversing these two lines would throw NullReferenceException
        /// during type initialization.
        /// </summary>
        static OppfKodeverk () {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public OppfKodeverk () {
        }
        
        public Info Info {
            get {
                // Looks the child up by local name and m30 namespace, then casts the result to
                // Info.
                return ((Info)(base.GetElement(System.Xml.Linq.XName.Get("Info", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Info", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        public System.Collections.Generic.IList<Element> Element {
            get {
                // Creates the list on first access, bound to this object, the shared type manager
                // and the Element name. An instance with no Element children therefore still
                // returns a usable empty list, not null.
                if ((this.ElementField == null)) {
                    this.ElementField = new Xml.Schema.Linq.XTypedList<Element>(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Element", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.ElementField;
            }
            set {
                // Assigning null only drops the cached list object. The next read of the property
                // builds a fresh one.
                if ((value == null)) {
                    this.ElementField = null;
                }
                else {
                    if ((this.ElementField == null)) {
                        // When no list is cached yet, a new one is built and seeded from the given
                        // items.
                        this.ElementField = Xml.Schema.Linq.XTypedList<Element>.Initialize(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Element", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else {
                        // When a list already exists, the new items are handed to it through
                        // SetList rather than replacing the field. Lists returned by earlier reads
                        // stay the same object.
                        Xml.Schema.Linq.XTypedServices.SetList(this.ElementField, value);
                    }
                }
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Returns the one static dictionary, so every OppfKodeverk instance shares the
                // same map.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("OppfKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.XsdInference;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Passes the concrete type to the cloning helper, so the copy comes back as an
            // OppfKodeverk and not as the base type.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<OppfKodeverk>(this);
        }
        
        /// <summary>
        /// Each name is added exactly once. Dictionary.Add throws on a duplicate key, which would
        /// make the static constructor fail and leave the type unusable.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Info", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(Info));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Element", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(Element));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Reports ContentModelEntity.Default rather than a specific sequence or choice model
            // for the children.
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
