/*
 * Wraps three elements of one XML namespace, OtherReceiver, Document and RefDoc, as typed objects
 * over an underlying XElement tree. Each public property reads or writes one child element by its
 * qualified name through the XTypedElement GetElement and SetElement helpers. Complex children are
 * cast to their wrapper type, and simple ones are converted through FmTypedServices.ParseValue
 * with a built-in schema datatype. A static constructor fills a per-class table from child name to
 * CLR type, and the IXMetaData members hand that table to LinqToXsdTypeManager so children can be
 * resolved into the right wrappers. Save, Load, Parse, Clone and the explicit XElement conversion
 * all pass through FmTypedServices.
 */
namespace FM.Common.DataModel.MsgHead.V2006_05_24 {
    using global::System;
    using global::System.Diagnostics;
    using global::System.IO;
    using global::System.Reflection;
    using global::System.Xml;
    using global::System.Xml.Schema;
    using global::System.Xml.Linq;
    using global::System.Xml.XPath;
    using global::Xml.Schema.Linq;
    using global::System.Collections.Generic;

    /// <summary>
    /// Typed view of an OtherReceiver element with six child slots. Unlike Document, it supplies no
    /// ordering model, because GetContentModel returns ContentModelEntity.Default.
    /// </summary>
    public class OtherReceiver : XTypedElement, IXMetaData {
        /// <summary>
        /// Child-name-to-type table shared by every OtherReceiver instance. It is filled once by
        /// the static constructor and nothing else in this class changes it. The attribute keeps it
        /// out of debugger views.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();

        /// <summary>
        /// Lets callers write (OtherReceiver)someElement. The conversion goes to
        /// FmTypedServices.ToXTypedElement together with the shared LinqToXsdTypeManager, so nested
        /// children resolve through the same registry the IXMetaData members report.
        /// </summary>
        public static explicit operator OtherReceiver(XElement xe) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<OtherReceiver>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once before the class is first used. BuildElementDictionary uses Dictionary.Add, so
        /// a name listed twice would throw here, and every later use of the type would then fail
        /// with a TypeInitializationException.
        /// </summary>
        static OtherReceiver() {
            BuildElementDictionary();
        }

        /// <summary>
        /// ComMethod and RoleReceiver share the CS wrapper type. Only the qualified element name
        /// passed to GetElement and SetElement tells them apart, so these name strings must match
        /// the ones in BuildElementDictionary exactly.
        /// </summary>
        public CS ComMethod {
            get {
                return ((CS)(GetElement(global::System.Xml.Linq.XName.Get("ComMethod", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("ComMethod", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }

        public CS RoleReceiver {
            get {
                return ((CS)(GetElement(global::System.Xml.Linq.XName.Get("RoleReceiver", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("RoleReceiver", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }

        /// <summary>
        /// Organisation, Patient, Person and HealthcareProfessional each cast to a wrapper class of
        /// the same name, registered under the same element names in BuildElementDictionary.
        /// </summary>
        public Organisation Organisation {
            get {
                return ((Organisation)(GetElement(global::System.Xml.Linq.XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }

        public Patient Patient {
            get {
                return ((Patient)(GetElement(global::System.Xml.Linq.XName.Get("Patient", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("Patient", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }

        public Person Person {
            get {
                return ((Person)(GetElement(global::System.Xml.Linq.XName.Get("Person", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("Person", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }

        public HealthcareProfessional HealthcareProfessional {
            get {
                return ((HealthcareProfessional)(GetElement(global::System.Xml.Linq.XName.Get("HealthcareProfessional", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("HealthcareProfessional", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }

        /// <summary>
        /// Explicit interface members are reached only through IXMetaData, so they stay off the
        /// public surface of the class. The type manager reads the child table, schema name, origin
        /// and manager from them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("OtherReceiver", "http://www.kith.no/xmlstds/msghead/2006-05-24");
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
            // Returns the shared singleton manager, the same instance the explicit conversion
            // operator passes in.
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Each Save overload writes Untyped, the underlying XElement. The output therefore holds
        /// whatever nodes the tree contains, not only those reachable through the properties.
        /// </summary>
        public void Save(string xmlFile) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Load and Parse build a new OtherReceiver from a file path, a reader or an XML string.
        /// The type argument tells FmTypedServices which wrapper to put around the root element.
        /// </summary>
        public static OtherReceiver Load(string xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<OtherReceiver>(xmlFile);
        }

        public static OtherReceiver Load(TextReader xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<OtherReceiver>(xmlFile);
        }

        public static OtherReceiver Parse(string xml) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<OtherReceiver>(xml);
        }

        /// <summary>
        /// The return type is XTypedElement to satisfy the override, so callers must cast the clone
        /// back to OtherReceiver.
        /// </summary>
        public override XTypedElement Clone() {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<OtherReceiver>(this);
        }

        /// <summary>
        /// Six entries, one per property, with ComMethod and RoleReceiver both mapped to
        /// typeof(CS). Keep each new property paired with an entry here under the identical
        /// qualified name, so the type manager can map that child to the type the property casts
        /// to.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ComMethod", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RoleReceiver", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Organisation));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Patient", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Patient));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Person", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Person));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("HealthcareProfessional", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(HealthcareProfessional));
        }

        /// <summary>
        /// Default means no child order is supplied for this element, in contrast to the sequence
        /// Document returns.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// Typed view of a Document element whose eleven children carry a fixed order, recorded in
    /// contentModel.
    /// </summary>
    public class Document : XTypedElement, IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();

        /// <summary>
        /// Ordering model for the children. It is built once in the static constructor and returned
        /// unchanged from GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator Document(XElement xe) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Document>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The table is filled first and the sequence is built second. Both list the same eleven
        /// names in the same order as the properties below, so a new child has to be added to both,
        /// and to a property.
        /// </summary>
        static Document() {
            BuildElementDictionary();
            // SequenceContentModelEntity records the child order, with DocumentConnection first
            // and RefDoc last. Reordering these entries changes the order the content-model
            // machinery expects for this element.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                    new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("DocumentConnection", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                    new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ContentType", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                    new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ContentDescription", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                    new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ContentCategory", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                    new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Consent", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                    new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Annotation", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                    new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("FromDate", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                    new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ToDate", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                    new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("OidRef", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                    new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("EnquiryRefId", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                    new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefDoc", "http://www.kith.no/xmlstds/msghead/2006-05-24"))});
        }

        /// <summary>
        /// DocumentConnection is CS, while ContentType, ContentCategory and Consent are CV. The
        /// wrapper type in each cast must match the one registered for that name in
        /// BuildElementDictionary.
        /// </summary>
        public CS DocumentConnection {
            get {
                return ((CS)(GetElement(global::System.Xml.Linq.XName.Get("DocumentConnection", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("DocumentConnection", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }

        public CV ContentType {
            get {
                return ((CV)(GetElement(global::System.Xml.Linq.XName.Get("ContentType", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("ContentType", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }

        /// <summary>
        /// String children are not wrapped. The getter converts the element text with the built-in
        /// xs:string datatype, and the setter passes the same datatype so the value is stored as
        /// the element's text.
        /// </summary>
        public string ContentDescription {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("ContentDescription", "http://www.kith.no/xmlstds/msghead/2006-05-24")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("ContentDescription", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public CV ContentCategory {
            get {
                return ((CV)(GetElement(global::System.Xml.Linq.XName.Get("ContentCategory", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("ContentCategory", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }

        public CV Consent {
            get {
                return ((CV)(GetElement(global::System.Xml.Linq.XName.Get("Consent", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("Consent", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }

        public string Annotation {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Annotation", "http://www.kith.no/xmlstds/msghead/2006-05-24")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("Annotation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// FromDate and ToDate share the TS wrapper and differ only in element name.
        /// </summary>
        public TS FromDate {
            get {
                return ((TS)(GetElement(global::System.Xml.Linq.XName.Get("FromDate", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("FromDate", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }

        public TS ToDate {
            get {
                return ((TS)(GetElement(global::System.Xml.Linq.XName.Get("ToDate", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("ToDate", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }

        /// <summary>
        /// Read and write use different definitions. The getter parses text with the built-in
        /// xs:token datatype, while the setter goes through SetElementWithValidation with the label
        /// "OidRef" and oid.TypeDefinition. A write is therefore checked against that definition,
        /// whereas a read only applies the token datatype.
        /// </summary>
        public string OidRef {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("OidRef", "http://www.kith.no/xmlstds/msghead/2006-05-24")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
            }
            set {
                SetElementWithValidation(global::System.Xml.Linq.XName.Get("OidRef", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, "OidRef", oid.TypeDefinition);
            }
        }

        /// <summary>
        /// EnquiryRefId is plain xs:string in both directions, unlike OidRef just above.
        /// </summary>
        public string EnquiryRefId {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("EnquiryRefId", "http://www.kith.no/xmlstds/msghead/2006-05-24")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("EnquiryRefId", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Nested RefDoc child, cast to the RefDoc class declared below. It is the last entry of
        /// the sequence model.
        /// </summary>
        public RefDoc RefDoc {
            get {
                return ((RefDoc)(GetElement(global::System.Xml.Linq.XName.Get("RefDoc", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("RefDoc", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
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
                // Qualified name of the Document element itself, in the same namespace as its
                // eleven children.
                return global::System.Xml.Linq.XName.Get("Document", "http://www.kith.no/xmlstds/msghead/2006-05-24");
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

        /// <summary>
        /// The Save overloads and the static Load and Parse helpers work as in OtherReceiver,
        /// differing only in the type argument Document.
        /// </summary>
        public void Save(string xmlFile) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static Document Load(string xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Document>(xmlFile);
        }

        public static Document Load(TextReader xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Document>(xmlFile);
        }

        public static Document Parse(string xml) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Document>(xml);
        }

        /// <summary>
        /// Returns XTypedElement, so the copy has to be cast back to Document by the caller.
        /// </summary>
        public override XTypedElement Clone() {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Document>(this);
        }

        /// <summary>
        /// Eleven entries, matching the sequence above. The four text children, ContentDescription,
        /// Annotation, OidRef and EnquiryRefId, are registered as typeof(string), so they are
        /// handled as simple values rather than wrappers.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DocumentConnection", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ContentType", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ContentDescription", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ContentCategory", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Consent", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Annotation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("FromDate", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(TS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ToDate", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(TS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("OidRef", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("EnquiryRefId", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefDoc", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(RefDoc));
        }

        /// <summary>
        /// Returns the sequence assigned in the static constructor. The constructor runs before any
        /// instance exists, so this is set whenever an instance asks.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }

    /// <summary>
    /// Typed view of a RefDoc element with eight children. These mix CS, TS and Content wrappers
    /// with plain strings and a Uri. Like OtherReceiver, it supplies no ordering model.
    /// </summary>
    public class RefDoc : XTypedElement, IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();

        public static explicit operator RefDoc(XElement xe) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<RefDoc>(xe, LinqToXsdTypeManager.Instance);
        }

        static RefDoc() {
            BuildElementDictionary();
        }

        /// <summary>
        /// IssueDate is held as TS. MsgType and Compression below are held as CS.
        /// </summary>
        public TS IssueDate {
            get {
                return ((TS)(GetElement(global::System.Xml.Linq.XName.Get("IssueDate", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("IssueDate", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }

        public CS MsgType {
            get {
                return ((CS)(GetElement(global::System.Xml.Linq.XName.Get("MsgType", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("MsgType", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }

        /// <summary>
        /// Id, MimeType and Description are plain xs:string text, converted in both directions with
        /// the built-in string datatype.
        /// </summary>
        public string Id {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/msghead/2006-05-24")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string MimeType {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("MimeType", "http://www.kith.no/xmlstds/msghead/2006-05-24")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("MimeType", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string Description {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Description", "http://www.kith.no/xmlstds/msghead/2006-05-24")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("Description", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public CS Compression {
            get {
                return ((CS)(GetElement(global::System.Xml.Linq.XName.Get("Compression", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("Compression", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }

        /// <summary>
        /// FileReference converts through the built-in xs:anyURI datatype to a System.Uri, and its
        /// table entry is typeof(System.Uri) to match.
        /// </summary>
        public System.Uri FileReference {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.Uri>(GetElement(global::System.Xml.Linq.XName.Get("FileReference", "http://www.kith.no/xmlstds/msghead/2006-05-24")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("FileReference", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
        }

        /// <summary>
        /// Content child is cast to its own Content wrapper and registered as typeof(Content).
        /// </summary>
        public Content Content {
            get {
                return ((Content)(GetElement(global::System.Xml.Linq.XName.Get("Content", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("Content", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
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
                // Qualified name of the RefDoc element, shared with the Document property that
                // holds it.
                return global::System.Xml.Linq.XName.Get("RefDoc", "http://www.kith.no/xmlstds/msghead/2006-05-24");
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

        /// <summary>
        /// Save writes the underlying element. Load and Parse below return RefDoc as the root
        /// wrapper.
        /// </summary>
        public void Save(string xmlFile) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static RefDoc Load(string xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<RefDoc>(xmlFile);
        }

        public static RefDoc Load(TextReader xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<RefDoc>(xmlFile);
        }

        public static RefDoc Parse(string xml) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<RefDoc>(xml);
        }

        /// <summary>
        /// Returns XTypedElement, so the copy has to be cast back to RefDoc by the caller.
        /// </summary>
        public override XTypedElement Clone() {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<RefDoc>(this);
        }

        /// <summary>
        /// Eight entries, one per property. The name strings must match those used in the getters
        /// and setters, and a repeated name would make the static constructor throw.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("IssueDate", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(TS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("MsgType", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("MimeType", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Description", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Compression", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("FileReference", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(System.Uri));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Content", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Content));
        }

        /// <summary>
        /// Default means no child order is supplied, as in OtherReceiver.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
}
