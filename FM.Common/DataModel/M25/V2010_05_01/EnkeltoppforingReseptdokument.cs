/*
 * Wraps one EnkeltoppforingReseptdokument XML element as a typed object. Each property reads or
 * writes one named child of the wrapped element through the LINQ to XSD base class. Simple values
 * go through built-in XML Schema datatypes, and complex ones through explicit casts to other
 * generated wrappers. A static name-to-type dictionary is filled once in the static constructor.
 * It reaches the library through the IXMetaData members, together with the schema name and a
 * shared type manager. Load, Parse and the explicit XElement cast create instances, and the Save
 * overloads write the wrapped element back out.
 */
namespace FM.Common.DataModel.M25.V2010_05_01 {
    using VALMEBEX = global::FM;
    
    
    public class EnkeltoppforingReseptdokument : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Maps each child element name to the CLR type its property uses. It is filled once by
        /// BuildElementDictionary from the static constructor, shared by all instances, and handed
        /// out only through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Wraps an existing XElement using the same type manager that the TypeManager member
        /// returns, so the cast and the metadata resolve child types through one registry.
        /// </summary>
        public static explicit operator EnkeltoppforingReseptdokument(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<EnkeltoppforingReseptdokument>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once before the type is first used. The dictionary must be allocated before
        /// BuildElementDictionary adds to it. A name added twice would make Add throw here, and the
        /// type could then not be initialized.
        /// </summary>
        static EnkeltoppforingReseptdokument() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public EnkeltoppforingReseptdokument() {
        }
        
        /// <summary>
        /// Looks up the child with this name and parses its text with the xs:date datatype. The
        /// setter writes the value with the same datatype, so only the date part of the DateTime is
        /// carried in the XML text.
        /// </summary>
        public System.DateTime Utlopsdato {
            get {
                System.Xml.Linq.XElement value = base.GetElement(System.Xml.Linq.XName.Get("Utlopsdato", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Utlopsdato", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Complex child: the getter turns the found XElement into a CS wrapper through that type's
        /// explicit operator. The setter stores the wrapper's element under this name, with no
        /// datatype conversion.
        /// </summary>
        public VALMEBEX.Common.DataModel.Stds.CS InngarMultidose {
            get {
                System.Xml.Linq.XElement value = base.GetElement(System.Xml.Linq.XName.Get("InngarMultidose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return ((VALMEBEX.Common.DataModel.Stds.CS)(value));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("InngarMultidose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value);
            }
        }
        
        /// <summary>
        /// String child, parsed and written with the built-in xs:string datatype rather than a cast
        /// to a wrapper.
        /// </summary>
        public string Merknad {
            get {
                System.Xml.Linq.XElement value = base.GetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same pattern as InngarMultidose, but the cast goes to the MedisinskVurdering wrapper
        /// declared alongside this class.
        /// </summary>
        public MedisinskVurdering MedisinskVurdering {
            get {
                System.Xml.Linq.XElement value = base.GetElement(System.Xml.Linq.XName.Get("MedisinskVurdering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return ((MedisinskVurdering)(value));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("MedisinskVurdering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value);
            }
        }
        
        public Seponering Seponering {
            get {
                System.Xml.Linq.XElement value = base.GetElement(System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return ((Seponering)(value));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value);
            }
        }
        
        public Forskriver Forskriver {
            get {
                System.Xml.Linq.XElement value = base.GetElement(System.Xml.Linq.XName.Get("Forskriver", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return ((Forskriver)(value));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Forskriver", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value);
            }
        }
        
        /// <summary>
        /// This child and ReseptDokHandelsvare are named in the namespace of the M1 types, not in
        /// this element's own namespace. A child with the same local name in this element's
        /// namespace would therefore not be found by this getter.
        /// </summary>
        public VALMEBEX.Common.DataModel.M1.V2010_05_01.ReseptDokLegemiddel ReseptDokLegemiddel {
            get {
                System.Xml.Linq.XElement value = base.GetElement(System.Xml.Linq.XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                return ((VALMEBEX.Common.DataModel.M1.V2010_05_01.ReseptDokLegemiddel)(value));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        public VALMEBEX.Common.DataModel.M1.V2010_05_01.ReseptDokHandelsvare ReseptDokHandelsvare {
            get {
                System.Xml.Linq.XElement value = base.GetElement(System.Xml.Linq.XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                return ((VALMEBEX.Common.DataModel.M1.V2010_05_01.ReseptDokHandelsvare)(value));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        public SisteUtleveringReseptdokument SisteUtleveringReseptdokument {
            get {
                System.Xml.Linq.XElement value = base.GetElement(System.Xml.Linq.XName.Get("SisteUtleveringReseptdokument", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return ((SisteUtleveringReseptdokument)(value));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("SisteUtleveringReseptdokument", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value);
            }
        }
        
        /// <summary>
        /// Explicit interface members keep the library metadata off the public surface; the LINQ to
        /// XSD services read them to know which CLR type each child element maps to.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified schema name of this element, in the same namespace as most of its children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("EnkeltoppforingReseptdokument", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01");
            }
        }
        
        /// <summary>
        /// Marks the type as one generated from a user schema rather than a built-in XML Schema
        /// type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.UserDefined;
            }
        }
        
        /// <summary>
        /// Same type manager instance the explicit cast passes in, so typing from either path
        /// agrees.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the underlying untyped XElement. Any change made directly
        /// through Untyped is saved along with values set through the properties.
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
        /// Load and Parse read the XML and return it typed as this class, so callers get the
        /// property accessors without a separate cast.
        /// </summary>
        public static EnkeltoppforingReseptdokument Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<EnkeltoppforingReseptdokument>(xmlFile);
        }
        
        public static EnkeltoppforingReseptdokument Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<EnkeltoppforingReseptdokument>(xmlFile);
        }
        
        public static EnkeltoppforingReseptdokument Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<EnkeltoppforingReseptdokument>(xml);
        }
        
        /// <summary>
        /// Overrides the base Clone so the result is created as this class rather than a plain
        /// XTypedElement.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<EnkeltoppforingReseptdokument>(this);
        }
        
        /// <summary>
        /// Entries must match the property getters and setters in name, namespace and type. A
        /// property without an entry here is left out of the metadata the library reads.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Utlopsdato", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("InngarMultidose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(VALMEBEX.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("MedisinskVurdering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(MedisinskVurdering));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(Seponering));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Forskriver", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(Forskriver));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(VALMEBEX.Common.DataModel.M1.V2010_05_01.ReseptDokLegemiddel));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(VALMEBEX.Common.DataModel.M1.V2010_05_01.ReseptDokHandelsvare));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SisteUtleveringReseptdokument", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(SisteUtleveringReseptdokument));
        }
        
        /// <summary>
        /// Returns the library's default model instead of a sequence listing the children, so no
        /// child order is described for this element, unlike SisteUtleveringResept.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
