/*
 * Wraps one ReseptDokLegemiddel element as a typed object whose eleven properties each read or
 * write one child of the underlying XML element. Simple values are parsed from the child's text
 * against a built-in schema datatype: string, decimal or int. Structured values are casts of the
 * child element to another wrapper: CS, CV, PQ, LegemiddelUtenMt or Forskrivning. A static
 * constructor fills a name-to-type map and an ordered sequence content model once for all
 * instances, and the library reads them through the IXMetaData members. Forskrivning is the only
 * child in a different namespace from its siblings.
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
    /// The class keeps all of its state in the XML element inherited from XTypedElement; it adds
    /// only static schema tables and property views onto that element's children.
    /// </summary>
    public class ReseptDokLegemiddel : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Holds eleven entries keyed by full XName, namespace included, so the Forskrivning key
        /// matches only an element in its own namespace.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Lists the eleven child names in schema order, with Forskrivning last.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts an untyped XElement into this type through the shared type manager, which also
        /// resolves the nested wrappers returned by the object-valued properties.
        /// </summary>
        public static explicit operator ReseptDokLegemiddel(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<ReseptDokLegemiddel>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(LinqToXsdTypeManager.Instance)));
        }
        
        /// <summary>
        /// The dictionary is created before BuildElementDictionary because that method only calls
        /// Add on it; swapping the two steps would throw during type initialization. The content
        /// model is independent of the dictionary.
        /// </summary>
        static ReseptDokLegemiddel() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("KomLegemdlAdm", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("BytteresRekvirent", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        /// <summary>
        /// Lets an instance start with no values set, so it can then be filled through the setters.
        /// </summary>
        public ReseptDokLegemiddel() {
        }
        
        /// <summary>
        /// Cast to the CS wrapper rather than parsed, so its inner structure is handled by CS
        /// itself.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Varegruppekode {
            get {
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        /// <summary>
        /// Antall is the only property that first checks whether its child exists. When the child
        /// is missing, the getter returns an empty Nullable with HasValue false. Otherwise it
        /// parses the text as xs:decimal, so &lt;Antall&gt;2.5&lt;/Antall&gt; reads as 2.5m. The
        /// dictionary records plain decimal, not the nullable type.
        /// </summary>
        public System.Nullable<decimal> Antall {
            get {
                System.Xml.Linq.XElement v = base.GetElement(System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                if ((v == null)) {
                    return new System.Nullable<decimal>();
                }
                return Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(v, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Decimal).Datatype);
            }
            // Passes the nullable value with the decimal datatype, so a set value is written in
            // xs:decimal form.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Decimal).Datatype);
            }
        }
        
        /// <summary>
        /// Read and written as xs:string, so the text is returned as stored.
        /// </summary>
        public string Merknad {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Wrapped as CV. RefKode below uses the same type and differs only in element name, so the
        /// two names must not be swapped in the content model or in the dictionary.
        /// </summary>
        public FM.Common.DataModel.Stds.CV RefHjemmel {
            get {
                return ((FM.Common.DataModel.Stds.CV)(base.GetElement(System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        /// <summary>
        /// A plain string child handled like Merknad.
        /// </summary>
        public string KomLegemdlAdm {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("KomLegemdlAdm", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("KomLegemdlAdm", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public FM.Common.DataModel.Stds.CV RefKode {
            get {
                return ((FM.Common.DataModel.Stds.CV)(base.GetElement(System.Xml.Linq.XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        /// <summary>
        /// Parsed as xs:int into a non-nullable int, so the text must fit a 32-bit signed integer,
        /// from -2147483648 to 2147483647.
        /// </summary>
        public int Reiterasjon {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<int>(base.GetElement(System.Xml.Linq.XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// Wrapped as CS, the same type as Varegruppekode.
        /// </summary>
        public FM.Common.DataModel.Stds.CS BytteresRekvirent {
            get {
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("BytteresRekvirent", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("BytteresRekvirent", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        /// <summary>
        /// Wrapped as PQ; the getter casts the child element and does no text parsing here.
        /// </summary>
        public FM.Common.DataModel.Stds.PQ Mengde {
            get {
                return ((FM.Common.DataModel.Stds.PQ)(base.GetElement(System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        /// <summary>
        /// The property shares its name with its type. Inside this class, C# still resolves the
        /// cast and the typeof in BuildElementDictionary to the type, not to the property.
        /// </summary>
        public LegemiddelUtenMt LegemiddelUtenMt {
            get {
                return ((LegemiddelUtenMt)(base.GetElement(System.Xml.Linq.XName.Get("LegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("LegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        /// <summary>
        /// This child lives in the forskrivning namespace, not in the namespace of its siblings.
        /// The XName here must match the one in the content model and the dictionary exactly, or
        /// the property and the library would look for different elements.
        /// </summary>
        public FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Forskrivning Forskrivning {
            get {
                return ((FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Forskrivning)(base.GetElement(System.Xml.Linq.XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Returns a reference to the shared static map, not a copy, so a change made through it
        /// reaches every instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Gives the qualified name of this element type, in the same namespace as ten of its
        /// eleven children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Gives the library the same singleton that the XElement cast uses.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload serializes the Untyped element, so the output holds exactly the
        /// children the setters have written.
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
        /// Load and Parse produce a typed instance from a file path, a reader or a string.
        /// </summary>
        public static ReseptDokLegemiddel Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<ReseptDokLegemiddel>(xmlFile);
        }
        
        public static ReseptDokLegemiddel Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<ReseptDokLegemiddel>(xmlFile);
        }
        
        public static ReseptDokLegemiddel Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<ReseptDokLegemiddel>(xml);
        }
        
        /// <summary>
        /// Returns the copy typed as XTypedElement, so a caller casts it back to
        /// ReseptDokLegemiddel.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ReseptDokLegemiddel>(this);
        }
        
        /// <summary>
        /// Adds one entry per property with the type that property exposes; a repeated name would
        /// make Dictionary.Add throw during type initialization.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(decimal));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("KomLegemdlAdm", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("BytteresRekvirent", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(LegemiddelUtenMt));
            // Keyed by the forskrivning namespace, like the property and the last content-model
            // entry.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Forskrivning));
        }
        
        /// <summary>
        /// Hands the library the sequence built once in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
