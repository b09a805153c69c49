/*
 * Typed wrappers over XML elements in the schema's target namespace, built on the LINQ to XSD
 * runtime. There is one class per element: InstituertAv, Utlending and EkspAnm. Each class keeps
 * its data in an underlying XElement (Untyped) rather than in fields, and each property getter or
 * setter reads or writes a named child element of that tree. Each class also has two static
 * tables, built once in its static constructor: a child-name-to-type dictionary and a sequence
 * content model. The runtime reads both through the IXMetaData members. Save, Load and Parse move
 * the tree to and from files, readers, writers and strings, and the explicit operator wraps an
 * existing XElement in the matching class.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13
{
    using global::System.Xml;
    using global::System.Xml.Schema;
    using global::Xml.Schema.Linq;
    using global::System.Xml.Linq;

    using global::System;
    using global::System.Collections.Generic;
    using global::System.IO;
    using global::System.Reflection;
    using global::System.Diagnostics;
    using global::System.ComponentModel;
    using global::System.Text.RegularExpressions;


    /// <summary>
    /// Typed view of the InstituertAv element, whose children are Organisasjon, Helseperson and
    /// Freetekst in that sequence; each property works directly on the child element of the same
    /// name.
    /// </summary>
    public class InstituertAv : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Maps each child element name to the CLR type its value is read as. It is static, so
        /// every InstituertAv instance shares one table, filled exactly once by
        /// BuildElementDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence model listing the three child names in schema order; it is shared by all
        /// instances and returned to the runtime by GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Lets callers write (InstituertAv)someXElement; LinqToXsdTypeManager.Instance is passed
        /// so the runtime can resolve typed wrappers for the element's children.
        /// </summary>
        public static explicit operator InstituertAv(global::System.Xml.Linq.XElement xe) { return XTypedServices.ToXTypedElement<InstituertAv>(xe, LinqToXsdTypeManager.Instance); }

        /// <summary>
        /// The CLR runs this once, before the first use of the type. The dictionary must be created
        /// before BuildElementDictionary runs, because that method calls Add on it; swapping the
        /// two lines would throw a NullReferenceException during type initialization.
        /// </summary>
        static InstituertAv() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The order of the entries is the schema's child order: Organisasjon first, then
            // Helseperson, then Freetekst. Reordering them changes the order the runtime expects
            // children to appear in.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(((global::System.Xml.Linq.XName)(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")))),
                        new NamedContentModelEntity(((global::System.Xml.Linq.XName)(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")))),
                        new NamedContentModelEntity(((global::System.Xml.Linq.XName)(XName.Get("Freetekst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))))});
        }
        
        public InstituertAv() {
        }

        /// <summary>
        /// The getter looks up the child by its qualified name and casts the XElement it gets to
        /// the typed Organisasjon wrapper. XName.Get atomizes names, so each call resolves to the
        /// same XName instance.
        /// </summary>
        public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Organisasjon Organisasjon {
            get { return (global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Organisasjon)GetElement(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")); }
            
            // Hands the value to SetElement under the same qualified name the getter reads, so the
            // child element in the underlying tree is what changes.
            set { SetElement(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value); }
        }

        public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Helseperson Helseperson {
            get { return (global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Helseperson)GetElement(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")); }
            
            set { SetElement(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value); }
        }

        /// <summary>
        /// Read as xs:string: ParseValue converts the child's text with the built-in string
        /// datatype, so the text comes back as written, with no numeric or date conversion.
        /// </summary>
        public string Freetekst {
            get { return XTypedServices.ParseValue<string>(GetElement(XName.Get("Freetekst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            
            // The write side passes the same string datatype as the read side, so a value set here
            // reads back through the getter unchanged.
            set { SetElement(XName.Get("Freetekst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }
        /// <summary>
        /// Implemented explicitly, so the member is reachable only through IXMetaData, not on an
        /// InstituertAv reference. The runtime uses it to find the type for each child name.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The qualified name of the element this class stands for; it must match the SchemaName
        /// the type manager expects, or lookups by element name will not find this class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return XName.Get("InstituertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        /// <summary>
        /// Element marks this class as bound to an element declaration rather than to a named
        /// complex type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Every wrapper in this set points at the same LinqToXsdTypeManager.Instance, so nested
        /// children are resolved through one shared type table.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Writes the underlying XElement (Untyped), not a copy built from the properties; any
        /// change made through a setter is therefore included.
        /// </summary>
        public void Save(
            string xmlFile
            ) {
            XTypedServices.Save(xmlFile, Untyped); 
        }

        /// <summary>
        /// Same as the file overload, but the XML goes to a caller-owned TextWriter.
        /// </summary>
        public void Save(
            TextWriter tw) {
            XTypedServices.Save(tw, Untyped); 
        }

        /// <summary>
        /// Writes through a caller-supplied XmlWriter, so that writer's settings, such as
        /// indentation and encoding, apply.
        /// </summary>
        public void Save(
            XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, Untyped); 
        }

        /// <summary>
        /// Reads the file at the given path and returns the root as a typed InstituertAv.
        /// </summary>
        public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.InstituertAv Load(
            string xmlFile
            ) {
                return XTypedServices.Load<InstituertAv>(xmlFile); 
        }
        
        /// <summary>
        /// Same as the path overload, but reads from an open TextReader. The parameter is named
        /// xmlFile, yet it is a reader, not a path.
        /// </summary>
        public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.InstituertAv Load(
            TextReader xmlFile
            ) {
                return XTypedServices.Load<InstituertAv>(xmlFile); 
        }
        
        /// <summary>
        /// Takes the XML text itself, not a file name, and parses it into a new InstituertAv.
        /// </summary>
        public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.InstituertAv Parse(
            string xml
            ) {
                return XTypedServices.Parse<InstituertAv>(xml); 
        }
        
        /// <summary>
        /// Creates a new &lt;see cref="XTypedElement"/&gt; instance by deep cloning the underlying xml tree.
        /// </summary>
        public override XTypedElement Clone() {
            // The return type is the base XTypedElement, so callers cast the result back to
            // InstituertAv to use its properties.
            return XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Fills the shared map with one entry per child. Dictionary.Add throws ArgumentException
        /// on a duplicate name, so each element name may appear only once. Each mapped type must
        /// agree with the matching property: two wrapper classes and string for Freetekst.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Organisasjon));
            localElementDictionary.Add(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Helseperson));
            localElementDictionary.Add(XName.Get("Freetekst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
        }
        
        /// <summary>
        /// Gives the runtime the static sequence model built in the static constructor; every
        /// instance returns the same object.
        /// </summary>
        ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }

    /// <summary>
    /// Typed view of the Utlending element, with children ArbeidstakerNorge, Konvensjonsland and
    /// EEA in that sequence. It follows the same static-table pattern as InstituertAv.
    /// </summary>
    public class Utlending : XTypedElement, IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator Utlending(global::System.Xml.Linq.XElement xe) { return XTypedServices.ToXTypedElement<Utlending>(xe, LinqToXsdTypeManager.Instance); }

        /// <summary>
        /// As in InstituertAv, the dictionary is created before it is filled, and both tables are
        /// built once for the type.
        /// </summary>
        static Utlending() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Schema order of the children is ArbeidstakerNorge, Konvensjonsland, then EEA.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(((global::System.Xml.Linq.XName)(XName.Get("ArbeidstakerNorge", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")))),
                        new NamedContentModelEntity(((global::System.Xml.Linq.XName)(XName.Get("Konvensjonsland", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")))),
                        new NamedContentModelEntity(((global::System.Xml.Linq.XName)(XName.Get("EEA", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))))});
        }
        
        public Utlending() {
        }

        /// <summary>
        /// Treats the child as optional. If GetElement finds no child, the result is an empty
        /// Nullable (HasValue false); otherwise the text is parsed as xs:boolean. For example,
        /// child text "true" or "1" gives true, and "false" or "0" gives false.
        /// </summary>
        public System.Nullable<bool> ArbeidstakerNorge {
            get {
                XElement e = GetElement(XName.Get("ArbeidstakerNorge", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if ((e == null)) {
                    return new Nullable<bool>();}
                return new Nullable<bool>(XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype)); }
            
            // The value is written with the xs:boolean datatype, which matches what the getter
            // parses.
            set { SetElement(XName.Get("ArbeidstakerNorge", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype); }
        }

        /// <summary>
        /// Returns the Konvensjonsland child cast to the CS wrapper type; the dictionary entry
        /// below maps this name to the same type.
        /// </summary>
        public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS Konvensjonsland {
            get { return (global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS)GetElement(XName.Get("Konvensjonsland", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")); }
            
            set { SetElement(XName.Get("Konvensjonsland", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value); }
        }

        /// <summary>
        /// The EEA child is exposed through a wrapper type of the same name, looked up by the same
        /// qualified name on both get and set.
        /// </summary>
        public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.EEA EEA {
            get { return (global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.EEA)GetElement(XName.Get("EEA", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")); }
            
            set { SetElement(XName.Get("EEA", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value); }
        }
        
        /// <summary>
        /// Explicit IXMetaData member that hands the runtime the shared static map.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The qualified name the runtime associates with this class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return XName.Get("Utlending", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        /// <summary>
        /// Like InstituertAv, this type is tied to an element declaration.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Uses the same shared type manager instance as the other wrappers.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Saves the live Untyped tree to the given path.
        /// </summary>
        public void Save(
            string xmlFile
            ) {
            XTypedServices.Save(xmlFile, Untyped); 
        }

        public void Save(
            TextWriter tw) {
            XTypedServices.Save(tw, Untyped); 
        }

        public void Save(
            XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, Untyped); 
        }

        /// <summary>
        /// Builds a typed Utlending from the file at the given path.
        /// </summary>
        public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utlending Load(
            string xmlFile
            ) {
                return XTypedServices.Load<Utlending>(xmlFile); 
        }
        
        public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utlending Load(
            TextReader xmlFile
            ) {
                return XTypedServices.Load<Utlending>(xmlFile); 
        }
        
        /// <summary>
        /// Parses XML text, not a path, into a new Utlending.
        /// </summary>
        public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utlending Parse(
            string xml
            ) {
                return XTypedServices.Parse<Utlending>(xml); 
        }
        
        /// <summary>
        /// Creates a new &lt;see cref="XTypedElement"/&gt; instance by deep cloning the underlying xml tree.
        /// </summary>
        public override XTypedElement Clone() {
            // Deep-clones the tree; callers cast the XTypedElement result back to Utlending.
            return XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// ArbeidstakerNorge is mapped to bool even though its property is bool?; nullability comes
        /// from the getter's own null check, not from this table. Adding the same name twice would
        /// make Add throw.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("ArbeidstakerNorge", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(XName.Get("Konvensjonsland", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS));
            localElementDictionary.Add(XName.Get("EEA", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.EEA));
        }
        
        /// <summary>
        /// Hands the runtime the static three-entry sequence model.
        /// </summary>
        ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }

    /// <summary>
    /// Typed view of the EkspAnm element, with eight children in a fixed sequence. Vilkar is read
    /// as a boolean, MetodeEkspedering and Adresse as wrapper types, and the other five as plain
    /// strings.
    /// </summary>
    public class EkspAnm : XTypedElement, IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator EkspAnm(global::System.Xml.Linq.XElement xe) { return XTypedServices.ToXTypedElement<EkspAnm>(xe, LinqToXsdTypeManager.Instance); }

        /// <summary>
        /// The same order rule holds here: the dictionary is allocated, then filled, then the
        /// content model is built. All three steps run once for the type.
        /// </summary>
        static EkspAnm() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Schema order is Vilkar, MetodeEkspedering, Utleverer, Kontaktperson, Adresse,
            // Merknad, OrgNrUtleverer, UtlevererNavn. A new child must go in at its schema
            // position here and must also be added to BuildElementDictionary.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(((global::System.Xml.Linq.XName)(XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")))),
                        new NamedContentModelEntity(((global::System.Xml.Linq.XName)(XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")))),
                        new NamedContentModelEntity(((global::System.Xml.Linq.XName)(XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")))),
                        new NamedContentModelEntity(((global::System.Xml.Linq.XName)(XName.Get("Kontaktperson", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")))),
                        new NamedContentModelEntity(((global::System.Xml.Linq.XName)(XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")))),
                        new NamedContentModelEntity(((global::System.Xml.Linq.XName)(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")))),
                        new NamedContentModelEntity(((global::System.Xml.Linq.XName)(XName.Get("OrgNrUtleverer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")))),
                        new NamedContentModelEntity(((global::System.Xml.Linq.XName)(XName.Get("UtlevererNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))))});
        }
        
        public EkspAnm() {
        }

        /// <summary>
        /// Unlike ArbeidstakerNorge, this getter is a plain bool with no null check. Whatever
        /// GetElement returns goes straight to ParseValue, so code reading it should expect the
        /// Vilkar child to be present.
        /// </summary>
        public bool Vilkar {
            get { return XTypedServices.ParseValue<bool>(GetElement(XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype); }
            
            // Written as xs:boolean, so true and false are stored in that datatype's text form.
            set { SetElement(XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype); }
        }

        /// <summary>
        /// Returns the MetodeEkspedering child cast to the CS wrapper; both accessors use the same
        /// qualified name.
        /// </summary>
        public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS MetodeEkspedering {
            get { return (global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS)GetElement(XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")); }
            
            set { SetElement(XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value); }
        }

        /// <summary>
        /// Read as xs:string with the built-in string datatype, so the text is returned as stored.
        /// </summary>
        public string Utleverer {
            get { return XTypedServices.ParseValue<string>(GetElement(XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            
            set { SetElement(XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        /// <summary>
        /// Same string handling as Utleverer, applied to the Kontaktperson child.
        /// </summary>
        public string Kontaktperson {
            get { return XTypedServices.ParseValue<string>(GetElement(XName.Get("Kontaktperson", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            
            set { SetElement(XName.Get("Kontaktperson", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        /// <summary>
        /// The element is named Adresse but its wrapper class is Address; the dictionary entry
        /// pairs the same name with the same type.
        /// </summary>
        public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Address Adresse {
            get { return (global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Address)GetElement(XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")); }
            
            set { SetElement(XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value); }
        }

        /// <summary>
        /// Read as xs:string, the same way as the other text children.
        /// </summary>
        public string Merknad {
            get { return XTypedServices.ParseValue<string>(GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            
            set { SetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        /// <summary>
        /// Kept as a string rather than a number, so the text is returned exactly as stored,
        /// leading zeros included, with no numeric parse that could fail.
        /// </summary>
        public string OrgNrUtleverer {
            get { return XTypedServices.ParseValue<string>(GetElement(XName.Get("OrgNrUtleverer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            
            set { SetElement(XName.Get("OrgNrUtleverer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        /// <summary>
        /// Same string handling, applied to the UtlevererNavn child.
        /// </summary>
        public string UtlevererNavn {
            get { return XTypedServices.ParseValue<string>(GetElement(XName.Get("UtlevererNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            
            set { SetElement(XName.Get("UtlevererNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }
        
        /// <summary>
        /// Explicit IXMetaData member; it returns the eight-entry shared map.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The qualified name the runtime associates with EkspAnm.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        /// <summary>
        /// Element origin, as for the other two classes.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Uses the shared type manager, so Adresse and the CS-typed children resolve through the
        /// same table.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Saves the underlying tree, so all eight children are written as they currently stand.
        /// </summary>
        public void Save(
            string xmlFile
            ) {
            XTypedServices.Save(xmlFile, Untyped); 
        }

        public void Save(
            TextWriter tw) {
            XTypedServices.Save(tw, Untyped); 
        }

        public void Save(
            XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, Untyped); 
        }

        /// <summary>
        /// Loads the file at the given path as a typed EkspAnm.
        /// </summary>
        public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.EkspAnm Load(
            string xmlFile
            ) {
                return XTypedServices.Load<EkspAnm>(xmlFile); 
        }
        
        public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.EkspAnm Load(
            TextReader xmlFile
            ) {
                return XTypedServices.Load<EkspAnm>(xmlFile); 
        }
        
        /// <summary>
        /// Parses XML text into a new EkspAnm.
        /// </summary>
        public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.EkspAnm Parse(
            string xml
            ) {
                return XTypedServices.Parse<EkspAnm>(xml); 
        }
        
        /// <summary>
        /// Creates a new &lt;see cref="XTypedElement"/&gt; instance by deep cloning the underlying xml tree.
        /// </summary>
        public override XTypedElement Clone() {
            // Deep-clones the tree; the result must be cast back to EkspAnm.
            return XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// One entry per child, eight in all, each matching the type its property reads. A repeated
        /// name makes Add throw ArgumentException during type initialization, which would make
        /// EkspAnm unusable.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS));
            localElementDictionary.Add(XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("Kontaktperson", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Address));
            localElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("OrgNrUtleverer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("UtlevererNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
        }
        
        /// <summary>
        /// Returns the shared eight-entry sequence model.
        /// </summary>
        ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
