/*
 * Wraps a FastDose XML element as a typed LinqToXsd object with a repeatable CS child,
 * FasteUkedager, and two optional xs:int children, DagerPa and DagerAv. A static constructor
 * builds the shared name-to-type dictionary and the child sequence once per type for the
 * IXMetaData members. FasteUkedager is exposed as a list wrapper that is created on first access
 * and cached per instance, while the integer properties read and write the child text on each
 * call. Instances come from Load, Parse or the XElement cast, and Save writes the underlying
 * element.
 */
namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01 {
    public class FastDose : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Per-instance cache of the list wrapper. It is null until FasteUkedager is first read or
        /// set, and it returns to null when the property is set to null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Stds.CS> FasteUkedagerField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        public static explicit operator FastDose(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<FastDose>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary is created first, then filled, then the sequence is built;
        /// BuildElementDictionary depends on the field already holding a dictionary.
        /// </summary>
        static FastDose() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Entries carry only names and their order; the number of FasteUkedager children is
            // handled through the list property, not here.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("FasteUkedager", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DagerPa", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DagerAv", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }

        public FastDose() {
        }

        /// <summary>
        /// The getter creates the XTypedList on first access, bound to this element, the type
        /// manager and the FasteUkedager name. Later reads return that same wrapper, so two reads
        /// give the same list object.
        /// </summary>
        public System.Collections.Generic.IList<FM.Common.DataModel.Stds.CS> FasteUkedager {
            get {
                if ((this.FasteUkedagerField == null)) {
                    this.FasteUkedagerField = new Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Stds.CS>(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("FasteUkedager", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return this.FasteUkedagerField;
            }
            set {
                // Setting null drops only the cached wrapper field; this branch does not touch the
                // XML, and the next get builds a fresh wrapper.
                if ((value == null)) {
                    this.FasteUkedagerField = null;
                }
                else {
                    // With no wrapper yet, Initialize builds one from the supplied items; with an
                    // existing wrapper, SetList replaces its contents, so the cached object keeps
                    // its identity across assignments.
                    if ((this.FasteUkedagerField == null)) {
                        this.FasteUkedagerField = Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Stds.CS>.Initialize(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("FasteUkedager", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.FasteUkedagerField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when DagerPa is absent; otherwise it parses the text as xs:int, so text 21
        /// gives 21. xs:int has the same range as int, so text outside -2147483648 to 2147483647
        /// cannot parse.
        /// </summary>
        public System.Nullable<int> DagerPa {
            get {
                System.Xml.Linq.XElement value = base.GetElement(System.Xml.Linq.XName.Get("DagerPa", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                if ((value == null)) {
                    return new System.Nullable<int>();
                }
                return Xml.Schema.Linq.XTypedServices.ParseValue<int>(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            // The setter passes the nullable straight to SetElement, with the Int datatype used
            // for text conversion.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("DagerPa", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }

        /// <summary>
        /// DagerAv follows the same nullable xs:int pattern as DagerPa, under its own element name.
        /// </summary>
        public System.Nullable<int> DagerAv {
            get {
                System.Xml.Linq.XElement value = base.GetElement(System.Xml.Linq.XName.Get("DagerAv", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                if ((value == null)) {
                    return new System.Nullable<int>();
                }
                return Xml.Schema.Linq.XTypedServices.ParseValue<int>(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("DagerAv", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }

        /// <summary>
        /// Returns the shared dictionary directly, visible only through IXMetaData.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Qualified name of this element, in the same namespace as its children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("FastDose", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        /// <summary>
        /// Matches the manager used by the explicit cast and by the FasteUkedager list.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Saves Untyped, the element that the properties and the list wrapper write into.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Load and Parse return the tree typed as FastDose through the library's generic helpers.
        /// </summary>
        public static FastDose Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<FastDose>(xmlFile);
        }

        public static FastDose Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<FastDose>(xmlFile);
        }

        public static FastDose Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<FastDose>(xml);
        }

        /// <summary>
        /// The library makes the copy, which is returned as the base type.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<FastDose>(this);
        }

        /// <summary>
        /// FasteUkedager maps to CS, the item type of the list, not to a list type; DagerPa and
        /// DagerAv map to int. A duplicate name would make Add throw during static initialization.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("FasteUkedager", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DagerPa", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DagerAv", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(int));
        }

        /// <summary>
        /// Returns the sequence built once in the static constructor.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
