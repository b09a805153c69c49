/*
 * Maps three elements of an XML export schema onto typed C# wrapper classes built on the
 * Xml.Schema.Linq library: MedForbMatr, EEA and BestanddelMatr. Each class wraps an XElement and
 * reads or writes its children through XTypedElement's GetElement and SetElement, keyed by a child
 * name in one fixed namespace. Each class's static constructor builds two tables that every
 * instance shares: a map from child name to CLR type, and a sequence that fixes the order of the
 * children. The library reaches both tables through the explicit IXMetaData members. MedForbMatr
 * holds BestanddelMatr children in a list, so the two classes nest when a document is loaded or
 * built.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using System.Diagnostics;
    
    
    /// <summary>
    /// Typed view of a MedForbMatr element with seven children in schema order: Nr and Navn as
    /// text, ProduktInfoVare, Leverandor and Refusjon as single typed children, and PrisVare and
    /// BestanddelMatr as repeating lists.
    /// </summary>
    public class MedForbMatr : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Caches the list wrapper that the PrisVare property hands out, so repeated gets return
        /// the same XTypedList instance; it stays null until the first get or a non-null set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<PrisVare> PrisVareField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<BestanddelMatr> BestanddelMatrField;
        
        /// <summary>
        /// Shared by all instances and filled once in the static constructor;
        /// LocalElementsDictionary returns this same object, so any change made through it affects
        /// every MedForbMatr.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Sequence of the seven child names, built once in the static constructor and returned
        /// unchanged by GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as a MedForbMatr through the shared type manager, so a child
        /// element found by plain LINQ to XML can be used with the typed properties.
        /// </summary>
        public static explicit operator MedForbMatr (XElement xe)  {
            return XTypedServices.ToXTypedElement<MedForbMatr>(xe, LinqToXsdTypeManager.Instance as ILinqToXsdTypeManager);
        }
        
        /// <summary>
        /// Runs once before first use of the type, so the name-to-type map and the content model
        /// exist before any instance or IXMetaData call needs them.
        /// </summary>
        static MedForbMatr() {
            // The dictionary must be created before BuildElementDictionary runs; that method only
            // calls Add, so a reversed order would throw NullReferenceException inside the type
            // initializer and make the whole type unusable.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The order of the entries is the child order the schema expects: Nr, Navn,
            // ProduktInfoVare, Leverandor, PrisVare, Refusjon, BestanddelMatr. Reordering them
            // changes the order the library uses for this element; every name must match an entry
            // in the element dictionary.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("BestanddelMatr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }
        
        public MedForbMatr() {
        }
        
        /// <summary>
        /// Text child read with the built-in xs:string datatype; the setter converts with the same
        /// datatype, so get and set treat the value the same way. The namespace string must match
        /// the one in the content model exactly, or the getter looks for a different name and finds
        /// no element.
        /// </summary>
        public string Nr {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same pattern as Nr, for the Navn child.
        /// </summary>
        public string Navn {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Single complex child: GetElement returns the raw child XElement, and the cast turns it
        /// into the ProduktInfoVare wrapper; the setter passes the typed object straight to
        /// SetElement without a datatype, because it is an element and not a simple value.
        /// </summary>
        public ProduktInfoVare ProduktInfoVare {
            get {
                return ((ProduktInfoVare)(base.GetElement(XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Same single-child pattern as ProduktInfoVare, for the Leverandor element.
        /// </summary>
        public Leverandor Leverandor {
            get {
                return ((Leverandor)(base.GetElement(XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Repeating child exposed as an IList bound to this element and the PrisVare name. For
        /// example, with two PrisVare children, Count is 2.
        /// </summary>
        public IList<PrisVare> PrisVare {
            get {
                // Lazy creation: the first get builds the list wrapper and caches it in
                // PrisVareField.
                if ((this.PrisVareField == null)) {
                    this.PrisVareField = new XTypedList<PrisVare>(this, LinqToXsdTypeManager.Instance, XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                return this.PrisVareField;
            }
            set {
                // Assigning null only drops the cached wrapper; the next get builds a new
                // XTypedList for the same name.
                if ((value == null)) {
                    this.PrisVareField = null;
                }
                else {
                    // With no cached wrapper, Initialize builds a list for this element from the
                    // given items and caches it.
                    if ((this.PrisVareField == null)) {
                        this.PrisVareField = XTypedList<PrisVare>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    else {
                        // With a cached wrapper, SetList replaces its contents with the given
                        // items, so callers that still hold the old list reference see the new
                        // items.
                        XTypedServices.SetList(this.PrisVareField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same single-child pattern as ProduktInfoVare, for the Refusjon element.
        /// </summary>
        public Refusjon Refusjon {
            get {
                return ((Refusjon)(base.GetElement(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Same lazy-list pattern as PrisVare, with its own cache field; the items are the
        /// BestanddelMatr wrappers defined later in this namespace.
        /// </summary>
        public IList<BestanddelMatr> BestanddelMatr {
            get {
                if ((this.BestanddelMatrField == null)) {
                    this.BestanddelMatrField = new XTypedList<BestanddelMatr>(this, LinqToXsdTypeManager.Instance, XName.Get("BestanddelMatr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                return this.BestanddelMatrField;
            }
            set {
                if ((value == null)) {
                    this.BestanddelMatrField = null;
                }
                else {
                    if ((this.BestanddelMatrField == null)) {
                        this.BestanddelMatrField = XTypedList<BestanddelMatr>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("BestanddelMatr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    else {
                        XTypedServices.SetList(this.BestanddelMatrField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Exposes the shared static name-to-type map so the library can choose the CLR type for
        /// each child by its name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of the element this class wraps: local name MedForbMatr in the same
        /// namespace as its children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        /// <summary>
        /// Marks the class as standing for a schema element rather than a named type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Returns the same shared type manager that the explicit operator and the list wrappers
        /// use.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the underlying XElement (Untyped), so the output is whatever
        /// XML the typed properties have built.
        /// </summary>
        public void Save(string xmlFile)  {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw)  {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter)  {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Reads a whole document and returns its root as a MedForbMatr; the TextReader overload
        /// below does the same from an open reader.
        /// </summary>
        public static MedForbMatr Load(string xmlFile)  {
            return XTypedServices.Load<MedForbMatr>(xmlFile);
        }
        
        public static MedForbMatr Load(TextReader xmlFile)  {
            return XTypedServices.Load<MedForbMatr>(xmlFile);
        }

        /// <summary>
        /// Builds a MedForbMatr from an XML string rather than from a file or reader.
        /// </summary>
        public static MedForbMatr Parse(string xml) {
            return XTypedServices.Parse<MedForbMatr>(xml);
        }
        
        /// <summary>
        /// Delegates to CloneXTypedElement so the result keeps the MedForbMatr type instead of
        /// becoming a plain XElement.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Registers each of the seven children with its CLR type; Dictionary.Add throws on a
        /// repeated key, so each name may appear only once. Nr and Navn map to string because they
        /// hold text.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(ProduktInfoVare));
            localElementDictionary.Add(XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Leverandor));
            localElementDictionary.Add(XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PrisVare));
            localElementDictionary.Add(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Refusjon));
            localElementDictionary.Add(XName.Get("BestanddelMatr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(BestanddelMatr));
        }
        
        /// <summary>
        /// Hands the library the sequence built in the static constructor; the same object is
        /// returned on every call.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Typed view of an EEA element: a CS child, four text children and two optional dates, in the
    /// order listed in the static constructor.
    /// </summary>
    public class EEA : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator EEA (XElement xe)  {
            return XTypedServices.ToXTypedElement<EEA>(xe, LinqToXsdTypeManager.Instance as ILinqToXsdTypeManager);
        }
        
        /// <summary>
        /// Same set-up order as MedForbMatr: create the dictionary, fill it, then build the
        /// sequence of seven names from EEADok through EEAGyldighet.
        /// </summary>
        static EEA() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("EEADok", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("EEACardId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("EEAId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("EEATrygdekontorNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("EEATrygdekontorNr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("EEAGyldighetFra", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("EEAGyldighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }
        
        public EEA() {
        }
        
        /// <summary>
        /// The CS type is not shown here; the getter casts the raw child XElement to it, and the
        /// setter stores the wrapper as an element.
        /// </summary>
        public CS EEADok {
            get {
                return ((CS)(base.GetElement(XName.Get("EEADok", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(XName.Get("EEADok", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Text child using the xs:string datatype, like MedForbMatr.Nr; EEAId, EEATrygdekontorNavn
        /// and EEATrygdekontorNr below follow the same pattern.
        /// </summary>
        public string EEACardId {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("EEACardId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("EEACardId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string EEAId {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("EEAId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("EEAId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string EEATrygdekontorNavn {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("EEATrygdekontorNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("EEATrygdekontorNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string EEATrygdekontorNr {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("EEATrygdekontorNr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("EEATrygdekontorNr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Date child exposed as a nullable DateTime, so a missing element can be told apart from a
        /// real date.
        /// </summary>
        public Nullable<System.DateTime> EEAGyldighetFra {
            get {
                XElement result = base.GetElement(XName.Get("EEAGyldighetFra", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                // A missing element returns an empty Nullable, so HasValue is false and no parsing
                // is tried.
                if ((result == null)) {
                    return new Nullable<System.DateTime>();
                }
                // A present element is parsed with the built-in xs:date datatype, not xs:dateTime,
                // and wrapped in a Nullable that has a value.
                return new Nullable<System.DateTime>(XTypedServices.ParseValue<System.DateTime>(result, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set {
                // The nullable value goes to SetElement with the same xs:date datatype that the
                // getter parses with, so a value that is set and then read back comes back as a
                // date.
                base.SetElement(XName.Get("EEAGyldighetFra", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Same nullable xs:date pattern as EEAGyldighetFra, for the EEAGyldighet child.
        /// </summary>
        public Nullable<System.DateTime> EEAGyldighet {
            get {
                XElement result = base.GetElement(XName.Get("EEAGyldighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if ((result == null)) {
                    return new Nullable<System.DateTime>();
                }
                return new Nullable<System.DateTime>(XTypedServices.ParseValue<System.DateTime>(result, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set {
                base.SetElement(XName.Get("EEAGyldighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of the wrapped element: local name EEA in the shared export namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("EEA", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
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
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile)  {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw)  {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter)  {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Both Load overloads return the document root typed as EEA.
        /// </summary>
        public static EEA Load(string xmlFile)  {
            return XTypedServices.Load<EEA>(xmlFile);
        }
        
        public static EEA Load(TextReader xmlFile)  {
            return XTypedServices.Load<EEA>(xmlFile);
        }

        public static EEA Parse(string xml) {
            return XTypedServices.Parse<EEA>(xml);
        }
        
        /// <summary>
        /// Delegates to CloneXTypedElement so the result keeps the EEA type.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Both date children map to DateTime even though their properties are nullable; the
        /// Nullable wrapper comes only from the getters.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("EEADok", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            localElementDictionary.Add(XName.Get("EEACardId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("EEAId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("EEATrygdekontorNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("EEATrygdekontorNr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("EEAGyldighetFra", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("EEAGyldighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
        }
        
        /// <summary>
        /// Returns the seven-name sequence built once in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Typed view of a BestanddelMatr element with two text children, Navn and then Materiale;
    /// MedForbMatr holds these in its BestanddelMatr list.
    /// </summary>
    public class BestanddelMatr : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator BestanddelMatr (XElement xe)  {
            return XTypedServices.ToXTypedElement<BestanddelMatr>(xe, LinqToXsdTypeManager.Instance as ILinqToXsdTypeManager);
        }
        
        /// <summary>
        /// Creates the dictionary before filling it, then records the two-entry sequence; the same
        /// order rule as the other classes applies.
        /// </summary>
        static BestanddelMatr() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Materiale", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }
        
        public BestanddelMatr() {
        }
        
        /// <summary>
        /// Text child using the xs:string datatype. It has the same name as MedForbMatr.Navn, but
        /// each class reads only its own element's children.
        /// </summary>
        public string Navn {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Second text child, read and written with the same xs:string datatype as Navn.
        /// </summary>
        public string Materiale {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Materiale", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("Materiale", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            // Qualified name of the wrapped element; it matches the child name MedForbMatr uses
            // for its list items.
            get {
                return XName.Get("BestanddelMatr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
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
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile)  {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw)  {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter)  {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load returns the document root typed as BestanddelMatr; the overload below does the same
        /// from a TextReader.
        /// </summary>
        public static BestanddelMatr Load(string xmlFile)  {
            return XTypedServices.Load<BestanddelMatr>(xmlFile);
        }
        
        public static BestanddelMatr Load(TextReader xmlFile)  {
            return XTypedServices.Load<BestanddelMatr>(xmlFile);
        }

        public static BestanddelMatr Parse(string xml) {
            return XTypedServices.Parse<BestanddelMatr>(xml);
        }
        
        /// <summary>
        /// Delegates to CloneXTypedElement so the result keeps the BestanddelMatr type.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Both children map to string; a second Add with either name would throw inside the type
        /// initializer.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("Materiale", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
        }
        
        /// <summary>
        /// Returns the two-name sequence shared by all instances.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
