/*
 * SisteUtlevering wraps one XML element in the m25 2013-10-08 namespace and reads and writes its
 * six children through the base class's GetElement and SetElement. Simple values (string, date,
 * base64 bytes) go through FmTypedServices.ParseValue or SetElement with the matching built-in XML
 * Schema datatype. Complex children are cast to their typed classes instead. The static
 * constructor fills the shared element dictionary and the sequence content model once, and the
 * explicit IXMetaData members hand these to the library. Save, Load, Parse and Clone delegate to
 * FmTypedServices, and an implicit operator builds an instance from the M253 class of the same
 * name by copying every property.
 */
namespace FM.Common.DataModel.M25.V2013_10_08 {
    #pragma warning disable 1591
    
    /// <summary>
    ///Typed representation of a SisteUtlevering.
    ///</summary>
    public class SisteUtlevering : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Maps each child element name to the CLR type its property exposes. It is static, so all
        /// instances share it, and it is filled once by the static constructor before any instance
        /// exists.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        /// <summary>
        /// Holds the ordered sequence of the six child names. It is static and shared, and
        /// GetContentModel returns this same object every time.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        /// <summary>
        /// Wraps an existing XElement as a typed instance via ToXTypedElement. It uses the MsgHead
        /// V2006_05_24 type manager, the same instance the TypeManager property returns.
        /// </summary>
        public static explicit operator SisteUtlevering(global::System.Xml.Linq.XElement xe) { return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<SisteUtlevering>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance); }
        /// <summary>
        ///Static constructor. Builds local element information.
        ///</summary>
        static SisteUtlevering() {
            // The dictionary must be created first, because BuildElementDictionary calls Add on
            // this field and would hit a null reference otherwise.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // Lists the children in the order RefM10, Ompakkingsgrunn, DatoForsteDose,
            // DatoSisteDose, Bilderef, UtleveringB64. The order must match the element dictionary
            // and the schema's sequence.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefM10", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Ompakkingsgrunn", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("DatoForsteDose", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("DatoSisteDose", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Bilderef", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("UtleveringB64", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"))});
        }
        /// <summary>
        ///Default constructor. Initializes a new instance.
        ///</summary>
        public SisteUtlevering() {
        }
        
        /// <summary>
        ///Gets or sets the "RefM10" element.
        ///</summary>
        public string RefM10 {
            // The raw child element, or null if it is absent, goes straight to ParseValue with the
            // xs:string datatype. Any handling of a missing element is left to that method.
            get { return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("RefM10", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype); }
            // Passing the xs:string datatype lets SetElement turn the value into element text.
            set { base.SetElement(global::System.Xml.Linq.XName.Get("RefM10", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype); }
        }
        
        /// <summary>
        ///Gets or sets the "Ompakkingsgrunn" element.
        ///</summary>
        public FM.Common.DataModel.Stds.CS Ompakkingsgrunn {
            // Complex child: the XElement from GetElement is turned into a CS through that type's
            // explicit conversion, not parsed as a simple value.
            get { return ((FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Ompakkingsgrunn", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")))); }
            set { base.SetElement(global::System.Xml.Linq.XName.Get("Ompakkingsgrunn", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value); }
        }
        
        /// <summary>
        ///Gets or sets the "DatoForsteDose" element.
        ///</summary>
        public global::System.DateTime DatoForsteDose {
            // The value is non-nullable and has no null check, so an absent element is passed to
            // ParseValue as is. It is read and written as xs:date, which keeps only the calendar
            // date, not the time of day.
            get { return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.DateTime>(base.GetElement(global::System.Xml.Linq.XName.Get("DatoForsteDose", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype); }
            set { base.SetElement(global::System.Xml.Linq.XName.Get("DatoForsteDose", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype); }
        }
        
        /// <summary>
        ///Gets or sets the "DatoSisteDose" element.
        ///</summary>
        public global::System.DateTime DatoSisteDose {
            // Same pattern as DatoForsteDose: a non-nullable DateTime with the xs:date datatype.
            get { return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.DateTime>(base.GetElement(global::System.Xml.Linq.XName.Get("DatoSisteDose", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype); }
            set { base.SetElement(global::System.Xml.Linq.XName.Get("DatoSisteDose", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype); }
        }
        
        /// <summary>
        ///Gets or sets the "Bilderef" element.
        ///</summary>
        public FM.Common.DataModel.Stds.URL Bilderef {
            // Complex child cast to URL, handled the same way as Ompakkingsgrunn.
            get { return ((FM.Common.DataModel.Stds.URL)(base.GetElement(global::System.Xml.Linq.XName.Get("Bilderef", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")))); }
            set { base.SetElement(global::System.Xml.Linq.XName.Get("Bilderef", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value); }
        }
        
        /// <summary>
        ///Gets or sets the "UtleveringB64" element.
        ///</summary>
        public byte[] UtleveringB64 {
            // The element text is base64 under xs:base64Binary, and ParseValue turns it back into
            // bytes. For example, the bytes 1, 2, 3 appear in the XML as AQID.
            get { return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<byte[]>(base.GetElement(global::System.Xml.Linq.XName.Get("UtleveringB64", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype); }
            set { base.SetElement(global::System.Xml.Linq.XName.Get("UtleveringB64", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype); }
        }
        
        /// <summary>
        /// Explicit interface members are reachable only through an IXMetaData reference, and the
        /// attribute hides them from the debugger view.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            // Returns the static dictionary itself, not a copy, so changes made through it affect
            // every instance.
            get { return localElementDictionary; }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            // Gives the qualified name of this element itself, in the same namespace as its
            // children.
            get { return global::System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"); }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get { return Xml.Schema.Linq.SchemaOrigin.XmlSchema; }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            // Must stay the same manager as the one used by the explicit XElement conversion, so
            // typed lookups agree in both directions.
            get { return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
        }
        
        /// <summary>
        ///Saves XML data to the file specified.
        ///</summary>
        /// <param name='xmlFile'>
        ///String containing the file path for the save operation.
        ///</param>
        public void Save(string xmlFile) {
            // Writes base.Untyped, the underlying XElement, so whatever the property setters have
            // stored is what gets saved.
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, base.Untyped);
            return;
        }
        
        /// <summary>
        ///Saves XML data to the TextWriter specified.
        ///</summary>
        /// <param name='tw'>
        ///A TextWriter object containing the save information.
        ///</param>
        public void Save(global::System.IO.TextWriter tw) {
            // Same as the file overload but writes to the caller's TextWriter.
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, base.Untyped);
            return;
        }
        
        /// <summary>
        ///Saves XML data to the XmlWriter specified.
        ///</summary>
        /// <param name='xmlWriter'>
        ///An XmlWriter object containing the save information.
        ///</param>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            // Same again for an XmlWriter supplied by the caller.
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, base.Untyped);
            return;
        }
        
        /// <summary>
        ///Loads the XML data from the file specified.
        ///</summary>
        /// <param name='xmlFile'>
        ///A string containing the path to the load file.
        ///</param>
        public static SisteUtlevering Load(string xmlFile) {
            // Reads the file and returns the typed wrapper through the generic Load helper.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<SisteUtlevering>(xmlFile);
        }
        
        /// <summary>
        ///Loads the XML data from the file specified.
        ///</summary>
        /// <param name='xmlFile'>
        ///A string containing the path to the load file.
        ///</param>
        public static SisteUtlevering Load(global::System.IO.TextReader xmlFile) {
            // Overload that reads from a TextReader instead of a path.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<SisteUtlevering>(xmlFile);
        }
        
        /// <summary>
        ///Parses the XML content specified.
        ///</summary>
        /// <param name='xml'>
        ///The string containing the XML content to parse.
        ///</param>
        public static SisteUtlevering Parse(string xml) {
            // Builds an instance from an XML string rather than from a file or reader.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<SisteUtlevering>(xml);
        }
        
        /// <summary>
        ///Retrieves a deep-copy clone of this instance.
        ///</summary>
        /// <returns>
        ///A clone of this typed node.
        ///</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The copy is made by CloneXTypedElement, typed as SisteUtlevering but returned as the
            // base XTypedElement type.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<SisteUtlevering>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor. Dictionary.Add throws on a duplicate key, so
        /// each child name may appear only once here.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefM10", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Ompakkingsgrunn", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DatoForsteDose", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DatoSisteDose", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Bilderef", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(FM.Common.DataModel.Stds.URL));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("UtleveringB64", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(byte[]));
        }
        
        /// <summary>
        ///Gets the structural content model of this node.
        ///</summary>
        /// <returns>
        ///An object representing the element's structural content model.
        ///</returns>
        global::Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the shared sequence built in the static constructor rather than building a
            // new one on each call.
            return contentModel;
        }

        /// <summary>
        /// Converts the M253 class by copying each of its six properties through this class's
        /// setters.
        /// </summary>
        public static implicit operator SisteUtlevering(FM.Common.DataModel.M253.V2013_10_08.SisteUtlevering sisteUtlevering)
        {
            // A null source gives a null result, because default of a reference type is null.
            if (sisteUtlevering is null) return default;

            // Each value is read through the source's getters and written through this class's
            // setters, so simple values are parsed and then serialized again. Bilderef and
            // Ompakkingsgrunn are assigned as the typed objects the source returns.
            return new SisteUtlevering
            {
                Bilderef = sisteUtlevering.Bilderef,
                DatoForsteDose = sisteUtlevering.DatoForsteDose,
                DatoSisteDose = sisteUtlevering.DatoSisteDose,
                Ompakkingsgrunn = sisteUtlevering.Ompakkingsgrunn,
                RefM10 = sisteUtlevering.RefM10,
                UtleveringB64 = sisteUtlevering.UtleveringB64
            };
        }
    }
    #pragma warning restore 1591
}
