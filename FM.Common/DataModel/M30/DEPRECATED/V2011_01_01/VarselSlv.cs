/*
 * Wraps a VarselSlv XML element as a typed object through the LinqToXsd library. Single-valued
 * children (Type, Overskrift, Varseltekst, FraDato, Lenke) are read and written straight on the
 * underlying XElement. The repeating children Visningsregel, KodetInfo and Referanseelement are
 * exposed through lazily created XTypedList wrappers cached in instance fields. A static
 * name-to-type dictionary and a sequence content model, built once in the static constructor, are
 * handed to the library through the IXMetaData members. Lenke is the only child taken from the
 * forskrivning 2010-04-01 namespace; all others use the m30 2011-01-01 namespace.
 */
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01 {
    using System;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Collections.Generic;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// VarselSlv element.
    /// </summary>
    public class VarselSlv : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached list wrapper for the Visningsregel children; it stays null until the getter or
        /// setter first creates it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<DataModel.Stds.CV> VisningsregelField;
        
        /// <summary>
        /// Same caching for the KodetInfo children, kept apart from Visningsregel even though both
        /// hold CV items.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<DataModel.Stds.CV> KodetInfoField;
        
        /// <summary>
        /// Same caching for the Referanseelement children, whose item type is the Referanseelement
        /// class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Referanseelement> ReferanseelementField;
        
        /// <summary>
        /// Static map from each of the eight child names to its CLR type, filled once by
        /// BuildElementDictionary and shared by all instances.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Schema order of the eight children; Lenke sits between FraDato and Referanseelement even
        /// though it belongs to another namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as VarselSlv with the M1 V2010_05_01 type manager, which the
        /// list wrappers and IXMetaData.TypeManager also use.
        /// </summary>
        public static explicit operator VarselSlv(XElement xe) {
            return XTypedServices.ToXTypedElement<VarselSlv>(xe, DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        static VarselSlv() {
            // The dictionary is created before BuildElementDictionary because that method calls
            // Add on it; reversing the two lines would throw a NullReferenceException in the type
            // initializer.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // Each name here must also appear, with the same namespace, in BuildElementDictionary;
            // for Lenke that is the forskrivning namespace in both places.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("Overskrift", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("Varseltekst", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("Visningsregel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("KodetInfo", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("FraDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("Referanseelement", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the VarselSlv class.
        /// </summary>
        public VarselSlv() {
        }
        
        /// <summary>
        /// Type property (of type CV).
        /// Belongs to VarselSlv element.
        /// </summary>
        public DataModel.Stds.CV Type {
            get {
                // Type is a complex CV child, so it is cast from the child element instead of
                // being parsed.
                return (DataModel.Stds.CV)this.GetElement(XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
            }
            set {
                this.SetElement(XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        /// <summary>
        /// Overskrift property (of type string).
        /// Belongs to VarselSlv element.
        /// </summary>
        public string Overskrift {
            get {
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Overskrift", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // The setter passes the xs:string datatype so that SetElement converts the value
                // into the child's text.
                this.SetElement(XName.Get("Overskrift", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Varseltekst property (of type string).
        /// Belongs to VarselSlv element.
        /// </summary>
        public string Varseltekst {
            get {
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Varseltekst", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("Varseltekst", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Visningsregel list (of type CV).
        /// </summary>
        public IList<DataModel.Stds.CV> Visningsregel {
            get {
                // Lazy creation: the first read builds a wrapper bound to this element and the
                // Visningsregel name and caches it, so later reads return the same IList, and
                // items added to it become Visningsregel children of the underlying element.
                if ((this.VisningsregelField == null)) {
                    this.VisningsregelField = new XTypedList<DataModel.Stds.CV>(this, DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, XName.Get("Visningsregel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.VisningsregelField;
            }
            set {
                // A null value only clears the cached wrapper field; the next get then builds a
                // new one.
                if ((value == null)) {
                    this.VisningsregelField = null;
                }
                else {
                    if ((this.VisningsregelField == null)) {
                        // With no wrapper yet, Initialize creates one from the given values;
                        // otherwise SetList replaces the existing wrapper's contents and the
                        // cached object stays the same.
                        this.VisningsregelField = XTypedList<DataModel.Stds.CV>.Initialize(this, DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, XName.Get("Visningsregel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else {
                        XTypedServices.SetList(VisningsregelField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// KodetInfo list (of type CV).
        /// </summary>
        public IList<DataModel.Stds.CV> KodetInfo {
            get {
                // Same lazy pattern as Visningsregel but bound to the KodetInfo name; that name
                // binding is what keeps the two CV lists apart.
                if ((this.KodetInfoField == null)) {
                    this.KodetInfoField = new XTypedList<DataModel.Stds.CV>(this, DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, XName.Get("KodetInfo", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.KodetInfoField;
            }
            set {
                // Null resets the cache; a non-null value goes through Initialize or SetList
                // exactly as it does for Visningsregel.
                if ((value == null)) {
                    this.KodetInfoField = null;
                }
                else {
                    if ((this.KodetInfoField == null)) {
                        this.KodetInfoField = XTypedList<DataModel.Stds.CV>.Initialize(this, DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, XName.Get("KodetInfo", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else {
                        XTypedServices.SetList(KodetInfoField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// FraDato property (of type date).
        /// Belongs to VarselSlv element.
        /// </summary>
        public System.DateTime FraDato {
            get {
                // FraDato is a value type parsed with the xs:date datatype, so the returned
                // DateTime comes from the child's date text.
                return XTypedServices.ParseValue<System.DateTime>(this.GetElement(XName.Get("FraDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set {
                // The setter formats the value through the xs:date datatype rather than
                // xs:dateTime.
                this.SetElement(XName.Get("FraDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Lenke element.
        /// Belongs to VarselSlv element.
        /// </summary>
        public DataModel.Forskrivning.DEPRECATED.V2010_04_01.Lenke Lenke {
            get {
                // Lenke is read from the forskrivning 2010-04-01 namespace, not m30; the name
                // passed here must match the one in the content model and the dictionary.
                return (DataModel.Forskrivning.DEPRECATED.V2010_04_01.Lenke)this.GetElement(XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set {
                this.SetElement(XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public IList<Referanseelement> Referanseelement {
            get {
                // Same lazy, cached pattern as the other two lists, bound to the Referanseelement
                // name, with Referanseelement objects as items.
                if ((this.ReferanseelementField == null)) {
                    this.ReferanseelementField = new XTypedList<Referanseelement>(this, DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, XName.Get("Referanseelement", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.ReferanseelementField;
            }
            set {
                if ((value == null)) {
                    // Null clears only the cache; a non-null value is loaded through Initialize or
                    // SetList.
                    this.ReferanseelementField = null;
                }
                else {
                    if ((this.ReferanseelementField == null)) {
                        this.ReferanseelementField = XTypedList<Referanseelement>.Initialize(this, DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, XName.Get("Referanseelement", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else {
                        XTypedServices.SetList(ReferanseelementField, value);
                    }
                }
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                // Returns the one static dictionary shared by all instances.
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // The qualified name the library uses for this element: VarselSlv in the m30
                // 2011-01-01 namespace.
                return XName.Get("VarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            // Save writes the Untyped XElement, which already holds every property and list value
            // because the properties and list wrappers read and write it directly.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static VarselSlv Load(string xmlFile) {
            // Load and Parse read XML from a path, a TextReader or a string and return it typed as
            // VarselSlv.
            return XTypedServices.Load<VarselSlv>(xmlFile);
        }
        
        public static VarselSlv Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<VarselSlv>(xmlFile);
        }

        public static VarselSlv Parse(string xml) {
            return XTypedServices.Parse<VarselSlv>(xml);
        }
        
        public override XTypedElement Clone() {
            // Delegates the copy to XTypedServices.CloneXTypedElement; the result is an
            // XTypedElement and needs a cast back to VarselSlv.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            // One Add per child, eight in all; a duplicate name would throw ArgumentException,
            // break the static constructor and make VarselSlv unusable.
            localElementDictionary.Add(XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Overskrift", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Varseltekst", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            // Visningsregel and KodetInfo map to CV, the item type of their lists, not to a list
            // type.
            localElementDictionary.Add(XName.Get("Visningsregel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("KodetInfo", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("FraDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
            // Lenke is keyed by its forskrivning namespace, matching the property and the content
            // model.
            localElementDictionary.Add(XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(DataModel.Forskrivning.DEPRECATED.V2010_04_01.Lenke));
            localElementDictionary.Add(XName.Get("Referanseelement", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(Referanseelement));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the shared static sequence built in the static constructor.
            return contentModel;
        }
    }
}
