/*
 * Wraps one EkspAnm XML element as a typed object. Each property reads or writes one child of the
 * underlying element directly in the XML tree. A static constructor builds two tables that every
 * instance shares: a map from child element name to .NET type, and a sequence content model that
 * fixes the child order. The LINQ to XSD library reads both tables through the IXMetaData members.
 * An implicit conversion turns the V2013_10_08 EkspAnm into this type by copying eight properties.
 * Load, Parse and the XElement cast build an instance from existing XML, and Save writes it back
 * out.
 */
using System;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Xml.Linq;
using Xml.Schema.Linq;
using System.Diagnostics;

namespace FM.Common.DataModel.M1.DEPRECATED.V2010_05_01 {
    /// <summary>
    /// The class declares no instance fields, so all of its state lives in the XML element it
    /// inherits from XTypedElement; it adds only static schema tables and property views onto that
    /// element's children.
    /// </summary>
    public class EkspAnm : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Keyed by the full XName, namespace included, and filled once by the static constructor;
        /// because it is static, one table serves every instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Holds the eight child names in the same order as the properties and as the assignments
        /// in the implicit conversion; GetContentModel hands it to the library.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Lets a V2013_10_08 EkspAnm be used wherever this type is expected, with no cast at the
        /// call site. A null source gives null rather than an empty element. Otherwise each value
        /// is read through the source's getter and written through this type's setter, so the
        /// result is a new instance whose children are written by the setters below.
        /// </summary>
        public static implicit operator EkspAnm(M1.V2013_10_08.EkspAnm ekspAnm) {
            if (!(ekspAnm == null)) {
                // The initializer assigns in content-model order; each assignment runs the
                // matching setter, which writes that child element into the new instance.
                return new EkspAnm() {
                    Vilkar = ekspAnm.Vilkar, 
                    MetodeEkspedering = ekspAnm.MetodeEkspedering, 
                    Utleverer = ekspAnm.Utleverer, 
                    Kontaktperson = ekspAnm.Kontaktperson, 
                    Adresse = ekspAnm.Adresse, 
                    Merknad = ekspAnm.Merknad, 
                    OrgNrUtleverer = ekspAnm.OrgNrUtleverer, 
                    UtlevererNavn = ekspAnm.UtlevererNavn
                };
            }
            return null;
        }
        
        /// <summary>
        /// Turns an untyped XElement into an EkspAnm through the same type-manager singleton that
        /// the TypeManager member returns, so nested children such as Adresse resolve to the same
        /// wrapper types.
        /// </summary>
        public static explicit operator EkspAnm(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<EkspAnm>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(LinqToXsdTypeManager.Instance)));
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs, because every Add in that
        /// method would otherwise throw NullReferenceException and fail type initialization. The
        /// content model is built last and does not use the dictionary.
        /// </summary>
        static EkspAnm() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Kontaktperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("OrgNrUtleverer", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("UtlevererNavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))});
        }
        
        /// <summary>
        /// Used by the object initializer in the implicit conversion to create the instance before
        /// its properties are assigned.
        /// </summary>
        public EkspAnm() {
        }
        
        /// <summary>
        /// Parses the child's text with the xs:boolean datatype, which accepts true, false, 1 and
        /// 0; the setter writes the bool in that same datatype. The type is plain bool, not
        /// nullable.
        /// </summary>
        public bool Vilkar {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(base.GetElement(System.Xml.Linq.XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// An object-valued child: the getter casts the child element to the CS wrapper instead of
        /// parsing text, and the setter passes the object without any datatype argument.
        /// </summary>
        public FM.Common.DataModel.Stds.CS MetodeEkspedering {
            get {
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        /// <summary>
        /// String children use the xs:string datatype on both read and write. Kontaktperson,
        /// Merknad, OrgNrUtleverer and UtlevererNavn follow the same pattern and differ only in the
        /// element name.
        /// </summary>
        public string Utleverer {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string Kontaktperson {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Kontaktperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Kontaktperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Cast to Address like MetodeEkspedering is cast to CS; the element name and type here
        /// must match the entry for Adresse in BuildElementDictionary.
        /// </summary>
        public FM.Common.DataModel.Felleskomponent.V1.Address Adresse {
            get {
                return ((FM.Common.DataModel.Felleskomponent.V1.Address)(base.GetElement(System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        public string Merknad {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Held as xs:string, so the text is kept exactly as written, with no numeric parsing.
        /// </summary>
        public string OrgNrUtleverer {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("OrgNrUtleverer", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("OrgNrUtleverer", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string UtlevererNavn {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("UtlevererNavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("UtlevererNavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Reachable only through IXMetaData. It returns the shared static dictionary itself, so
        /// any change made through this reference affects every instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The qualified name this type stands for; it uses the same namespace as its eight
        /// children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Returns the same singleton that the XElement cast passes in, so the library and that
        /// cast resolve child types the same way.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// All three Save overloads serialize the wrapped Untyped element, so the output holds
        /// whatever children the setters have written.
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
        /// Load and Parse build a typed instance in one step from a file path, a reader or a
        /// string.
        /// </summary>
        public static EkspAnm Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<EkspAnm>(xmlFile);
        }
        
        public static EkspAnm Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<EkspAnm>(xmlFile);
        }
        
        public static EkspAnm Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<EkspAnm>(xml);
        }
        
        /// <summary>
        /// The copy comes back typed as XTypedElement, so a caller needs a cast to get an EkspAnm
        /// again.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<EkspAnm>(this);
        }
        
        /// <summary>
        /// Records each child with the type its property exposes. Dictionary.Add throws on a
        /// repeated key, so each name may appear only once. A new child must be added here, in the
        /// content model and as a property.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Kontaktperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.Felleskomponent.V1.Address));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("OrgNrUtleverer", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("UtlevererNavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
        }
        
        /// <summary>
        /// Returns the shared sequence built in the static constructor; no copy is made per call.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
