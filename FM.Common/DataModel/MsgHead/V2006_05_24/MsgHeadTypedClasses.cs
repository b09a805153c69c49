/*
 * Typed wrappers over XML elements in the 2006-05-24 message-header namespace: a reference to a
 * parent message and conversation, a receiver with a communication method and an organisation, and
 * a person with names, birth date, codes, identifiers, address and telecom entries. Each class
 * reads and writes its children by qualified name through the base GetElement and SetElement, so
 * property values are taken from and put into the wrapped element rather than kept in fields. Each
 * class's static constructor builds two shared pieces of metadata, a name-to-type map and a
 * sequence content model, which the IXMetaData members hand back. Loading, parsing, casting from
 * XElement and cloning all go through FmTypedServices with the single LinqToXsdTypeManager
 * instance, and saving writes the untyped element.
 */
namespace FM.Common.DataModel.MsgHead.V2006_05_24 {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    using msghead = FM.Common.DataModel.MsgHead.V2006_05_24;
    
    /// <summary>
    /// Contact information identifying the referred message and the conversation to be referred
    /// </summary>
    [DebuggerNonUserCodeAttribute()]
    public class ConversationRef : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Shared by every ConversationRef; maps each child's qualified name to the CLR type used
        /// for its value and is handed out through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Shared sequence model listing the children in schema order, handed out through
        /// IXMetaData.GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Lets callers write (ConversationRef)element to wrap an existing XElement, using the same
        /// shared type manager as the rest of the file.
        /// </summary>
        public static explicit operator ConversationRef(XElement xe) {
            return FmTypedServices.ToXTypedElement<ConversationRef>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once per type before first use; the dictionary has to be created before
        /// BuildElementDictionary, whose Add calls would otherwise hit a null field.
        /// </summary>
        static ConversationRef() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The sequence puts RefToParent before RefToConversation; this order has to stay in
            // step with the dictionary entries and the properties below.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("RefToParent", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("RefToConversation", "http://www.kith.no/xmlstds/msghead/2006-05-24"))});
        }
        
        public ConversationRef() {
        }
        
        /// <summary>
        /// Reference to the id element of the message header to which the reported information relates
        /// </summary>
        public string RefToParent {
            get {
                // Looks up the RefToParent child by qualified name and lets ParseValue turn its
                // text into a string using the built-in xs:string datatype.
                return FmTypedServices.ParseValue<String>(GetElement(XName.Get("RefToParent", "http://www.kith.no/xmlstds/msghead/2006-05-24")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // Passes the xs:string datatype along with the value so SetElement can turn it
                // into element content under the same qualified name the getter reads.
                SetElement(XName.Get("RefToParent", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Reference to the conversation to which the reported information relates
        /// </summary>
        public string RefToConversation {
            get {
                // Same pattern as RefToParent, keyed on the RefToConversation name.
                return FmTypedServices.ParseValue<String>(GetElement(XName.Get("RefToConversation", "http://www.kith.no/xmlstds/msghead/2006-05-24")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("RefToConversation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Implemented explicitly so the metadata stays off the public surface and is reached only
        /// through an IXMetaData reference.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return ConversationRef.localElementDictionary;
            }
        }
        
        #region IXMetaData Members
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // The qualified name of the element this class wraps, in the same namespace as its
                // children.
                return XName.Get("ConversationRef", "http://www.kith.no/xmlstds/msghead/2006-05-24");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Reports that this type comes from an element declaration rather than from a
                // named type.
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // Every class in this file returns the same singleton manager, so conversions
                // between them resolve through one registry.
                return LinqToXsdTypeManager.Instance;
            }
        }
        #endregion
        /// <summary>
        /// Writes Untyped, the underlying XElement, so the saved XML is whatever the properties
        /// have put into that element.
        /// </summary>
        public void Save(String xmlFile) {
            FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Static factory; FmTypedServices.Load&lt;T&gt; reads the file and returns it typed as
        /// ConversationRef.
        /// </summary>
        public static ConversationRef Load(String xmlFile) {
            return FmTypedServices.Load<ConversationRef>(xmlFile);
        }
        
        /// <summary>
        /// Same as the file overload but reads from an already open TextReader.
        /// </summary>
        public static ConversationRef Load(TextReader xmlFile) {
            return FmTypedServices.Load<ConversationRef>(xmlFile);
        }
        
        /// <summary>
        /// Takes XML text rather than a path.
        /// </summary>
        public static ConversationRef Parse(String xml) {
            return FmTypedServices.Parse<ConversationRef>(xml);
        }
        
        /// <summary>
        /// Declared as returning XTypedElement because it overrides the base, so callers cast the
        /// copy back to ConversationRef.
        /// </summary>
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<ConversationRef>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor; Dictionary.Add throws on a repeated key, so
        /// each child name may appear once, and a new child needs an entry here, in the content
        /// model and as a property.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("RefToParent", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
            localElementDictionary.Add(XName.Get("RefToConversation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
        }
        
        /// <summary>
        /// Returns the model built once in the static constructor, not a fresh copy.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ConversationRef.contentModel;
        }
    }
    
    /// <summary>
    /// Typed wrapper for the receiver part of the header, holding a communication method and an
    /// organisation, built on the same metadata scheme as ConversationRef.
    /// </summary>
    [DebuggerNonUserCodeAttribute()]
    public class Receiver : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator Receiver(XElement xe) {
            return FmTypedServices.ToXTypedElement<Receiver>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Same set-up order as the other classes: create the map, fill it, then build the sequence
        /// ComMethod followed by Organisation.
        /// </summary>
        static Receiver() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("ComMethod", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"))});
        }
        
        public Receiver() {
        }
        
        /// <summary>
        /// Denotes the communication method in which the receiving software supports.   For example, the receiver may denote that it supports "EDIFACT" messages, as opposed to  "XML" messages.
        /// </summary>
        public CS ComMethod {
            get {
                // Unlike the string properties, no datatype is involved; the XElement from
                // GetElement is cast straight to the child's typed class.
                return ((CS)(this.GetElement(XName.Get("ComMethod", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                // Uses the SetElement overload without a datatype, because the value is a typed
                // element and not a simple value.
                this.SetElement(XName.Get("ComMethod", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        /// <summary>
        /// These elements identify the organization to which this message was sent. The Id element identifies the specific organization within the business registry (specifically in this context, the organization registry), while the the OrgName identifies assists the receiver in identifying the receiving organization or subdivision.
        /// </summary>
        public Organisation Organisation {
            get {
                // Same cast-from-XElement pattern as ComMethod, for the Organisation child.
                return ((Organisation)(this.GetElement(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                this.SetElement(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                // Shared static map, filled in BuildElementDictionary below.
                return Receiver.localElementDictionary;
            }
        }
        
        #region IXMetaData Members
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Element name Receiver in the message-header namespace.
                return XName.Get("Receiver", "http://www.kith.no/xmlstds/msghead/2006-05-24");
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
        #endregion
        public void Save(String xmlFile) {
            // Saves the underlying element, including the ComMethod and Organisation children as
            // they stand.
            FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Static factory returning the loaded element typed as Receiver.
        /// </summary>
        public static Receiver Load(String xmlFile) {
            return FmTypedServices.Load<Receiver>(xmlFile);
        }
        
        public static Receiver Load(TextReader xmlFile) {
            return FmTypedServices.Load<Receiver>(xmlFile);
        }
        
        public static Receiver Parse(String xml) {
            return FmTypedServices.Parse<Receiver>(xml);
        }
        
        /// <summary>
        /// The copy comes back as XTypedElement and must be cast to Receiver.
        /// </summary>
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<Receiver>(this);
        }
        
        private static void BuildElementDictionary() {
            // The recorded types match the property types, one entry per child in the content
            // model.
            localElementDictionary.Add(XName.Get("ComMethod", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CS));
            localElementDictionary.Add(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Organisation));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return Receiver.contentModel;
        }
    }
    
    /// <summary>
    /// Typed wrapper for a person, the largest class here; apart from the usual single-valued
    /// children it has two repeating children exposed as lists.
    /// </summary>
    [DebuggerNonUserCodeAttribute()]
    public class Person : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached list for the Ident children; stays null until the Ident getter first runs or the
        /// setter assigns a list.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Ident> IdentField;
        
        /// <summary>
        /// Cached list for the TeleCom children, handled the same way as IdentField.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<TeleCom> TeleComField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator Person(XElement xe) {
            return FmTypedServices.ToXTypedElement<Person>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static Person() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // Nine children in this fixed order; Ident and TeleCom sit at positions seven and nine
            // even though they may repeat.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("FamilyName", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("MiddleName", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("GivenName", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("DateOfBirth", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("Sex", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("Nationality", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("Ident", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("Address", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("TeleCom", "http://www.kith.no/xmlstds/msghead/2006-05-24"))});
        }
        
        public Person() {
        }
        
        /// <summary>
        /// last name
        /// </summary>
        public string FamilyName {
            get {
                // Same string pattern as in ConversationRef: look the child up by name and parse
                // it as xs:string.
                return FmTypedServices.ParseValue<String>(GetElement(XName.Get("FamilyName", "http://www.kith.no/xmlstds/msghead/2006-05-24")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("FamilyName", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The middle name(s) of the person.
        /// </summary>
        public string MiddleName {
            get {
                return FmTypedServices.ParseValue<String>(GetElement(XName.Get("MiddleName", "http://www.kith.no/xmlstds/msghead/2006-05-24")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("MiddleName", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// first name
        /// </summary>
        public string GivenName {
            get {
                return FmTypedServices.ParseValue<String>(GetElement(XName.Get("GivenName", "http://www.kith.no/xmlstds/msghead/2006-05-24")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("GivenName", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The date that the person was born.
        /// </summary>
        public DateTime? DateOfBirth {
            get {
                // The element is fetched first and checked, because ParseValue<DateTime> returns a
                // non-nullable DateTime; a missing DateOfBirth therefore yields null instead of
                // being parsed.
                XElement xEle = this.GetElement(XName.Get("DateOfBirth", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                if ((xEle == null)) {
                    return null;
                }
                // Parsed with the xs:date datatype rather than xs:dateTime, so the element text is
                // read as a date.
                return FmTypedServices.ParseValue<DateTime>(xEle, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set {
                // Passes the nullable value along with the xs:date datatype, the same datatype the
                // getter parses with.
                SetElement(XName.Get("DateOfBirth", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        public CS Sex {
            get {
                // Cast-from-XElement pattern as in Receiver.ComMethod.
                return ((CS)(this.GetElement(XName.Get("Sex", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                this.SetElement(XName.Get("Sex", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        /// <summary>
        /// Indicates the nationality of a Person. Which is the primarily nationality if there are more than one.
        /// </summary>
        public CS Nationality {
            get {
                return ((CS)(this.GetElement(XName.Get("Nationality", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                this.SetElement(XName.Get("Nationality", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        /// <summary>
        /// One or more logical `names` at the business directory for the object. Any object normally has a permanent ID, but the object may also have other names. For example, the official legal name for an `organisation` must be kept at the business directory, but the organisation may also be known by any number of other names.
        /// </summary>
        public IList<Ident> Ident {
            get {
                // Created on first read and cached; it is built from this element and the Ident
                // name, so it works over this element's Ident children rather than over a separate
                // copy.
                if ((this.IdentField == null)) {
                    this.IdentField = new XTypedList<Ident>(this, LinqToXsdTypeManager.Instance, XName.Get("Ident", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                }
                return this.IdentField;
            }
            set {
                // A null value only clears the cached list; the setter does not itself touch any
                // Ident elements, and the next get builds a new list over the same name.
                if ((value == null)) {
                    this.IdentField = null;
                }
                else if ((this.IdentField == null)) {
                    // With no cached list yet, Initialize builds one bound to this element from
                    // the given items.
                    this.IdentField = XTypedList<Ident>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Ident", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                }
                else {
                    // With a list already cached, SetList puts the given items into that same list
                    // object, so references obtained earlier from the getter stay in use.
                    FmTypedServices.SetList(this.IdentField, value);
                }
            }
        }
        
        /// <summary>
        /// An address of the person.
        /// </summary>
        public Address Address {
            get {
                // Single Address child, read with the cast pattern; only one is allowed, unlike
                // Ident and TeleCom.
                return ((Address)(this.GetElement(XName.Get("Address", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                this.SetElement(XName.Get("Address", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        /// <summary>
        /// Communication statements to the Person. There can be multiple attachments; one for each communication method of the communication.
        /// </summary>
        public IList<TeleCom> TeleCom {
            get {
                // Same lazy creation and caching as Ident, keyed on the TeleCom name.
                if ((this.TeleComField == null)) {
                    this.TeleComField = new XTypedList<TeleCom>(this, LinqToXsdTypeManager.Instance, XName.Get("TeleCom", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                }
                return this.TeleComField;
            }
            set {
                // Same three cases as the Ident setter: clear the cache on null, initialise when
                // nothing is cached, otherwise replace the contents of the cached list.
                if ((value == null)) {
                    this.TeleComField = null;
                }
                else if ((this.TeleComField == null)) {
                    this.TeleComField = XTypedList<TeleCom>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("TeleCom", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                }
                else {
                    FmTypedServices.SetList(this.TeleComField, value);
                }
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return Person.localElementDictionary;
            }
        }
        
        #region IXMetaData Members
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Element name Person in the message-header namespace.
                return XName.Get("Person", "http://www.kith.no/xmlstds/msghead/2006-05-24");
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
        #endregion
        public void Save(String xmlFile) {
            // Writes the underlying element, so list changes are included just as the
            // single-valued children are.
            FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Person Load(String xmlFile) {
            return FmTypedServices.Load<Person>(xmlFile);
        }
        
        public static Person Load(TextReader xmlFile) {
            return FmTypedServices.Load<Person>(xmlFile);
        }
        
        /// <summary>
        /// Static factory that reads XML text and returns it typed as Person.
        /// </summary>
        public static Person Parse(String xml) {
            return FmTypedServices.Parse<Person>(xml);
        }
        
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<Person>(this);
        }
        
        /// <summary>
        /// DateOfBirth is recorded as DateTime rather than DateTime?, and Ident and TeleCom are
        /// recorded by item type even though their properties expose lists.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("FamilyName", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
            localElementDictionary.Add(XName.Get("MiddleName", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
            localElementDictionary.Add(XName.Get("GivenName", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
            localElementDictionary.Add(XName.Get("DateOfBirth", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(DateTime));
            localElementDictionary.Add(XName.Get("Sex", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CS));
            localElementDictionary.Add(XName.Get("Nationality", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CS));
            localElementDictionary.Add(XName.Get("Ident", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Ident));
            localElementDictionary.Add(XName.Get("Address", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Address));
            localElementDictionary.Add(XName.Get("TeleCom", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(TeleCom));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the nine-entry sequence built in the static constructor.
            return Person.contentModel;
        }
    }
}
