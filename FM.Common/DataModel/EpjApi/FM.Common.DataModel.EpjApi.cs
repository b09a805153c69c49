/*
 * Wraps three XML messages from one schema namespace as typed objects over LINQ to XML elements,
 * using the LINQ to XSD runtime. StartPasient and StartInbox are request messages that share the
 * LoginInfo, Organisasjon, Callback and SessionId children, and StartPasientSvar is a reply
 * carrying Returkode and two message strings. Each class fills two static tables once, in its
 * static constructor: a dictionary from child name to type, and a sequence content model. It hands
 * both to the runtime through its explicit IXMetaData members. Properties read and write children
 * by qualified name through GetElement and SetElement, and Save, Load, Parse and Clone pass to
 * XTypedServices with the underlying untyped element.
 */
namespace FM.Common.DataModel.EpjApi {
  /// <summary>
  /// Typed view of the StartPasient element. Every child is addressed by the same namespace string,
  /// so a child's local name and namespace must match exactly in its property, in the dictionary
  /// and in the content model.
  /// </summary>
  public class StartPasient : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
    
    /// <summary>
    /// Maps each child element name to the CLR type used for it. Because it is static, one table
    /// serves all instances, and the static constructor fills it once.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
    
    /// <summary>
    /// Sequence model listing the eight children in schema order, which the runtime receives
    /// through IXMetaData.GetContentModel.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
    
    /// <summary>
    /// Wraps an existing XElement, such as a child taken from a larger document, as a StartPasient
    /// through the shared type manager, so its content can be read with the typed properties.
    /// </summary>
    public static explicit operator StartPasient(global::System.Xml.Linq.XElement xe) {
      return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<StartPasient>(xe, LinqToXsdTypeManager.Instance);
    }
    
    /// <summary>
    /// The static constructor runs once, before the type is first used, so both tables are ready
    /// before any instance, Load or Parse call needs them.
    /// </summary>
    static StartPasient() {
      // The dictionary must exist before BuildElementDictionary adds to it. Swapping these two
      // lines would throw a NullReferenceException during type initialisation.
      localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
      BuildElementDictionary();
      // The order of entries here is the order of children in the sequence, with LoginInfo first
      // and SessionId last. A new child needs an entry here, an entry in BuildElementDictionary
      // and a property, all with the same name and namespace.
      contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("AnsvarligLege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Innleggelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Samstillingstekst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Callback", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
    }
    
    /// <summary>
    /// Starts with no child content set through this class; callers fill it through the property
    /// setters before saving.
    /// </summary>
    public StartPasient() {
    }
    
    /// <summary>
    /// Complex child. The getter casts the element returned by GetElement to the LoginInfo wrapper,
    /// and the setter passes the typed value to SetElement without a schema datatype, unlike the
    /// string and bool children below.
    /// </summary>
    public LoginInfo LoginInfo {
      get {
        return ((LoginInfo)(GetElement(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
      }
      set {
        SetElement(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
      }
    }
    
    public Pasient Pasient {
      get {
        return ((Pasient)(GetElement(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
      }
      set {
        SetElement(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
      }
    }
    
    /// <summary>
    /// Simple string child. ParseValue converts the element text with the built-in xs:string
    /// datatype, and the setter writes through that same datatype.
    /// </summary>
    public string AnsvarligLege {
      get {
        return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("AnsvarligLege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
      set {
        SetElement(System.Xml.Linq.XName.Get("AnsvarligLege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
    }
    
    public Organisasjon Organisasjon {
      get {
        return ((Organisasjon)(GetElement(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
      }
      set {
        SetElement(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
      }
    }
    
    public Innleggelse Innleggelse {
      get {
        return ((Innleggelse)(GetElement(System.Xml.Linq.XName.Get("Innleggelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
      }
      set {
        SetElement(System.Xml.Linq.XName.Get("Innleggelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
      }
    }
    
    public string Samstillingstekst {
      get {
        return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Samstillingstekst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
      set {
        SetElement(System.Xml.Linq.XName.Get("Samstillingstekst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
    }
    
    /// <summary>
    /// Typed as bool with the xs:boolean datatype. Unlike Returkode in StartPasientSvar, there is
    /// no branch for a missing element; the result of GetElement goes straight to ParseValue.
    /// </summary>
    public bool Callback {
      get {
        return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(GetElement(System.Xml.Linq.XName.Get("Callback", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
      }
      set {
        SetElement(System.Xml.Linq.XName.Get("Callback", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
      }
    }
    
    /// <summary>
    /// Follows the same string pattern as AnsvarligLege and Samstillingstekst and is the last child
    /// in the sequence.
    /// </summary>
    public string SessionId {
      get {
        return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
      set {
        SetElement(System.Xml.Linq.XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
    }
    
    /// <summary>
    /// Explicit interface members keep the runtime metadata off the public surface. They are
    /// reachable only through an IXMetaData reference, which is how code such as the runtime
    /// obtains the child type table.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
      get {
        return localElementDictionary;
      }
    }
    
    /// <summary>
    /// Pairs the local name StartPasient with the same namespace used by every child of this
    /// element.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
      get {
        return System.Xml.Linq.XName.Get("StartPasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
      }
    }
    
    /// <summary>
    /// Marks the class as a top-level element, the same origin the other two classes in this
    /// namespace report.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
      get {
        return global::Xml.Schema.Linq.SchemaOrigin.Element;
      }
    }
    
    /// <summary>
    /// Returns the same LinqToXsdTypeManager.Instance that the explicit XElement operator uses, so
    /// conversion and metadata go through one shared manager.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
      get {
        return LinqToXsdTypeManager.Instance;
      }
    }
    
    /// <summary>
    /// The three Save overloads differ only in their target. Each one writes Untyped, the XElement
    /// beneath the typed wrapper, so what is saved is exactly what that element holds.
    /// </summary>
    public void Save(string xmlFile) {
      global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
    }
    
    public void Save(global::System.IO.TextWriter tw) {
      global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
    }
    
    public void Save(global::System.Xml.XmlWriter xmlWriter) {
      global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
    }
    
    /// <summary>
    /// Load reads a whole document from a file path or TextReader and returns its root as a
    /// StartPasient. Parse does the same from an XML string held in memory.
    /// </summary>
    public static StartPasient Load(string xmlFile) {
      return global::Xml.Schema.Linq.XTypedServices.Load<StartPasient>(xmlFile);
    }
    
    public static StartPasient Load(global::System.IO.TextReader xmlFile) {
      return global::Xml.Schema.Linq.XTypedServices.Load<StartPasient>(xmlFile);
    }
    
    public static StartPasient Parse(string xml) {
      return global::Xml.Schema.Linq.XTypedServices.Parse<StartPasient>(xml);
    }
    
    /// <summary>
    /// Returns a StartPasient typed as the base XTypedElement, so callers must cast the result back
    /// to use the named properties.
    /// </summary>
    public override global::Xml.Schema.Linq.XTypedElement Clone() {
      return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<StartPasient>(this);
    }
    
    /// <summary>
    /// Called only from the static constructor. Dictionary.Add throws on a duplicate key, so
    /// listing a child name twice makes type initialisation fail with a TypeInitializationException
    /// on first use.
    /// </summary>
    private static void BuildElementDictionary() {
      localElementDictionary.Add(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LoginInfo));
      localElementDictionary.Add(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Pasient));
      localElementDictionary.Add(System.Xml.Linq.XName.Get("AnsvarligLege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
      localElementDictionary.Add(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Organisasjon));
      localElementDictionary.Add(System.Xml.Linq.XName.Get("Innleggelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Innleggelse));
      localElementDictionary.Add(System.Xml.Linq.XName.Get("Samstillingstekst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
      localElementDictionary.Add(System.Xml.Linq.XName.Get("Callback", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
      localElementDictionary.Add(System.Xml.Linq.XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
    }
    
    /// <summary>
    /// Hands the runtime the sequence built in the static constructor; every instance returns this
    /// same object.
    /// </summary>
    global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
      return contentModel;
    }
  }
  
  /// <summary>
  /// Reply message with three children. It implements IEpjApiSvar alongside the LINQ to XSD base
  /// class and interface.
  /// </summary>
  public class StartPasientSvar : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData, IEpjApiSvar {
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
    
    public static explicit operator StartPasientSvar(global::System.Xml.Linq.XElement xe) {
      return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<StartPasientSvar>(xe, LinqToXsdTypeManager.Instance);
    }
    
    /// <summary>
    /// Same two-step setup as StartPasient, with a three-entry sequence: Returkode, then
    /// Feilmelding, then InternFeilmelding.
    /// </summary>
    static StartPasientSvar() {
      localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
      BuildElementDictionary();
      contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
    }
    
    public StartPasientSvar() {
    }
    
    /// <summary>
    /// The only nullable property in the three classes. A missing Returkode element yields null
    /// without any parsing, and a present one is parsed as xs:int. For example, an element
    /// containing 0 gives 0, while no element at all gives null, so callers can tell the two apart.
    /// </summary>
    public int? Returkode {
      get {
        global::System.Xml.Linq.XElement xelem = GetElement(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
        if ((xelem == null)) {
          return null;
        }
        return new global::System.Nullable<int>(global::Xml.Schema.Linq.XTypedServices.ParseValue<int>(xelem, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype));
      }
      set {
        SetElement(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
      }
    }
    
    /// <summary>
    /// Feilmelding and InternFeilmelding are both xs:string children, read and written the same
    /// way; only their names and positions in the sequence differ.
    /// </summary>
    public string Feilmelding {
      get {
        return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
      set {
        SetElement(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
    }
    
    public string InternFeilmelding {
      get {
        return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
      set {
        SetElement(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
    }
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
      get {
        return localElementDictionary;
      }
    }
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
      get {
        return System.Xml.Linq.XName.Get("StartPasientSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
      }
    }
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
      get {
        return global::Xml.Schema.Linq.SchemaOrigin.Element;
      }
    }
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
      get {
        return LinqToXsdTypeManager.Instance;
      }
    }
    
    /// <summary>
    /// Save, Load, Parse and Clone mirror StartPasient with StartPasientSvar as the type argument,
    /// so a loaded or parsed reply comes back already typed.
    /// </summary>
    public void Save(string xmlFile) {
      global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
    }
    
    public void Save(global::System.IO.TextWriter tw) {
      global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
    }
    
    public void Save(global::System.Xml.XmlWriter xmlWriter) {
      global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
    }
    
    public static StartPasientSvar Load(string xmlFile) {
      return global::Xml.Schema.Linq.XTypedServices.Load<StartPasientSvar>(xmlFile);
    }
    
    public static StartPasientSvar Load(global::System.IO.TextReader xmlFile) {
      return global::Xml.Schema.Linq.XTypedServices.Load<StartPasientSvar>(xmlFile);
    }
    
    public static StartPasientSvar Parse(string xml) {
      return global::Xml.Schema.Linq.XTypedServices.Parse<StartPasientSvar>(xml);
    }
    
    public override global::Xml.Schema.Linq.XTypedElement Clone() {
      return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<StartPasientSvar>(this);
    }
    
    /// <summary>
    /// Returkode is registered as int, while the property exposes int?. The nullable wrapper is
    /// added only in the getter's missing-element branch.
    /// </summary>
    private static void BuildElementDictionary() {
      localElementDictionary.Add(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
      localElementDictionary.Add(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
      localElementDictionary.Add(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
    }
    
    global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
      return contentModel;
    }
  }
  
  /// <summary>
  /// Request message with five children. It shares LoginInfo, Organisasjon, Callback and SessionId
  /// with StartPasient, but has VarslingId in place of Pasient, AnsvarligLege, Innleggelse and
  /// Samstillingstekst.
  /// </summary>
  public class StartInbox : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
    
    public static explicit operator StartInbox(global::System.Xml.Linq.XElement xe) {
      return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<StartInbox>(xe, LinqToXsdTypeManager.Instance);
    }
    
    static StartInbox() {
      localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
      BuildElementDictionary();
      // VarslingId sits second, between LoginInfo and Organisasjon, so Organisasjon's position
      // here differs from its position in StartPasient even though the element name is the same.
      contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("VarslingId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Callback", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
    }
    
    public StartInbox() {
    }
    
    public LoginInfo LoginInfo {
      get {
        return ((LoginInfo)(GetElement(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
      }
      set {
        SetElement(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
      }
    }
    
    /// <summary>
    /// Complex child like LoginInfo. The getter casts the element to the VarslingId wrapper, and
    /// the setter passes the typed value to SetElement without a datatype.
    /// </summary>
    public VarslingId VarslingId {
      get {
        return ((VarslingId)(GetElement(System.Xml.Linq.XName.Get("VarslingId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
      }
      set {
        SetElement(System.Xml.Linq.XName.Get("VarslingId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
      }
    }
    
    public Organisasjon Organisasjon {
      get {
        return ((Organisasjon)(GetElement(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
      }
      set {
        SetElement(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
      }
    }
    
    /// <summary>
    /// Same bool handling as StartPasient.Callback, with no branch for a missing element before
    /// ParseValue.
    /// </summary>
    public bool Callback {
      get {
        return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(GetElement(System.Xml.Linq.XName.Get("Callback", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
      }
      set {
        SetElement(System.Xml.Linq.XName.Get("Callback", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
      }
    }
    
    public string SessionId {
      get {
        return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
      set {
        SetElement(System.Xml.Linq.XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
      }
    }
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
      get {
        return localElementDictionary;
      }
    }
    
    /// <summary>
    /// Root name StartInbox, in the same namespace as its children and the other two messages.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
      get {
        return System.Xml.Linq.XName.Get("StartInbox", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
      }
    }
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
      get {
        return global::Xml.Schema.Linq.SchemaOrigin.Element;
      }
    }
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
      get {
        return LinqToXsdTypeManager.Instance;
      }
    }
    
    /// <summary>
    /// Writes the underlying element as StartPasient does; Load and Parse below build a StartInbox
    /// from a file path, reader or string.
    /// </summary>
    public void Save(string xmlFile) {
      global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
    }
    
    public void Save(global::System.IO.TextWriter tw) {
      global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
    }
    
    public void Save(global::System.Xml.XmlWriter xmlWriter) {
      global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
    }
    
    public static StartInbox Load(string xmlFile) {
      return global::Xml.Schema.Linq.XTypedServices.Load<StartInbox>(xmlFile);
    }
    
    public static StartInbox Load(global::System.IO.TextReader xmlFile) {
      return global::Xml.Schema.Linq.XTypedServices.Load<StartInbox>(xmlFile);
    }
    
    public static StartInbox Parse(string xml) {
      return global::Xml.Schema.Linq.XTypedServices.Parse<StartInbox>(xml);
    }
    
    /// <summary>
    /// Returns a typed copy of this element as the base XTypedElement, so callers cast it back to
    /// StartInbox.
    /// </summary>
    public override global::Xml.Schema.Linq.XTypedElement Clone() {
      return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<StartInbox>(this);
    }
    
    /// <summary>
    /// Five entries, one for each child in the sequence. Callback maps to bool and SessionId to
    /// string, matching the datatypes the property getters parse with.
    /// </summary>
    private static void BuildElementDictionary() {
      localElementDictionary.Add(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LoginInfo));
      localElementDictionary.Add(System.Xml.Linq.XName.Get("VarslingId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(VarslingId));
      localElementDictionary.Add(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Organisasjon));
      localElementDictionary.Add(System.Xml.Linq.XName.Get("Callback", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
      localElementDictionary.Add(System.Xml.Linq.XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
    }
    
    /// <summary>
    /// Returns the five-entry sequence built once in the static constructor.
    /// </summary>
    global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
      return contentModel;
    }
  }
}
