/*
 * Role wraps a CS content object in a typed XML element. It forwards V, DN and the schema metadata
 * to that content and keeps the content's Untyped element in step with its own. Role loads, parses
 * and saves through FmTypedServices, always passing the MsgHead V2006_05_24 LinqToXsdTypeManager.
 * XRootNamespace pairs an XDocument with a typed view of its root element. Its constructors build
 * a new document around an existing typed element. Its Load and Parse methods read XML first and
 * then ask the type manager to map the root element, throwing LinqToXsdException when no typed
 * element comes back.
 */
namespace FM.Common.DataModel.AppRec.V2004_11_20 {
    using VALMEBEX = global::FM;
    using System.Xml.Serialization;
    using System.Xml.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    using System.Diagnostics;
    using System.IO;
    using System.Collections.Generic;
    using System;
    using Xml.Schema.Linq.RuntimeTypes;
    using Xml.Schema.Linq;
    
    
    
    public class Role : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Only SetInnerType assigns this field, and V, DN, Content and the metadata members all
        /// read through it, so Role keeps no values of its own.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private CS ContentField;
        
        /// <summary>
        /// Conversion goes through FmTypedServices.ToXTypedElement with the content type CS and the
        /// same type manager used by Load and Parse.
        /// </summary>
        public static explicit operator Role(XElement xe) {
            return FmTypedServices.ToXTypedElement<Role,CS>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// A parameterless Role starts with a fresh CS, so V and DN can be used at once without a
        /// null check.
        /// </summary>
        public Role() {
            SetInnerType(new CS());
        }
        
        public Role(CS content) {
            this.SetInnerType(content);
        }
        
        public override XElement Untyped {
            get {
                return base.Untyped;
            }
            // The content is pointed at the same element as the base, so later reads through V and
            // DN see the new XML; leaving out the second assignment would let the content keep
            // reading its previous element.
            set {
                base.Untyped = value;
                ContentField.Untyped = value;
            }
        }
        
        public CS Content {
            get {
                return this.ContentField;
            }
        }
        
        /// <summary>
        /// Both accessors pass straight through to the content, so a value set here shows up in
        /// Content.V and in Untyped at once.
        /// </summary>
        public string V {
            get {
                return this.ContentField.V;
            }
            set {
                this.ContentField.V = value;
            }
        }
        
        public string DN {
            get {
                return this.ContentField.DN;
            }
            set {
                this.ContentField.DN = value;
            }
        }
        
        /// <summary>
        /// The element dictionary comes from the content through its IXMetaData view, since Role
        /// declares no child elements itself.
        /// </summary>
        Dictionary<XName,Type> IXMetaData.LocalElementsDictionary {
            get {
                return ((IXMetaData)(Content)).LocalElementsDictionary;
            }
        }
        
        XTypedElement IXMetaData.Content {
            get {
                return Content;
            }
        }
        
        /// <summary>
        /// The element name is "Role" in the AppRec schema namespace; this is the name the type
        /// manager matches when mapping XML back to Role.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Role", "http://www.kith.no/xmlstds/apprec/2004-11-21");
            }
        }
        
        /// <summary>
        /// TypeOrigin reports Element, unlike Ident in the MsgHead file, which reports Fragment.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Every Save overload writes the current Untyped element through FmTypedServices.
        /// </summary>
        public void Save(string xmlFile) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse name both Role and its content type CS, so the result comes back as a
        /// Role already wrapping its content.
        /// </summary>
        public static Role Load(string xmlFile) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Role,CS>(xmlFile, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public static Role Load(TextReader xmlFile) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Role,CS>(xmlFile, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public static Role Parse(string xml) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Role,CS>(xml, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The copy is built from a clone of the content and a new Role around it, so edits to the
        /// copy do not reach this instance's XML.
        /// </summary>
        public override XTypedElement Clone() {
            return new VALMEBEX.Common.DataModel.AppRec.V2004_11_20.Role(((CS)(this.Content.Clone())));
        }
        
        /// <summary>
        /// The parameter has the same name as the field, so "this." is what selects the field; the
        /// value is first passed through FmTypedServices.GetCloneIfRooted and then given to
        /// FmTypedServices.SetName together with this element.
        /// </summary>
        private void SetInnerType(CS ContentField) {
            this.ContentField = ((CS)(VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.GetCloneIfRooted(ContentField)));
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetName(this, this.ContentField);
        }
        
        /// <summary>
        /// Default is returned because the content carries the structure.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
    
    public class XRootNamespace {
        
        /// <summary>
        /// doc holds the XML tree that the Save methods write.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private XDocument doc;
        
        /// <summary>
        /// rootObject is the typed view that the accessors below cast.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;

        /// <summary>
        /// Each accessor uses "as", so it returns null unless the root is of that type; callers
        /// check for null to learn which kind of root was loaded.
        /// </summary>
        public AppRec AppRec {
            get {
                return this.rootObject as AppRec;
            }
        }
        
        public OriginalMsgId OriginalMsgId {
            get {
                return this.rootObject as OriginalMsgId;
            }
        }
        
        public HCP HCP {
            get {
                return this.rootObject as HCP;
            }
        }
        
        public HCProf HCProf {
            get {
                return this.rootObject as HCProf;
            }
        }
        
        public HCPerson HCPerson {
            get {
                return this.rootObject as HCPerson;
            }
        }
        
        public Dept Dept {
            get {
                return this.rootObject as Dept;
            }
        }
        
        public Inst Inst {
            get {
                return this.rootObject as Inst;
            }
        }
        
        public Address Address {
            get {
                return this.rootObject as Address;
            }
        }
        
        public AdditionalId AdditionalId {
            get {
                return this.rootObject as AdditionalId;
            }
        }
        
        public Role Role {
            get {
                return this.rootObject as Role;
            }
        }
        
        /// <summary>
        /// Used only by Load and Parse, which fill both fields before returning.
        /// </summary>
        private XRootNamespace() {
        }
        
        /// <summary>
        /// The root's Untyped element becomes the document root; LINQ to XML adds a copy when an
        /// element already has a parent, so rootObject and doc share one tree only when
        /// root.Untyped had none.
        /// </summary>
        public XRootNamespace(AppRec root) {
            this.doc = new XDocument(new XElement[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(OriginalMsgId root) {
            this.doc = new XDocument(new XElement[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(HCP root) {
            this.doc = new XDocument(new XElement[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(HCProf root) {
            this.doc = new XDocument(new XElement[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(HCPerson root) {
            this.doc = new XDocument(new XElement[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(Dept root) {
            this.doc = new XDocument(new XElement[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(Inst root) {
            this.doc = new XDocument(new XElement[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(Address root) {
            this.doc = new XDocument(new XElement[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(AdditionalId root) {
            this.doc = new XDocument(new XElement[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(Role root) {
            this.doc = new XDocument(new XElement[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        /// <summary>
        /// This returns the live document, so changes made through it show up in later Save calls.
        /// </summary>
        public XDocument XDocument {
            get {
                return this.doc;
            }
        }
        
        /// <summary>
        /// The steps are: read the file, map doc.Root to a typed element, and reject a null result;
        /// a root element the type manager does not know about ends in LinqToXsdException rather
        /// than an empty wrapper.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace rootNamespace = new XRootNamespace();
            rootNamespace.doc  = XDocument.Load(xmlFile);
            XTypedElement typedRoot = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespace.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((typedRoot == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            rootNamespace.rootObject = typedRoot;
            return rootNamespace;
        }
        
        /// <summary>
        /// options are passed unchanged to XDocument.Load, for example
        /// LoadOptions.PreserveWhitespace to keep insignificant whitespace.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, LoadOptions options) {
            XRootNamespace rootNamespace = new XRootNamespace();
            rootNamespace.doc  = XDocument.Load(xmlFile, options);
            XTypedElement typedRoot = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespace.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((typedRoot == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            rootNamespace.rootObject = typedRoot;
            return rootNamespace;
        }
        
        /// <summary>
        /// The same three steps as the file overload, reading from an open TextReader.
        /// </summary>
        public static XRootNamespace Load(TextReader textReader) {
            XRootNamespace rootNamespace = new XRootNamespace();
            rootNamespace.doc  = XDocument.Load(textReader);
            XTypedElement typedRoot = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespace.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((typedRoot == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            rootNamespace.rootObject = typedRoot;
            return rootNamespace;
        }
        
        /// <summary>
        /// Same as the reader overload, with options given to XDocument.Load.
        /// </summary>
        public static XRootNamespace Load(TextReader textReader, LoadOptions options) {
            XRootNamespace rootNamespace = new XRootNamespace();
            rootNamespace.doc  = XDocument.Load(textReader, options);
            XTypedElement typedRoot = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespace.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((typedRoot == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            rootNamespace.rootObject = typedRoot;
            return rootNamespace;
        }
        
        /// <summary>
        /// Same steps, with XDocument.Load consuming the XmlReader's content.
        /// </summary>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace rootNamespace = new XRootNamespace();
            rootNamespace.doc  = XDocument.Load(xmlReader);
            XTypedElement typedRoot = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespace.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((typedRoot == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            rootNamespace.rootObject = typedRoot;
            return rootNamespace;
        }
        
        /// <summary>
        /// Malformed text throws from XDocument.Parse before any type mapping is tried.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            XRootNamespace rootNamespace = new XRootNamespace();
            rootNamespace.doc  = XDocument.Parse(text);
            XTypedElement typedRoot = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespace.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((typedRoot == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            rootNamespace.rootObject = typedRoot;
            return rootNamespace;
        }
        
        /// <summary>
        /// options reach XDocument.Parse; the null-root check is the same as in Load.
        /// </summary>
        public static XRootNamespace Parse(string text, LoadOptions options) {
            XRootNamespace rootNamespace = new XRootNamespace();
            rootNamespace.doc  = XDocument.Parse(text, options);
            XTypedElement typedRoot = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespace.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((typedRoot == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            rootNamespace.rootObject = typedRoot;
            return rootNamespace;
        }
        
        /// <summary>
        /// Save methods write doc and not rootObject, so edits to a typed root appear only if its
        /// element is part of doc.
        /// </summary>
        public virtual void Save(string fileName) {
            doc.Save(fileName);
        }
        
        public virtual void Save(TextWriter textWriter) {
            doc.Save(textWriter);
        }
        
        public virtual void Save(System.Xml.XmlWriter writer) {
            doc.Save(writer);
        }
        
        /// <summary>
        /// options such as SaveOptions.DisableFormatting control indentation of the written XML.
        /// </summary>
        public virtual void Save(TextWriter textWriter, SaveOptions options) {
            doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, SaveOptions options) {
            doc.Save(fileName, options);
        }
    }
}
