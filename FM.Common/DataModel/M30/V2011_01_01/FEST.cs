/*
 * Wraps one FEST element of the m30 schema namespace as a typed object whose data lives in an
 * underlying XElement, so every property read and write goes straight to the XML tree. A static
 * constructor builds, once per process, a lookup from each child element name to its CLR type and
 * a sequence content model listing the fourteen children in order. Both are handed to the
 * LinqToXsd runtime through the explicit IXMetaData members. The HentetDato property converts to
 * and from xs:dateTime, while the thirteen catalogue properties convert child elements to their
 * own typed wrappers. Load, Parse, Save and Clone delegate to XTypedServices.
 */
namespace FM.Common.DataModel.M30.V2011_01_01 {
    using System;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using System.Xml.Schema;
    using System.Xml;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using System.Diagnostics;
    
    
    /// <summary>
    /// Implements IXMetaData explicitly, so the runtime can ask for the child-to-type map, the
    /// schema name and the content model without those members appearing on the public surface of
    /// the class.
    /// </summary>
    public class FEST : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by all instances and filled once in the static constructor; it is returned from
        /// IXMetaData.LocalElementsDictionary, so changing it affects every FEST.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Also shared and built once; it is returned unchanged from IXMetaData.GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        static FEST() {
            // The dictionary must exist before BuildElementDictionary runs, since that method only
            // calls Add on it; reversing these two lines would throw inside the type initializer
            // and leave the whole type unusable.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The order of these entries is the sequence order of the children, HentetDato first
            // and KatInteraksjon last; adding or moving a child here needs the same change in
            // BuildElementDictionary and a matching property.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("HentetDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("KatLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("KatLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("KatVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("KatLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("KatHandelsvare", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("KatDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("KatRefusjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("KatVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("KatVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("KatKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("KatByttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("KatLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("KatInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        /// <summary>
        /// Creates a FEST with no children set; children are added afterwards through the property
        /// setters.
        /// </summary>
        public FEST() {
        }
        
        /// <summary>
        /// Views an existing XElement as a FEST through the type manager instance, which is what
        /// makes a (FEST)element cast possible.
        /// </summary>
        public static explicit operator FEST(XElement xe) {
            return XTypedServices.ToXTypedElement<FEST>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Reads and writes the HentetDato child as a DateTime, a value type, so unlike the
        /// catalogue properties this getter can never return null.
        /// </summary>
        public System.DateTime HentetDato {
            get {
                XElement tmpElement = this.GetElement(XName.Get("HentetDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                // The child's text is converted with the built-in xs:dateTime datatype, so the XML
                // must hold a lexically valid xs:dateTime value for this getter to produce a
                // result.
                return XTypedServices.ParseValue<System.DateTime>(tmpElement, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
            set {
                // Writing passes the same built-in datatype that the getter uses, so a value set
                // here can be read back through the getter.
                this.SetElement(XName.Get("HentetDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
        }
        
        /// <summary>
        /// Each catalogue property follows one pattern: the getter finds the child by its qualified
        /// name and casts it through that type's explicit XElement conversion, and the setter hands
        /// the typed value to SetElement under the same name, which must match the name registered
        /// in BuildElementDictionary and in the content model.
        /// </summary>
        public KatLegemiddelMerkevare KatLegemiddelMerkevare {
            get {
                XElement tmpElement = this.GetElement(XName.Get("KatLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                return ((KatLegemiddelMerkevare)(tmpElement));
            }
            set {
                this.SetElement(XName.Get("KatLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        public KatLegemiddelpakning KatLegemiddelpakning {
            get {
                XElement tmpElement = this.GetElement(XName.Get("KatLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                return ((KatLegemiddelpakning)(tmpElement));
            }
            set {
                this.SetElement(XName.Get("KatLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        public KatVirkestoff KatVirkestoff {
            get {
                XElement tmpElement = this.GetElement(XName.Get("KatVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                return ((KatVirkestoff)(tmpElement));
            }
            set {
                this.SetElement(XName.Get("KatVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        public KatLegemiddelVirkestoff KatLegemiddelVirkestoff {
            get {
                XElement tmpElement = this.GetElement(XName.Get("KatLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                return ((KatLegemiddelVirkestoff)(tmpElement));
            }
            set {
                this.SetElement(XName.Get("KatLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        public KatHandelsvare KatHandelsvare {
            get {
                XElement tmpElement = this.GetElement(XName.Get("KatHandelsvare", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                return ((KatHandelsvare)(tmpElement));
            }
            set {
                this.SetElement(XName.Get("KatHandelsvare", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        public KatDiagnose KatDiagnose {
            get {
                XElement tmpElement = this.GetElement(XName.Get("KatDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                return ((KatDiagnose)(tmpElement));
            }
            set {
                this.SetElement(XName.Get("KatDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        public KatRefusjon KatRefusjon {
            get {
                XElement tmpElement = this.GetElement(XName.Get("KatRefusjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                return ((KatRefusjon)(tmpElement));
            }
            set {
                this.SetElement(XName.Get("KatRefusjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        public KatVilkar KatVilkar {
            get {
                XElement tmpElement = this.GetElement(XName.Get("KatVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                return ((KatVilkar)(tmpElement));
            }
            set {
                this.SetElement(XName.Get("KatVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        public KatVarselSlv KatVarselSlv {
            get {
                XElement tmpElement = this.GetElement(XName.Get("KatVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                return ((KatVarselSlv)(tmpElement));
            }
            set {
                this.SetElement(XName.Get("KatVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        public KatKodeverk KatKodeverk {
            get {
                XElement tmpElement = this.GetElement(XName.Get("KatKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                return ((KatKodeverk)(tmpElement));
            }
            set {
                this.SetElement(XName.Get("KatKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        public KatByttegruppe KatByttegruppe {
            get {
                XElement tmpElement = this.GetElement(XName.Get("KatByttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                return ((KatByttegruppe)(tmpElement));
            }
            set {
                this.SetElement(XName.Get("KatByttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        public KatLegemiddeldose KatLegemiddeldose {
            get {
                XElement tmpElement = this.GetElement(XName.Get("KatLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                return ((KatLegemiddeldose)(tmpElement));
            }
            set {
                this.SetElement(XName.Get("KatLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        public KatInteraksjon KatInteraksjon {
            get {
                XElement tmpElement = this.GetElement(XName.Get("KatInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                return ((KatInteraksjon)(tmpElement));
            }
            set {
                this.SetElement(XName.Get("KatInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        /// <summary>
        /// Returns the shared static map itself, so every caller through the interface sees the one
        /// instance built in the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The qualified name under which this type is known to the schema; it is the element name
        /// FEST in the same namespace as its children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("FEST", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        /// <summary>
        /// Marks the type as coming from an element declaration rather than from a named schema
        /// type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Returns the same type manager that the explicit conversion uses, keeping conversions and
        /// metadata lookups consistent.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// The Save overloads write Untyped, the XML tree this object wraps, so any change made
        /// through the setters is included in the output.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse read or parse the XML and return it as a FEST through the generic
        /// XTypedServices helpers, without any further check in this class.
        /// </summary>
        public static FEST Load(string xmlFile) {
            return XTypedServices.Load<FEST>(xmlFile);
        }
        
        public static FEST Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<FEST>(xmlFile);
        }
        
        public static FEST Parse(string xml) {
            return XTypedServices.Parse<FEST>(xml);
        }
        
        /// <summary>
        /// Returns the copy typed as XTypedElement to fit the base signature; callers cast it back
        /// to FEST to use the typed properties.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<FEST>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor; Dictionary.Add throws on a repeated key, so
        /// registering the same name twice would fail the type initializer.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("HentetDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("KatLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(KatLegemiddelMerkevare));
            localElementDictionary.Add(XName.Get("KatLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(KatLegemiddelpakning));
            localElementDictionary.Add(XName.Get("KatVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(KatVirkestoff));
            localElementDictionary.Add(XName.Get("KatLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(KatLegemiddelVirkestoff));
            localElementDictionary.Add(XName.Get("KatHandelsvare", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(KatHandelsvare));
            localElementDictionary.Add(XName.Get("KatDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(KatDiagnose));
            localElementDictionary.Add(XName.Get("KatRefusjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(KatRefusjon));
            localElementDictionary.Add(XName.Get("KatVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(KatVilkar));
            localElementDictionary.Add(XName.Get("KatVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(KatVarselSlv));
            localElementDictionary.Add(XName.Get("KatKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(KatKodeverk));
            localElementDictionary.Add(XName.Get("KatByttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(KatByttegruppe));
            localElementDictionary.Add(XName.Get("KatLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(KatLegemiddeldose));
            localElementDictionary.Add(XName.Get("KatInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(KatInteraksjon));
        }
        
        /// <summary>
        /// Hands the runtime the sequence built in the static constructor, which describes the
        /// allowed children of FEST and their order.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
