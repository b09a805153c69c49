/*
 * Maps one XML element with six child elements onto a typed .NET object, and wraps a whole
 * document so it can be loaded and saved. Multidosepasient derives from XTypedElement. Its static
 * constructor fills a shared name-to-type dictionary and a sequence content model that sets the
 * child order. Its properties read and write those children by qualified name through the base
 * GetElement/SetElement calls. XRootNamespace pairs an XDocument with its typed root. Every Load
 * and Parse overload reads the XML, converts the root through the shared type manager and throws
 * when conversion yields null, and every Save overload writes the XDocument.
 */
namespace FM.Common.DataModel.M912.V2013_10_08 {
    using VALMEBEX = global::FM;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    using System.Collections;
    using LinqToXsdTypeManager = FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager;
    
    /// <summary>
    /// The scalar properties keep no fields of their own and go through the base element on each
    /// access; only the two repeated children keep cached list wrappers.
    /// </summary>
    public class Multidosepasient : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<VALMEBEX.Common.DataModel.M92.V2013_10_08.Reseptinfo> ReseptinfoField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<System.Byte[]> VarerIBrukB64Field;
        
        /// <summary>
        /// Initializes static members of the <see cref="Multidosepasient" /> class.
        /// </summary>
        static Multidosepasient() {
			// The dictionary must exist before BuildElementDictionary runs, because that method
			// only calls Add on it; reversing these two steps would throw a NullReferenceException
			// inside the static constructor and leave the type unusable.
			localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The six entries fix the child order for the content model, and the qualified names
            // must match the property accessors exactly; Fnr, LasteResepter and VarerIBrukB64
            // share one namespace, Multidoselege and Multidoseapotek a second, and Reseptinfo a
            // third.
            contentModel = new SequenceContentModelEntity
                (
                    new NamedContentModelEntity(XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m912/2013-10-08")),
                    new NamedContentModelEntity(XName.Get("LasteResepter", "http://www.kith.no/xmlstds/eresept/m912/2013-10-08")),
                    new NamedContentModelEntity(XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")),
                    new NamedContentModelEntity(XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")),
                    new NamedContentModelEntity(XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")),
                    new NamedContentModelEntity(XName.Get("VarerIBrukB64", "http://www.kith.no/xmlstds/eresept/m912/2013-10-08"))
                );
        }
        
        /// <summary>
        /// For the Linq to XSD generated code to function properly, an explicit cast is needed to convert an XML element
        /// into its .NET representation.
        /// </summary>
        /// <param name="xe">The element being converted.</param>
        public static explicit operator Multidosepasient(XElement xe) {
			// Uses the same shared type manager instance that the list wrappers and
			// IXMetaData.TypeManager use, so every typed conversion in this class resolves through
			// one registry.
			return XTypedServices.ToXTypedElement<Multidosepasient>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Needs no body, since the static constructor has already built the dictionary and content
        /// model before any instance exists.
        /// </summary>
        public Multidosepasient() {
        }
        
        public string Fnr {
            get {
                XElement value = base.GetElement(XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m912/2013-10-08"));
                // The child's text is parsed with the built-in xs:string datatype.
                return XTypedServices.ParseValue<System.String>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // Passing the xs:string datatype makes the setter format the value the same way
                // the getter parses it.
                this.SetElement(XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m912/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public VALMEBEX.Common.DataModel.Stds.CS LasteResepter {
            get {
                XElement value = base.GetElement(XName.Get("LasteResepter", "http://www.kith.no/xmlstds/eresept/m912/2013-10-08"));
                // The conversion from XElement is handled by the explicit operator declared on CS,
                // in the same way as Multidosepasient's own operator above.
                return ((VALMEBEX.Common.DataModel.Stds.CS)(value));
            }
            set {
                // No datatype argument here, because the value is already a typed element rather
                // than a simple value.
                this.SetElement(XName.Get("LasteResepter", "http://www.kith.no/xmlstds/eresept/m912/2013-10-08"), value);
            }
        }
        
        public VALMEBEX.Common.DataModel.M274.V2012_06_11.Multidoselege Multidoselege {
            get {
                XElement value = base.GetElement(XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"));
                // This child is looked up under its own namespace rather than the one used by Fnr,
                // so a name built with the wrong namespace would not find it.
                return ((VALMEBEX.Common.DataModel.M274.V2012_06_11.Multidoselege)(value));
            }
            set {
                this.SetElement(XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value);
            }
        }
        
        public VALMEBEX.Common.DataModel.M274.V2012_06_11.Multidoseapotek Multidoseapotek {
            get {
                XElement value = base.GetElement(XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"));
                return ((VALMEBEX.Common.DataModel.M274.V2012_06_11.Multidoseapotek)(value));
            }
            set {
                this.SetElement(XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value);
            }
        }
        
        public IList<VALMEBEX.Common.DataModel.M92.V2013_10_08.Reseptinfo> Reseptinfo {
            get {
                // The first get builds an empty wrapper bound to this element and the Reseptinfo
                // name, and later gets return that same instance.
                if ((this.ReseptinfoField == null)) {
                    this.ReseptinfoField = new XTypedList<VALMEBEX.Common.DataModel.M92.V2013_10_08.Reseptinfo>(this, LinqToXsdTypeManager.Instance, XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"));
                }
                return this.ReseptinfoField;
            }
            set {
                // Assigning null only drops the cached wrapper; the next get builds a fresh one.
                if ((value == null)) {
                    this.ReseptinfoField = null;
                }
                else {
                    if ((this.ReseptinfoField == null)) {
                        // With no wrapper yet, Initialize builds one bound to this element and
                        // filled from the given list.
                        this.ReseptinfoField = XTypedList<VALMEBEX.Common.DataModel.M92.V2013_10_08.Reseptinfo>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"));
                    }
                    else {
                        // With a wrapper already cached, its contents are replaced in place, so a
                        // list reference handed out earlier stays the same object.
                        XTypedServices.SetList<VALMEBEX.Common.DataModel.M92.V2013_10_08.Reseptinfo>(this.ReseptinfoField, value);
                    }
                }
            }
        }
        
        public IList<System.Byte[]> VarerIBrukB64 {
            get {
                if ((this.VarerIBrukB64Field == null)) {
                    // The Base64Binary datatype maps each byte array to text and back; for
                    // example, the bytes {1, 2, 3} appear in the XML as "AQID".
                    this.VarerIBrukB64Field = new XSimpleList<System.Byte[]>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype, XName.Get("VarerIBrukB64", "http://www.kith.no/xmlstds/eresept/m912/2013-10-08"));
                }
                return this.VarerIBrukB64Field;
            }
            set {
                if ((value == null)) {
                    // As with Reseptinfo, assigning null resets only the cache, and the next get
                    // rebuilds it.
                    this.VarerIBrukB64Field = null;
                }
                else {
                    if ((this.VarerIBrukB64Field == null)) {
                        this.VarerIBrukB64Field = XSimpleList<System.Byte[]>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype, value, XName.Get("VarerIBrukB64", "http://www.kith.no/xmlstds/eresept/m912/2013-10-08"));
                    }
                    else {
                        // Reuses the existing wrapper, so callers holding the earlier list keep a
                        // reference to the same object.
                        XTypedServices.SetList<System.Byte[]>(this.VarerIBrukB64Field, value);
                    }
                }
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Reports the element's own qualified name, in the same namespace as Fnr.
                return XName.Get("Multidosepasient", "http://www.kith.no/xmlstds/eresept/m912/2013-10-08");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Marks this type as coming from an element declaration rather than a named type.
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
        /// Creates a new deep-copy clone of the current element.
        /// </summary>
        public override XTypedElement Clone() {
			// Delegates to XTypedServices, which returns the copy as the base XTypedElement type,
			// so callers must cast it back to Multidosepasient.
			return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Builds the element dictionary map for the xml element declarations.
        /// </summary>
        private static void BuildElementDictionary() {
            // Each key must match a content model entry from the static constructor;
            // Dictionary.Add throws on a duplicate key, so adding a name twice would fail the
            // static constructor.
            localElementDictionary.Add(XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m912/2013-10-08"), typeof(System.String));
            localElementDictionary.Add(XName.Get("LasteResepter", "http://www.kith.no/xmlstds/eresept/m912/2013-10-08"), typeof(VALMEBEX.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(VALMEBEX.Common.DataModel.M274.V2012_06_11.Multidoselege));
            localElementDictionary.Add(XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(VALMEBEX.Common.DataModel.M274.V2012_06_11.Multidoseapotek));
            localElementDictionary.Add(XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(VALMEBEX.Common.DataModel.M92.V2013_10_08.Reseptinfo));
            // VarerIBrukB64 maps to byte[] to match the base64 datatype its property uses.
            localElementDictionary.Add(XName.Get("VarerIBrukB64", "http://www.kith.no/xmlstds/eresept/m912/2013-10-08"), typeof(System.Byte[]));
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the shared sequence, so all instances report the same child order.
            return contentModel;
        }
    }

    /// <summary>
    /// This class has extra properties for supporting the use of the root xml element as an xml document.
    /// </summary>
    public class XRootNamespace {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XDocument doc;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;
        
        /// <summary>
        /// Gets the current root element when the underlying XTypedElement that is wrapped by this class is type of M912.
        /// </summary>
        public M912 M912 {
            get {
                // The as cast yields null when the stored root converted to a type other than
                // M912, rather than throwing.
                return rootObject as M912;
            }
        }
        
        /// <summary>
        /// Reserved for Load and Parse, which fill both fields before returning the instance.
        /// </summary>
        private XRootNamespace() {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="XRootNamespace"/> class.
        /// </summary>
        /// <param name="root">The underlying root element of the xml document.</param>
        public XRootNamespace(M912 root) {
			// The document is built around the root's underlying element, and the typed object is
			// kept alongside it for the M912 property.
			this.doc = new XDocument(root.Untyped);
			this.rootObject = root;
        }
        
        /// <summary>
        /// Gets the underlying XDocument that represents the actual xml document. Use this for working with the document directly.
        /// </summary>
        public XDocument XDocument {
            get {
                return doc;
            }
        }
        
        /// <summary>
        /// Loads the specified xml file.
        /// </summary>
        /// <param name="xmlFile">The name of the xml file to load.</param>
        /// <returns>Instance of XRootNamespace class.</returns>
        public static XRootNamespace Load(String xmlFile) {
            XRootNamespace localRoot = new XRootNamespace();
            // The XDocument is loaded first, because the typed conversion below works on its Root.
            localRoot.doc = XDocument.Load(xmlFile);
			// A null result means the type manager could not map the root element to any known
			// type.
			XTypedElement tempLet = XTypedServices.ToXTypedElement(localRoot.doc.Root, LinqToXsdTypeManager.Instance);
            if ((tempLet == null)) {
                // The half-built instance is discarded, so a caller never receives an
                // XRootNamespace without a typed root.
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            localRoot.rootObject = tempLet;
            return localRoot;
        }
        
        /// <summary>
        /// Loads the specified file.
        /// </summary>
        /// <param name="xmlFile">The xml file.</param>
        /// <param name="options">The load options.</param>
        public static XRootNamespace Load(String xmlFile, LoadOptions options) {
            XRootNamespace localRoot = new XRootNamespace();
            // Same steps as the single-argument overload, with the options passed straight to
            // XDocument.Load.
            localRoot.doc = XDocument.Load(xmlFile, options);
            XTypedElement tempLet = XTypedServices.ToXTypedElement(localRoot.doc.Root, LinqToXsdTypeManager.Instance);
            if ((tempLet == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            localRoot.rootObject = tempLet;
            return localRoot;
        }
        
        /// <summary>
        /// Loads the specified text reader.
        /// </summary>
        /// <param name="textReader">The text reader.</param>
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            XRootNamespace localRoot = new XRootNamespace();
            // Reads from the given reader; the same null check below applies to the root.
            localRoot.doc = XDocument.Load(textReader);
            XTypedElement tempLet = XTypedServices.ToXTypedElement(localRoot.doc.Root, LinqToXsdTypeManager.Instance);
            if ((tempLet == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            localRoot.rootObject = tempLet;
            return localRoot;
        }
        
        /// <summary>
        /// Loads the specified text reader.
        /// </summary>
        /// <param name="textReader">The text reader.</param>
        /// <param name="options">The load options.</param>
        public static XRootNamespace Load(System.IO.TextReader textReader, LoadOptions options) {
            XRootNamespace localRoot = new XRootNamespace();
            // Passes the options through to XDocument.Load, then converts the root in the same way
            // as the other overloads.
            localRoot.doc = XDocument.Load(textReader, options);
            XTypedElement tempLet = XTypedServices.ToXTypedElement(localRoot.doc.Root, LinqToXsdTypeManager.Instance);
            if ((tempLet == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            localRoot.rootObject = tempLet;
            return localRoot;
        }
        
        /// <summary>
        /// Loads the specified XML reader.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace localRoot = new XRootNamespace();
            // Loads from an XmlReader and then follows the same conversion and null check.
            localRoot.doc = XDocument.Load(xmlReader);
            XTypedElement tempLet = XTypedServices.ToXTypedElement(localRoot.doc.Root, LinqToXsdTypeManager.Instance);
            if ((tempLet == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            localRoot.rootObject = tempLet;
            return localRoot;
        }
        
        /// <summary>
        /// Parses the specified text.
        /// </summary>
        /// <param name="text">The text.</param>
        public static XRootNamespace Parse(String text) {
            XRootNamespace localRoot = new XRootNamespace();
            // Parses the XML from a string instead of a source; the root must still convert, or
            // the method throws.
            localRoot.doc = XDocument.Parse(text);
            XTypedElement tempLet = XTypedServices.ToXTypedElement(localRoot.doc.Root, LinqToXsdTypeManager.Instance);
            if ((tempLet == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            localRoot.rootObject = tempLet;
            return localRoot;
        }
        
        /// <summary>
        /// Parses the specified text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="options">The load options.</param>
        public static XRootNamespace Parse(String text, LoadOptions options) {
            XRootNamespace localRoot = new XRootNamespace();
            // Same as Parse(text), with the load options forwarded to XDocument.Parse.
            localRoot.doc = XDocument.Parse(text, options);
            XTypedElement tempLet = XTypedServices.ToXTypedElement(localRoot.doc.Root, LinqToXsdTypeManager.Instance);
            if ((tempLet == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            localRoot.rootObject = tempLet;
            return localRoot;
        }
        
        /// <summary>
        /// Saves the document to the specified filename.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public virtual void Save(String fileName) {
            // Writes doc as it stands; rootObject is never consulted while saving.
            this.doc.Save(fileName);
        }
        
        /// <summary>
        /// Saves the document to the specified text writer.
        /// </summary>
        /// <param name="textWriter">The text writer.</param>
        public virtual void Save(System.IO.TextWriter textWriter) {
            // Writes the same XDocument to a text writer.
            this.doc.Save(textWriter);
        }
        
        /// <summary>
        /// Saves the document to the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public virtual void Save(XmlWriter writer) {
            // Writes the document through the given XmlWriter, leaving that writer's settings in
            // control of the output.
            this.doc.Save(writer);
        }
        
        /// <summary>
        /// Saves the document to the specified text writer.
        /// </summary>
        /// <param name="textWriter">The text writer.</param>
        /// <param name="options">The save options.</param>
        public virtual void Save(System.IO.TextWriter textWriter, SaveOptions options) {
            // The save options are forwarded unchanged to XDocument.Save.
            this.doc.Save(textWriter, options);
        }
        
        /// <summary>
        /// Saves the document to the specified filename.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="options">The save options.</param>
        public virtual void Save(String fileName, SaveOptions options) {
            // Like Save(fileName), with the save options forwarded to XDocument.Save.
            this.doc.Save(fileName, options);
        }
    }
}
