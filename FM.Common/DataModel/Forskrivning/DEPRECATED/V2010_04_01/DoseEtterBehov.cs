/*
 * Wraps a DoseEtterBehov XML element as a typed LinqToXsd object and exposes its seven child
 * elements as properties. A static constructor builds, once per type, a shared name-to-type
 * dictionary and a sequence content model. The IXMetaData members hand these to the library, which
 * uses them when it maps children to types and places children. Getters find a child by qualified
 * name and convert it through the target type's explicit cast, and setters pass the value to
 * SetElement. Load, Parse and the XElement cast create instances, and Save writes the underlying
 * element.
 */
namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01 {
    /// <summary>
    /// Instances keep their data only in the underlying XML element; the properties read and write
    /// child elements on every call and cache no values.
    /// </summary>
    public class DoseEtterBehov : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Shared by every instance and filled once in the static constructor; maps each child
        /// element's qualified name to the CLR type the library uses for it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        /// <summary>
        /// The sequence of permitted children and their order, also shared and built once.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement using the same type manager that TypeManager reports, so
        /// casts from a loaded tree agree with the metadata.
        /// </summary>
        public static explicit operator DoseEtterBehov(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<DoseEtterBehov>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once per type before first use. The dictionary must be created before
        /// BuildElementDictionary runs, since that method calls Add on the field and would fail if
        /// the field were null.
        /// </summary>
        static DoseEtterBehov() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // These seven names are the same ones registered in the dictionary, listed in the
            // order the children are expected to appear; the library consults this sequence when
            // placing a child, so reordering the entries changes where newly set elements go.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DoseDognMaks", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DoseTidsromMaks", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Tidsrom", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DoseIntervallMin", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }

        public DoseEtterBehov() {
        }

        /// <summary>
        /// The getter looks the child up by qualified name and converts the returned XElement
        /// through PQ's explicit cast; the setter hands the value to SetElement under the same
        /// name, so both name strings must stay identical.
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
        /// Infusjonshastighet type rather than the property, so the two can coexist.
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
        /// DoseDognMaks, DoseTidsromMaks, Tidsrom and DoseIntervallMin follow the same PQ pattern
        /// as Mengde and differ only in the element name.
        /// </summary>
        public FM.Common.DataModel.Stds.PQ DoseDognMaks {
            get {
                return (FM.Common.DataModel.Stds.PQ)base.GetElement(System.Xml.Linq.XName.Get("DoseDognMaks", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("DoseDognMaks", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        public FM.Common.DataModel.Stds.PQ DoseTidsromMaks {
            get {
                return (FM.Common.DataModel.Stds.PQ)base.GetElement(System.Xml.Linq.XName.Get("DoseTidsromMaks", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("DoseTidsromMaks", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        public FM.Common.DataModel.Stds.PQ Tidsrom {
            get {
                return (FM.Common.DataModel.Stds.PQ)base.GetElement(System.Xml.Linq.XName.Get("Tidsrom", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Tidsrom", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        public FM.Common.DataModel.Stds.PQ DoseIntervallMin {
            get {
                return (FM.Common.DataModel.Stds.PQ)base.GetElement(System.Xml.Linq.XName.Get("DoseIntervallMin", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("DoseIntervallMin", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        /// <summary>
        /// Explicit interface members are reachable only through an IXMetaData reference. This
        /// returns the shared static dictionary itself, so a change to it would affect every
        /// instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Qualified name of the element this type represents, in the same namespace as its
        /// children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("DoseEtterBehov", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }

        /// <summary>
        /// Element marks this type as built from an element declaration.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// All three Save overloads write Untyped, the underlying XElement, so whatever the
        /// properties have set is what gets written.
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
        /// Load and Parse build the tree through the library and return it typed as DoseEtterBehov;
        /// the TextReader overload reads from an open reader instead of a path.
        /// </summary>
        public static DoseEtterBehov Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<DoseEtterBehov>(xmlFile);
        }

        public static DoseEtterBehov Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<DoseEtterBehov>(xmlFile);
        }

        public static DoseEtterBehov Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<DoseEtterBehov>(xml);
        }

        /// <summary>
        /// The library makes the copy; the result is typed as XTypedElement, so callers cast it
        /// back to DoseEtterBehov.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<DoseEtterBehov>(this);
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated key, so each name may appear only
        /// once; because this runs only from the static constructor, such an error would surface as
        /// a TypeInitializationException on first use of the class.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(Infusjonshastighet));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DoseDognMaks", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DoseTidsromMaks", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidsrom", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DoseIntervallMin", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.PQ));
        }

        /// <summary>
        /// Returns the shared sequence; contentModel is assigned only in the static constructor.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
