/*
 * Typed wrappers map a three-level XML structure onto .NET properties: KritiskInformasjon wraps
 * one Allergi, and Allergi holds a Legemiddelreaksjon alongside its scalar and coded fields. Each
 * class derives from XTypedElement and keeps its data in the underlying XElement, so getters and
 * setters read and write child elements by qualified name in one shared namespace, converting text
 * through built-in XSD simple types. Each class has a static dictionary that maps child names to
 * CLR types and a static sequence content model that lists the children in schema order. Both are
 * exposed through explicit IXMetaData members. Casting, loading, parsing, saving and cloning all
 * go through FmTypedServices, with the concrete class as the type argument, and use the MsgHead
 * type manager.
 */
namespace FM.Common.DataModel.KritiskInformasjon.V2013_04_25 {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Linq;
    using System.Xml.XPath;
    using System.Xml;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    

    /// <summary>
    /// Outer element whose only child, per both the dictionary and the content model, is a single
    /// Allergi element.
    /// </summary>
    public class KritiskInformasjon : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {

        /// <summary>
        /// Wraps an existing XElement as this typed class through the same type manager that the
        /// TypeManager property returns, so child elements resolve to the same typed classes either
        /// way.
        /// </summary>
        public static explicit operator KritiskInformasjon(XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<KritiskInformasjon>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// C# runs the static field initializers before this body, so localElementDictionary
        /// already exists when BuildElementDictionary adds to it, even though the field is declared
        /// further down.
        /// </summary>
        static KritiskInformasjon() {
            BuildElementDictionary();
        }

        /// <summary>
        /// Creates an element with no children; Allergi stays null until it is set.
        /// </summary>
        public KritiskInformasjon() {
        }

        /// <summary>
        /// Reads the Allergi child and casts it to the typed wrapper; setting it replaces that
        /// child in the underlying XML.
        /// </summary>
        public Allergi Allergi {
            get {
                return ((Allergi)(this.GetElement(XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"))));
            }
            set {
                this.SetElement(XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), value);
            }
        }

        /// <summary>
        /// Explicit interface member, so callers reach it only through an IXMetaData reference; it
        /// returns the static map, which is shared by all instances.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Qualified name of this element. It must match the name the parent uses for it; Allergi
        /// below follows the same pattern.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return XName.Get("KritiskInformasjon", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25");
            }
        }

        /// <summary>
        /// Marks the class as generated from an element declaration rather than a named complex
        /// type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }

        /// <summary>
        /// Same manager instance as the explicit cast above; the two must stay in step.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Each Save overload writes Untyped, the raw XElement behind this wrapper, so whatever XML
        /// the setters built is what gets written.
        /// </summary>
        public void Save(string xmlFile) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Reads a whole document and wraps its root as KritiskInformasjon; the static overloads
        /// differ only in where the text comes from.
        /// </summary>
        public static KritiskInformasjon Load(string xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<KritiskInformasjon>(xmlFile);
        }

        public static KritiskInformasjon Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<KritiskInformasjon>(xmlFile);
        }

        /// <summary>
        /// Same as Load, but takes the XML text directly as a string.
        /// </summary>
        public static KritiskInformasjon Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<KritiskInformasjon>(xml);
        }

        /// <summary>
        /// Returns a copy typed as KritiskInformasjon through the shared helper, rather than
        /// relying on the base class default.
        /// </summary>
        public override XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<KritiskInformasjon>(this);
        }

        /// <summary>
        /// Called once from the static constructor. Dictionary.Add throws on a duplicate key, so
        /// listing a name twice here would make type initialization fail.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(Allergi));
        }

        /// <summary>
        /// One map per class, filled once and then only read; every instance shares it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>() ;
        
        /// <summary>
        /// Hands the shared sequence model to the framework; no per-instance state is involved.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// A sequence of exactly one named entry; child names must match those in
        /// BuildElementDictionary and the properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[]{
            new NamedContentModelEntity(XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"))
        });
    }
    
    /// <summary>
    /// Allergy record with six possible children, in the order Reaksjon, Kommentar, Oppdatert,
    /// Kilde, Legemiddelreaksjon, Avkreftet. That order is kept alike in the content model and in
    /// the dictionary.
    /// </summary>
    public class Allergi : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {

        public static explicit operator Allergi(XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Allergi>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Same ordering rule as the outer class: the field initializer runs first, then this fills
        /// the dictionary.
        /// </summary>
        static Allergi() {
            BuildElementDictionary();
        }

        public Allergi() {
        }

        /// <summary>
        /// Coded child typed as CV; the getter casts whatever GetElement returns for that name.
        /// </summary>
        public FM.Common.DataModel.Stds.CV Reaksjon {
            get {
                return ((FM.Common.DataModel.Stds.CV)(this.GetElement(XName.Get("Reaksjon", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"))));
            }
            set {
                this.SetElement(XName.Get("Reaksjon", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), value);
            }
        }

        /// <summary>
        /// Text child read and written as an xs:string value. The result for a missing element is
        /// whatever ParseValue returns, since there is no absence check here.
        /// </summary>
        public string Kommentar {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), (object)value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Parsed as xs:dateTime into a non-nullable DateTime. Unlike Avkreftet, there is no null
        /// check, so a missing element is handled entirely by ParseValue.
        /// </summary>
        public System.DateTime Oppdatert {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(this.GetElement(XName.Get("Oppdatert", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
            set {
                this.SetElement(XName.Get("Oppdatert", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), (object)value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
        }

        /// <summary>
        /// Second CV-typed child; it uses the same cast-and-set pattern as Reaksjon but a different
        /// element name.
        /// </summary>
        public FM.Common.DataModel.Stds.CV Kilde {
            get {
                return ((FM.Common.DataModel.Stds.CV)(this.GetElement(XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"))));
            }
            set {
                this.SetElement(XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), value);
            }
        }

        /// <summary>
        /// Nested typed child; Legemiddelreaksjon is defined below in this namespace.
        /// </summary>
        public Legemiddelreaksjon Legemiddelreaksjon {
            get {
                return ((Legemiddelreaksjon)(this.GetElement(XName.Get("Legemiddelreaksjon", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"))));
            }
            set {
                this.SetElement(XName.Get("Legemiddelreaksjon", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), value);
            }
        }

        /// <summary>
        /// Nullable so that a missing element can be told apart from an explicit false.
        /// </summary>
        public bool? Avkreftet {
            get {
                XElement xe = this.GetElement(XName.Get("Avkreftet", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"));
                // No Avkreftet element present: return null instead of parsing, so absence never
                // becomes false.
                if ((xe == null)) {
                    return null;
                }
                // Parsed under xs:boolean rules, where "true" and "1" both give true and "false"
                // and "0" both give false.
                return new bool?(FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<bool>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype));
            }
            // The nullable value is boxed before the call, so a null bool? arrives as a null
            // object rather than as false.
            set {
                this.SetElement(XName.Get("Avkreftet", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), (object)value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }

        public static Allergi Load(string xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Allergi>(xmlFile);
        }

        public static Allergi Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Allergi>(xmlFile);
        }

        public static Allergi Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Allergi>(xml);
        }

        public override XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Allergi>(this);
        }

        /// <summary>
        /// Each entry pairs a child name with the CLR type its property exposes; the two bool?
        /// properties are registered as bool.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Reaksjon", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(string));
            localElementDictionary.Add(XName.Get("Oppdatert", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Legemiddelreaksjon", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(Legemiddelreaksjon));
            localElementDictionary.Add(XName.Get("Avkreftet", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(bool));
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>() ;
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Sequence order matches the dictionary and the property declarations; all six entries are
        /// NamedContentModelEntity with no choice or repetition markers.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[]{
            new NamedContentModelEntity(XName.Get("Reaksjon", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25")), 
            new NamedContentModelEntity(XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25")), 
            new NamedContentModelEntity(XName.Get("Oppdatert", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25")), 
            new NamedContentModelEntity(XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25")), 
            new NamedContentModelEntity(XName.Get("Legemiddelreaksjon", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25")), 
            new NamedContentModelEntity(XName.Get("Avkreftet", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"))
        });
    }
    
    /// <summary>
    /// Details of a drug reaction: a CV code, two repeating string lists, two string fields and a
    /// nullable flag.
    /// </summary>
    public class Legemiddelreaksjon : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {

        public static explicit operator Legemiddelreaksjon(XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Legemiddelreaksjon>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static Legemiddelreaksjon() {
            BuildElementDictionary();
        }

        public Legemiddelreaksjon() {
        }

        /// <summary>
        /// CV-typed code child read by casting the result of GetElement.
        /// </summary>
        public FM.Common.DataModel.Stds.CV Atc {
            get {
                return ((FM.Common.DataModel.Stds.CV)(this.GetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"))));
            }
            set {
                this.SetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), value);
            }
        }

        /// <summary>
        /// Cached list wrapper for the Virkestoff children; it is created on first access or first
        /// assignment.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<string> VirkestoffField ;

        /// <summary>
        /// Lazy list view of every Virkestoff child element, as opposed to a single scalar value.
        /// </summary>
        public System.Collections.Generic.IList<string> Virkestoff {
            get {
                // On the first read, a live XSimpleList is bound to this element and the child
                // name, and the same instance is returned afterwards.
                if ((VirkestoffField == null)) {
                    VirkestoffField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"));
                }
                return VirkestoffField;
            }
            set {
                // Assigning null only drops the cached wrapper; no XML is touched here, and the
                // next get builds a fresh wrapper over the same child name.
                if ((value == null)) {
                    VirkestoffField = null;
                    return;
                }
                // When nothing is cached yet, Initialize builds the wrapper from the given values
                // in one step.
                if ((VirkestoffField == null)) {
                    VirkestoffField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, value, XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"));
                    return;
                }
                // An existing wrapper is reused, and SetList copies the new values into it.
                FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<string>(VirkestoffField, value);
            }
        }

        /// <summary>
        /// Cached wrapper for VirkestoffId, following the same lazy rules as VirkestoffField.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<string> VirkestoffIdField ;

        /// <summary>
        /// Same get and set pattern as Virkestoff, but bound to the VirkestoffId child name; the
        /// two lists are kept in separate fields and separate XML children.
        /// </summary>
        public System.Collections.Generic.IList<string> VirkestoffId {
            get {
                if ((VirkestoffIdField == null)) {
                    VirkestoffIdField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, XName.Get("VirkestoffId", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"));
                }
                return VirkestoffIdField;
            }
            set {
                if ((value == null)) {
                    VirkestoffIdField = null;
                    return;
                }
                if ((VirkestoffIdField == null)) {
                    VirkestoffIdField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, value, XName.Get("VirkestoffId", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"));
                    return;
                }
                FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<string>(VirkestoffIdField, value);
            }
        }

        /// <summary>
        /// Single xs:string child; same read and write path as Kommentar in Allergi.
        /// </summary>
        public string MerkevareId {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("MerkevareId", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("MerkevareId", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), (object)value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Same null-on-absence rule as Avkreftet: a missing element gives null, and a present one
        /// is parsed as xs:boolean.
        /// </summary>
        public bool? Hjelpestoffreaksjon {
            get {
                XElement xe = this.GetElement(XName.Get("Hjelpestoffreaksjon", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"));
                if ((xe == null)) {
                    return null;
                }
                return new bool?(FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<bool>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype));
            }
            set {
                this.SetElement(XName.Get("Hjelpestoffreaksjon", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), (object)value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Single xs:string child, read and written the same way as MerkevareId.
        /// </summary>
        public string Varenavn {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), (object)value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return XName.Get("Legemiddelreaksjon", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }

        public static Legemiddelreaksjon Load(string xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Legemiddelreaksjon>(xmlFile);
        }

        public static Legemiddelreaksjon Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Legemiddelreaksjon>(xmlFile);
        }

        public static Legemiddelreaksjon Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Legemiddelreaksjon>(xml);
        }

        public override XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Legemiddelreaksjon>(this);
        }

        /// <summary>
        /// Both list children are registered as string, the item type, not as a list type; a name
        /// added twice here would throw during type initialization.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(string));
            localElementDictionary.Add(XName.Get("VirkestoffId", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(string));
            localElementDictionary.Add(XName.Get("MerkevareId", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(string));
            localElementDictionary.Add(XName.Get("Hjelpestoffreaksjon", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(bool));
            localElementDictionary.Add(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(string));
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>() ;
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Six named entries in schema order, matching BuildElementDictionary. The two list
        /// children are each listed once here, like the scalar ones.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[]{
            new NamedContentModelEntity(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25")), 
            new NamedContentModelEntity(XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25")), 
            new NamedContentModelEntity(XName.Get("VirkestoffId", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25")), 
            new NamedContentModelEntity(XName.Get("MerkevareId", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25")), 
            new NamedContentModelEntity(XName.Get("Hjelpestoffreaksjon", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25")), 
            new NamedContentModelEntity(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"))
        });
    }
}
