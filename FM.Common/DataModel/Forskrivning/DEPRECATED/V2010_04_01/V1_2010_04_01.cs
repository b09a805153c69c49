/*
 * Three typed wrappers present XML elements of one namespace as objects. Each property reads or
 * writes one named child of the underlying untyped element through GetElement and SetElement,
 * converting text with an XML Schema built-in datatype such as xs:string, xs:IDREF, xs:date,
 * xs:int or xs:decimal. Each class's static constructor fills a name-to-CLR-type dictionary and
 * builds a sequence content model once, and both are shared by all instances through the explicit
 * IXMetaData members. Save, Load, Parse, Clone and the XElement conversion delegate to
 * XTypedServices, with the conversion passing the same type manager that the TypeManager member
 * returns.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01 {
    /// <summary>
    /// Mulige tillegg til handlingene APPROVE eller NEW. Opplysninger til dette stoffet.<br/><br/>Type content: Markedsforingsinfo<br/>Child element: VarenrUtgaende [0,1]<br/>Child element: Markedsforingsdato [0,1]<br/>Child element: AvregDato [0,1]<br/>Child element: MidlUtgattDato [0,1]
    /// </summary>
    public partial class Markedsforingsinfo : XTypedElement, IXMetaData {
        
        /// <summary>
        /// One dictionary serves every instance of the class: it maps each of the four child names
        /// to its CLR type, is filled once in the static constructor and is hidden from the
        /// debugger.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Holds the four child names in the fixed order VarenrUtgaende, Markedsforingsdato,
        /// AvregDato, MidlUtgattDato, and is returned unchanged by GetContentModel for every
        /// instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;
        
        /// <summary>
        /// Reads the child's text as xs:string, and the setter writes through SetElement with the
        /// same datatype, so a value read and written back keeps its text form.
        /// </summary>
        public string VarenrUtgaende {
            get {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("VarenrUtgaende", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("VarenrUtgaende", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Nullable xs:date child: the getter checks first whether the element exists and returns
        /// null when it is absent, so only a present element's text is parsed into a DateTime.
        /// </summary>
        public System.Nullable<System.DateTime> Markedsforingsdato {
            get {
                XElement xe = GetElement(XName.Get("Markedsforingsdato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                if ((xe == null)) {
                    return default(System.Nullable<System.DateTime>);
                }
                // Reached only when the element exists, so the parse never sees a missing element;
                // malformed date text is left to the parser to reject.
                return XTypedServices.ParseValue<System.DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set {
                SetElement(XName.Get("Markedsforingsdato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Same pattern as Markedsforingsdato: an absent element reads as null, a present one is
        /// parsed as xs:date, and the setter writes with the Date datatype.
        /// </summary>
        public System.Nullable<System.DateTime> AvregDato {
            get {
                XElement xe = GetElement(XName.Get("AvregDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                if ((xe == null)) {
                    return default(System.Nullable<System.DateTime>);
                }
                return XTypedServices.ParseValue<System.DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set {
                SetElement(XName.Get("AvregDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Third nullable date child, handled like the two above; it is the last name in the
        /// content model sequence.
        /// </summary>
        public System.Nullable<System.DateTime> MidlUtgattDato {
            get {
                XElement xe = GetElement(XName.Get("MidlUtgattDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                if ((xe == null)) {
                    return default(System.Nullable<System.DateTime>);
                }
                return XTypedServices.ParseValue<System.DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set {
                SetElement(XName.Get("MidlUtgattDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Returns the static dictionary itself, not a copy, so any change made through this member
        /// is seen by every instance of the class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The qualified schema type name; it uses the same namespace string as every child name in
        /// this class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Markedsforingsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        /// <summary>
        /// Reports that the type comes from an XML Schema definition, the same value for each of
        /// the three classes here.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.XMLSchema;
            }
        }
        
        /// <summary>
        /// Returns the shared LinqToXsdTypeManager singleton; the explicit XElement conversion
        /// passes the same instance, so the two must name the same manager.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Runs once, before the first use of the type. The dictionary has to be created before
        /// BuildElementDictionary runs, because Add on a still-null field would throw. A new child
        /// property therefore needs matching edits in its accessor, in BuildElementDictionary and
        /// in the content model.
        /// </summary>
        static Markedsforingsinfo() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The order of the names in this sequence must match the schema's child order; the
            // four entries repeat the names used by the properties and the dictionary.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("VarenrUtgaende", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("Markedsforingsdato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("AvregDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("MidlUtgattDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        /// <summary>
        /// Sets no children, so each nullable date property reads null until it is assigned.
        /// </summary>
        public Markedsforingsinfo() {
        }
        
        /// <summary>
        /// Saves the internal XML representation to the file.
        /// </summary>
        public void Save(string xmlFile) {
            // Untyped is the XElement the properties read and write, so the saved XML holds
            // exactly what the setters have stored.
            XTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        /// Saves the internal XML representation to the TextWriter.
        /// </summary>
        public void Save(System.IO.TextWriter tw) {
            // Same as the file overload, but the output goes to a caller-owned TextWriter.
            XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        /// Saves the internal XML representation to the XmlWriter. 
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            // Writes to a caller-supplied XmlWriter; its settings decide the output formatting.
            XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// Loads a new XTypedRoot instance from the provided XML file.
        /// </summary>
        public static Markedsforingsinfo Load(string xmlFile) {
            // Generic load with this class as the type argument, so the root element comes back
            // already wrapped as Markedsforingsinfo.
            return XTypedServices.Load<Markedsforingsinfo>(xmlFile);
        }
        
        /// <summary>
        /// Loads a new XTypedRoot instance from the provided XML file.
        /// </summary>
        public static Markedsforingsinfo Load(System.IO.TextReader xmlFile) {
            // Reads from a caller-owned TextReader instead of a file path.
            return XTypedServices.Load<Markedsforingsinfo>(xmlFile);
        }
        
        /// <summary>
        /// Loads a new XTypedRoot instance from a provided XML string.
        /// </summary>
        public static Markedsforingsinfo Parse(string xml) {
            // Takes XML text, not a path; a file name passed here would be treated as markup.
            return XTypedServices.Parse<Markedsforingsinfo>(xml);
        }
        
        /// <summary>
        /// Creates a deep copy of this XElement. All child XTypedElements
        /// are recursively cloned as well.
        /// </summary>
        public override XTypedElement Clone() {
            // Delegates the deep copy to XTypedServices, so the copy does not share child elements
            // with the original.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Converts an XML fragment to an in-memory element representation.
        /// </summary>
        public static explicit operator Markedsforingsinfo(XElement xe) {
            // Wraps an existing XElement with this class's type manager; it is an explicit cast,
            // so callers must write the conversion out.
            return XTypedServices.ToXTypedElement<Markedsforingsinfo>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate key, so listing a name twice here
        /// would fail inside the static constructor, and the type would then be unusable.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("VarenrUtgaende", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Markedsforingsdato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("AvregDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("MidlUtgattDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.DateTime));
        }
        
        /// <summary>
        /// Returns the shared sequence built in the static constructor; the same object is handed
        /// out for every instance.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Pakningsopplysninger til VarenrMerkevare.English: Information about a certain package<br/><br/>Type content: Pakningsinfo<br/>Child element: RefLegemiddelMerkevare [1,1]<br/>Child element: Pakningsstr [0,1]<br/>Child element: EnhetPakning [0,1]  Enhet for Mengde.<br/>Child element: Pakningstype [0,1]<br/>Child element: Multippel [0,1] Antall originalpakninger. Mengde er den totale mengden.Meningsfylt med 1 eller 99.<br/>Child element: Antall [0,1]<br/>Child element: Mengde [1,1]
    /// </summary>
    public partial class Pakningsinfo : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Shared by all instances; after the static constructor runs it holds seven child names
        /// mapped to string, CV, int or decimal.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Seven-name sequence, from RefLegemiddelMerkevare through Mengde, shared by all instances
        /// and returned by GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;
        
        /// <summary>
        /// Uses the xs:IDREF datatype rather than xs:string, so the value is handled as an IDREF
        /// token that names an ID elsewhere in the document.
        /// </summary>
        public string RefLegemiddelMerkevare {
            get {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("RefLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
            set {
                SetElement(XName.Get("RefLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
        }
        
        /// <summary>
        /// Plain xs:string child, read and written with the String datatype like VarenrUtgaende.
        /// </summary>
        public string Pakningsstr {
            get {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The C# cast from the child XElement to CV goes through a conversion defined on CV. The
        /// setter hands the typed object to SetElement without a datatype, unlike the simple-valued
        /// properties.
        /// </summary>
        public CV EnhetPakning {
            get {
                return ((CV)(GetElement(XName.Get("EnhetPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                SetElement(XName.Get("EnhetPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Second CV-typed child, handled exactly like EnhetPakning, with a cast on read and no
        /// datatype on write.
        /// </summary>
        public CV Pakningstype {
            get {
                return ((CV)(GetElement(XName.Get("Pakningstype", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                SetElement(XName.Get("Pakningstype", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Nullable xs:int child: the getter returns null when the element is absent and parses the
        /// text into an int only when it exists.
        /// </summary>
        public System.Nullable<int> Multippel {
            get {
                XElement xe = GetElement(XName.Get("Multippel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                if ((xe == null)) {
                    return default(System.Nullable<int>);
                }
                return XTypedServices.ParseValue<int>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set {
                SetElement(XName.Get("Multippel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// Same absence check as Multippel: a missing element reads as null, a present one is
        /// parsed with the Int datatype.
        /// </summary>
        public System.Nullable<int> Antall {
            get {
                XElement xe = GetElement(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                if ((xe == null)) {
                    return default(System.Nullable<int>);
                }
                return XTypedServices.ParseValue<int>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set {
                SetElement(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// Not nullable and has no absence check, so unlike Multippel and Antall it cannot report a
        /// missing element as null. Its value is parsed as xs:decimal, which keeps decimal
        /// fractions exact.
        /// </summary>
        public decimal Mengde {
            get {
                return XTypedServices.ParseValue<decimal>(GetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
            set {
                SetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
        }
        
        /// <summary>
        /// Returns the class's single static dictionary, shared with every other instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified schema type name in the same namespace as the seven children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Pakningsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        /// <summary>
        /// Same constant origin as the other two classes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.XMLSchema;
            }
        }
        
        /// <summary>
        /// Must stay the same manager as the one passed in the explicit XElement conversion further
        /// down.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Creates the dictionary before filling it, then builds the content model. Both steps run
        /// once per application domain.
        /// </summary>
        static Pakningsinfo() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // Seven entries in schema order. The two CV children sit between Pakningsstr and
            // Multippel, and Mengde comes last.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("RefLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("EnhetPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("Pakningstype", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("Multippel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        /// <summary>
        /// Sets no children: Multippel and Antall read null, and the CV properties depend on the
        /// cast's result for a missing element.
        /// </summary>
        public Pakningsinfo() {
        }
        
        /// <summary>
        /// Saves the internal XML representation to the file.
        /// </summary>
        public void Save(string xmlFile) {
            // Saves the Untyped element the accessors operate on.
            XTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        /// Saves the internal XML representation to the TextWriter.
        /// </summary>
        public void Save(System.IO.TextWriter tw) {
            // Same output as the file overload, written to a caller-owned TextWriter.
            XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        /// Saves the internal XML representation to the XmlWriter. 
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            // Writes to a caller-supplied XmlWriter, whose settings control formatting.
            XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// Loads a new XTypedRoot instance from the provided XML file.
        /// </summary>
        public static Pakningsinfo Load(string xmlFile) {
            // Loads from a path and wraps the root as Pakningsinfo.
            return XTypedServices.Load<Pakningsinfo>(xmlFile);
        }
        
        /// <summary>
        /// Loads a new XTypedRoot instance from the provided XML file.
        /// </summary>
        public static Pakningsinfo Load(System.IO.TextReader xmlFile) {
            // Reads from a caller-owned TextReader.
            return XTypedServices.Load<Pakningsinfo>(xmlFile);
        }
        
        /// <summary>
        /// Loads a new XTypedRoot instance from a provided XML string.
        /// </summary>
        public static Pakningsinfo Parse(string xml) {
            // Parses XML text held in memory, not a file path.
            return XTypedServices.Parse<Pakningsinfo>(xml);
        }
        
        /// <summary>
        /// Creates a deep copy of this XElement. All child XTypedElements
        /// are recursively cloned as well.
        /// </summary>
        public override XTypedElement Clone() {
            // Deep copy, including the CV child elements.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Converts an XML fragment to an in-memory element representation.
        /// </summary>
        public static explicit operator Pakningsinfo(XElement xe) {
            // Explicit cast from XElement that uses the same type manager as
            // IXMetaData.TypeManager.
            return XTypedServices.ToXTypedElement<Pakningsinfo>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Registers seven names: two as string, two as CV, two as int and one as decimal. A
        /// repeated name would make Add throw during static initialization.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("RefLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("EnhetPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(CV));
            localElementDictionary.Add(XName.Get("Pakningstype", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(CV));
            localElementDictionary.Add(XName.Get("Multippel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(int));
            localElementDictionary.Add(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(int));
            localElementDictionary.Add(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(decimal));
        }
        
        /// <summary>
        /// Returns the shared seven-name sequence.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Der byttegruppen gjelder pga myndighetsbestemmelser. Hvis RefByttegruppe er byttegruppe basert på faglige vurderinger, returneres ikke fra FEST.<br/><br/>Type content: PakningByttegruppe<br/>Child element: RefByttegruppe [1,1]<br/>Child element: GyldigFraDato [0,1] Datoer for bytting hvis begrenset<br/>Child element: GyldigTilDato [0,1] Datoer for bytting hvis begrenset
    /// </summary>
    public partial class PakningByttegruppe : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Shared three-entry dictionary, filled once in the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Three-name sequence, RefByttegruppe then GyldigFraDato then GyldigTilDato, shared by all
        /// instances.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;
        
        /// <summary>
        /// Read and written with the xs:IDREF datatype, like RefLegemiddelMerkevare, but registered
        /// in the dictionary as string.
        /// </summary>
        public string RefByttegruppe {
            get {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("RefByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
            set {
                SetElement(XName.Get("RefByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
        }
        
        /// <summary>
        /// Nullable xs:date child: an absent element reads as null, and a present one is parsed
        /// into a DateTime.
        /// </summary>
        public System.Nullable<System.DateTime> GyldigFraDato {
            get {
                XElement xe = GetElement(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                if ((xe == null)) {
                    return default(System.Nullable<System.DateTime>);
                }
                return XTypedServices.ParseValue<System.DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set {
                SetElement(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Same absence check and Date datatype as GyldigFraDato; nothing here compares the two
        /// dates or requires one to come before the other.
        /// </summary>
        public System.Nullable<System.DateTime> GyldigTilDato {
            get {
                XElement xe = GetElement(XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                if ((xe == null)) {
                    return default(System.Nullable<System.DateTime>);
                }
                return XTypedServices.ParseValue<System.DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set {
                SetElement(XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Returns the shared static dictionary, not a copy.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified type name in the same namespace as its three children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        /// <summary>
        /// Constant origin value, the same as in the other classes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.XMLSchema;
            }
        }
        
        /// <summary>
        /// Shared singleton manager, which the explicit conversion below must match.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Fills the dictionary before building the sequence; the dictionary field must be created
        /// before BuildElementDictionary adds to it.
        /// </summary>
        static PakningByttegruppe() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // Sequence order follows the schema: the reference first, then the two optional dates.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("RefByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        /// <summary>
        /// Sets no children, so both date properties read null until they are assigned.
        /// </summary>
        public PakningByttegruppe() {
        }
        
        /// <summary>
        /// Saves the internal XML representation to the file.
        /// </summary>
        public void Save(string xmlFile) {
            // Persists the Untyped element that the accessors write.
            XTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        /// Saves the internal XML representation to the TextWriter.
        /// </summary>
        public void Save(System.IO.TextWriter tw) {
            // Writes to a caller-owned TextWriter.
            XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        /// Saves the internal XML representation to the XmlWriter. 
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            // Writes to a caller-supplied XmlWriter.
            XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// Loads a new XTypedRoot instance from the provided XML file.
        /// </summary>
        public static PakningByttegruppe Load(string xmlFile) {
            // Loads from a path and wraps the root as PakningByttegruppe.
            return XTypedServices.Load<PakningByttegruppe>(xmlFile);
        }
        
        /// <summary>
        /// Loads a new XTypedRoot instance from the provided XML file.
        /// </summary>
        public static PakningByttegruppe Load(System.IO.TextReader xmlFile) {
            // Reads from a caller-owned TextReader.
            return XTypedServices.Load<PakningByttegruppe>(xmlFile);
        }
        
        /// <summary>
        /// Loads a new XTypedRoot instance from a provided XML string.
        /// </summary>
        public static PakningByttegruppe Parse(string xml) {
            // Parses XML text held in memory.
            return XTypedServices.Parse<PakningByttegruppe>(xml);
        }
        
        /// <summary>
        /// Creates a deep copy of this XElement. All child XTypedElements
        /// are recursively cloned as well.
        /// </summary>
        public override XTypedElement Clone() {
            // Deep copy through XTypedServices.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Converts an XML fragment to an in-memory element representation.
        /// </summary>
        public static explicit operator PakningByttegruppe(XElement xe) {
            // Explicit cast that wraps an XElement with the shared type manager.
            return XTypedServices.ToXTypedElement<PakningByttegruppe>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Registers one string and two DateTime entries; a duplicate name would throw inside the
        /// static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("RefByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.DateTime));
        }
        
        /// <summary>
        /// Returns the three-name sequence built once in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
