/*
 * Wraps the SisteUtleveringResept element as a typed object with three xs:date children, one
 * CS-coded child and one string child. Each is read and written through the LINQ to XSD base
 * class. The static constructor fills a name-to-type dictionary and then builds a sequence content
 * model that lists the five children in order. Both reach the library through the IXMetaData
 * members. Load, Parse and the explicit cast create instances, and the Save overloads write the
 * wrapped element.
 */
namespace FM.Common.DataModel.M25.V2010_05_01 {
    using VALMEBEX = global::FM;
    
    
    public class SisteUtleveringResept : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Maps each child name to its CLR type. It is filled once by BuildElementDictionary,
        /// shared by every instance, and exposed only through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence of the five child names in schema order, built once in the static constructor
        /// and returned by GetContentModel for every instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement with the same type manager that TypeManager returns, keeping
        /// cast and metadata on one registry.
        /// </summary>
        public static explicit operator SisteUtleveringResept(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<SisteUtleveringResept>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary has to exist before BuildElementDictionary fills it. The content model is
        /// built from its own name list and does not read the dictionary.
        /// </summary>
        static SisteUtleveringResept() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The array order is the child order the sequence describes: Utleveringsdato first,
            // then the two dose dates, Ompakkingsgrunn, and UtleveringsId last. Moving an entry
            // changes the order the library is told about. Each name here should also appear in
            // BuildElementDictionary.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Utleveringsdato", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DatoForsteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DatoSisteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Ompakkingsgrunn", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("UtleveringsId", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"))});
        }
        
        public SisteUtleveringResept() {
        }
        
        /// <summary>
        /// Looks up the child with this name and parses it with the xs:date datatype. The setter
        /// writes through the same datatype, so the XML text holds the date and not a time of day.
        /// </summary>
        public System.DateTime Utleveringsdato {
            get {
                System.Xml.Linq.XElement value = base.GetElement(System.Xml.Linq.XName.Get("Utleveringsdato", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Utleveringsdato", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Same xs:date handling as Utleveringsdato, under its own child name.
        /// </summary>
        public System.DateTime DatoForsteDose {
            get {
                System.Xml.Linq.XElement value = base.GetElement(System.Xml.Linq.XName.Get("DatoForsteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("DatoForsteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        public System.DateTime DatoSisteDose {
            get {
                System.Xml.Linq.XElement value = base.GetElement(System.Xml.Linq.XName.Get("DatoSisteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("DatoSisteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Complex child: the getter casts the found XElement to the CS wrapper, and the setter
        /// stores that wrapper's element under this name.
        /// </summary>
        public VALMEBEX.Common.DataModel.Stds.CS Ompakkingsgrunn {
            get {
                System.Xml.Linq.XElement value = base.GetElement(System.Xml.Linq.XName.Get("Ompakkingsgrunn", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return ((VALMEBEX.Common.DataModel.Stds.CS)(value));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Ompakkingsgrunn", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value);
            }
        }
        
        /// <summary>
        /// Treated as plain text through the xs:string datatype, with no numeric parsing.
        /// </summary>
        public string UtleveringsId {
            get {
                System.Xml.Linq.XElement value = base.GetElement(System.Xml.Linq.XName.Get("UtleveringsId", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("UtleveringsId", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Explicit interface members hide the metadata from normal callers; the library reads them
        /// to type the child elements.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified schema name of this element, in the same namespace as all five of its
        /// children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("SisteUtleveringResept", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01");
            }
        }
        
        /// <summary>
        /// Marks the type as generated from a user schema rather than a built-in one.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.UserDefined;
            }
        }
        
        /// <summary>
        /// Same type manager instance that the explicit cast uses.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// All three Save overloads write the underlying untyped XElement, including any change
        /// made directly through Untyped.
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
        /// Load and Parse return the read XML already typed as this class.
        /// </summary>
        public static SisteUtleveringResept Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<SisteUtleveringResept>(xmlFile);
        }
        
        public static SisteUtleveringResept Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<SisteUtleveringResept>(xmlFile);
        }
        
        public static SisteUtleveringResept Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<SisteUtleveringResept>(xml);
        }
        
        /// <summary>
        /// Overrides the base Clone so the result is typed as SisteUtleveringResept.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<SisteUtleveringResept>(this);
        }
        
        /// <summary>
        /// One entry per property, with the name, namespace and type each accessor uses. Add throws
        /// if the same name is listed twice, which would fail the static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Utleveringsdato", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DatoForsteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DatoSisteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Ompakkingsgrunn", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(VALMEBEX.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("UtleveringsId", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(string));
        }
        
        /// <summary>
        /// Returns the shared sequence built in the static constructor, unlike
        /// EnkeltoppforingReseptdokument, which reports the library default.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
