/*
 * Wraps an XML element from one message schema namespace in a typed object, so callers read and
 * write its children Samtykke, ReseptId and Komprimering as CLR properties instead of walking
 * XElement nodes. M97 keeps the untyped element in its LINQ to XSD base class, and each property
 * reads or writes one child by qualified name in that namespace. The static constructor registers
 * the child-to-type map and the sequence content model, which the library queries through the
 * IXMetaData members. XRootNamespace pairs an XDocument with the typed root: its Load and Parse
 * overloads build the document first, then ask the shared type manager to type the root, and throw
 * if it cannot.
 */
namespace FM.Common.DataModel.M97.V2015_05_01 {
	
	
	public class M97 : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
		
		/// <summary>
		/// Shared by every instance and filled once by BuildElementDictionary; returned through
		/// IXMetaData.LocalElementsDictionary so the library can map each child name to the CLR
		/// type it should produce.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
		
		/// <summary>
		/// Assigned once in the static constructor and handed to the library by GetContentModel.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
		
		/// <summary>
		/// Lets callers write (M97)element to view an XElement already in memory through the typed
		/// properties; the conversion goes through the MsgHead type manager, the same one
		/// TypeManager returns below.
		/// </summary>
		public static explicit operator M97(global::System.Xml.Linq.XElement xe) {
			return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<M97>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// Runs once per type before first use, which matters because Dictionary.Add throws on a
		/// duplicate key; the sequence lists Samtykke, ReseptId and Komprimering in that order as
		/// the expected child order.
		/// </summary>
		static M97() {
			global::FM.Common.DataModel.M97.V2015_05_01.M97.BuildElementDictionary();
			global::FM.Common.DataModel.M97.V2015_05_01.M97.contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
						new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01")),
						new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01")),
						new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Komprimering", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01"))});
		}
		
		/// <summary>
		/// Parameterless constructor; the properties below read or add children on the element the
		/// base class holds.
		/// </summary>
		public M97() {
		}
		
		/// <summary>
		/// Casts the Samtykke child to CS, so a child typed as another class throws
		/// InvalidCastException here; the setter passes the CS object to SetElement under the same
		/// name.
		/// </summary>
		public global::FM.Common.DataModel.Stds.CS Samtykke {
			get {
				return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01"))));
			}
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01"), value);
			}
		}
		
		/// <summary>
		/// Text of the ReseptId child, converted with the built-in xs:string datatype both ways, so
		/// the value is kept as text with no numeric parsing.
		/// </summary>
		public string ReseptId {
			get {
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// Converted with the built-in xs:int datatype, so the child's text must be a whole number
		/// in the 32-bit signed range: text 1 reads back as 1, while 1.5 or 2147483648 is not a
		/// valid xs:int.
		/// </summary>
		public int Komprimering {
			get {
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<int>(base.GetElement(global::System.Xml.Linq.XName.Get("Komprimering", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
			}
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("Komprimering", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
			}
		}
		
		/// <summary>
		/// Explicit interface members are hidden from ordinary M97 callers and serve the library;
		/// this one returns the same static map for every instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
			get {
				return localElementDictionary;
			}
		}
		
		/// <summary>
		/// Qualified name M97 in the same namespace as the children, reported as this type's
		/// element name.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
			get {
				return global::System.Xml.Linq.XName.Get("M97", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01");
			}
		}
		
		/// <summary>
		/// Marks the type as coming from an element declaration rather than a named type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
			get {
				return global::Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}
		
		/// <summary>
		/// Points the library at the MsgHead type manager, matching the manager the explicit
		/// conversion uses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
			get {
				return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		
		/// <summary>
		/// Each Save overload writes only Untyped, the wrapped element, to a file path, TextWriter
		/// or XmlWriter; unlike XRootNamespace.Save there is no surrounding document of its own.
		/// </summary>
		public void Save(string xmlFile) {
			global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
		}
		
		public void Save(global::System.IO.TextWriter tw) {
			global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
		}
		
		public void Save(global::System.Xml.XmlWriter xmlWriter) {
			global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		/// <summary>
		/// Load and Parse return XML typed as M97 through the library's generic helpers; the
		/// overloads differ only in the input source.
		/// </summary>
		public static global::FM.Common.DataModel.M97.V2015_05_01.M97 Load(string xmlFile) {
			return global::Xml.Schema.Linq.XTypedServices.Load<global::FM.Common.DataModel.M97.V2015_05_01.M97>(xmlFile);
		}
		
		public static global::FM.Common.DataModel.M97.V2015_05_01.M97 Load(global::System.IO.TextReader xmlFile) {
			return global::Xml.Schema.Linq.XTypedServices.Load<global::FM.Common.DataModel.M97.V2015_05_01.M97>(xmlFile);
		}
		
		/// <summary>
		/// Takes the XML markup itself, not a file path.
		/// </summary>
		public static global::FM.Common.DataModel.M97.V2015_05_01.M97 Parse(string xml) {
			return global::Xml.Schema.Linq.XTypedServices.Parse<global::FM.Common.DataModel.M97.V2015_05_01.M97>(xml);
		}
		
		/// <summary>
		/// Returns the base XTypedElement type, so callers cast the result back to M97.
		/// </summary>
		public override global::Xml.Schema.Linq.XTypedElement Clone() {
			return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
		}
		
		/// <summary>
		/// Adds one entry per child property with the CLR type its getter returns; the keys must
		/// match the names used by the properties and the content model, or lookups for that child
		/// miss.
		/// </summary>
		private static void BuildElementDictionary() {
			global::FM.Common.DataModel.M97.V2015_05_01.M97.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01"), typeof(global::FM.Common.DataModel.Stds.CS));
			global::FM.Common.DataModel.M97.V2015_05_01.M97.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01"), typeof(string));
			global::FM.Common.DataModel.M97.V2015_05_01.M97.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Komprimering", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01"), typeof(int));
		}
		
		/// <summary>
		/// Returns the sequence built in the static constructor, shared by all instances.
		/// </summary>
		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
			return global::FM.Common.DataModel.M97.V2015_05_01.M97.contentModel;
		}
	}
}
namespace FM.Common.DataModel.M97.V2015_05_01 {
	
	
	/// <summary>
	/// Holds an XDocument together with the typed object for its root element, so a whole document
	/// can be loaded, read as M97 and saved again.
	/// </summary>
	public class XRootNamespace {
		
		/// <summary>
		/// The document read or built by this object; every Save overload writes it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Xml.Linq.XDocument doc;
		
		/// <summary>
		/// Typed wrapper for the document root as produced by the type manager; kept as the base
		/// type because the loaders accept any root the manager can type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::Xml.Schema.Linq.XTypedElement rootObject;
		
		/// <summary>
		/// The as-cast gives null rather than throwing when the root was typed as some other class,
		/// so a loaded document can still have a null M97.
		/// </summary>
		public global::FM.Common.DataModel.M97.V2015_05_01.M97 M97 {
			get {
				return this.rootObject as global::FM.Common.DataModel.M97.V2015_05_01.M97;
			}
		}
		
		/// <summary>
		/// Used only by the static Load and Parse methods, which set both doc and rootObject before
		/// returning.
		/// </summary>
		private XRootNamespace() {
		}
		
		/// <summary>
		/// XDocument copies an element that already has a parent, so if root.Untyped sits inside
		/// another tree, doc holds a copy while rootObject still wraps the original.
		/// </summary>
		public XRootNamespace(global::FM.Common.DataModel.M97.V2015_05_01.M97 root) {
			this.doc = new global::System.Xml.Linq.XDocument(new object[] {
						root.Untyped});
			this.rootObject = root;
		}
		
		public System.Xml.Linq.XDocument XDocument {
			get {
				return this.doc;
			}
		}
		
		/// <summary>
		/// Reads the file into doc, then types its root; when the type manager returns null for
		/// that root, LinqToXsdException is thrown and no object reaches the caller.
		/// </summary>
		public static global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace Load(string xmlFile) {
			global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace rootObjectDocument = new global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace();
			rootObjectDocument.doc = global::System.Xml.Linq.XDocument.Load(xmlFile);
			global::Xml.Schema.Linq.XTypedElement rootObject = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(rootObjectDocument.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			if ((rootObject == null)) {
				throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
			}
			rootObjectDocument.rootObject = rootObject;
			return rootObjectDocument;
		}
		
		/// <summary>
		/// Same steps as Load(string), passing LoadOptions to XDocument.Load, for example to keep
		/// whitespace or line information.
		/// </summary>
		public static global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace Load(string xmlFile, global::System.Xml.Linq.LoadOptions options) {
			global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace rootObjectDocument = new global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace();
			rootObjectDocument.doc = global::System.Xml.Linq.XDocument.Load(xmlFile, options);
			global::Xml.Schema.Linq.XTypedElement rootObject = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(rootObjectDocument.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			if ((rootObject == null)) {
				throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
			}
			rootObjectDocument.rootObject = rootObject;
			return rootObjectDocument;
		}
		
		/// <summary>
		/// Same steps, reading from a TextReader instead of a file path.
		/// </summary>
		public static global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace Load(global::System.IO.TextReader textReader) {
			global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace rootObjectDocument = new global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace();
			rootObjectDocument.doc = global::System.Xml.Linq.XDocument.Load(textReader);
			global::Xml.Schema.Linq.XTypedElement rootObject = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(rootObjectDocument.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			if ((rootObject == null)) {
				throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
			}
			rootObjectDocument.rootObject = rootObject;
			return rootObjectDocument;
		}
		
		public static global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace Load(global::System.IO.TextReader textReader, global::System.Xml.Linq.LoadOptions options) {
			global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace rootObjectDocument = new global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace();
			rootObjectDocument.doc = global::System.Xml.Linq.XDocument.Load(textReader, options);
			global::Xml.Schema.Linq.XTypedElement rootObject = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(rootObjectDocument.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			if ((rootObject == null)) {
				throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
			}
			rootObjectDocument.rootObject = rootObject;
			return rootObjectDocument;
		}
		
		/// <summary>
		/// Same steps, reading from an XmlReader, whose own settings govern how the input is read.
		/// </summary>
		public static global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace Load(global::System.Xml.XmlReader xmlReader) {
			global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace rootObjectDocument = new global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace();
			rootObjectDocument.doc = global::System.Xml.Linq.XDocument.Load(xmlReader);
			global::Xml.Schema.Linq.XTypedElement rootObject = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(rootObjectDocument.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			if ((rootObject == null)) {
				throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
			}
			rootObjectDocument.rootObject = rootObject;
			return rootObjectDocument;
		}
		
		/// <summary>
		/// Takes markup text instead of a file or reader, then runs the same typing check.
		/// </summary>
		public static global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace Parse(string text) {
			global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace rootObjectDocument = new global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace();
			rootObjectDocument.doc = global::System.Xml.Linq.XDocument.Parse(text);
			global::Xml.Schema.Linq.XTypedElement rootObject = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(rootObjectDocument.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			if ((rootObject == null)) {
				throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
			}
			rootObjectDocument.rootObject = rootObject;
			return rootObjectDocument;
		}
		
		public static global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace Parse(string text, global::System.Xml.Linq.LoadOptions options) {
			global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace rootObjectDocument = new global::FM.Common.DataModel.M97.V2015_05_01.XRootNamespace();
			rootObjectDocument.doc = global::System.Xml.Linq.XDocument.Parse(text, options);
			global::Xml.Schema.Linq.XTypedElement rootObject = global::Xml.Schema.Linq.XTypedServices.ToXTypedElement(rootObjectDocument.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			if ((rootObject == null)) {
				throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
			}
			rootObjectDocument.rootObject = rootObject;
			return rootObjectDocument;
		}
		
		/// <summary>
		/// Save overloads are virtual and write the whole doc, not only the root element as
		/// M97.Save does.
		/// </summary>
		public virtual void Save(string fileName) {
			this.doc.Save(fileName);
		}
		
		public virtual void Save(System.IO.TextWriter textWriter) {
			this.doc.Save(textWriter);
		}
		
		public virtual void Save(global::System.Xml.XmlWriter writer) {
			this.doc.Save(writer);
		}
		
		/// <summary>
		/// SaveOptions control formatting; for example DisableFormatting writes the document
		/// without added indentation.
		/// </summary>
		public virtual void Save(System.IO.TextWriter textWriter, global::System.Xml.Linq.SaveOptions options) {
			this.doc.Save(textWriter, options);
		}
		
		public virtual void Save(string fileName, global::System.Xml.Linq.SaveOptions options) {
			this.doc.Save(fileName, options);
		}
	}
}
