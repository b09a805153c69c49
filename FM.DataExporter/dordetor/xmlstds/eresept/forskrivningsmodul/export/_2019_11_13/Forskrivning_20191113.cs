/*
 * Typed wrappers over XElement for one product record in the export schema namespace. typeVare
 * reads and writes six child elements (Nr, Navn, ProduktInfoVare, Leverandor, a repeated PrisVare
 * and Refusjon) on its underlying element through the library's GetElement and SetElement calls.
 * Its static constructor builds a shared map of child names to CLR types and a sequence content
 * model once, before any instance exists. MO is an attribute-only type with an optional decimal V
 * and a token U. Brystprotese is a top-level element whose content is a typeVare; it forwards each
 * property to that content and adds load, parse and save.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Xml.Linq;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using Xml.Schema.Linq;
using Xml.Schema.Linq.Extensions;

namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    public class typeVare : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached list view over the PrisVare children; the getter creates it on first use and the
        /// setter may replace or clear it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PrisVare> PrisVareField;
        
        /// <summary>
        /// Shared by all instances and filled once by BuildElementDictionary; Dictionary.Add throws
        /// ArgumentException on a repeated key, so that method must not run a second time.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        /// <summary>
        /// The order in which the six child elements are expected, handed to the library through
        /// GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as a typeVare through the shared type manager.
        /// </summary>
        public static explicit operator typeVare(XElement xe) {
            return XTypedServices.ToXTypedElement<typeVare>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The element map is filled before the content model is built, and both exist before any
        /// instance or property access, because a static constructor runs first.
        /// </summary>
        static typeVare() {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }
        
        public typeVare() {
            
        }
        
        /// <summary>
        /// GetElement looks up the child element by its namespaced name, and ParseValue turns its
        /// text into a string using the built-in xs:string datatype.
        /// </summary>
        public string Nr {
            get {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            } 
            set {
                SetElement(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public string Navn {
            get {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            } 
            set {
                SetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Complex children come back as typed wrappers by casting the result of GetElement; the
        /// setter passes the wrapper itself, with no datatype argument.
        /// </summary>
        public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ProduktInfoVare ProduktInfoVare {
            get {
                return ((global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ProduktInfoVare)(GetElement(XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            } 
            set {
                SetElement(XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Leverandor Leverandor {
            get {
                return ((global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Leverandor)(GetElement(XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            } 
            set {
                SetElement(XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// The first get builds an XTypedList bound to this element and the PrisVare name, so
        /// adding to or removing from the returned list acts on child elements of this element.
        /// </summary>
        public IList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PrisVare> PrisVare {
            get {
                if ((this.PrisVareField == null)) {
                    this.PrisVareField = new XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PrisVare>(this, LinqToXsdTypeManager.Instance, XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                return this.PrisVareField;
            } 
            set {
                // A null value only clears the cached list here; the next get builds a fresh list
                // view over whatever PrisVare children the element then holds.
                if ((value == null)) {
                    this.PrisVareField = null;
                }
                else {
                    // With no cached list, Initialize builds one from the given items; with a
                    // cached list, SetList replaces its contents.
                    if ((this.PrisVareField == null)) {
                        this.PrisVareField = XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PrisVare>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    else {
                        XTypedServices.SetList(this.PrisVareField, value);
                    }
                }
            }
        }
        
        public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Refusjon Refusjon {
            get {
                return ((global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Refusjon)(GetElement(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            } 
            set {
                SetElement(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Returns the static map, so every typeVare reports the same child types.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The schema name of the complex type itself, as opposed to the name of any element that
        /// uses it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("typeVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        /// <summary>
        /// Fragment marks this as a named type rather than a top-level element; compare
        /// Brystprotese, which reports Element.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Deep copy through the library, yielding a new typeVare.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Simple children map to string; complex children map to their wrapper classes, which the
        /// library uses to type child elements it reads.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ProduktInfoVare));
            localElementDictionary.Add(XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Leverandor));
            localElementDictionary.Add(XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PrisVare));
            localElementDictionary.Add(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Refusjon));
        }
        
        /// <summary>
        /// Returns the sequence built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Carries only attributes, so it has no element map and returns the default content model.
    /// </summary>
    public class MO : XTypedElement, IXMetaData {
        
        public static explicit operator MO(XElement xe) {
            return XTypedServices.ToXTypedElement<MO>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public MO() {
            
        }
        
        /// <summary>
        /// An absent V attribute yields null instead of being parsed; for an element written as MO
        /// V="2.5" U="mg", V is 2.5 and U is "mg", while with V left out V is null.
        /// </summary>
        public decimal? V {
            get {
                XAttribute xa = Attribute(XName.Get("V", ""));
                if ((xa == null)) {
                    return default(decimal?);
                }
                return XTypedServices.ParseValue<decimal>(xa, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            } 
            // The nullable value goes straight to SetAttribute along with the xs:decimal datatype.
            set {
                SetAttribute(XName.Get("V", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
        }
        
        /// <summary>
        /// Read and written with the xs:token datatype rather than plain string.
        /// </summary>
        public string U {
            get {
                return XTypedServices.ParseValue<string>(Attribute(XName.Get("U", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
            } 
            set {
                SetAttribute(XName.Get("U", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("MO", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Top-level element whose whole content is a typeVare; it holds that typeVare in ContentField
    /// and routes every content property through it.
    /// </summary>
    public class Brystprotese : XTypedElement, IXMetaData {
        
        /// <summary>
        /// The typeVare that holds the data; SetInnerType assigns it in both constructors, so it is
        /// set before any property or Untyped setter can run.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.typeVare ContentField;
        
        /// <summary>
        /// The two type arguments let the library wrap the element as a Brystprotese and its
        /// content as a typeVare.
        /// </summary>
        public static explicit operator Brystprotese(XElement xe) {
            return XTypedServices.ToXTypedElement<Brystprotese, global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.typeVare>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Starts with a new, empty typeVare as content.
        /// </summary>
        public Brystprotese() {
            SetInnerType(new global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.typeVare());
        }
        
        public Brystprotese(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.typeVare content) {
            SetInnerType(content);
        }
        
        /// <summary>
        /// The setter points both this wrapper and its content at the same XElement; if the content
        /// kept its old element, writes through Content would not show up in what this element
        /// saves.
        /// </summary>
        public override XElement Untyped {
            get {
                return base.Untyped;
            }
            set {
                base.Untyped = value;
                this.ContentField.Untyped = value;
            }
        }
        
        public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.typeVare Content {
            get {
                return this.ContentField;
            }
        }
        
        /// <summary>
        /// Forwarding property: reads and writes go to Content, so both views of the data stay the
        /// same.
        /// </summary>
        public string Nr {
            get {
                return this.Content.Nr;
            }
            set {
                this.Content.Nr = value;
            }
        }
        
        public string Navn {
            get {
                return this.Content.Navn;
            }
            set {
                this.Content.Navn = value;
            }
        }
        
        public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ProduktInfoVare ProduktInfoVare {
            get {
                return this.Content.ProduktInfoVare;
            }
            set {
                this.Content.ProduktInfoVare = value;
            }
        }
        
        public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Leverandor Leverandor {
            get {
                return this.Content.Leverandor;
            }
            set {
                this.Content.Leverandor = value;
            }
        }
        
        /// <summary>
        /// Returns the content's list, so the lazy creation and null handling of typeVare.PrisVare
        /// apply here as well.
        /// </summary>
        public IList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PrisVare> PrisVare {
            get {
                return this.Content.PrisVare;
            }
            set {
                this.Content.PrisVare = value;
            }
        }
        
        public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Refusjon Refusjon {
            get {
                return this.Content.Refusjon;
            }
            set {
                this.Content.Refusjon = value;
            }
        }
        
        /// <summary>
        /// Delegates to the content, so the wrapper and its typeVare report the same map of child
        /// names to types.
        /// </summary>
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return ((IXMetaData)(this.Content)).LocalElementsDictionary;
            }
        }
        
        /// <summary>
        /// Exposes the typeVare content to the library.
        /// </summary>
        XTypedElement IXMetaData.Content {
            get {
                return this.Content;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        /// <summary>
        /// Element, because this is a top-level element in the schema and not a named type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the underlying XElement that Untyped returns.
        /// </summary>
        public void Save(String xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse build the element together with its typeVare content through the same
        /// type pair as the explicit conversion.
        /// </summary>
        public static Brystprotese Load(String xmlFile) {
            return XTypedServices.Load<Brystprotese, global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.typeVare>(xmlFile, LinqToXsdTypeManager.Instance);
        }
        
        public static Brystprotese Load(TextReader xmlFile) {
            return XTypedServices.Load<Brystprotese, global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.typeVare>(xmlFile, LinqToXsdTypeManager.Instance);
        }
        
        public static Brystprotese Parse(String xml) {
            return XTypedServices.Parse<Brystprotese, global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.typeVare>(xml, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Clones the content first and wraps the copy through the constructor, which runs
        /// SetInnerType again and gives the copy the Brystprotese name.
        /// </summary>
        public override XTypedElement Clone() {
            return new Brystprotese(((typeVare)(this.Content.Clone())));
        }
        
        /// <summary>
        /// Stores whatever XTypedServices.GetCloneIfRooted returns for the argument, so the stored
        /// content may be a different object than the one passed in; SetName then gives the element
        /// this class's schema name.
        /// </summary>
        private void SetInnerType(typeVare ContentField) {
            this.ContentField = ((typeVare)(XTypedServices.GetCloneIfRooted(ContentField)));
            XTypedServices.SetName(this, this.ContentField);
        }
        
        /// <summary>
        /// The content model lives on typeVare, so this element returns the default.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
}
