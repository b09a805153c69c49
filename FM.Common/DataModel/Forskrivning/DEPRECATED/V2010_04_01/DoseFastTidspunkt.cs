/*
 * Wraps a DoseFastTidspunkt XML element as a typed LinqToXsd object. Its seven children mix
 * wrapper types (PQ, CS, Infusjonshastighet, FastDose) with simple values (an xs:time and an
 * xs:boolean). A static constructor builds, once per type, a shared name-to-type dictionary and
 * the child sequence, which the IXMetaData members hand to the library. Wrapper-typed properties
 * convert the child XElement through the target type's explicit cast, and simple-typed properties
 * parse and write text through the built-in schema datatype. Load, Parse and the XElement cast
 * create instances, and Save writes the underlying element.
 */
namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01 {
    public class DoseFastTidspunkt : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Shared across instances; maps names to types, with DateTime and bool standing in for the
        /// two simple-valued children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        public static explicit operator DoseFastTidspunkt(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<DoseFastTidspunkt>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Creates the dictionary before filling it and then builds the sequence; swapping the
        /// first two steps would make BuildElementDictionary call Add on a null field.
        /// </summary>
        static DoseFastTidspunkt() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // These are the same seven names as the dictionary, in the expected child order; the
            // first three entries have the same names and order as in DoseEtterBehov.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Klokkeslett", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Tidsomrade", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GisEksakt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("FastDose", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }

        public DoseFastTidspunkt() {
        }

        /// <summary>
        /// The getter converts the Mengde child through PQ's explicit cast, and the setter stores
        /// the value under the same name through SetElement.
        /// </summary>
        public FM.Common.DataModel.Stds.PQ Mengde {
            get {
                return (FM.Common.DataModel.Stds.PQ)base.GetElement(System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        public FM.Common.DataModel.Stds.PQ Intervall {
            get {
                return (FM.Common.DataModel.Stds.PQ)base.GetElement(System.Xml.Linq.XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        /// <summary>
        /// The property has the same name as its type; C# resolves the cast in the getter to the
        /// type, so both can coexist.
        /// </summary>
        public Infusjonshastighet Infusjonshastighet {
            get {
                return (Infusjonshastighet)base.GetElement(System.Xml.Linq.XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        /// <summary>
        /// Returns null when the child is absent; otherwise it parses the text as xs:time into a
        /// DateTime. For example, a child with text 08:30:00 gives a value whose TimeOfDay is
        /// 08:30.
        /// </summary>
        public System.Nullable<System.DateTime> Klokkeslett {
            get {
                System.Xml.Linq.XElement value = base.GetElement(System.Xml.Linq.XName.Get("Klokkeslett", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                // The explicit null check maps a missing element to an empty Nullable instead of
                // passing null to ParseValue.
                if ((value == null)) {
                    return new System.Nullable<System.DateTime>();
                }
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Time).Datatype);
            }
            // Writes through the Time datatype, so the value is stored in xs:time form rather than
            // as a full date-time.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Klokkeslett", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Time).Datatype);
            }
        }

        /// <summary>
        /// Tidsomrade is a CS wrapper, converted through CS's explicit cast rather than parsed as a
        /// simple value.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Tidsomrade {
            get {
                return (FM.Common.DataModel.Stds.CS)base.GetElement(System.Xml.Linq.XName.Get("Tidsomrade", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Tidsomrade", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        /// <summary>
        /// This property is not nullable. Unlike Klokkeslett, the getter passes the child straight
        /// to ParseValue with no null check, so it relies on GisEksakt being present. The text
        /// follows xs:boolean: true and 1 read as true, and false and 0 read as false.
        /// </summary>
        public bool GisEksakt {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(base.GetElement(System.Xml.Linq.XName.Get("GisEksakt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            // A bool cannot be null, so every call to this setter hands SetElement a value to
            // write.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("GisEksakt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// The FastDose child is converted through FastDose's explicit cast; that type carries the
        /// weekday list and the on and off day counts.
        /// </summary>
        public FastDose FastDose {
            get {
                return (FastDose)base.GetElement(System.Xml.Linq.XName.Get("FastDose", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("FastDose", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        /// <summary>
        /// Returns the shared dictionary itself, visible only through IXMetaData.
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
                return System.Xml.Linq.XName.Get("DoseFastTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }

        /// <summary>
        /// Marks the type as coming from an element declaration.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        /// <summary>
        /// The same manager instance that the explicit XElement cast passes in.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// The Save overloads write Untyped, the live XElement behind the properties, to a path, a
        /// TextWriter or an XmlWriter.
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
        /// Load and Parse read XML and return it as DoseFastTidspunkt through the library's generic
        /// helpers.
        /// </summary>
        public static DoseFastTidspunkt Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<DoseFastTidspunkt>(xmlFile);
        }

        public static DoseFastTidspunkt Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<DoseFastTidspunkt>(xmlFile);
        }

        public static DoseFastTidspunkt Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<DoseFastTidspunkt>(xml);
        }

        /// <summary>
        /// The library copies the element; the result is typed as the base class and needs a cast
        /// back.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<DoseFastTidspunkt>(this);
        }

        /// <summary>
        /// Each name is added once. A repeated name would make Add throw, and because this runs in
        /// the static constructor the class would fail to initialize.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(Infusjonshastighet));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Klokkeslett", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidsomrade", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("GisEksakt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("FastDose", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FastDose));
        }

        /// <summary>
        /// Hands the library the sequence built once in the static constructor.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
