/*
 * Gives typed access to a Doseringsregel element with two children: a coded DoseresEtter and a
 * text Merknad. The static constructor builds a name-to-type dictionary and a fixed two-item
 * sequence, and both reach the typed layer through the IXMetaData members. Properties read and
 * write children by namespace-qualified name, and Save, Load, Parse and Clone pass through to
 * XTypedServices.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    
    
    /// <summary>
    /// There are no comments for Doseringsregel in the schema.
    /// </summary>
    public partial class Doseringsregel : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Fixed table of child names to CLR types, shared by all instances.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

        /// <summary>
        /// Holds the two-item sequence set in the static constructor and returned by
        /// GetContentModel; it is shared by the type, not kept per instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps the given element without copying it, so edits go back to it.
        /// </summary>
        public static explicit operator Doseringsregel(global::System.Xml.Linq.XElement xe) {
            // Uses the shared LinqToXsdTypeManager.Instance, the same manager that TypeManager
            // returns.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Doseringsregel>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary is created before it is filled, and the content model is set last.
        /// </summary>
        static Doseringsregel() {
            // This must run before BuildElementDictionary, whose Add calls would otherwise hit a
            // null field and make the static constructor fail.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // Sequence fixes DoseresEtter before Merknad in the output, whatever order the
            // properties are set in.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("DoseresEtter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }
        
        /// <summary>
        /// Starts with no children, so DoseresEtter and Merknad read as null until they are set.
        /// </summary>
        public Doseringsregel():
                base() {
        }
        
        /// <summary>
        /// Coded value element; reads as null when absent.
        /// </summary>
        public CS DoseresEtter {
            get {
                // The name must match both the DoseresEtter entry in BuildElementDictionary and
                // the entry in the sequence.
                return ((CS)(base.GetElement(global::System.Xml.Linq.XName.Get("DoseresEtter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                // Null removes the child. Setting DoseresEtter after Merknad still places it
                // first, because the sequence decides its position.
                base.SetElement(global::System.Xml.Linq.XName.Get("DoseresEtter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Plain text note; setting null removes the element.
        /// </summary>
        public string Merknad {
            get {
                // ParseValue reads the child's text with the built-in xs:string datatype, which
                // matches the string mapping in BuildElementDictionary.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes with the same xs:string datatype that the getter reads with.
                base.SetElement(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Every instance returns this one static table.
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Uses the same namespace as both children.
                return global::System.Xml.Linq.XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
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
        /// Writes the element behind this object, where the sequence has already placed
        /// DoseresEtter before Merknad as each was set.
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
        /// Load and Parse pass the input to XTypedServices and return it typed as Doseringsregel.
        /// </summary>
        public static Doseringsregel Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Doseringsregel>(xmlFile);
        }
        
        public static Doseringsregel Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Doseringsregel>(xmlFile);
        }
        
        public static Doseringsregel Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<Doseringsregel>(xml);
        }
        
        /// <summary>
        /// The copy is returned as the base XTypedElement, so callers must cast it back to
        /// Doseringsregel.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Doseringsregel>(this);
        }

        /// <summary>
        /// Names must stay unique; a repeated Add throws in the static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            // DoseresEtter maps to CS and Merknad to string, matching the types the two properties
            // use.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DoseresEtter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
        }

        /// <summary>
        /// Returns the static sequence, so inserts keep schema order.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the same object on every call, so all instances share one ordering rule.
            return contentModel;
        }
    }
}
