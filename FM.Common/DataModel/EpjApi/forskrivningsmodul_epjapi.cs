namespace FM.Common.DataModel.EpjApi {
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Diagnostics;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// There are no comments for LesPasientStatusSvar in the schema.
    /// </summary>
    public class LesPasientStatusSvar : XTypedElement, IXMetaData, IEpjApiSvar {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<PasientStatus> PasientStatusField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// This wraps an existing XElement as this typed class rather than parsing text, so changes
        /// made through the properties show up in the given element tree.
        /// </summary>
        public static explicit operator LesPasientStatusSvar(XElement xe) {
            return XTypedServices.ToXTypedElement<LesPasientStatusSvar>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static LesPasientStatusSvar() {
            // The dictionary must exist before BuildElementDictionary runs, since that method adds
            // to it directly. Swapping these two lines gives a NullReferenceException in the
            // static constructor, and the type then becomes unusable.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The order of this sequence is the order the child elements must appear in. Elements
            // set through the properties are placed by this model, so a reordering here changes
            // the serialized layout for every instance.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("PasientStatus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the LesPasientStatusSvar class.
        /// </summary>
        public LesPasientStatusSvar() {
        }
        
        /// <summary>
        /// There are no comments for Returkode in the schema.
        /// </summary>
        public int? Returkode {
            get {
                // All names here use the same namespace string as the content model and the
                // element dictionary. A name in any other namespace is not found, and the property
                // reads as absent.
                XElement temp = GetElement(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // A missing Returkode element gives null rather than 0, so callers can tell "no
                // code sent" apart from a code of zero.
                if ((temp == null)) {
                    return null;
                }
                // The text is parsed as xs:int, so a value outside the Int32 range or non-numeric
                // text fails here, on read, not when the message is loaded.
                return XTypedServices.ParseValue<int>(temp, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set {
                SetElement(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for Feilmelding in the schema.
        /// </summary>
        public string Feilmelding {
            get {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for InternFeilmelding in the schema.
        /// </summary>
        public string InternFeilmelding {
            get {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for PasientStatus in the schema.
        /// </summary>
        public IList<global::FM.Common.DataModel.EpjApi.PasientStatus> PasientStatus {
            get {
                // The list is created on first access and bound to this element. Items added to it
                // go straight into the XML tree as PasientStatus children, so the getter never
                // returns null.
                if ((this.PasientStatusField == null)) {
                    this.PasientStatusField = new XTypedList<global::FM.Common.DataModel.EpjApi.PasientStatus>(this, LinqToXsdTypeManager.Instance, XName.Get("PasientStatus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return PasientStatusField;
            }
            set {
                // A null value only discards the cached wrapper field. The next read of the
                // property builds a fresh list over whatever PasientStatus children the element
                // then holds.
                if ((value == null)) {
                    PasientStatusField = null;
                }
                else {
                    if ((PasientStatusField == null)) {
                        // On the first assignment, a new bound list is built from the given items.
                        PasientStatusField = XTypedList<global::FM.Common.DataModel.EpjApi.PasientStatus>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("PasientStatus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else {
                        // Once the list exists, its contents are replaced through the same bound
                        // list. References handed out earlier stay valid and reflect the new
                        // items.
                        XTypedServices.SetList(this.PasientStatusField, value);
                    }
                }
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                // The same static dictionary is shared by all instances of this class, so it must
                // not be changed at run time.
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // This name must match the root element name of the message. It is used to
                // recognise and type this element.
                return XName.Get("LesPasientStatusSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Element origin marks this class as mapping a global schema element rather than a
                // named type.
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Saves the current element on a file. If file exists it will be overwritten.
        /// </summary>
        /// <param name="xmlFile">Name of the document</param>
        public void Save(string xmlFile) {
            // Untyped is the underlying XElement. The save writes exactly the current tree,
            // including elements added through the list properties.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Saves the current element on a TextWriter.
        /// </summary>
        /// <param name="tw">TextWriter to save the document on.</param>
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Saves the current element on an xmlWriter.
        /// </summary>
        /// <param name="xmlWriter">XmlWriter to save the document on.</param>
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Returns an instance of document type linked to file.
        /// </summary>
        /// <param name="xmlFile">File name.</param>
        /// <returns>An instance of LesPasientStatusSvar</returns>
        public static LesPasientStatusSvar Load(string xmlFile) {
            return XTypedServices.Load<LesPasientStatusSvar>(xmlFile);
        }
        
        /// <summary>
        /// Returns an instance of document type linked to text reader.
        /// </summary>
        /// <param name="xmlFile">Text reader.</param>
        /// <returns>An instance of LesPasientStatusSvar</returns>
        public static LesPasientStatusSvar Load(TextReader xmlFile) {
            return XTypedServices.Load<LesPasientStatusSvar>(xmlFile);
        }
        
        /// <summary>
        /// Parse takes XML text in memory, while Load reads from a file or reader. Both produce an
        /// instance typed as this class.
        /// </summary>
        public static LesPasientStatusSvar Parse(string xml) {
            return XTypedServices.Parse<LesPasientStatusSvar>(xml);
        }
        
        /// <summary>
        /// Creates and returns a deep copy of the current instance.
        /// </summary>
        /// <returns>
        /// Created copy.
        /// </returns>
        public override XTypedElement Clone() {
            // The copy is deep, so changing lists or child elements on the copy does not touch
            // this instance.
            return XTypedServices.CloneXTypedElement<LesPasientStatusSvar>(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each element name may appear only once
        /// here. A repeated entry fails the static constructor, not just this call.
        /// </summary>
        private static void BuildElementDictionary() {
            // Returkode maps to int rather than int?, because this table records the schema type
            // of the element. Whether the element is present is handled by the nullable property.
            localElementDictionary.Add(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
            localElementDictionary.Add(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("PasientStatus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::FM.Common.DataModel.EpjApi.PasientStatus));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // The content model is shared across all instances and built once in the static
            // constructor.
            return contentModel;
        }
    }
    
    /// <summary>
    /// There are no comments for SkrivKorrespondanseInfo in the schema.
    /// </summary>
    public class SkrivKorrespondanseInfo : XTypedElement, IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Resept> ReseptField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator SkrivKorrespondanseInfo(XElement xe) {
            return XTypedServices.ToXTypedElement<SkrivKorrespondanseInfo>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static SkrivKorrespondanseInfo() {
            // As in the other classes, the dictionary is created first, because
            // BuildElementDictionary fills it.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // LoginInfo, then Pasient, then the Resept items: this is the required order of
            // children in the request.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the SkrivKorrespondanseInfo class.
        /// </summary>
        public SkrivKorrespondanseInfo() {
        }
        
        /// <summary>
        /// There are no comments for LoginInfo in the schema.
        /// </summary>
        public LoginInfo LoginInfo {
            get {
                // The cast converts the child element to the typed LoginInfo. When the element is
                // absent, the lookup yields null before the cast.
                return ((LoginInfo)(GetElement(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                // Setting this places or replaces the single LoginInfo child at its position in
                // the sequence.
                SetElement(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// There are no comments for Pasient in the schema.
        /// </summary>
        public Pasient Pasient {
            get {
                return ((Pasient)(GetElement(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                SetElement(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// There are no comments for Resept in the schema.
        /// </summary>
        public IList<global::FM.Common.DataModel.EpjApi.Resept> Resept {
            get {
                // Resept is repeated, so it is exposed as a list bound to this element. It is
                // created lazily and never returned as null.
                if ((this.ReseptField == null)) {
                    this.ReseptField = new XTypedList<global::FM.Common.DataModel.EpjApi.Resept>(this, LinqToXsdTypeManager.Instance, XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return ReseptField;
            }
            set {
                // A null value resets only the cached list field. The next read rebuilds the list
                // from the current Resept children.
                if ((value == null)) {
                    ReseptField = null;
                }
                else {
                    if ((ReseptField == null)) {
                        // On first assignment the given prescriptions are copied into a new bound
                        // list. Later assignments replace its contents instead.
                        ReseptField = XTypedList<global::FM.Common.DataModel.EpjApi.Resept>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else {
                        XTypedServices.SetList(this.ReseptField, value);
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
                return XName.Get("SkrivKorrespondanseInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Saves the current element on a file. If file exists it will be overwritten.
        /// </summary>
        /// <param name="xmlFile">Name of the document</param>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Saves the current element on a TextWriter.
        /// </summary>
        /// <param name="tw">TextWriter to save the document on.</param>
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Saves the current element on an xmlWriter.
        /// </summary>
        /// <param name="xmlWriter">XmlWriter to save the document on.</param>
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Returns an instance of document type linked to file.
        /// </summary>
        /// <param name="xmlFile">File name.</param>
        /// <returns>An instance of SkrivKorrespondanseInfo</returns>
        public static SkrivKorrespondanseInfo Load(string xmlFile) {
            return XTypedServices.Load<SkrivKorrespondanseInfo>(xmlFile);
        }
        
        /// <summary>
        /// Returns an instance of document type linked to text reader.
        /// </summary>
        /// <param name="xmlFile">Text reader.</param>
        /// <returns>An instance of SkrivKorrespondanseInfo</returns>
        public static SkrivKorrespondanseInfo Load(TextReader xmlFile) {
            return XTypedServices.Load<SkrivKorrespondanseInfo>(xmlFile);
        }
        
        public static SkrivKorrespondanseInfo Parse(string xml) {
            return XTypedServices.Parse<SkrivKorrespondanseInfo>(xml);
        }
        
        /// <summary>
        /// Creates and returns a deep copy of the current instance.
        /// </summary>
        /// <returns>
        /// Created copy.
        /// </returns>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<SkrivKorrespondanseInfo>(this);
        }
        
        /// <summary>
        /// Each child name may appear only once; a duplicate makes the static constructor throw.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LoginInfo));
            localElementDictionary.Add(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Pasient));
            localElementDictionary.Add(XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::FM.Common.DataModel.EpjApi.Resept));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// There are no comments for SkrivKorrespondanseInfoSvar in the schema.
    /// </summary>
    public class SkrivKorrespondanseInfoSvar : XTypedElement, IXMetaData, IEpjApiSvar {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator SkrivKorrespondanseInfoSvar(XElement xe) {
            return XTypedServices.ToXTypedElement<SkrivKorrespondanseInfoSvar>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static SkrivKorrespondanseInfoSvar() {
            // The dictionary must be allocated before BuildElementDictionary adds to it.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // This reply carries only the three status elements, in this order. Unlike the patient
            // status reply, it has no list.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the SkrivKorrespondanseInfoSvar class.
        /// </summary>
        public SkrivKorrespondanseInfoSvar() {
        }
        
        /// <summary>
        /// There are no comments for Returkode in the schema.
        /// </summary>
        public int? Returkode {
            get {
                XElement temp = GetElement(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // Absence of Returkode reads as null, which keeps it distinct from an explicit
                // zero code.
                if ((temp == null)) {
                    return null;
                }
                // Parsed as xs:int; non-numeric text or a value beyond the Int32 range fails on
                // this read.
                return XTypedServices.ParseValue<int>(temp, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set {
                // The value is written as xs:int, so the serialized text follows the schema format
                // for integers.
                SetElement(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for Feilmelding in the schema.
        /// </summary>
        public string Feilmelding {
            get {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for InternFeilmelding in the schema.
        /// </summary>
        public string InternFeilmelding {
            get {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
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
                return XName.Get("SkrivKorrespondanseInfoSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Saves the current element on a file. If file exists it will be overwritten.
        /// </summary>
        /// <param name="xmlFile">Name of the document</param>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Saves the current element on a TextWriter.
        /// </summary>
        /// <param name="tw">TextWriter to save the document on.</param>
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Saves the current element on an xmlWriter.
        /// </summary>
        /// <param name="xmlWriter">XmlWriter to save the document on.</param>
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Returns an instance of document type linked to file.
        /// </summary>
        /// <param name="xmlFile">File name.</param>
        /// <returns>An instance of SkrivKorrespondanseInfoSvar</returns>
        public static SkrivKorrespondanseInfoSvar Load(string xmlFile) {
            return XTypedServices.Load<SkrivKorrespondanseInfoSvar>(xmlFile);
        }
        
        /// <summary>
        /// Returns an instance of document type linked to text reader.
        /// </summary>
        /// <param name="xmlFile">Text reader.</param>
        /// <returns>An instance of SkrivKorrespondanseInfoSvar</returns>
        public static SkrivKorrespondanseInfoSvar Load(TextReader xmlFile) {
            return XTypedServices.Load<SkrivKorrespondanseInfoSvar>(xmlFile);
        }
        
        public static SkrivKorrespondanseInfoSvar Parse(string xml) {
            return XTypedServices.Parse<SkrivKorrespondanseInfoSvar>(xml);
        }
        
        /// <summary>
        /// Creates and returns a deep copy of the current instance.
        /// </summary>
        /// <returns>
        /// Created copy.
        /// </returns>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<SkrivKorrespondanseInfoSvar>(this);
        }
        
        /// <summary>
        /// The keys must match the names used in the content model. Any mismatch leaves an element
        /// untyped for the type manager.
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
}
