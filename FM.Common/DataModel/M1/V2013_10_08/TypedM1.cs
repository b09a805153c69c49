/*
 * Defines three typed wrappers over XML elements in one schema namespace. Each derives from the
 * LinqToXsd XTypedElement and exposes its child elements as properties that read through
 * GetElement and write through SetElement under fixed qualified names. Each class builds a static
 * name-to-type dictionary and a sequence content model once, in its static constructor, and hands
 * them to the library through explicit IXMetaData members, together with a schema name, the XSD
 * origin and a shared type manager. Load, Parse, Save, Clone and the XElement cast all delegate to
 * FmTypedServices. Each class also has an implicit conversion from the type of the same name in
 * DEPRECATED.V2010_05_01, and a RemoveEmptyElementsAndElementsNotUsedInM1 method that rewrites its
 * own values and recurses into nested typed children.
 */
namespace FM.Common.DataModel.M1.V2013_10_08 {
    using System.Linq;
    using Xml.Schema.Linq;

    /// <summary>
    ///An element for recording instituert
    ///</summary>
    public class Instituert : XTypedElement, IXMetaData {
        /// <summary>
        /// Maps each child element's qualified name to the CLR type its property exposes. It is
        /// static, so it is filled once per class and shared by every instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        /// <summary>
        /// Ordered sequence of the two child names, built once in the static constructor and
        /// returned by IXMetaData.GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement as an Instituert through FmTypedServices, passing the same
        /// type manager that IXMetaData.TypeManager reports. Being explicit, it runs only on a
        /// written cast.
        /// </summary>
        public static explicit operator Instituert(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Instituert>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary must be created before BuildElementDictionary runs, because that method
        /// calls Add on it. Swapping the two lines would make the type initializer fail with a
        /// NullReferenceException and leave the class unusable.
        /// </summary>
        static Instituert() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")));
        }

        /// <summary>
        ///Initializes a new instance of the Instituert class.
        ///</summary>
        public Instituert() {
        }

        /// <summary>
        /// The getter casts whatever GetElement finds under this name, and the setter passes the
        /// value to SetElement under the same name. Both must keep the name in step with the
        /// dictionary entry and the content model.
        /// </summary>
        public Organisasjon Organisasjon {
            get { return (Organisasjon)GetElement(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")); }
            set { SetElement(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value); }
        }

        public Helseperson Helseperson {
            get { return (Helseperson)GetElement(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")); }
            set { SetElement(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value); }
        }

        /// <summary>
        /// Explicit interface members are how the LinqToXsd base reads this class's metadata. They
        /// are hidden from the debugger and from ordinary callers of Instituert.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get { return localElementDictionary; }
        }

        /// <summary>
        /// Rebuilt on every call through XName.Get, which hands back the same atomized XName for
        /// the same local name and namespace, so comparisons stay cheap.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get { return System.Xml.Linq.XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"); }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get { return SchemaOrigin.XSD; }
        }

        /// <summary>
        /// Points at the type manager in the MsgHead.V2006_05_24 namespace, the same instance the
        /// XElement cast passes.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get { return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
        }

        /// <summary>
        /// The three Save overloads write the untyped XElement behind this wrapper, so edits made
        /// through the properties are what gets written.
        /// </summary>
        public void Save(string xmlFile) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Load and Parse build a new Instituert from a file path, a reader or a string of XML, and
        /// leave the reading itself to FmTypedServices.
        /// </summary>
        public static Instituert Load(string xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Instituert>(xmlFile);
        }

        public static Instituert Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Instituert>(xmlFile);
        }

        public static Instituert Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Instituert>(xml);
        }

        /// <summary>
        /// The copy comes from FmTypedServices typed as Instituert, though the declared return type
        /// is the XTypedElement base.
        /// </summary>
        public override XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Instituert>(this);
        }

        /// <summary>
        /// Called only from the static constructor. Dictionary.Add throws on a repeated key, so
        /// each child name may appear here just once.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(Organisasjon));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(Helseperson));
        }

        /// <summary>
        /// Returns the shared static model, so every instance sees the same object.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// A null source gives null. Otherwise a new Instituert is made and both children are
        /// copied across through the property setters. For example, a source with only Helseperson
        /// set yields a result whose Organisasjon setter was handed null.
        /// </summary>
        public static implicit operator Instituert(DEPRECATED.V2010_05_01.Instituert instituert)
        {
            return instituert == null ? null :  new Instituert
                                                {
                                                    Organisasjon = instituert.Organisasjon,
                                                    Helseperson = instituert.Helseperson
                                                };
        }

        /// <summary>
        /// Passes cleanup to each child the getters report as present, Helseperson before
        /// Organisasjon. The null checks skip an absent child instead of calling through null.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            if (Helseperson != null)
                Helseperson.RemoveEmptyElementsAndElementsNotUsedInM1();
            if(Organisasjon != null)
                Organisasjon.RemoveEmptyElementsAndElementsNotUsedInM1();
        }
    }

    /// <summary>
    /// Typed wrapper whose children, in sequence, are a nullable boolean, a CS code and a nested
    /// EEA element.
    /// </summary>
    public class Utlending : XTypedElement, IXMetaData 
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator Utlending(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Utlending>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The same order rule as in Instituert applies: the dictionary is created before
        /// BuildElementDictionary fills it. The content model lists ArbeidstakerNorge,
        /// Konvensjonsland and EEA in that order.
        /// </summary>
        static Utlending() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(System.Xml.Linq.XName.Get("ArbeidstakerNorge", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(System.Xml.Linq.XName.Get("Konvensjonsland", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(System.Xml.Linq.XName.Get("EEA", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")));
        }

        /// <summary>
        ///Initializes a new instance of the Utlending class.
        ///</summary>
        public Utlending() {
        }

        /// <summary>
        /// Nullable so that a missing element can be told apart from false. The getter returns null
        /// when GetElement finds nothing, and only otherwise parses the text as an XML Schema
        /// boolean.
        /// </summary>
        public bool? ArbeidstakerNorge {
            get {
                System.Xml.Linq.XElement xe = GetElement(System.Xml.Linq.XName.Get("ArbeidstakerNorge", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
                if (xe == null) return null;
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<bool>(xe,System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            // Writes through SetElement with the built-in boolean datatype, the same one the
            // getter parses with. A null value is passed on as it is.
            set { SetElement(System.Xml.Linq.XName.Get("ArbeidstakerNorge", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value,System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype); }
        }

        /// <summary>
        /// Held as a CS code element. RemoveEmptyElementsAndElementsNotUsedInM1 replaces it with
        /// whatever GetStrippedFixedValue returns for the country code list.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Konvensjonsland {
            get { return (FM.Common.DataModel.Stds.CS)GetElement(System.Xml.Linq.XName.Get("Konvensjonsland", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")); }
            set { SetElement(System.Xml.Linq.XName.Get("Konvensjonsland", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value); }
        }

        /// <summary>
        /// The nested EEA wrapper. Its own cleanup method runs from this class's cleanup when the
        /// child exists.
        /// </summary>
        public EEA EEA {
            get { return (EEA)GetElement(System.Xml.Linq.XName.Get("EEA", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")); }
            set { SetElement(System.Xml.Linq.XName.Get("EEA", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value); }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get { return localElementDictionary; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get { return System.Xml.Linq.XName.Get("Utlending", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"); }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get { return SchemaOrigin.XSD; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get { return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
        }

        /// <summary>
        /// Save, Load, Parse and Clone follow the same FmTypedServices pattern as in Instituert,
        /// typed to Utlending.
        /// </summary>
        public void Save(string xmlFile) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static Utlending Load(string xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Utlending>(xmlFile);
        }

        public static Utlending Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Utlending>(xmlFile);
        }

        public static Utlending Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Utlending>(xml);
        }

        public override XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Utlending>(this);
        }

        private static void BuildElementDictionary() {
            // Registered as bool even though the property is bool?. The null case is handled in
            // the getter alone.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ArbeidstakerNorge", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Konvensjonsland", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("EEA", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(EEA));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// A null source gives null. EEA is rebuilt field by field with renaming: EOSDok goes to
        /// EEADok, and EEAtrygdekontorNavn, EEAtrygdekontorNr, EEAgyldighetFra and EEAgyldighet go
        /// to the capitalised names. A null source EEA yields a null EEA, not an empty one.
        /// </summary>
        public static implicit operator Utlending(DEPRECATED.V2010_05_01.Utlending utlending)
        {
            return utlending == null
                ? null
                : new Utlending
                      {
                          ArbeidstakerNorge = utlending.ArbeidstakerNorge,
                          Konvensjonsland = utlending.Konvensjonsland,
                          EEA = utlending.EEA == null 
                            ? null 
                            : new EEA
                                    {
                                        EEADok = utlending.EEA.EOSDok,
                                        EEACardId = utlending.EEA.EEACardId,
                                        EEAId = utlending.EEA.EEAId,
                                        EEATrygdekontorNavn = utlending.EEA.EEAtrygdekontorNavn,
                                        EEATrygdekontorNr = utlending.EEA.EEAtrygdekontorNr,
                                        EEAGyldighetFra= utlending.EEA.EEAgyldighetFra,
                                        EEAGyldighet = utlending.EEA.EEAgyldighet
                                    }
                      };
        }

        /// <summary>
        /// Only Konvensjonsland and EEA are touched, so ArbeidstakerNorge keeps its value. The
        /// Konvensjonsland getter result is passed through GetStrippedFixedValue with
        /// CountryCodes.All and written back through the setter. EEA cleans itself only when
        /// present.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            Konvensjonsland = this.GetStrippedFixedValue(Konvensjonsland, CodingSystems.CountryCodes.All);
            if (EEA != null)
                EEA.RemoveEmptyElementsAndElementsNotUsedInM1();
        }

    }

    /// <summary>
    /// Typed wrapper with eight children in sequence: a bool Vilkar, a CS code, an Address and five
    /// string fields.
    /// </summary>
    public class EkspAnm : XTypedElement, IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator EkspAnm(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<EkspAnm>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// As in the other classes, the dictionary must exist before it is filled. The content
        /// model's eight names match the eight dictionary entries one to one.
        /// </summary>
        static EkspAnm() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(System.Xml.Linq.XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(System.Xml.Linq.XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(System.Xml.Linq.XName.Get("Kontaktperson", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(System.Xml.Linq.XName.Get("OrgNrUtleverer", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(System.Xml.Linq.XName.Get("UtlevererNavn", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")));
        }

        /// <summary>
        ///Initializes a new instance of the EkspAnm class.
        ///</summary>
        public EkspAnm() {
        }

        /// <summary>
        /// Unlike Utlending.ArbeidstakerNorge, this is a plain bool. The getter passes the result
        /// of GetElement straight to ParseValue with no null check of its own.
        /// </summary>
        public bool Vilkar {
            get { return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<bool>(GetElement(System.Xml.Linq.XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype); }
            set { SetElement(System.Xml.Linq.XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value,System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype); }
        }

        public FM.Common.DataModel.Stds.CS MetodeEkspedering {
            get { return (FM.Common.DataModel.Stds.CS)GetElement(System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")); }
            set { SetElement(System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value); }
        }

        /// <summary>
        /// The string properties share one pattern: reads parse the child's text as an XML Schema
        /// string, and writes go through SetElement with the same datatype.
        /// </summary>
        public string Utleverer {
            get { return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype); }
            set { SetElement(System.Xml.Linq.XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value,System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype); }
        }

        public string Kontaktperson {
            get { return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Kontaktperson", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype); }
            set { SetElement(System.Xml.Linq.XName.Get("Kontaktperson", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value,System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype); }
        }

        /// <summary>
        /// The Address type comes from the Felleskomponent.V1 namespace but is stored as the
        /// Adresse child in this class's own namespace. Cleanup recurses into it.
        /// </summary>
        public FM.Common.DataModel.Felleskomponent.V1.Address Adresse {
            get { return (FM.Common.DataModel.Felleskomponent.V1.Address)GetElement(System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")); }
            set { SetElement(System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value); }
        }

        public string Merknad {
            get { return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype); }
            set { SetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value,System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype); }
        }

        public string OrgNrUtleverer {
            get { return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("OrgNrUtleverer", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype); }
            set { SetElement(System.Xml.Linq.XName.Get("OrgNrUtleverer", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value,System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype); }
        }

        public string UtlevererNavn {
            get { return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("UtlevererNavn", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype); }
            set { SetElement(System.Xml.Linq.XName.Get("UtlevererNavn", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value,System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype); }
        }

        /// <summary>
        /// Hands the library the static map, so lookups for any EkspAnm instance resolve against
        /// the same eight entries.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get { return localElementDictionary; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get { return System.Xml.Linq.XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"); }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get { return SchemaOrigin.XSD; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get { return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
        }

        /// <summary>
        /// The Save overloads and Load, Parse and Clone below mirror Instituert's, typed to
        /// EkspAnm.
        /// </summary>
        public void Save(string xmlFile) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static EkspAnm Load(string xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<EkspAnm>(xmlFile);
        }

        public static EkspAnm Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<EkspAnm>(xmlFile);
        }

        public static EkspAnm Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<EkspAnm>(xml);
        }

        public override XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<EkspAnm>(this);
        }

        /// <summary>
        /// One entry per child, matching the eight names in the static constructor. Add would throw
        /// during type initialization if any name were repeated.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Kontaktperson", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.Felleskomponent.V1.Address));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("OrgNrUtleverer", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("UtlevererNavn", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(string));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// A null source gives null. Otherwise all eight values are copied by name through the
        /// setters, with no renaming, unlike Utlending's EEA.
        /// </summary>
        public static implicit operator EkspAnm(DEPRECATED.V2010_05_01.EkspAnm ekspAnm)
        {
            return ekspAnm == null ? null : new EkspAnm
                                            {
                                                Vilkar=ekspAnm.Vilkar,
                                                MetodeEkspedering = ekspAnm.MetodeEkspedering,
                                                Utleverer = ekspAnm.Utleverer,
                                                Kontaktperson = ekspAnm.Kontaktperson,
                                                Adresse = ekspAnm.Adresse,
                                                Merknad = ekspAnm.Merknad,
                                                OrgNrUtleverer = ekspAnm.OrgNrUtleverer,
                                                UtlevererNavn = ekspAnm.UtlevererNavn
                                            };
        }

        /// <summary>
        /// Vilkar is left alone. MetodeEkspedering is replaced with the GetStrippedFixedValue
        /// result for the MethodOfDelivery code list. Each string property is passed through
        /// GetStrippedValue and written back, and Adresse is cleaned only when present. Every
        /// reassignment goes through a setter, so the stored XML is what changes.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            MetodeEkspedering = this.GetStrippedFixedValue(MetodeEkspedering,
                                                      CodingSystems.MethodOfDelivery.All);
            Utleverer = this.GetStrippedValue(Utleverer);
            Kontaktperson = this.GetStrippedValue(Kontaktperson);
            if (Adresse != null)
                Adresse.RemoveEmptyElementsAndElementsNotUsedInM1();
            Merknad = this.GetStrippedValue(Merknad);
            OrgNrUtleverer = this.GetStrippedValue(OrgNrUtleverer);
            UtlevererNavn = this.GetStrippedValue(UtlevererNavn);
        }
    }
}
