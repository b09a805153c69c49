/*
 * Wraps one XML element of the AdministreringForskrivning schema type as a typed object on the
 * LINQ to XSD runtime. The static constructor fills two per-type tables once: a dictionary from
 * child element name to CLR type, and a sequence content model that lists the four children in
 * schema order. The library reaches both only through the explicit IXMetaData members. Each
 * property reads or writes one named child of the underlying element, converting boolean and
 * string values with the built-in XML Schema datatypes. Instances come from the XElement cast,
 * Load, Parse or Clone, and Save writes the untyped element back out.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    
    
    /// <summary>
    /// There are no comments for AdministreringForskrivning in the schema.
    /// </summary>
    public partial class AdministreringForskrivning : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by every instance, this maps each of the four child element names to the CLR type
        /// used for it (CS, bool or string). It is filled once in the static constructor and
        /// returned by IXMetaData.LocalElementsDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

        /// <summary>
        /// Sequence model of the children, fixing their order as AdmVed, AdmMate, AdmEtterSkjema,
        /// AdmSkjema; it is handed out by IXMetaData.GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Binds an existing XElement through XTypedServices.ToXTypedElement with
        /// LinqToXsdTypeManager.Instance, used as (AdministreringForskrivning)element.
        /// </summary>
        public static explicit operator AdministreringForskrivning(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<AdministreringForskrivning>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static AdministreringForskrivning() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only calls Add on it; swapping these two lines would throw a NullReferenceException.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // The entry order here is the schema sequence order, so reordering changes the model
            // the library sees for where each child belongs.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("AdmVed", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("AdmMate", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("AdmEtterSkjema", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("AdmSkjema", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }
        
        public AdministreringForskrivning():
                base() {
        }
        
        /// <summary>
        /// The getter casts whatever GetElement returns for AdmVed to CS, and the setter passes the
        /// CS value to SetElement under the same qualified name.
        /// </summary>
        public CS AdmVed {
            get {
                return ((CS)(base.GetElement(global::System.Xml.Linq.XName.Get("AdmVed", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("AdmVed", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        public CS AdmMate {
            get {
                return ((CS)(base.GetElement(global::System.Xml.Linq.XName.Get("AdmMate", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("AdmMate", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// An absent AdmEtterSkjema element yields null rather than false, and a present one is
        /// parsed with the xs:boolean datatype, whose lexical forms are true, false, 1 and 0.
        /// </summary>
        public global::System.Nullable<bool> AdmEtterSkjema {
            get {
                global::System.Xml.Linq.XElement c = base.GetElement(global::System.Xml.Linq.XName.Get("AdmEtterSkjema", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if ((c == null)) {
                    return new global::System.Nullable<bool>();
                }
                return new global::System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(c, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
            }
            set {
                // Writes with the same boolean datatype the getter reads with, so a value set here
                // parses back unchanged.
                base.SetElement(global::System.Xml.Linq.XName.Get("AdmEtterSkjema", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public string AdmSkjema {
            get {
                // Read and written as the built-in xs:string datatype; the qualified name used
                // here must match the one in BuildElementDictionary and in the content model.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("AdmSkjema", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("AdmSkjema", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// These metadata members are explicit interface implementations, so they are visible only
        /// through an IXMetaData reference, not on the public surface of the class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Qualified name of the schema type this class represents, in the same namespace
                // as its four children.
                return global::System.Xml.Linq.XName.Get("AdministreringForskrivning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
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
        /// All three Save overloads write Untyped, the underlying XElement, so values set through
        /// the properties are part of what gets saved.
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
        /// Load and Parse both build the instance through XTypedServices with this class as the
        /// type argument.
        /// </summary>
        public static AdministreringForskrivning Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<AdministreringForskrivning>(xmlFile);
        }
        
        public static AdministreringForskrivning Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<AdministreringForskrivning>(xmlFile);
        }
        
        public static AdministreringForskrivning Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<AdministreringForskrivning>(xml);
        }
        
        /// <summary>
        /// Returns a new copy through CloneXTypedElement, but the result is typed as the base
        /// XTypedElement, so callers must cast it back.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<AdministreringForskrivning>(this);
        }

        /// <summary>
        /// Called only from the static constructor; because Dictionary.Add throws ArgumentException
        /// on a duplicate key, each child name may appear here once.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("AdmVed", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("AdmMate", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("AdmEtterSkjema", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("AdmSkjema", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
        }

        /// <summary>
        /// Returns the shared sequence model built in the static constructor.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
