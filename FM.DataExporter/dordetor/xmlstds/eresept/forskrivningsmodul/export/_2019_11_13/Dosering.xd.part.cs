/*
 * Gives typed access to a Dosering XML element: two TS time points, one Doseringsregel child and
 * two repeating lists, DoseFastTidspunkt and DoseEtterBehov. Single children are read and written
 * directly through GetElement and SetElement by their namespace-qualified names. Each list is
 * cached in a per-instance XTypedList field that its getter creates on demand and its setter
 * fills, replaces or drops. A static constructor fills the name-to-type dictionary that
 * LocalElementsDictionary hands to the typed layer. GetContentModel returns the library default
 * rather than a declared sequence, and Save, Load, Parse and Clone all pass through to
 * XTypedServices.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    
    
    /// <summary>
    /// Angivelse av doseringstidspunkter, tidspunktbasert dose og/eller dosering etter behov.
    /// </summary>
    public partial class Dosering : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Created lazily on first get of DoseFastTidspunkt and kept as a live view over the child
        /// elements.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<DoseFastTidspunkt> DoseFastTidspunktField;

        /// <summary>
        /// Cache for the DoseEtterBehov view; it is null until that getter first runs, and null
        /// again after the property is set to null.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<DoseEtterBehov> DoseEtterBehovField;
        
        /// <summary>
        /// Dosering has no static content model, unlike its sibling types; see GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// The conversion goes through LinqToXsdTypeManager.Instance, the same manager that the
        /// list views and TypeManager use, so all of them resolve child types alike.
        /// </summary>
        public static explicit operator Dosering(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Dosering>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Only the element dictionary is built here; element order comes from the default content
        /// model.
        /// </summary>
        static Dosering() {
            // Creating the dictionary must come first, because BuildElementDictionary calls Add on
            // this field; on a null field that call would throw inside the static constructor and
            // leave the type unusable.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
        }
        
        /// <summary>
        /// A new instance has none of the five children, so each getter returns null or an empty
        /// list until something is set.
        /// </summary>
        public Dosering():
                base() {
        }
        
        /// <summary>
        /// Both time points are TS elements and may be absent; the getter then returns null.
        /// </summary>
        public TS Starttidspunkt {
            get {
                // The name and namespace used here must match the Starttidspunkt entry in
                // BuildElementDictionary.
                return ((TS)(base.GetElement(global::System.Xml.Linq.XName.Get("Starttidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                // Passing null to SetElement removes the child, which matches the getter returning
                // null for a missing one.
                base.SetElement(global::System.Xml.Linq.XName.Get("Starttidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Follows the same pattern as Starttidspunkt but on a separate child, so setting one time
        /// point leaves the other untouched.
        /// </summary>
        public TS Sluttidspunkt {
            get {
                return ((TS)(base.GetElement(global::System.Xml.Linq.XName.Get("Sluttidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Sluttidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// The property shares its name with the Doseringsregel class; the wrapped child follows
        /// that class's fixed order of DoseresEtter before Merknad.
        /// </summary>
        public Doseringsregel Doseringsregel {
            get {
                return ((Doseringsregel)(base.GetElement(global::System.Xml.Linq.XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// The list is a live view: Add and Remove act straight on the child XML elements.
        /// </summary>
        public global::System.Collections.Generic.IList<DoseFastTidspunkt> DoseFastTidspunkt {
            get {
                // If the setter has cleared the field with null, this builds a fresh view over
                // whatever DoseFastTidspunkt children the element still holds.
                if ((this.DoseFastTidspunktField == null)) {
                    this.DoseFastTidspunktField = new global::Xml.Schema.Linq.XTypedList<DoseFastTidspunkt>(this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("DoseFastTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                return this.DoseFastTidspunktField;
            }
            set {
                // Setting null only drops the cached view; it does not remove elements already in
                // the XML.
                if ((value == null)) {
                    this.DoseFastTidspunktField = null;
                }
                else {
                    if ((this.DoseFastTidspunktField == null)) {
                        // First assignment builds the view from the given items; later ones
                        // replace its contents with SetList.
                        this.DoseFastTidspunktField = global::Xml.Schema.Linq.XTypedList<DoseFastTidspunkt>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("DoseFastTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    else {
                        // SetList replaces the items of the existing view in place, so the same
                        // list object stays in use. Example: setting [a, b] on a fresh object goes
                        // through Initialize; a later set of [c] comes here and leaves just c.
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.DoseFastTidspunktField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same lazy, live-view behaviour as DoseFastTidspunkt.
        /// </summary>
        public global::System.Collections.Generic.IList<DoseEtterBehov> DoseEtterBehov {
            get {
                if ((this.DoseEtterBehovField == null)) {
                    this.DoseEtterBehovField = new global::Xml.Schema.Linq.XTypedList<DoseEtterBehov>(this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("DoseEtterBehov", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                return this.DoseEtterBehovField;
            }
            set {
                // As with DoseFastTidspunkt, null only drops the cache; existing DoseEtterBehov
                // children stay in the XML and show up again on the next get.
                if ((value == null)) {
                    this.DoseEtterBehovField = null;
                }
                else {
                    if ((this.DoseEtterBehovField == null)) {
                        this.DoseEtterBehovField = global::Xml.Schema.Linq.XTypedList<DoseEtterBehov>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("DoseEtterBehov", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.DoseEtterBehovField, value);
                    }
                }
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Returns the static table built once in the static constructor, so every instance
                // reports the same five names and types.
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Uses the same namespace as every child name in this class.
                return global::System.Xml.Linq.XName.Get("Dosering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Saves this.Untyped, the XML element behind the typed object, so children added through
        /// the list views are written as well.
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
        /// Load and Parse pass the input to XTypedServices and return it typed as Dosering.
        /// </summary>
        public static Dosering Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Dosering>(xmlFile);
        }
        
        public static Dosering Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Dosering>(xmlFile);
        }
        
        public static Dosering Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<Dosering>(xml);
        }
        
        /// <summary>
        /// The copy is typed as Dosering but returned under the base XTypedElement type, so callers
        /// must cast it back.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Dosering>(this);
        }

        /// <summary>
        /// Starttidspunkt and Sluttidspunkt both map to TS. Each list element name maps to its item
        /// type, with one entry per child name whether that child repeats or not.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Starttidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(TS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Sluttidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(TS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Doseringsregel));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DoseFastTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(DoseFastTidspunkt));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DoseEtterBehov", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(DoseEtterBehov));
        }

        /// <summary>
        /// With the default content model, new children are appended in the order they are set, not
        /// sorted by schema order. FromDosering relies on setting them in the right order.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
