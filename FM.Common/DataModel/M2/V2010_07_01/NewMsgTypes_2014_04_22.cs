/*
 * Wraps three XML element types from one schema namespace as typed objects over an underlying
 * XElement, using the LINQ to XSD runtime to read and write their child elements. TidligereBeh
 * carries an embedded prescription document as bytes. Its LegemiddelMerkevare and
 * Legemiddelblanding helpers decode those bytes into a Forskrivning, or encode one into them, and
 * check the element name and the schema on each pass. Soknad3a and Soknad3b each hold live lists
 * of OmsoktLegemiddel and TidligereBeh children plus a few single-valued elements. Every class
 * builds its element-to-type map and child sequence once, in a static constructor, and reports
 * them through IXMetaData.
 */
namespace FM.Common.DataModel.M2.V2010_07_01 {
    using VALMEBEX = global::FM;
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Xml.Linq;
	using System.Xml.Schema;
	using System.Diagnostics;
	using System.Xml;
	using System.IO;
	using System.Collections;
	using Xml.Schema.Linq;
	using FM.Common.DataModel.Stds;
	using FM.Common.DataModel.Xsd;
	using VALMEBEX.Common.Framework;
	
	
	/// <summary>
	/// Define custom schema types in the http://www.kith.no/xmlstds/eresept/m2/2013-05-30 namespace.
	/// </summary>
	public class TidligereBeh : XTypedElement, IXMetaData {
		
		/// <summary>
		/// Shared by all instances and filled once in the static constructor. It maps each child
		/// element name to the CLR type the runtime should wrap it in, and is handed out through
		/// IXMetaData.LocalElementsDictionary.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary;
		
		/// <summary>
		/// Child sequence for this type, SarligeGrunner then ForskrivningB64. It is built once and
		/// returned by IXMetaData.GetContentModel, giving the runtime the order it follows for
		/// these children.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		/// <summary>
        /// Explicit conversion of XElement to TidligereBeh.
        /// </summary>
        public static explicit operator TidligereBeh(XElement xe)
        {
             // Wraps an existing XElement as a TidligereBeh using the same type manager that
             // IXMetaData.TypeManager returns, so typed children resolve the same way as on a
             // loaded instance.
             return XTypedServices.ToXTypedElement<TidligereBeh>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }


		/// <summary>
		/// The dictionary must be created before BuildElementDictionary adds to it. Because a
		/// static constructor runs once per type, the Add calls never see a duplicate key.
		/// </summary>
		static TidligereBeh() {
			TidligereBeh.localElementDictionary = new Dictionary<XName, Type>();
			TidligereBeh.BuildElementDictionary();
			TidligereBeh.contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
						new NamedContentModelEntity(XName.Get("SarligeGrunner", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
						new NamedContentModelEntity(XName.Get("ForskrivningB64", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))});
		}

		
		public TidligereBeh() {
		}


		/// <summary>
		/// Reads and writes the SarligeGrunner child directly on the underlying element through
		/// GetElement and SetElement, with no caching in this class.
		/// </summary>
		public VALMEBEX.Common.DataModel.Stds.CV SarligeGrunner {
			get {
				XElement xvalue = base.GetElement(XName.Get("SarligeGrunner", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return ((VALMEBEX.Common.DataModel.Stds.CV)(xvalue));
			}
			set {
				base.SetElement(XName.Get("SarligeGrunner", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
			}
		}
		
		/// <summary>
		/// Holds the decoded bytes of an xs:base64Binary child, so the XML carries base64 text and
		/// callers see raw bytes; for example, 3 bytes appear as 4 base64 characters. The
		/// LegemiddelMerkevare and Legemiddelblanding helpers store UTF-8 XML text of a
		/// Forskrivning here.
		/// </summary>
		public byte[] ForskrivningB64 {
			get {
				XElement xvalue = base.GetElement(XName.Get("ForskrivningB64", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return XTypedServices.ParseValue<byte[]>(xvalue, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
			}
			set {
				base.SetElement(XName.Get("ForskrivningB64", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
			}
		}
		

		/// <summary>
		/// These IXMetaData members are explicit interface implementations, reachable only through
		/// the interface. The runtime reads them to type child elements, name this type and pick
		/// its type manager.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
			get {
				return TidligereBeh.localElementDictionary;
			}
		}
		
		/// <summary>
		/// Qualified schema type name of this class, in the same namespace as its children.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName {
			get {
				return XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get {
				return SchemaOrigin.XSD;
			}
		}
		
		/// <summary>
		/// The same type manager instance the explicit XElement conversion uses.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		

		/// <summary>
		/// Each Save overload writes Untyped, the live XElement behind this object, so unsaved
		/// property changes are included.
		/// </summary>
		public void Save(string xmlFile) {
			XTypedServices.Save(xmlFile, this.Untyped);
		}
		
		
		public void Save(TextWriter tw) {
			XTypedServices.Save(tw, this.Untyped);
		}
		
		
		public void Save(XmlWriter xmlWriter) {
			XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		/// <summary>
		/// Loads a whole XML file and maps its root element to a TidligereBeh.
		/// </summary>
		public static TidligereBeh Load(string xmlFile) {
			return XTypedServices.Load<TidligereBeh>(xmlFile);
		}
		
		
		public static TidligereBeh Load(TextReader xmlFile) {
			return XTypedServices.Load<TidligereBeh>(xmlFile);
		}
		
		
		/// <summary>
		/// Parses XML text instead of reading a file; the root element becomes the TidligereBeh.
		/// </summary>
		public static TidligereBeh Parse(string xml) {
			return XTypedServices.Parse<TidligereBeh>(xml);
		}


		/// <summary>
		/// Copies the underlying tree into a new TidligereBeh, so later edits to either object do
		/// not affect the other.
		/// </summary>
		public override XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement<TidligereBeh>(this);
		}
		
		/// <summary>
		/// Called only from the static constructor; Dictionary.Add throws on a repeated name, so a
		/// second call would fail. Each type listed here matches the type its property returns.
		/// </summary>
		private static void BuildElementDictionary() {
			TidligereBeh.localElementDictionary.Add(XName.Get("SarligeGrunner", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(VALMEBEX.Common.DataModel.Stds.CV));
			TidligereBeh.localElementDictionary.Add(XName.Get("ForskrivningB64", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(byte[]));
		}
		
		/// <summary>
		/// Returns the static sequence built in the static constructor.
		/// </summary>
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}

        /// <summary>
        /// This property and Legemiddelblanding share one store, the ForskrivningB64 bytes. Setting
        /// either one replaces the whole embedded Forskrivning, so it discards whatever the other
        /// had written.
        /// </summary>
        public Forskrivning.V2010_04_01.LegemiddelMerkevare LegemiddelMerkevare
        {
            get
            {
                // Null or zero-length bytes mean nothing is stored, so null is returned without
                // parsing.
                if (this.ForskrivningB64 != null && this.ForskrivningB64.Length > 0)
                {
                    // Decodes the bytes as UTF-8 text, parses it and casts the root to
                    // Forskrivning. Each get parses afresh, so edits to the returned object are
                    // not written back; assign through the setter to store them.
                    var forskrivning = (Forskrivning.V2010_04_01.Forskrivning)XElement.Parse(Encoding.UTF8.GetString(this.ForskrivningB64));
                    // The root must be named Forskrivning and pass schema validation before its
                    // child is handed out; otherwise an Exception is thrown.
                    ValidateXml(forskrivning, "Forskrivning");
                    return forskrivning.LegemiddelMerkevare;
                }

                return null;
            }
            set
            {
                // The value is checked on its own, by name and by schema, before it is wrapped. A
                // failure throws and leaves ForskrivningB64 unchanged.
                ValidateXml(value, "LegemiddelMerkevare");
                // The new Forskrivning holds only this child; any earlier content of the embedded
                // document is not carried over.
                var forskrivning = new Forskrivning.V2010_04_01.Forskrivning { LegemiddelMerkevare = value };
                // Serializes the wrapper with its XML declaration to UTF-8 bytes. The
                // ForskrivningB64 setter then stores them as base64 text in the element.
                this.ForskrivningB64 = Encoding.UTF8.GetBytes(forskrivning.Untyped.ToStringWithDeclaration());
            }
        }

        public Forskrivning.V2010_04_01.Legemiddelblanding Legemiddelblanding
        {
            get
            {
                // Same empty check as LegemiddelMerkevare: no bytes means a null result.
                if (this.ForskrivningB64 != null && this.ForskrivningB64.Length > 0)
                {
                    // Parses a fresh copy on every get, so the returned object is detached from
                    // the stored bytes.
                    var forskrivning = (Forskrivning.V2010_04_01.Forskrivning)XElement.Parse(Encoding.UTF8.GetString(this.ForskrivningB64));
                    ValidateXml(forskrivning, "Forskrivning");
                    return forskrivning.Legemiddelblanding;
                }

                return null;
            }
            set
            {
                // Validated under its own element name, so an element with any other local name
                // throws before anything is stored.
                ValidateXml(value, "Legemiddelblanding");
                var forskrivning = new Forskrivning.V2010_04_01.Forskrivning { Legemiddelblanding = value };
                // Overwrites the shared bytes, dropping any LegemiddelMerkevare stored there
                // earlier.
                this.ForskrivningB64 = Encoding.UTF8.GetBytes(forskrivning.Untyped.ToStringWithDeclaration());
            }
        }

        /// <summary>
        /// Runs two checks in order and throws a plain Exception at the first failure. The local
        /// name is checked first, then the schema. For example, a Legemiddelblanding element
        /// checked against "Forskrivning" fails the name test, and the message shows its full
        /// expanded name.
        /// </summary>
        private static void ValidateXml(XTypedElement forskrivning, string elementName)
        {
            if (forskrivning.Untyped.Name.LocalName != elementName)
            {
                throw new Exception(string.Format("Invalid ForskrivningB64 element. It should be a {0} message but is {1}", elementName, forskrivning.Untyped.Name));
            }
            // Validates a copy of the element inside a fresh XDocument, so the caller's tree is
            // not moved into that document. IsValid returns a pair: Item1 is the pass flag and
            // Item2 the message used in the exception.
            var validationResult = new XDocumentValidator().IsValid(new XDocument(new XElement(forskrivning.Untyped)));
            if (!validationResult.Item1)
            {
                throw new Exception("ForskrivningB64 is not valid: " + validationResult.Item2);
            }
        }
	}
	
	
	/// <summary>
	/// Define custom schema types in the http://www.kith.no/xmlstds/eresept/m2/2013-05-30 namespace.
	/// </summary>
	public class Soknad3a : XTypedElement, IXMetaData {
		
		/// <summary>
		/// Wrapper list over the OmsoktLegemiddel children. It stays null until the first get or
		/// non-null set creates it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedList<OmsoktLegemiddel> OmsoktLegemiddelField;
		
		/// <summary>
		/// Wrapper list over the TidligereBeh children, created lazily in the same way.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedList<TidligereBeh> TidligereBehField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		/// <summary>
        /// Explicit conversion of XElement to Soknad3a.
        /// </summary>
        public static explicit operator Soknad3a(XElement xe)
        {
             return XTypedServices.ToXTypedElement<Soknad3a>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }


		/// <summary>
		/// Same one-time setup as TidligereBeh. The sequence runs OmsoktLegemiddel, TidligereBeh,
		/// IngenTidlBeh, Refusjonskode, Underterm.
		/// </summary>
		static Soknad3a() {
			Soknad3a.localElementDictionary = new Dictionary<XName, Type>();
			Soknad3a.BuildElementDictionary();
			Soknad3a.contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
						new NamedContentModelEntity(XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
						new NamedContentModelEntity(XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
						new NamedContentModelEntity(XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
						new NamedContentModelEntity(XName.Get("Refusjonskode", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
						new NamedContentModelEntity(XName.Get("Underterm", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))});
		}

		
		public Soknad3a() {
		}


		/// <summary>
		/// The first get builds a list bound to this element and to the OmsoktLegemiddel name, and
		/// later gets reuse it. Reads and changes go through that list rather than a private copy.
		/// </summary>
		public IList<OmsoktLegemiddel> OmsoktLegemiddel {
			get {
				if ((this.OmsoktLegemiddelField == null)) {
					this.OmsoktLegemiddelField = new XTypedList<OmsoktLegemiddel>(
						this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				}
				return this.OmsoktLegemiddelField;
			}
			// A null value only drops the cached wrapper, and the next get builds a new one over
			// whatever children exist. The first non-null set builds the list from the value with
			// Initialize. Later sets replace the existing list's contents through SetList.
			set {
				if ((value == null)) {
					this.OmsoktLegemiddelField = null;
				}
				else {
					if ((this.OmsoktLegemiddelField == null)) {
						this.OmsoktLegemiddelField = XTypedList<OmsoktLegemiddel>.Initialize(
							this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
					}
					else {
						XTypedServices.SetList(this.OmsoktLegemiddelField, value);
					}
				}
			}
		}

		/// <summary>
		/// Same lazy list pattern; each entry is a TidligereBeh as defined above, including its
		/// embedded prescription bytes.
		/// </summary>
		public IList<TidligereBeh> TidligereBeh {
			get {
				if ((this.TidligereBehField == null)) {
					this.TidligereBehField = new XTypedList<TidligereBeh>(
						this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				}
				return this.TidligereBehField;
			}
			set {
				if ((value == null)) {
					this.TidligereBehField = null;
				}
				else {
					if ((this.TidligereBehField == null)) {
						this.TidligereBehField = XTypedList<TidligereBeh>.Initialize(
							this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
					}
					else {
						XTypedServices.SetList(this.TidligereBehField, value);
					}
				}
			}
		}

		/// <summary>
		/// Single CV child read and written in place; there is no cached field for it.
		/// </summary>
		public VALMEBEX.Common.DataModel.Stds.CV IngenTidlBeh {
			get {
				XElement xvalue = base.GetElement(XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return ((VALMEBEX.Common.DataModel.Stds.CV)(xvalue));
			}
			set {
				base.SetElement(XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
			}
		}
		
		public VALMEBEX.Common.DataModel.Stds.CV Refusjonskode {
			get {
				XElement xvalue = base.GetElement(XName.Get("Refusjonskode", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return ((VALMEBEX.Common.DataModel.Stds.CV)(xvalue));
			}
			set {
				base.SetElement(XName.Get("Refusjonskode", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
			}
		}
		
		/// <summary>
		/// Plain xs:string child, parsed and written with the built-in string datatype.
		/// </summary>
		public string Underterm {
			get {
				XElement xvalue = base.GetElement(XName.Get("Underterm", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return XTypedServices.ParseValue<string>(xvalue, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				base.SetElement(XName.Get("Underterm", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
			get {
				return Soknad3a.localElementDictionary;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName {
			get {
				return XName.Get("Soknad3a", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get {
				return SchemaOrigin.XSD;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		

		public void Save(string xmlFile) {
			XTypedServices.Save(xmlFile, this.Untyped);
		}
		
		
		public void Save(TextWriter tw) {
			XTypedServices.Save(tw, this.Untyped);
		}
		
		
		public void Save(XmlWriter xmlWriter) {
			XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		public static Soknad3a Load(string xmlFile) {
			return XTypedServices.Load<Soknad3a>(xmlFile);
		}
		
		
		public static Soknad3a Load(TextReader xmlFile) {
			return XTypedServices.Load<Soknad3a>(xmlFile);
		}
		
		
		public static Soknad3a Parse(string xml) {
			return XTypedServices.Parse<Soknad3a>(xml);
		}


		public override XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement<Soknad3a>(this);
		}
		
		/// <summary>
		/// Five entries, one per child in the content model. Repeated names would make Add throw.
		/// </summary>
		private static void BuildElementDictionary() {
			Soknad3a.localElementDictionary.Add(XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(OmsoktLegemiddel));
			Soknad3a.localElementDictionary.Add(XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(TidligereBeh));
			Soknad3a.localElementDictionary.Add(XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(VALMEBEX.Common.DataModel.Stds.CV));
			Soknad3a.localElementDictionary.Add(XName.Get("Refusjonskode", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(VALMEBEX.Common.DataModel.Stds.CV));
			Soknad3a.localElementDictionary.Add(XName.Get("Underterm", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
		}
		
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}
	}
	
	
	/// <summary>
	/// Define custom schema types in the http://www.kith.no/xmlstds/eresept/m2/2013-05-30 namespace.
	/// </summary>
	public class Soknad3b : XTypedElement, IXMetaData {
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedList<OmsoktLegemiddel> OmsoktLegemiddelField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedList<TidligereBeh> TidligereBehField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		/// <summary>
        /// Explicit conversion of XElement to Soknad3b.
        /// </summary>
        public static explicit operator Soknad3b(XElement xe)
        {
             return XTypedServices.ToXTypedElement<Soknad3b>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }


		/// <summary>
		/// Same setup as Soknad3a except the last two sequence entries: Alvorlighetsgrad and
		/// SjeldenSykdom replace Refusjonskode and Underterm.
		/// </summary>
		static Soknad3b() {
			Soknad3b.localElementDictionary = new Dictionary<XName, Type>();
			Soknad3b.BuildElementDictionary();
			Soknad3b.contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
						new NamedContentModelEntity(XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
						new NamedContentModelEntity(XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
						new NamedContentModelEntity(XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
						new NamedContentModelEntity(XName.Get("Alvorlighetsgrad", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
						new NamedContentModelEntity(XName.Get("SjeldenSykdom", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))});
		}

		
		public Soknad3b() {
		}


		/// <summary>
		/// Lazily built live list over the OmsoktLegemiddel children, as in Soknad3a.
		/// </summary>
		public IList<OmsoktLegemiddel> OmsoktLegemiddel {
			get {
				if ((this.OmsoktLegemiddelField == null)) {
					this.OmsoktLegemiddelField = new XTypedList<OmsoktLegemiddel>(
						this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				}
				return this.OmsoktLegemiddelField;
			}
			// Null drops the cached wrapper only. The first set uses Initialize, and later sets
			// use SetList.
			set {
				if ((value == null)) {
					this.OmsoktLegemiddelField = null;
				}
				else {
					if ((this.OmsoktLegemiddelField == null)) {
						this.OmsoktLegemiddelField = XTypedList<OmsoktLegemiddel>.Initialize(
							this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
					}
					else {
						XTypedServices.SetList(this.OmsoktLegemiddelField, value);
					}
				}
			}
		}

		/// <summary>
		/// Same lazy list handling for TidligereBeh entries.
		/// </summary>
		public IList<TidligereBeh> TidligereBeh {
			get {
				if ((this.TidligereBehField == null)) {
					this.TidligereBehField = new XTypedList<TidligereBeh>(
						this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				}
				return this.TidligereBehField;
			}
			set {
				if ((value == null)) {
					this.TidligereBehField = null;
				}
				else {
					if ((this.TidligereBehField == null)) {
						this.TidligereBehField = XTypedList<TidligereBeh>.Initialize(
							this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
					}
					else {
						XTypedServices.SetList(this.TidligereBehField, value);
					}
				}
			}
		}

		public VALMEBEX.Common.DataModel.Stds.CV IngenTidlBeh {
			get {
				XElement xvalue = base.GetElement(XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return ((VALMEBEX.Common.DataModel.Stds.CV)(xvalue));
			}
			set {
				base.SetElement(XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
			}
		}
		
		/// <summary>
		/// xs:string child, parsed and written with the built-in string datatype.
		/// </summary>
		public string Alvorlighetsgrad {
			get {
				XElement xvalue = base.GetElement(XName.Get("Alvorlighetsgrad", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return XTypedServices.ParseValue<string>(xvalue, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				base.SetElement(XName.Get("Alvorlighetsgrad", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// Typed as CS rather than CV, matching its entry in the element dictionary.
		/// </summary>
		public VALMEBEX.Common.DataModel.Stds.CS SjeldenSykdom {
			get {
				XElement xvalue = base.GetElement(XName.Get("SjeldenSykdom", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
				return ((VALMEBEX.Common.DataModel.Stds.CS)(xvalue));
			}
			set {
				base.SetElement(XName.Get("SjeldenSykdom", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
			}
		}


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
			get {
				return Soknad3b.localElementDictionary;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName {
			get {
				return XName.Get("Soknad3b", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get {
				return SchemaOrigin.XSD;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		

		public void Save(string xmlFile) {
			XTypedServices.Save(xmlFile, this.Untyped);
		}
		
		
		public void Save(TextWriter tw) {
			XTypedServices.Save(tw, this.Untyped);
		}
		
		
		public void Save(XmlWriter xmlWriter) {
			XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		public static Soknad3b Load(string xmlFile) {
			return XTypedServices.Load<Soknad3b>(xmlFile);
		}
		
		
		public static Soknad3b Load(TextReader xmlFile) {
			return XTypedServices.Load<Soknad3b>(xmlFile);
		}
		
		
		public static Soknad3b Parse(string xml) {
			return XTypedServices.Parse<Soknad3b>(xml);
		}


		public override XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement<Soknad3b>(this);
		}
		
		/// <summary>
		/// Each type listed here must match what the property casts to; SjeldenSykdom maps to CS.
		/// </summary>
		private static void BuildElementDictionary() {
			Soknad3b.localElementDictionary.Add(XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(OmsoktLegemiddel));
			Soknad3b.localElementDictionary.Add(XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(TidligereBeh));
			Soknad3b.localElementDictionary.Add(XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(VALMEBEX.Common.DataModel.Stds.CV));
			Soknad3b.localElementDictionary.Add(XName.Get("Alvorlighetsgrad", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
			Soknad3b.localElementDictionary.Add(XName.Get("SjeldenSykdom", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(VALMEBEX.Common.DataModel.Stds.CS));
		}
		
		/// <summary>
		/// Returns the static sequence built in the static constructor.
		/// </summary>
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}
	}
}
#pragma warning restore 1591
