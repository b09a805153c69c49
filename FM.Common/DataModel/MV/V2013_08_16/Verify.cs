/*
 * Gives typed read and write access, through LINQ to XSD, to a Verify element whose four string
 * children Systemleverandor, Driftsleverandor, System and Versjon form a fixed sequence. The
 * static constructor fills a shared name-to-type dictionary and a sequence content model once per
 * process, and the explicit IXMetaData members hand these, the element name and the type manager
 * to the library. Each property reads or writes its child through GetElement or SetElement as an
 * xs:string value. XRootNamespace pairs an XDocument with its typed root: it turns the document
 * root into a typed element on load and writes the whole document on save.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Collections.Generic;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.MV.V2013_08_16 {
	public class Verify : XTypedElement, IXMetaData {
		/// <summary>
		/// Converts an untyped XElement into a Verify through the same MsgHead type manager that
		/// IXMetaData.TypeManager returns, so casts and loads resolve names the same way.
		/// </summary>
		public static explicit operator Verify(XElement xe) {
			return XTypedServices.ToXTypedElement<Verify>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		static Verify() {
			// The dictionary must exist before BuildElementDictionary runs, since that method
			// calls Add on it; swapping the two lines would throw a NullReferenceException in the
			// type initializer.
			localElementDictionary = new Dictionary<XName, Type>();
			BuildElementDictionary();
			// The array order is the child order of the sequence: Systemleverandor, then
			// Driftsleverandor, System and Versjon.
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
				new NamedContentModelEntity(XName.Get("Systemleverandor", "http://www.kith.no/xmlstds/eresept/mv/2013-08-16")),
				new NamedContentModelEntity(XName.Get("Driftsleverandor", "http://www.kith.no/xmlstds/eresept/mv/2013-08-16")),
				new NamedContentModelEntity(XName.Get("System", "http://www.kith.no/xmlstds/eresept/mv/2013-08-16")),
				new NamedContentModelEntity(XName.Get("Versjon", "http://www.kith.no/xmlstds/eresept/mv/2013-08-16"))});
		}
		
		public Verify() {
		}
		
		
		public string Systemleverandor {
			get {
				// GetElement looks up the child by its qualified name, and ParseValue converts
				// that child's text using the built-in xs:string datatype.
				return XTypedServices.ParseValue<string>(GetElement(XName.Get("Systemleverandor", "http://www.kith.no/xmlstds/eresept/mv/2013-08-16")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				// Writes the value into the child of the same qualified name, typed as xs:string.
				SetElement(XName.Get("Systemleverandor", "http://www.kith.no/xmlstds/eresept/mv/2013-08-16"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		public string Driftsleverandor {
			get {
				return XTypedServices.ParseValue<string>(GetElement(XName.Get("Driftsleverandor", "http://www.kith.no/xmlstds/eresept/mv/2013-08-16")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetElement(XName.Get("Driftsleverandor", "http://www.kith.no/xmlstds/eresept/mv/2013-08-16"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// Inside Verify, the simple name System refers to this property before the System
		/// namespace, so code added to this class needs global::System to reach that namespace.
		/// </summary>
		public string System {
			get {
				return XTypedServices.ParseValue<string>(GetElement(XName.Get("System", "http://www.kith.no/xmlstds/eresept/mv/2013-08-16")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetElement(XName.Get("System", "http://www.kith.no/xmlstds/eresept/mv/2013-08-16"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		public string Versjon {
			get {
				return XTypedServices.ParseValue<string>(GetElement(XName.Get("Versjon", "http://www.kith.no/xmlstds/eresept/mv/2013-08-16")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetElement(XName.Get("Versjon", "http://www.kith.no/xmlstds/eresept/mv/2013-08-16"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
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
				// The element's own qualified name, in the same namespace as its four children.
				return XName.Get("Verify", "http://www.kith.no/xmlstds/eresept/mv/2013-08-16");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get {
				// Marks this type as standing for an element rather than a named schema type.
				return SchemaOrigin.Element;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		
		public void Save(String xmlFile) {
			// Each Save overload writes Untyped, the XElement that this typed object wraps.
			XTypedServices.Save(xmlFile, Untyped);
		}
		
		public void Save(TextWriter tw) {
			XTypedServices.Save(tw, Untyped);
		}
		
		public void Save(XmlWriter xmlWriter) {
			XTypedServices.Save(xmlWriter, Untyped);
		}
		
		/// <summary>
		/// Load and Parse build a Verify through XTypedServices from a file path, a reader or a
		/// string.
		/// </summary>
		public static Verify Load(String xmlFile) {
			return XTypedServices.Load<Verify>(xmlFile);
		}
		
		public static Verify Load(TextReader xmlFile) {
			return XTypedServices.Load<Verify>(xmlFile);
		}
		
		public static Verify Parse(String xml) {
			return XTypedServices.Parse<Verify>(xml);
		}
		
		public override XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement<Verify>(this);
		}
		
		private static void BuildElementDictionary() {
			// Dictionary.Add throws on a duplicate key, so each child name may appear only once
			// here.
			localElementDictionary.Add(XName.Get("Systemleverandor", "http://www.kith.no/xmlstds/eresept/mv/2013-08-16"), typeof(string));
			localElementDictionary.Add(XName.Get("Driftsleverandor", "http://www.kith.no/xmlstds/eresept/mv/2013-08-16"), typeof(string));
			localElementDictionary.Add(XName.Get("System", "http://www.kith.no/xmlstds/eresept/mv/2013-08-16"), typeof(string));
			localElementDictionary.Add(XName.Get("Versjon", "http://www.kith.no/xmlstds/eresept/mv/2013-08-16"), typeof(string));
		}
		
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}
	}
	/// <summary>
	/// Keeps the XDocument and its typed root side by side; doc and rootObject are set together by
	/// the public constructor and by each Load and Parse overload.
	/// </summary>
	public class XRootNamespace {
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XDocument doc;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedElement rootObject;
		
		public Verify Verify {
			get {
				// The as cast returns null when the root is a typed element of some other type
				// that the type manager knows.
				return this.rootObject as Verify;
			}
		}
		
		/// <summary>
		/// Only the static Load and Parse methods use this constructor, and each sets doc and
		/// rootObject before returning the instance.
		/// </summary>
		private XRootNamespace() {
		}
		
		public XRootNamespace(Verify root) {
			// The document is built around root.Untyped, so the Save methods write the element
			// that the Verify wraps.
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		
		public XDocument XDocument {
			get {
				return this.doc;
			}
		}
		
		public static XRootNamespace Load(String xmlFile) {
			XRootNamespace instance = new XRootNamespace();
			instance.doc = XDocument.Load(xmlFile);
			// Maps the document root to a typed element through the MsgHead type manager; the next
			// line rejects a null result with a LinqToXsdException, so rootObject is never left
			// null.
			XTypedElement root = XTypedServices.ToXTypedElement(instance.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			if (root == null) throw new LinqToXsdException("Invalid root element in xml document.");
			instance.rootObject = root;
			return instance;
		}
		
		/// <summary>
		/// Identical to the overload above, apart from passing the LoadOptions to XDocument.Load.
		/// </summary>
		public static XRootNamespace Load(String xmlFile, LoadOptions options) {
			XRootNamespace instance = new XRootNamespace();
			instance.doc = XDocument.Load(xmlFile, options);
			XTypedElement root = XTypedServices.ToXTypedElement(instance.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			if (root == null) throw new LinqToXsdException("Invalid root element in xml document.");
			instance.rootObject = root;
			return instance;
		}
		
		public static XRootNamespace Load(TextReader textReader) {
			XRootNamespace instance = new XRootNamespace();
			instance.doc = System.Xml.Linq.XDocument.Load(textReader);
			XTypedElement root = XTypedServices.ToXTypedElement(instance.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			if (root == null) throw new LinqToXsdException("Invalid root element in xml document.");
			instance.rootObject = root;
			return instance;
		}
		
		public static XRootNamespace Load(TextReader textReader, LoadOptions options) {
			XRootNamespace instance = new XRootNamespace();
			instance.doc = XDocument.Load(textReader, options);
			XTypedElement root = XTypedServices.ToXTypedElement(instance.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			if (root == null) throw new LinqToXsdException("Invalid root element in xml document.");
			instance.rootObject = root;
			return instance;
		}
		
		public static XRootNamespace Load(XmlReader xmlReader) {
			XRootNamespace instance = new XRootNamespace();
			instance.doc = XDocument.Load(xmlReader);
			XTypedElement root = XTypedServices.ToXTypedElement(instance.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			if (root == null) throw new LinqToXsdException("Invalid root element in xml document.");
			instance.rootObject = root;
			return instance;
		}
		
		/// <summary>
		/// Parses XML text and then runs the same root-typing check as the Load overloads.
		/// </summary>
		public static XRootNamespace Parse(String text) {
			XRootNamespace instance = new XRootNamespace();
			instance.doc = XDocument.Parse(text);
			XTypedElement root = XTypedServices.ToXTypedElement(instance.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			if (root == null) throw new LinqToXsdException("Invalid root element in xml document.");
			instance.rootObject = root;
			return instance;
		}
		
		public static XRootNamespace Parse(String text, LoadOptions options) {
			XRootNamespace instance = new XRootNamespace();
			instance.doc = XDocument.Parse(text, options);
			XTypedElement root = XTypedServices.ToXTypedElement(instance.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			if (root == null) throw new LinqToXsdException("Invalid root element in xml document.");
			instance.rootObject = root;
			return instance;
		}
		
		/// <summary>
		/// Every Save overload writes the whole document held in doc, not just the typed root.
		/// </summary>
		public virtual void Save(String fileName) {
			doc.Save(fileName);
		}
		
		public virtual void Save(TextWriter textWriter) {
			doc.Save(textWriter);
		}
		
		public virtual void Save(XmlWriter writer) {
			doc.Save(writer);
		}
		
		/// <summary>
		/// The options pass straight to XDocument.Save; for example, SaveOptions.DisableFormatting
		/// writes the XML without indentation.
		/// </summary>
		public virtual void Save(TextWriter textWriter, SaveOptions options) {
			doc.Save(textWriter, options);
		}
		
		public virtual void Save(String fileName, SaveOptions options) {
			doc.Save(fileName, options);
		}
	}
}
