/*
 * Wraps one XML element as a typed object whose properties read and write its eight child elements
 * directly in the underlying XML tree rather than in fields of their own. Static state is built
 * once for the type: a map from child name to CLR type and an ordered sequence content model. The
 * explicit IXMetaData members hand both to the LINQ to XSD library, together with a shared type
 * manager. Instances come from the XElement cast, Load or Parse, and leave through the Save
 * overloads, all of which delegate to XTypedServices. RemoveEmptyElementsAndElementsNotUsedInM1
 * rewrites the optional children through their setters and recurses into the address when there is
 * one.
 */
namespace FM.Common.DataModel.M1.V2010_05_01 {
    using VALMEBEX = global::FM;
    
    
    /// <summary>
    ///     Ekspederingsanmodning
    /// </summary>
    public class EkspAnm : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by every instance and filled exactly once by BuildElementDictionary from the
        /// static constructor; it is only read afterwards, through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();

        /// <summary>
        /// Assigned once in the static constructor and then only returned by GetContentModel, so
        /// every instance describes the same child order.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        ///Cast that can be used to get the content of the xml element <c>EkspAnm</c> as typed data.
        ///</summary>
        ///<param name="xe">The xml data to create the typed element from</param>
        ///<returns>An object representing the xml element <c>EkspAnm</c> as the type <see cref="EkspAnm"/>.</returns>
        public static explicit operator EkspAnm(global::System.Xml.Linq.XElement xe) {
            // The conversion is resolved through the same type manager instance that the
            // TypeManager property returns, so the cast and the metadata agree on how nested child
            // types are mapped.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<EkspAnm>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once per type before first use, so the dictionary and content model are ready
        /// before any instance, cast or Load can ask for them.
        /// </summary>
        static EkspAnm() {
            // Must run only once: Dictionary.Add throws ArgumentException on a repeated key, so a
            // second call would fail on the first name.
            BuildElementDictionary();
            // The eight names form a sequence in this exact order, which is the child order the
            // metadata reports. A new child must be added here in its sequence position, in
            // BuildElementDictionary, and as a property, using the same name and namespace in all
            // three places.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Kontaktperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("OrgNrUtleverer", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("UtlevererNavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))});
        }

        /// <summary>
        ///Default constructor to create an instance of element <see cref="EkspAnm"/>EkspAnm.
        ///</summary>
        public EkspAnm() {
        }

        /// <summary>
        /// Unlike the other properties this one is a plain bool, and the cleanup method never
        /// touches it.
        /// </summary>
        public bool Vilkar
        {
            get
            {
                global::System.Xml.Linq.XElement e = this.GetElement(global::System.Xml.Linq.XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                // There is no null check before parsing, so what a missing Vilkar element yields
                // depends entirely on ParseValue and not on this class.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                this.SetElement(global::System.Xml.Linq.XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Complex child: the getter wraps the found element with the CS explicit cast, and the
        /// setter passes the typed object to SetElement with no datatype.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS MetodeEkspedering
        {
            get
            {
                global::System.Xml.Linq.XElement e = this.GetElement(global::System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                // Whether an absent element comes back as null is decided by the CS cast operator,
                // which is not in this class.
                return ((global::FM.Common.DataModel.Stds.CS)e);
            }
            set
            {
                this.SetElement(global::System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }

        /// <summary>
        /// Simple string child, read through the built-in xs:string datatype and written back with
        /// that same datatype.
        /// </summary>
        public string Utleverer
        {
            get
            {
                global::System.Xml.Linq.XElement e = this.GetElement(global::System.Xml.Linq.XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                // Each read looks the element up again by name, so a change made straight to the
                // underlying XML is visible on the next read.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(global::System.Xml.Linq.XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Same read and write pattern as Utleverer, keyed on the Kontaktperson name.
        /// </summary>
        public string Kontaktperson
        {
            get
            {
                global::System.Xml.Linq.XElement e = this.GetElement(global::System.Xml.Linq.XName.Get("Kontaktperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(global::System.Xml.Linq.XName.Get("Kontaktperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Complex child wrapped with the Address explicit cast; the cleanup method relies on this
        /// getter returning null when the element is missing.
        /// </summary>
        public global::FM.Common.DataModel.Felleskomponent.V1.Address Adresse
        {
            get
            {
                global::System.Xml.Linq.XElement e = this.GetElement(global::System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                return ((global::FM.Common.DataModel.Felleskomponent.V1.Address)e);
            }
            set
            {
                this.SetElement(global::System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }

        /// <summary>
        /// Same string pattern as the other text children, keyed on the Merknad name.
        /// </summary>
        public string Merknad
        {
            get
            {
                global::System.Xml.Linq.XElement e = this.GetElement(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Kept as a string through the xs:string datatype, so no numeric format is checked when
        /// reading or writing.
        /// </summary>
        public string OrgNrUtleverer
        {
            get
            {
                global::System.Xml.Linq.XElement e = this.GetElement(global::System.Xml.Linq.XName.Get("OrgNrUtleverer", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(global::System.Xml.Linq.XName.Get("OrgNrUtleverer", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Last element in the content sequence; it uses the same string pattern as the other text
        /// children.
        /// </summary>
        public string UtlevererNavn
        {
            get
            {
                global::System.Xml.Linq.XElement e = this.GetElement(global::System.Xml.Linq.XName.Get("UtlevererNavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(global::System.Xml.Linq.XName.Get("UtlevererNavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Hands the library the shared static map, so every instance reports the same name-to-type
        /// entries.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The element's own qualified name, in the same namespace as all its children.
                return global::System.Xml.Linq.XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01");
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Reports that this type was built from a schema element declaration.
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // Must stay the same instance as the one used by the explicit cast, or typed
                // children could be mapped differently depending on how the object was made.
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        ///Saves <c>EkspAnm</c> to a local xml file.
        ///</summary>
        ///<param name="xmlFile">Path to the xml file to save the content into. If the file exists, it will be overwritten.</param>
        public void Save(global::System.String xmlFile) {
            // Writes Untyped, the XElement that every property reads from and writes to, so
            // whatever the properties last set is what gets saved.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }

        /// <summary>
        ///Saves <c>EkspAnm</c> to a TextWriter.
        ///</summary>
        ///<param name="tw">Writer to write the xml content into.</param>
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }

        /// <summary>
        ///Saves <c>EkspAnm</c> to an XmlWriter.
        ///</summary>
        ///<param name="xmlWriter">XmlWriter to write the xml content into.</param>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        ///Method used to load <c>EkspAnm</c> from a local xml file.
        ///</summary>
        ///<param name="xmlFile">Path to the xml file containing the serialized state of the object.</param>
        ///<returns>An instance of <see cref="EkspAnm"/> populated with the data from the xml file.</returns>
        public static global::FM.Common.DataModel.M1.V2010_05_01.EkspAnm Load(global::System.String xmlFile) {
            // The Load and Parse overloads only forward to XTypedServices with this type as the
            // generic argument; the typed view is built there.
            return global::Xml.Schema.Linq.XTypedServices.Load<EkspAnm>(xmlFile);
        }

        /// <summary>
        ///Method used to load <c>EkspAnm</c> from a TextReader.
        ///</summary>
        ///<param name="xmlFile">TextReader used to read the serialized state of the object.</param>
        ///<returns>An instance of <see cref="EkspAnm"/> populated with the data from the reader.</returns>
        public static global::FM.Common.DataModel.M1.V2010_05_01.EkspAnm Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<EkspAnm>(xmlFile);
        }

        /// <summary>
        ///Method used to create an <c>EkspAnm</c> object from an xml literal.
        ///</summary>
        ///<param name="xml">xml literal.</param>
        ///<returns>An instance of <see cref="EkspAnm"/> populated with the data from the object deserialized from the string.</returns>
        public static global::FM.Common.DataModel.M1.V2010_05_01.EkspAnm Parse(global::System.String xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<EkspAnm>(xml);
        }

        /// <summary>
        ///Method used to clone <c>EkspAnm</c>.
        ///</summary>
        ///<returns>An instance of <see cref="EkspAnm"/> with content that is equals to the current instance.</returns>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // Copying is left to CloneXTypedElement; nothing extra is done here for the nested
            // Address or CS children.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<EkspAnm>(this);
        }

        /// <summary>
        /// The type recorded for each name must match what the matching property returns: bool for
        /// Vilkar, CS and Address for the complex children, and string for the rest.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(bool));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Kontaktperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(global::FM.Common.DataModel.Felleskomponent.V1.Address));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("OrgNrUtleverer", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("UtlevererNavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
        }

        /// <summary>
        ///Temporary method to get the content model of <c>EkspAnm</c>.
        ///</summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the shared model built in the static constructor, so every call yields the
            // same object.
            return contentModel;
        }

        /// <summary>
        /// Each optional child is read, passed to GetStrippedValue and written back through its own
        /// setter, so the result replaces the existing element in the tree. Vilkar is left
        /// unchanged.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1() {
            // The getter's result, which may be null, goes straight into GetStrippedValue; the
            // setter then receives whatever that call returns.
            this.MetodeEkspedering = this.GetStrippedValue(this.MetodeEkspedering);
            this.Utleverer = this.GetStrippedValue(this.Utleverer);
            this.Kontaktperson = this.GetStrippedValue(this.Kontaktperson);
            // The address is cleaned in place by its own method instead of being replaced; without
            // this check, calling it on a null Adresse would throw NullReferenceException.
            if ((this.Adresse != null)) {
                this.Adresse.RemoveEmptyElementsAndElementsNotUsedInM1();
            }
            // Text children follow in sequence order. Since each one is written back through its
            // setter, the order of these calls has no effect on the order of the saved elements.
            this.Merknad = this.GetStrippedValue(this.Merknad);
            this.OrgNrUtleverer = this.GetStrippedValue(this.OrgNrUtleverer);
            // Last call; once it returns, every child except Vilkar has been processed once.
            this.UtlevererNavn = this.GetStrippedValue(this.UtlevererNavn);
        }
    }
}
