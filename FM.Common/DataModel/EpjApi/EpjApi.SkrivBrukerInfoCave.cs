namespace FM.Common.DataModel.EpjApi {
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using Xml.Schema.Linq;
    using System.Diagnostics;
    
    
    /// <summary>
    /// Operasjonen brukes for å legge til brukere og passord i Basen for bruk av API
    /// </summary>
    public class SkrivBrukerInfo : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<BrukerInfo> BrukerInfoField;
        
        /// <summary>
        /// Wraps an XElement that already exists as a SkrivBrukerInfo, so the typed members read
        /// and write that element's children.
        /// </summary>
        public static explicit operator SkrivBrukerInfo(XElement xe) {
            return XTypedServices.ToXTypedElement<SkrivBrukerInfo>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once per type. The dictionary must exist before BuildElementDictionary fills it.
        /// Dictionary.Add throws on a duplicate name, and an exception here would become a
        /// TypeInitializationException that makes the type unusable.
        /// </summary>
        static SkrivBrukerInfo() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The order of this sequence sets where SetElement places each child, so LoginInfo
            // always comes before BrukerInfo. Reordering the entries changes the order of the XML
            // that is written.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("BrukerInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        public SkrivBrukerInfo() {
        }
        
        /// <summary>
        /// Reads or replaces the single LoginInfo child by its qualified name. The namespace must
        /// match exactly, because XName compares both the namespace and the local name.
        /// </summary>
        public LoginInfo LoginInfo {
            get {
                return ((LoginInfo)(this.GetElement(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                this.SetElement(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// Repeated BrukerInfo children are exposed as one list, and the wrapper is made on first
        /// read. With no BrukerInfo elements, the list is empty rather than null.
        /// </summary>
        public IList<BrukerInfo> BrukerInfo {
            get {
                if ((this.BrukerInfoField == null)) {
                    this.BrukerInfoField = new XTypedList<BrukerInfo>(this, LinqToXsdTypeManager.Instance, XName.Get("BrukerInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return this.BrukerInfoField;
            }
            set {
                // Assigning null only drops the cached wrapper. No element is touched here, so the
                // next read builds a new wrapper over whatever children are present.
                if ((value == null)) {
                    this.BrukerInfoField = null;
                }
                else {
                    // The first assignment builds the wrapper from the given items. Later
                    // assignments reuse the existing wrapper so it stays bound to this element.
                    if ((this.BrukerInfoField == null)) {
                        this.BrukerInfoField = XTypedList<BrukerInfo>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("BrukerInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else {
                        XTypedServices.SetList(this.BrukerInfoField, value);
                    }
                }
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("SkrivBrukerInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.RuntimeGenerated;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves the serialized version of this XML element to a file.
        /// </summary>
        /// <param name="xmlFile">String that contains the name of the file.</param>
        public void Save(string xmlFile) {
            // Writes the underlying XElement, so whatever the typed members have set is what gets
            // saved.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Saves the serialized version of this XML element to a TextWriter.
        /// </summary>
        /// <param name="tw">The TextWriter to save the XML to.</param>
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Saves the serialized version of this XML element to an XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to save the XML to.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Deserializes an XML file to a XML element.
        /// </summary>
        /// <param name="xmlFile">String containing the name of the file.</param>
        /// <returns>New instance of SkrivBrukerInfo.</returns>
        public static SkrivBrukerInfo Load(string xmlFile) {
            // Throws if the file is missing or is not well-formed XML.
            return XTypedServices.Load<SkrivBrukerInfo>(xmlFile);
        }
        
        /// <summary>
        /// Deserializes a XML file to a XML element.
        /// </summary>
        /// <param name="xmlFile">TextReader containing the XML file.</param>
        /// <returns>New instance of SkrivBrukerInfo.</returns>
        public static SkrivBrukerInfo Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<SkrivBrukerInfo>(xmlFile);
        }
        
        /// <summary>
        /// Deserializes an XML string to a XML element.
        /// </summary>
        /// <param name="xml">String created from XML document.</param>
        /// <returns>New instance of SkrivBrukerInfo.</returns>
        public static SkrivBrukerInfo Parse(string xml) {
            return XTypedServices.Parse<SkrivBrukerInfo>(xml);
        }
        
        public override XTypedElement Clone() {
            // Returns a separate copy, so changes to the clone do not reach this message.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Each name may appear only once, because Add throws on a duplicate inside the static
        /// constructor. The type given for each name is the type its child element is read as.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LoginInfo));
            localElementDictionary.Add(XName.Get("BrukerInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(BrukerInfo));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Returkode på operasjon og eventuell feilmelding
    /// </summary>
    public class SkrivBrukerInfoSvar : XTypedElement, IXMetaData, IEpjApiSvar {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing reply element so its return code and error texts can be read.
        /// </summary>
        public static explicit operator SkrivBrukerInfoSvar(XElement xe) {
            return XTypedServices.ToXTypedElement<SkrivBrukerInfoSvar>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Fixes the child order of the reply as Returkode, then Feilmelding, then
        /// InternFeilmelding. Dictionary.Add throws on a duplicate name and would leave the type
        /// unusable.
        /// </summary>
        static SkrivBrukerInfoSvar() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        public SkrivBrukerInfoSvar() {
        }
        
        /// <summary>
        /// A missing Returkode element gives null instead of 0, so callers can tell "no code sent"
        /// apart from a code of zero.
        /// </summary>
        public int? Returkode {
            get {
                XElement x = this.GetElement(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                if ((x == null)) {
                    return default(int?);
                }
                // The text is parsed as xs:int and outside whitespace is allowed. A value outside
                // the Int32 range or text that is not a number will throw here.
                return XTypedServices.ParseValue<int>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set {
                // Setting null goes through SetElement with a null value, and the xs:int datatype
                // controls how the number is written.
                this.SetElement(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// Holds the error text meant for the caller. It is written as xs:string and placed after
        /// Returkode.
        /// </summary>
        public string Feilmelding {
            get {
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Holds a second error text, kept apart from Feilmelding. It is the last child in the
        /// sequence.
        /// </summary>
        public string InternFeilmelding {
            get {
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("SkrivBrukerInfoSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.RuntimeGenerated;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves the serialized version of this XML element to a file.
        /// </summary>
        /// <param name="xmlFile">String that contains the name of the file.</param>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Saves the serialized version of this XML element to a TextWriter.
        /// </summary>
        /// <param name="tw">The TextWriter to save the XML to.</param>
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Saves the serialized version of this XML element to an XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to save the XML to.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Deserializes an XML file to a XML element.
        /// </summary>
        /// <param name="xmlFile">String containing the name of the file.</param>
        /// <returns>New instance of SkrivBrukerInfoSvar.</returns>
        public static SkrivBrukerInfoSvar Load(string xmlFile) {
            return XTypedServices.Load<SkrivBrukerInfoSvar>(xmlFile);
        }
        
        /// <summary>
        /// Deserializes a XML file to a XML element.
        /// </summary>
        /// <param name="xmlFile">TextReader containing the XML file.</param>
        /// <returns>New instance of SkrivBrukerInfoSvar.</returns>
        public static SkrivBrukerInfoSvar Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<SkrivBrukerInfoSvar>(xmlFile);
        }
        
        /// <summary>
        /// Deserializes an XML string to a XML element.
        /// </summary>
        /// <param name="xml">String created from XML document.</param>
        /// <returns>New instance of SkrivBrukerInfoSvar.</returns>
        public static SkrivBrukerInfoSvar Parse(string xml) {
            return XTypedServices.Parse<SkrivBrukerInfoSvar>(xml);
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// The types here must agree with the property parsers: int for Returkode and string for
        /// both messages.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
            localElementDictionary.Add(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    public class SkrivCave : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<CAVE> CAVEField;
        
        /// <summary>
        /// Wraps an existing XElement as a SkrivCave, so CAVE entries can be read or changed in
        /// place.
        /// </summary>
        public static explicit operator SkrivCave(XElement xe) {
            return XTypedServices.ToXTypedElement<SkrivCave>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The order is LoginInfo, Pasient, the CAVE entries, then ErstatteAlle. Any CAVE or
        /// ErstatteAlle that is set is written in this order. Dictionary.Add in
        /// BuildElementDictionary throws on a duplicate name and would leave the type unusable.
        /// </summary>
        static SkrivCave() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("ErstatteAlle", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        public SkrivCave() {
        }
        
        public LoginInfo LoginInfo {
            get {
                return ((LoginInfo)(this.GetElement(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                this.SetElement(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// Reads or replaces the single Pasient child by its qualified name.
        /// </summary>
        public Pasient Pasient {
            get {
                return ((Pasient)(this.GetElement(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                this.SetElement(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// Repeated CAVE children are exposed as one list, and the wrapper is made on first read.
        /// With no CAVE elements, the list is empty rather than null.
        /// </summary>
        public IList<CAVE> CAVE {
            get {
                if ((this.CAVEField == null)) {
                    this.CAVEField = new XTypedList<CAVE>(this, LinqToXsdTypeManager.Instance, XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return this.CAVEField;
            }
            set {
                // Assigning null only drops the cached wrapper. No CAVE element is removed by this
                // line.
                if ((value == null)) {
                    this.CAVEField = null;
                }
                else {
                    // The first assignment builds the wrapper from the given items. Later
                    // assignments go through SetList so the existing wrapper stays bound to this
                    // element.
                    if ((this.CAVEField == null)) {
                        this.CAVEField = XTypedList<CAVE>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else {
                        XTypedServices.SetList(this.CAVEField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// A missing ErstatteAlle gives null, which is kept apart from an explicit false. Callers
        /// must decide for themselves what null means.
        /// </summary>
        public bool? ErstatteAlle {
            get {
                XElement x = this.GetElement(XName.Get("ErstatteAlle", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                if ((x == null)) {
                    return default(bool?);
                }
                // The text is parsed as xs:boolean, which accepts "true", "false", "1" and "0".
                // Any other text throws.
                return XTypedServices.ParseValue<bool>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set {
                // The xs:boolean datatype controls how the value is written.
                this.SetElement(XName.Get("ErstatteAlle", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("SkrivCave", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.RuntimeGenerated;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves the serialized version of this XML element to a file.
        /// </summary>
        /// <param name="xmlFile">String that contains the name of the file.</param>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Saves the serialized version of this XML element to a TextWriter.
        /// </summary>
        /// <param name="tw">The TextWriter to save the XML to.</param>
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Saves the serialized version of this XML element to an XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to save the XML to.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Deserializes an XML file to a XML element.
        /// </summary>
        /// <param name="xmlFile">String containing the name of the file.</param>
        /// <returns>New instance of SkrivCave.</returns>
        public static SkrivCave Load(string xmlFile) {
            return XTypedServices.Load<SkrivCave>(xmlFile);
        }
        
        /// <summary>
        /// Deserializes a XML file to a XML element.
        /// </summary>
        /// <param name="xmlFile">TextReader containing the XML file.</param>
        /// <returns>New instance of SkrivCave.</returns>
        public static SkrivCave Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<SkrivCave>(xmlFile);
        }
        
        /// <summary>
        /// Deserializes an XML string to a XML element.
        /// </summary>
        /// <param name="xml">String created from XML document.</param>
        /// <returns>New instance of SkrivCave.</returns>
        public static SkrivCave Parse(string xml) {
            // Throws on malformed XML. The result is typed as SkrivCave and the root element is
            // not checked here.
            return XTypedServices.Parse<SkrivCave>(xml);
        }
        
        public override XTypedElement Clone() {
            // Returns a separate copy, so editing the CAVE list of the copy leaves this message
            // unchanged.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Each type here is used to read the matching child. If a type changes, the property that
        /// reads that child must change to match.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LoginInfo));
            localElementDictionary.Add(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Pasient));
            localElementDictionary.Add(XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(CAVE));
            localElementDictionary.Add(XName.Get("ErstatteAlle", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
