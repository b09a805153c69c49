/*
 * Defines typed LINQ to XSD wrappers for the Utleverer and RekvirentPapir elements of the
 * utlevering 2013-10-08 namespace, plus XRootNamespace, which pairs a whole XDocument with a typed
 * object for its root element. Each typed class keeps its content in the underlying Untyped
 * XElement, and its properties read and write child elements by qualified name through the base
 * GetElement and SetElement. Simple values are converted with XML Schema built-in datatypes.
 * Per-class static metadata (a name-to-type dictionary and a sequence content model) is exposed
 * through the explicit IXMetaData members, so the framework can map child elements to CLR types.
 * Loading and parsing go through FmTypedServices with the shared LinqToXsdTypeManager instance.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Linq;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Utlevering.V2013_10_08;

namespace FM.Common.DataModel.Utlevering.V2013_10_08 {
// DataType Utleverer


  public class Utleverer: Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
    /// <summary>
    /// Maps each child element name of Utleverer to the CLR type used for it; it is shared by all
    /// instances and handed to the framework through IXMetaData.LocalElementsDictionary.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static System.Collections.Generic.Dictionary<XName, Type> localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
    
    /// <summary>
    /// Describes the schema sequence as HerId followed by Navn; one instance is shared by all
    /// Utleverer objects and returned from GetContentModel, so it must list the same names as
    /// BuildElementDictionary, in schema order.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static Xml.Schema.Linq.ContentModelEntity contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"))});
    
    /// <summary>
    /// Wraps an existing XElement as a Utleverer through FmTypedServices, using the same type
    /// manager that the TypeManager member reports.
    /// </summary>
    public static explicit operator Utleverer(XElement xe) {
      return FmTypedParsing.FmTypedServices.ToXTypedElement<Utleverer>(xe, LinqToXsdTypeManager.Instance);
    }
    
    /// <summary>
    /// Static field initializers run before this body, so the dictionary created at the field is
    /// replaced by a fresh empty one here; BuildElementDictionary then fills it exactly once, and
    /// its two distinct keys cannot collide on Add.
    /// </summary>
    static Utleverer() {
      localElementDictionary = new System.Collections.Generic.Dictionary<XName, Type>();
      BuildElementDictionary();
    }
    
    public Utleverer() {
    }
    
    /// <summary>
    /// Complex child element: GetElement returns an XElement, and the cast goes through a
    /// user-defined conversion from XElement to Ident, so no parsing happens here.
    /// </summary>
    public FM.Common.DataModel.Felleskomponent.V1.Ident HerId {
      get {
        // When no HerId child exists, the XElement passed to the conversion is null, and the
        // result depends on Ident's conversion operator.
        return ((FM.Common.DataModel.Felleskomponent.V1.Ident)(base.GetElement(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"))));
      }
      set {
        base.SetElement(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value);
      }
    }
    
    /// <summary>
    /// Simple string child: the getter passes the child XElement and the xs:string datatype to
    /// ParseValue, and the setter passes the same datatype so the value is stored as element text.
    /// </summary>
    public string Navn {
      get {
        return FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
      set {
        base.SetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
    }
    
    /// <summary>
    /// Returns the static dictionary built in the static constructor; hidden from the debugger,
    /// like the other IXMetaData members.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    System.Collections.Generic.Dictionary<XName, Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
      get {
        return localElementDictionary;
      }
    }
    
    /// <summary>
    /// Qualified name under which this type is known to the schema: local name Utleverer in the
    /// utlevering 2013-10-08 namespace.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    XName Xml.Schema.Linq.IXMetaData.SchemaName {
      get {
        return XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08");
      }
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
      get {
        return Xml.Schema.Linq.SchemaOrigin.Element;
      }
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
      get {
        return LinqToXsdTypeManager.Instance;
      }
    }
    
    /// <summary>
    /// Each Save overload writes only this element's Untyped tree, not an enclosing XRootNamespace
    /// document.
    /// </summary>
    public void Save(string xmlFile) {
      FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
    }
    
    public void Save(System.IO.TextWriter tw) {
      FmTypedParsing.FmTypedServices.Save(tw, Untyped);
    }
    
    public void Save(System.Xml.XmlWriter xmlWriter) {
      FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
    }
    
    /// <summary>
    /// Load and Parse build a Utleverer from a file path, a reader or an XML string through the
    /// generic FmTypedServices helpers, with the type chosen by the type argument.
    /// </summary>
    public static Utleverer Load(string xmlFile) {
      return FmTypedParsing.FmTypedServices.Load<Utleverer>(xmlFile);
    }
    
    public static Utleverer Load(System.IO.TextReader xmlFile) {
      return FmTypedParsing.FmTypedServices.Load<Utleverer>(xmlFile);
    }
    
    public static Utleverer Parse(string xml) {
      return FmTypedParsing.FmTypedServices.Parse<Utleverer>(xml);
    }
    
    /// <summary>
    /// Overrides the base Clone so that the copy is produced as a Utleverer rather than a plain
    /// XTypedElement.
    /// </summary>
    public override Xml.Schema.Linq.XTypedElement Clone() {
      return FmTypedParsing.FmTypedServices.CloneXTypedElement<Utleverer>(this);
    }
    
    /// <summary>
    /// Registers the CLR type of each child element; adding a property requires an entry here and a
    /// matching entry in contentModel, and Add would throw if a name were registered twice.
    /// </summary>
    private static void BuildElementDictionary() {
      localElementDictionary.Add(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(FM.Common.DataModel.Felleskomponent.V1.Ident));
      localElementDictionary.Add(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(string));
    }
    
    Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
      return contentModel;
    }
    
    [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification="Kun for bruk i test")]
    public static implicit operator Utleverer(FM.Common.DataModel.Utlevering.DEPRECATED.V2010_05_01.Utleverer utleverer) {
      // A null source gives a null result instead of an empty Utleverer.
      if ((utleverer != null)) {
        return new Utleverer {
            HerId = utleverer.HerId,
            Navn = utleverer.Navn
        };
      }
      return null;
    }
  }

// DataType RekvirentPapir


  public class RekvirentPapir: Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
    /// <summary>
    /// Child-name-to-type map for RekvirentPapir, filled once by its static constructor in the same
    /// way as Utleverer's.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static System.Collections.Generic.Dictionary<XName, Type> localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
    
    /// <summary>
    /// Sequence of eight children in schema order: Ident, Fornavn, Etternavn, Spesialitet, Inst,
    /// Dept, RekvirentNordisk, InstitusjonsID; keep it aligned with BuildElementDictionary and the
    /// properties.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static Xml.Schema.Linq.ContentModelEntity contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Ident", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RekvirentNordisk", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"))});
    
    /// <summary>
    /// Wraps an existing XElement as a RekvirentPapir through FmTypedServices with the shared type
    /// manager.
    /// </summary>
    public static explicit operator RekvirentPapir(XElement xe) {
      return FmTypedParsing.FmTypedServices.ToXTypedElement<RekvirentPapir>(xe, LinqToXsdTypeManager.Instance);
    }
    
    /// <summary>
    /// Replaces the dictionary created by the field initializer and fills it through
    /// BuildElementDictionary before any instance can use it.
    /// </summary>
    static RekvirentPapir() {
      localElementDictionary = new System.Collections.Generic.Dictionary<XName, Type>();
      BuildElementDictionary();
    }
    
    public RekvirentPapir() {
    }
    
    /// <summary>
    /// Complex child read by a cast from the child XElement through Ident's conversion operator;
    /// the setter hands the typed value to SetElement under the Ident name.
    /// </summary>
    public FM.Common.DataModel.Felleskomponent.V1.Ident Ident {
      get {
        return ((FM.Common.DataModel.Felleskomponent.V1.Ident)(base.GetElement(XName.Get("Ident", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"))));
      }
      set {
        base.SetElement(XName.Get("Ident", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value);
      }
    }
    
    /// <summary>
    /// Fornavn, Etternavn, Inst and Dept are all plain xs:string children, handled the same way as
    /// Navn in Utleverer.
    /// </summary>
    public string Fornavn {
      get {
        return FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
      set {
        base.SetElement(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
    }
    
    public string Etternavn {
      get {
        return FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
      set {
        base.SetElement(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
    }
    
    /// <summary>
    /// Spesialitet and InstitusjonsID are both CV-typed children, accessed through the CV
    /// conversion from XElement, like Ident.
    /// </summary>
    public FM.Common.DataModel.Stds.CV Spesialitet {
      get {
        return ((FM.Common.DataModel.Stds.CV)(base.GetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"))));
      }
      set {
        base.SetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value);
      }
    }
    
    public string Inst {
      get {
        return FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
      set {
        base.SetElement(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
    }
    
    public string Dept {
      get {
        return FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
      set {
        base.SetElement(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
    }
    
    /// <summary>
    /// Optional boolean child: an absent element reads as null rather than false, so callers can
    /// tell "not given" from "false".
    /// </summary>
    public System.Nullable<bool> RekvirentNordisk {
      get {
        XElement xelem = base.GetElement(XName.Get("RekvirentNordisk", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"));
        if ((null != xelem)) {
          // Parsed with the xs:boolean datatype, whose lexical forms are true, false, 1 and 0; for
          // example an element with text 1 reads as true.
          return new System.Nullable<bool>(FmTypedParsing.FmTypedServices.ParseValue<bool>(xelem, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
        }
        else {
          return null;
        }
      }
      // The nullable value is passed to SetElement with the xs:boolean datatype, so a true value
      // is written in xs:boolean form.
      set {
        base.SetElement(XName.Get("RekvirentNordisk", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
      }
    }
    
    public FM.Common.DataModel.Stds.CV InstitusjonsID {
      get {
        return ((FM.Common.DataModel.Stds.CV)(base.GetElement(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"))));
      }
      set {
        base.SetElement(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value);
      }
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    System.Collections.Generic.Dictionary<XName, Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
      get {
        return localElementDictionary;
      }
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    XName Xml.Schema.Linq.IXMetaData.SchemaName {
      get {
        return XName.Get("RekvirentPapir", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08");
      }
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
      get {
        return Xml.Schema.Linq.SchemaOrigin.Element;
      }
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
      get {
        return LinqToXsdTypeManager.Instance;
      }
    }
    
    public void Save(string xmlFile) {
      FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
    }
    
    public void Save(System.IO.TextWriter tw) {
      FmTypedParsing.FmTypedServices.Save(tw, Untyped);
    }
    
    public void Save(System.Xml.XmlWriter xmlWriter) {
      FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
    }
    
    public static RekvirentPapir Load(string xmlFile) {
      return FmTypedParsing.FmTypedServices.Load<RekvirentPapir>(xmlFile);
    }
    
    public static RekvirentPapir Load(System.IO.TextReader xmlFile) {
      return FmTypedParsing.FmTypedServices.Load<RekvirentPapir>(xmlFile);
    }
    
    public static RekvirentPapir Parse(string xml) {
      return FmTypedParsing.FmTypedServices.Parse<RekvirentPapir>(xml);
    }
    
    public override Xml.Schema.Linq.XTypedElement Clone() {
      return FmTypedParsing.FmTypedServices.CloneXTypedElement<RekvirentPapir>(this);
    }
    
    /// <summary>
    /// RekvirentNordisk is registered as bool, not as a nullable bool; optionality is handled only
    /// in the property getter.
    /// </summary>
    private static void BuildElementDictionary() {
      localElementDictionary.Add(XName.Get("Ident", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(FM.Common.DataModel.Felleskomponent.V1.Ident));
      localElementDictionary.Add(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(string));
      localElementDictionary.Add(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(string));
      localElementDictionary.Add(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
      localElementDictionary.Add(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(string));
      localElementDictionary.Add(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(string));
      localElementDictionary.Add(XName.Get("RekvirentNordisk", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(bool));
      localElementDictionary.Add(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
    }
    
    /// <summary>
    /// Returns the shared eight-element sequence built in the field initializer.
    /// </summary>
    Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
      return contentModel;
    }
  }


  /// <summary>
  /// Holds a loaded or constructed XDocument together with the typed object for its root element;
  /// the root can be one of four types, and the typed getters expose whichever one is present.
  /// </summary>
  public class XRootNamespace {
    /// <summary>
    /// Underlying document that every Save overload writes.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private XDocument doc;
    
    /// <summary>
    /// Typed wrapper for the document root; the public constructors take it as given, and Load and
    /// Parse obtain it from FmTypedServices.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Xml.Schema.Linq.XTypedElement rootObject;
    
    /// <summary>
    /// Each of the four root getters uses an as-cast, so only the one matching the root's actual
    /// type returns a value and the others return null.
    /// </summary>
    public Utlevering Utlevering {
      get {
        return (rootObject as Utlevering);
      }
    }
    
    public Intervensjon Intervensjon {
      get {
        return (rootObject as Intervensjon);
      }
    }
    
    public Utleverer Utleverer {
      get {
        return (rootObject as Utleverer);
      }
    }
    
    public RekvirentPapir RekvirentPapir {
      get {
        return (rootObject as RekvirentPapir);
      }
    }
    
    /// <summary>
    /// Used only by Load and Parse, which set doc in an object initializer and assign rootObject
    /// after mapping succeeds.
    /// </summary>
    private XRootNamespace() {
    }
    
    /// <summary>
    /// Builds a new document around the root's Untyped element; if that element already has a
    /// parent, LINQ to XML adds a copy, so later edits through root would not reach this document.
    /// </summary>
    public XRootNamespace(Utlevering root) {
      doc = new XDocument(root.Untyped);
      rootObject = root;
    }
    
    public XRootNamespace(Intervensjon root) {
      doc = new XDocument(root.Untyped);
      rootObject = root;
    }
    
    public XRootNamespace(Utleverer root) {
      doc = new XDocument(root.Untyped);
      rootObject = root;
    }
    
    public XRootNamespace(RekvirentPapir root) {
      doc = new XDocument(root.Untyped);
      rootObject = root;
    }
    
    /// <summary>
    /// Exposes the document itself; the Save overloads below write through this property.
    /// </summary>
    public XDocument XDocument {
      get {
        return doc;
      }
    }
    
    /// <summary>
    /// Loads the XML first, then asks FmTypedServices to map the root element to a typed class with
    /// the shared type manager; the other Load and Parse overloads follow the same steps and differ
    /// only in the source and in the LoadOptions passed on.
    /// </summary>
    public static XRootNamespace Load(string xmlFile) {
      XRootNamespace td = new XRootNamespace {doc = XDocument.Load(xmlFile)};
      Xml.Schema.Linq.XTypedElement txo = FmTypedParsing.FmTypedServices.ToXTypedElement(td.doc.Root, LinqToXsdTypeManager.Instance);
      // A null mapping means the root element matches none of the types the type manager knows, so
      // the document is rejected instead of returning an object with no typed root.
      if ((null == txo)) {
        throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
      }
      td.rootObject = txo;
      return td;
    }
    
    /// <summary>
    /// Same as the path overload, with LoadOptions passed to XDocument.Load, for example to keep
    /// whitespace or line information.
    /// </summary>
    public static XRootNamespace Load(string xmlFile, LoadOptions options) {
      XRootNamespace td = new XRootNamespace {doc = XDocument.Load(xmlFile, options)};
      Xml.Schema.Linq.XTypedElement txo = FmTypedParsing.FmTypedServices.ToXTypedElement(td.doc.Root, LinqToXsdTypeManager.Instance);
      if ((null == txo)) {
        throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
      }
      td.rootObject = txo;
      return td;
    }
    
    /// <summary>
    /// Reads from a TextReader; the reader is passed to XDocument.Load and is not closed here.
    /// </summary>
    public static XRootNamespace Load(System.IO.TextReader textReader) {
      XRootNamespace td = new XRootNamespace {doc = XDocument.Load(textReader)};
      Xml.Schema.Linq.XTypedElement txo = FmTypedParsing.FmTypedServices.ToXTypedElement(td.doc.Root, LinqToXsdTypeManager.Instance);
      if ((null == txo)) {
        throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
      }
      td.rootObject = txo;
      return td;
    }
    
    public static XRootNamespace Load(System.IO.TextReader textReader, LoadOptions options) {
      XRootNamespace td = new XRootNamespace {doc = XDocument.Load(textReader, options)};
      Xml.Schema.Linq.XTypedElement txo = FmTypedParsing.FmTypedServices.ToXTypedElement(td.doc.Root, LinqToXsdTypeManager.Instance);
      if ((null == txo)) {
        throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
      }
      td.rootObject = txo;
      return td;
    }
    
    /// <summary>
    /// Reads from an XmlReader, which brings its own reader settings to XDocument.Load.
    /// </summary>
    public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
      XRootNamespace td = new XRootNamespace {doc = XDocument.Load(xmlReader)};
      Xml.Schema.Linq.XTypedElement txo = FmTypedParsing.FmTypedServices.ToXTypedElement(td.doc.Root, LinqToXsdTypeManager.Instance);
      if ((null == txo)) {
        throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
      }
      td.rootObject = txo;
      return td;
    }
    
    /// <summary>
    /// Parses an XML string held in memory, then maps and checks the root as in Load.
    /// </summary>
    public static XRootNamespace Parse(string text) {
      XRootNamespace td = new XRootNamespace {doc = XDocument.Parse(text)};
      Xml.Schema.Linq.XTypedElement txo = FmTypedParsing.FmTypedServices.ToXTypedElement(td.doc.Root, LinqToXsdTypeManager.Instance);
      if ((null == txo)) {
        throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
      }
      td.rootObject = txo;
      return td;
    }
    
    /// <summary>
    /// String parse with LoadOptions passed on to XDocument.Parse.
    /// </summary>
    public static XRootNamespace Parse(string text, LoadOptions options) {
      XRootNamespace td = new XRootNamespace {doc = XDocument.Parse(text, options)};
      Xml.Schema.Linq.XTypedElement txo = FmTypedParsing.FmTypedServices.ToXTypedElement(td.doc.Root, LinqToXsdTypeManager.Instance);
      if ((null == txo)) {
        throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
      }
      td.rootObject = txo;
      return td;
    }
    
    /// <summary>
    /// Each Save overload writes the whole held document, not just the typed root, using the file
    /// name, writer and SaveOptions given.
    /// </summary>
    public virtual void Save(string fileName) {
      XDocument.Save(fileName);
    }
    
    public virtual void Save(System.IO.TextWriter textWriter) {
      XDocument.Save(textWriter);
    }
    
    public virtual void Save(System.Xml.XmlWriter writer) {
      XDocument.Save(writer);
    }
    
    /// <summary>
    /// SaveOptions controls formatting, for example DisableFormatting writes the document without
    /// added indentation.
    /// </summary>
    public virtual void Save(System.IO.TextWriter textWriter, SaveOptions options) {
      XDocument.Save(textWriter, options);
    }
    
    public virtual void Save(string fileName, SaveOptions options) {
      XDocument.Save(fileName, options);
    }
  }
}
