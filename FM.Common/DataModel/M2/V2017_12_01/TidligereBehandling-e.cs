/*
 * Typed LINQ to XSD wrappers for three elements of the M2 2017-12-01 e-prescription namespace:
 * TidligereBehandling, Soknad3 and Yrkesskade. Each reads and writes its children directly on its
 * underlying XElement through GetElement, SetElement and XTypedList, and each keeps a static
 * name-to-type dictionary that its static constructor fills once. Soknad3 and Yrkesskade hold
 * lists of OmsoktLegemiddel and TidligereBehandling items. TidligereBehandling adds a layer over
 * its base64 child, whose bytes hold a UTF-8 Forskrivning document. LegemiddelMerkevare and
 * Legemiddelblanding parse, convert and validate that document on read, and build, validate and
 * encode it on write.
 */
namespace FM.Common.DataModel.M2.V2017_12_01
{
    using System.Collections.Generic;
    using System.Diagnostics;
	using System.Text;
	using System.Xml;
	using System.Xml.Linq;
	using System.Xml.Schema;
	using System;
	using Xml.Schema.Linq;
	using FM.Common.DataModel.FmTypedParsing;
	using FM.Common.DataModel.Xsd;
	
	/// <summary>
	/// Klassen for elementet TidligereBehandling.
	/// Inneholder en B64-kodet forskrivning som kan leses og skrives som LegemiddelMerkevare eller Legemiddelblanding.
	/// </summary>
	public class TidligereBehandling : XTypedElement, IXMetaData
	{
		/// <summary>
		/// Kast et XElement om til <see cref="TidligereBehandling"/>
		/// </summary>
		/// <param name="xe">element</param>
		public static explicit operator TidligereBehandling(System.Xml.Linq.XElement   xe) {
			// Binds xe to a new TidligereBehandling through FmTypedServices, passing the same
			// MsgHead type manager that IXMetaData.TypeManager reports.
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<TidligereBehandling>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// Maps each child element name to the CLR type used for it; static and shared by every
		/// instance, filled once by BuildElementDictionary.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
		/// <summary>
		/// Sequence model of the two children, built in the static constructor and handed out by
		/// GetContentModel.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Xml.Schema.Linq.ContentModelEntity contentModel;
		/// <summary>
		/// Converter used by GetForskrivning to turn the decoded XML into a typed document; every
		/// instance creates its own converter and service locator when it is constructed.
		/// </summary>
		readonly DataModel.DocumentConverter.IRootDocumentConverter documentConverter = new DataModel.DocumentConverter.RootConverter (new Framework.StructureMapServiceLocator());

		static TidligereBehandling() {
			// Runs once before first use of the type; Add throws on a repeated name, so the
			// dictionary must only be filled here.
			BuildElementDictionary();
			// The entries give the schema order of the two children, MedisinskeHensyn before
			// ForskrivningB64.
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
					new NamedContentModelEntity(XName.Get("MedisinskeHensyn", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), 
					new NamedContentModelEntity(XName.Get("ForskrivningB64", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))});
		}
		
		/// <summary>
		/// ctor.
		/// </summary>
		public TidligereBehandling()
		{
		}

		#region Public properties
		
		/// <summary>
		///  Medisinske hensyn ved pasientens tidligere behandling.
		/// </summary>		
		public FM.Common.DataModel.Stds.CV MedisinskeHensyn {
			get {
				// The cast expects the child typed as CV, the type registered for MedisinskeHensyn
				// in BuildElementDictionary.
				return ((FM.Common.DataModel.Stds.CV)(this.GetElement(XName.Get("MedisinskeHensyn", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))));
			}
			set {
				SetElement(XName.Get("MedisinskeHensyn", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
			}
		}
		
		/// <summary>
		///  Base64-kodet forskrivning for den tidligere behandlingen.
		/// </summary>		
		public byte[] ForskrivningB64 {
			get {
				// Reads the child's text as xs:base64Binary, so the property yields the decoded
				// bytes, not the base64 text; GetForskrivning reads the prescription from here.
				return FmTypedServices.ParseValue<byte[]>(this.GetElement(XName.Get("ForskrivningB64", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
			}
			set {
				// Stores the bytes base64-encoded with the same built-in datatype; the extension
				// setters below write the serialized Forskrivning through this setter, replacing
				// whatever it held.
				SetElement(XName.Get("ForskrivningB64", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
			}
		}

		#endregion

		/// <summary>
		/// Dictionary over elementer som finnes i dette elementet. 
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
			get {
				// Hands out the shared static dictionary itself, so a change to it affects every
				// instance.
				return localElementDictionary;
			}
		}

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                // Qualified name of this element; both children use the same M2 2017-12-01
                // namespace.
                return XName.Get("TidligereBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01");
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Reports that the type stands for a schema element.
                return SchemaOrigin.Element;
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				// Same MsgHead V2006_05_24 type manager as in the explicit cast operator.
				return DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
        
            /// <summary>
            /// Lagrer informasjon i denne klassen til fil.
            /// </summary>
            /// <param name="xmlFile">path til fil hvor informasjon skal lagres</param>
            public void Save(string xmlFile) {
                // Writes the untyped tree, so the output holds ForskrivningB64 as base64 text and
                // not the decoded Forskrivning.
                FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
            }
            
            /// <summary>
            /// Lagrer informasjon i denne klassen til textwriter
            /// </summary>
            /// <param name="tw">textwriter</param>
            public void Save(System.IO.TextWriter tw) {
                FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
            }
            
            /// <summary>
            /// Lagrer informasjon i denne klassen til xmlDocument
            /// </summary>
            /// <param name="xmlWriter">xmlWriter</param>
            public void Save(System.Xml.XmlWriter xmlWriter) {
                FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
            }
            
            /// <summary>
            /// lager denne klassen fra en xmlfile
            /// </summary>
            public static TidligereBehandling Load(string xmlFile) {
                // Only types the root as TidligereBehandling; the embedded prescription is not
                // decoded or validated until LegemiddelMerkevare or Legemiddelblanding is read.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<TidligereBehandling>(xmlFile);
            }
            
            /// <summary>
            /// lager denne klassen fra en TextReader
            /// </summary>
            public static TidligereBehandling Load(System.IO.TextReader xmlFile) {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<TidligereBehandling>(xmlFile);
            }
            
            /// <summary>
            /// lager denne klassen av en XML-streng
            /// </summary>
            public static TidligereBehandling Parse(string xml) {
                // Parses a whole XML string; as with Load, the embedded prescription stays
                // encoded.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<TidligereBehandling>(xml);
            }

		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns>clone</returns>
		public override Xml.Schema.Linq.XTypedElement Clone() {
			// Typed as TidligereBehandling so the result can be cast back to this class.
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<TidligereBehandling>(this);
		}

        /// <summary>
        /// Records the CV type for MedisinskeHensyn and byte[] for ForskrivningB64, matching the
        /// casts and datatypes in the property accessors.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("MedisinskeHensyn", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("ForskrivningB64", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(byte[]));
        }

        /// <summary>
        /// Returns the sequence model built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
        
        #region Local extension properties

		/// <summary>
		/// Denne egenskapen gjør om B64 til Forskrivning og gjør følgende:
		/// *) Validerer Forskrivningen mot xsd schema,
		/// *) Henter ut LegemiddelMerkevaren i Forskrivningen, og
		/// *) Parser det om til LegemiddelMerkevare.V20131008
		/// </summary>
		public FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare LegemiddelMerkevare
		{
			get
			{
				// Decodes and validates the stored prescription on every read and returns its
				// LegemiddelMerkevare. It returns null when ForskrivningB64 is missing or empty,
				// or when conversion yields null. The result comes from a freshly parsed tree, so
				// editing it leaves ForskrivningB64 unchanged; assign it back to store changes.
				return GetForskrivning()?.LegemiddelMerkevare;
			}

			set
			{
				// Throws if the value's root is not named LegemiddelMerkevare or it fails XSD
				// validation, before ForskrivningB64 is touched, so a failed set keeps the old
				// bytes. The value must not be null, since its Untyped element is read.
				ValidateXml(value, "LegemiddelMerkevare");

				// Wraps the value in a new Forskrivning that holds nothing else, so any
				// Legemiddelblanding stored before is dropped when the bytes are replaced.
				Forskrivning.V2013_10_08.Forskrivning temp = new Forskrivning.V2013_10_08.Forskrivning 
				{
					LegemiddelMerkevare = value
				};

				// Serializes the wrapper with its XML declaration and stores the UTF-8 bytes,
				// which the ForskrivningB64 setter base64-encodes. Only the child was validated
				// above; the whole Forskrivning is validated on the next read through
				// GetForskrivning.
				this.ForskrivningB64 = Encoding.UTF8.GetBytes(temp.Untyped.ToStringWithDeclaration());
			}
		}

		/// <summary>
		/// Denne egenskapen gjør om B64 til Forskrivning og gjør følgende:
		/// *) Validerer Forskrivningen mot xsd schema,
		/// *) Henter ut LegemiddelBlanding i Forskrivningen, og
		/// *) Parser det om til LegemiddelBlanding.V20131008
		/// </summary>
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelblanding Legemiddelblanding
		{
			get
			{
				// Shares GetForskrivning with LegemiddelMerkevare, so both read the same stored
				// document and each read parses and validates it again.
				return GetForskrivning()?.Legemiddelblanding;
			}

			set
			{
				// The root must be named Legemiddelblanding; passing a LegemiddelMerkevare here
				// throws with its full qualified name in the message.
				ValidateXml(value, "Legemiddelblanding");

				// Builds a fresh Forskrivning holding only the blend, so the whole stored
				// prescription is replaced, including any LegemiddelMerkevare.
				Forskrivning.V2013_10_08.Forskrivning temp = new Forskrivning.V2013_10_08.Forskrivning 
				{
					Legemiddelblanding = value
				};

				// Same encoding path as the LegemiddelMerkevare setter: declaration included,
				// UTF-8 bytes, then base64 in the element.
				this.ForskrivningB64 = Encoding.UTF8.GetBytes(temp.Untyped.ToStringWithDeclaration());
			}
		}

		/// <summary>
		/// Denne metoden gjør om B64 til Forskrivning og validerer Forskrivningen mot xsd schema.
		/// </summary>
		private Forskrivning.V2013_10_08.Forskrivning GetForskrivning()
		{
			// Decoded bytes of the base64 child; this method parses them anew on each call, and
			// nothing is cached.
			var forskrivningBase64 = this.ForskrivningB64;
			// A missing child or an empty value means no prescription, so both extension getters
			// return null instead of throwing.
			if (forskrivningBase64 == null || forskrivningBase64.Length == 0 )
				return null;

			// Treats the bytes as UTF-8 XML text; bytes that are not well-formed XML make
			// XElement.Parse throw an XmlException, which reaches the caller of the property
			// getter.
			var xelement = XElement.Parse(Encoding.UTF8.GetString(forskrivningBase64));
			// Hands the parsed root to the root converter and casts the typed result to the
			// V2013_10_08 Forskrivning class.
			var result = (Forskrivning.V2013_10_08.Forskrivning)documentConverter.ConvertDocument(xelement);
			if (result != null)
			{
				// Validates the whole document before returning it: the root must be named
				// Forskrivning and pass XSD validation, otherwise an Exception is thrown rather
				// than partial data being returned.
				ValidateXml(result, "Forskrivning");
				return result;
			}
			else
				return null;
		}

		/// <summary>
		/// Denne metoden sjekker om xml man forsøker å laste inn faktisk er valid.
		/// Metoden sjekker først om navnet på rotelementet i xmlen er lik elementName, og validerer deretter mot xsd.
		/// </summary>
		/// <param name="forskrivning">Xml i typed-utgaven</param>
		/// <param name="elementName">navnet på det elementet man forventer å se i B64-en</param>
		private static void ValidateXml(XTypedElement forskrivning, string elementName)
		{
			// Compares only the local name, so an element with the expected name in another
			// namespace passes this step and is left to the XSD check.
			var localName = forskrivning.Untyped.Name.LocalName;
			// Example: the LegemiddelMerkevare setter given a Legemiddelblanding sees localName
			// Legemiddelblanding, which differs from the expected LegemiddelMerkevare, so it
			// throws here and no XSD validation runs.
			if (localName != elementName)
				throw new Exception($"Invalid ForskrivningB64 element. It should be a {elementName} message but is {forskrivning.Untyped.Name}");

			// Validates a copy of the element placed in a new XDocument, made through the XElement
			// copy constructor, so the typed element's own tree is not attached to that document.
			// IsValid returns a pair: Item1 is the outcome and Item2 the message.
			var result = new FM.Common.Framework.XDocumentValidator().IsValid(new XDocument(new XElement(forskrivning.Untyped)));
			// On failure the validator's message is carried into the exception text.
			if (!result.Item1) // validering av xelementet mot xsd feilet
				throw new Exception("ForskrivningB64 is not valid: " + result.Item2);
		}

		#endregion
    }
	
    /// <summary>
    /// Klassen for elementet Soknad3.
    /// </summary>
    public class Soknad3 : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached list wrapper over the OmsoktLegemiddel children, created on the first read or
        /// non-null write of the property.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<OmsoktLegemiddel> OmsoktLegemiddelField;
        
        /// <summary>
        /// Cached list wrapper over the TidligereBehandling children, handled the same way as the
        /// OmsoktLegemiddel wrapper.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<TidligereBehandling> TidligereBehandlingField;
        
        /// <summary>
        /// Name-to-type map for the five children, shared by every Soknad3 and filled once by the
        /// static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        
        /// <summary>
        /// Kast et XElement om til <see cref="Soknad3"/>
        /// </summary>
        /// <param name="xe">element</param>
        public static explicit operator Soknad3(System.Xml.Linq.XElement   xe) {
            // Same binding as the TidligereBehandling cast, through the MsgHead type manager.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Soknad3>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static Soknad3() {
            // Only the dictionary is built here; no sequence model is stored, and GetContentModel
            // returns the default model.
            BuildElementDictionary();
        }
        
        /// <summary>
        /// ctor.
        /// </summary>
        public Soknad3() {
        }
        
        #region Public properties
        /// <summary>
        ///  Omsøkte legemidler.
        /// </summary>
        public System.Collections.Generic.IList<OmsoktLegemiddel> OmsoktLegemiddel {
            get {
                // Creates the wrapper lazily, so reading the property on an element with no such
                // children gives an empty list rather than null.
                if ((this.OmsoktLegemiddelField == null)) {
                    this.OmsoktLegemiddelField = new XTypedList<OmsoktLegemiddel>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("OmsoktLegemiddel", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
                }
                return this.OmsoktLegemiddelField;
            }
            set {
                // A null value only drops the cached wrapper; the next read builds a new wrapper
                // for the OmsoktLegemiddel name under this element.
                if ((value == null)) {
                    this.OmsoktLegemiddelField = null;
                    return;
                }
                if ((this.OmsoktLegemiddelField == null)) {
                    // With no wrapper yet, Initialize builds one for this element from the given
                    // items.
                    this.OmsoktLegemiddelField = XTypedList<OmsoktLegemiddel>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("OmsoktLegemiddel", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
                }
                else {
                    // With a wrapper already cached, the items go to SetList on that wrapper and
                    // the cached object is kept.
                    FmTypedServices.SetList(this.OmsoktLegemiddelField, value);
                }
            }
        }
        
        /// <summary>
        /// Angir at det ikke foreligger tidligere behandling.
        /// </summary>
        public FM.Common.DataModel.Stds.CV IngenTidlBehandling {
            get {
                // Read as CV, the type registered for IngenTidlBehandling. Nothing here ties it to
                // the TidligereBehandling list, so both can be set on one element.
                return ((FM.Common.DataModel.Stds.CV)(this.GetElement(XName.Get("IngenTidlBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))));
            }
            set {
                this.SetElement(XName.Get("IngenTidlBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
            }
        }

		/// <summary>
		/// Informasjon om tidligere behandling.
		/// </summary>
        public System.Collections.Generic.IList<TidligereBehandling> TidligereBehandling {
            get {
                // Lazy creation as for OmsoktLegemiddel, so the getter does not return null.
                if ((this.TidligereBehandlingField == null)) {
                    this.TidligereBehandlingField = new XTypedList<TidligereBehandling>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("TidligereBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
                }
                return this.TidligereBehandlingField;
            }
            set {
                // Null drops only the cached wrapper, as in the OmsoktLegemiddel setter.
                if ((value == null)) {
                    this.TidligereBehandlingField = null;
                    return;
                }
                if ((this.TidligereBehandlingField == null)) {
                    // First non-null assignment builds the wrapper from the given
                    // TidligereBehandling items.
                    this.TidligereBehandlingField = XTypedList<TidligereBehandling>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("TidligereBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
                }
                else {
                    // Later assignments keep the cached wrapper and pass the items to SetList.
                    FmTypedServices.SetList(this.TidligereBehandlingField, value);
                }
            }
        }
        
        /// <summary>
        /// Informasjon om alvorlig sykdom.
        /// </summary>
        public FM.Common.DataModel.Stds.CV AlvorligSykdom {
            get {
                // Read as CV, matching the dictionary entry for AlvorligSykdom.
                return ((FM.Common.DataModel.Stds.CV)(this.GetElement(XName.Get("AlvorligSykdom", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))));
            }
            set {
                this.SetElement(XName.Get("AlvorligSykdom", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
            }
        }
        
        /// <summary>
        /// Prioriteringskriterier for søknaden.
        /// </summary>
        public string Prioriteringskriterier {
            get {
                // Read through the built-in xs:string datatype, matching typeof(string) in the
                // dictionary.
                return FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("Prioriteringskriterier", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Written with the same xs:string datatype as the getter reads.
                this.SetElement(XName.Get("Prioriteringskriterier", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        #endregion

        /// <summary>
        /// Dictionary over elementer som finnes i dette elementet. 
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                // Shared static dictionary; changing it affects every Soknad3.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                // Qualified name of this element in the M2 2017-12-01 namespace.
                return XName.Get("Soknad3", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Lagrer informasjon i denne klassen til fil.
        /// </summary>
        /// <param name="xmlFile">path til fil hvor informasjon skal lagres</param>
        public void Save(string xmlFile) {
            // Writes the untyped tree; nested TidligereBehandling items keep their prescriptions
            // base64-encoded.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Lagrer informasjon i denne klassen til textwriter
        /// </summary>
        /// <param name="tw">textwriter</param>
        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Lagrer informasjon i denne klassen til xmlDocument
        /// </summary>
        /// <param name="xmlWriter">xmlWriter</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// lager denne klassen fra en xmlfile
        /// </summary>
        public static Soknad3 Load(string xmlFile) {
            // Types the root as Soknad3; child lists are wrapped only when their properties are
            // first read.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Soknad3>(xmlFile);
        }
        
        /// <summary>
        /// lager denne klassen fra en TextReader
        /// </summary>
        public static Soknad3 Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Soknad3>(xmlFile);
        }
        
        /// <summary>
        /// lager denne klassen av en XML-streng
        /// </summary>
        public static Soknad3 Parse(string xml) {
            // Parses a whole XML string into a Soknad3.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Soknad3>(xml);
        }

		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns>clone</returns>
		public override Xml.Schema.Linq.XTypedElement Clone() {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Soknad3>(this);
		}
        
        /// <summary>
        /// Registers the five child names; Add throws on a repeated name, so each name may appear
        /// only once.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("OmsoktLegemiddel", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(OmsoktLegemiddel));
            localElementDictionary.Add(XName.Get("IngenTidlBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("TidligereBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(TidligereBehandling));
            localElementDictionary.Add(XName.Get("AlvorligSykdom", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Prioriteringskriterier", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(string));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // No sequence model is given here, unlike TidligereBehandling, which returns its own.
            return ContentModelEntity.Default;
        }
    }
	
    
    /// <summary>
    /// Klassen for elementet Yrkesskade.
    /// </summary>
    public class Yrkesskade : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached wrapper for the OmsoktLegemiddel children, created lazily as in Soknad3.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<OmsoktLegemiddel> OmsoktLegemiddelField;
        
        /// <summary>
        /// Cached wrapper for the TidligereBehandling children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<TidligereBehandling> TidligereBehandlingField;
        
        /// <summary>
        /// Name-to-type map for this element's five children, filled once by the static
        /// constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        
        /// <summary>
        /// Kast et XElement om til <see cref="Yrkesskade"/>
        /// </summary>
        /// <param name="xe">element</param>
        public static explicit operator Yrkesskade(System.Xml.Linq.XElement   xe) {
            // Binds xe to a new Yrkesskade through the MsgHead type manager.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Yrkesskade>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static Yrkesskade() {
            // Builds only the dictionary; GetContentModel returns the default model.
            BuildElementDictionary();
        }
        
        /// <summary>
        /// ctor.
        /// </summary>
        public Yrkesskade() {
        }
        
        #region Public properties
        /// <summary>
        ///  Omsøkte legemidler.
        /// </summary>
        public System.Collections.Generic.IList<OmsoktLegemiddel> OmsoktLegemiddel {
            get {
                // Lazy creation, so reading gives an empty list rather than null.
                if ((this.OmsoktLegemiddelField == null)) {
                    this.OmsoktLegemiddelField = new XTypedList<OmsoktLegemiddel>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("OmsoktLegemiddel", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
                }
                return this.OmsoktLegemiddelField;
            }
            set {
                // Null drops only the cached wrapper; a later read creates a new one.
                if ((value == null)) {
                    this.OmsoktLegemiddelField = null;
                    return;
                }
                if ((this.OmsoktLegemiddelField == null)) {
                    this.OmsoktLegemiddelField = XTypedList<OmsoktLegemiddel>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("OmsoktLegemiddel", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
                }
                else {
                    // An existing wrapper is kept and its items are set through SetList.
                    FmTypedServices.SetList(this.OmsoktLegemiddelField, value);
                }
            }
        }
        
        /// <summary>
        /// Angir at det ikke foreligger tidligere behandling.
        /// </summary>
        public FM.Common.DataModel.Stds.CV IngenTidlBehandling {
            get {
                // Read as CV, matching the dictionary entry for IngenTidlBehandling.
                return ((FM.Common.DataModel.Stds.CV)(this.GetElement(XName.Get("IngenTidlBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))));
            }
            set {
                this.SetElement(XName.Get("IngenTidlBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
            }
        }
        
        /// <summary>
        /// Informasjon om tidligere behandling.
        /// </summary>
        public System.Collections.Generic.IList<TidligereBehandling> TidligereBehandling {
            get {
                if ((this.TidligereBehandlingField == null)) {
                    // Lazy wrapper over the TidligereBehandling children; each item decodes its
                    // own prescription on demand.
                    this.TidligereBehandlingField = new XTypedList<TidligereBehandling>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("TidligereBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
                }
                return this.TidligereBehandlingField;
            }
            set {
                if ((value == null)) {
                    // Null drops only the cached wrapper, as for OmsoktLegemiddel.
                    this.TidligereBehandlingField = null;
                    return;
                }
                if ((this.TidligereBehandlingField == null)) {
                    this.TidligereBehandlingField = XTypedList<TidligereBehandling>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("TidligereBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
                }
                else {
                    FmTypedServices.SetList(this.TidligereBehandlingField, value);
                }
            }
        }
        
        /// <summary>
        /// Vedtak.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Vedtak {
            get {
                // Vedtak is read as CS, not CV; the cast type must match its entry in
                // BuildElementDictionary.
                return ((FM.Common.DataModel.Stds.CS)(this.GetElement(XName.Get("Vedtak", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))));
            }
            set {
                this.SetElement(XName.Get("Vedtak", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
            }
        }
        
        /// <summary>
        ///  Årsak.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Arsak {
            get {
                // Arsak is also read as CS, matching its dictionary entry.
                return ((FM.Common.DataModel.Stds.CS)(this.GetElement(XName.Get("Arsak", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))));
            }
            set {
                this.SetElement(XName.Get("Arsak", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
            }
        }
        #endregion

        /// <summary>
        /// Dictionary over elementer som finnes i dette elementet. 
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                // Shared static dictionary; changing it affects every Yrkesskade.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                // Qualified name of this element in the M2 2017-12-01 namespace.
                return XName.Get("Yrkesskade", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Lagrer informasjon i denne klassen til fil.
        /// </summary>
        /// <param name="xmlFile">path til fil hvor informasjon skal lagres</param>
        public void Save(string xmlFile) {
            // Writes the untyped tree to the file path.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Lagrer informasjon i denne klassen til textwriter
        /// </summary>
        /// <param name="tw">textwriter</param>
        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Lagrer informasjon i denne klassen til xmlDocument
        /// </summary>
        /// <param name="xmlWriter">xmlWriter</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// lager denne klassen fra en xmlfile
        /// </summary>
        public static Yrkesskade Load(string xmlFile) {
            // Types the root as Yrkesskade without decoding nested prescriptions.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Yrkesskade>(xmlFile);
        }
        
        /// <summary>
        /// lager denne klassen fra en TextReader
        /// </summary>
        public static Yrkesskade Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Yrkesskade>(xmlFile);
        }
        
        /// <summary>
        /// lager denne klassen av en XML-streng
        /// </summary>
        public static Yrkesskade Parse(string xml) {
            // Parses a whole XML string into a Yrkesskade.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Yrkesskade>(xml);
        }

		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns>clone</returns>
		public override Xml.Schema.Linq.XTypedElement Clone() {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Yrkesskade>(this);
		}
        
        /// <summary>
        /// Registers the same first three children as Soknad3, then Vedtak and Arsak as CS.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("OmsoktLegemiddel", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(OmsoktLegemiddel));
            localElementDictionary.Add(XName.Get("IngenTidlBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("TidligereBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(TidligereBehandling));
            localElementDictionary.Add(XName.Get("Vedtak", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Arsak", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.Stds.CS));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // Default model, as in Soknad3.
            return ContentModelEntity.Default;
        }
    }
}
