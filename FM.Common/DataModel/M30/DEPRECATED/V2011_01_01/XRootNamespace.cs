using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.IO;
using System.Diagnostics;
using Xml.Schema.Linq;
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01
{
    using VALMEBEX = global::FM;
	/// <summary>
	/// Wraps a catalogue document whose root can be any one of the record kinds listed below;
	/// exactly one typed root is held, and every property other than the matching one returns null.
	/// </summary>
	public class XRootNamespace
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XDocument doc;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedElement rootObject;

		public FEST FEST
		{
			get
			{
				// The as cast returns null rather than throwing when the root is some other record
				// kind, so callers test each property for null to find the actual root.
				return this.rootObject as FEST;
			}
		}

		public KatLegemiddelMerkevare KatLegemiddelMerkevare
		{
			get
			{
				return this.rootObject as KatLegemiddelMerkevare;
			}
		}

		public KatHandelsvare KatHandelsvare
		{
			get
			{
				return this.rootObject as KatHandelsvare;
			}
		}

		public KatVirkestoff KatVirkestoff
		{
			get
			{
				return this.rootObject as KatVirkestoff;
			}
		}

		public KatLegemiddelVirkestoff KatLegemiddelVirkestoff
		{
			get
			{
				return this.rootObject as KatLegemiddelVirkestoff;
			}
		}

		public KatLegemiddelpakning KatLegemiddelpakning
		{
			get
			{
				return this.rootObject as KatLegemiddelpakning;
			}
		}

		public KatVarselSlv KatVarselSlv
		{
			get
			{
				return this.rootObject as KatVarselSlv;
			}
		}

		public KatRefusjon KatRefusjon
		{
			get
			{
				return this.rootObject as KatRefusjon;
			}
		}

		public KatVilkar KatVilkar
		{
			get
			{
				return this.rootObject as KatVilkar;
			}
		}

		public KatKodeverk KatKodeverk
		{
			get
			{
				return this.rootObject as KatKodeverk;
			}
		}

		public KatByttegruppe KatByttegruppe
		{
			get
			{
				return this.rootObject as KatByttegruppe;
			}
		}

		public KatLegemiddeldose KatLegemiddeldose
		{
			get
			{
				return this.rootObject as KatLegemiddeldose;
			}
		}

		public KatDiagnose KatDiagnose
		{
			get
			{
				return this.rootObject as KatDiagnose;
			}
		}

		public KatInteraksjon KatInteraksjon
		{
			get
			{
				return this.rootObject as KatInteraksjon;
			}
		}

		public Diagnose Diagnose
		{
			get
			{
				return this.rootObject as Diagnose;
			}
		}

		public Behandling Behandling
		{
			get
			{
				return this.rootObject as Behandling;
			}
		}

		public Legemiddelforslag Legemiddelforslag
		{
			get
			{
				return this.rootObject as Legemiddelforslag;
			}
		}

		public Doseringsforslag Doseringsforslag
		{
			get
			{
				return this.rootObject as Doseringsforslag;
			}
		}

		public Doseringsregel Doseringsregel
		{
			get
			{
				return this.rootObject as Doseringsregel;
			}
		}

		public GodkjentNormaldose GodkjentNormaldose
		{
			get
			{
				return this.rootObject as GodkjentNormaldose;
			}
		}

		public GodkjentMaksimaldose GodkjentMaksimaldose
		{
			get
			{
				return this.rootObject as GodkjentMaksimaldose;
			}
		}

		public Refusjonshjemmel Refusjonshjemmel
		{
			get
			{
				return this.rootObject as Refusjonshjemmel;
			}
		}

		public Refusjonsgruppe Refusjonsgruppe
		{
			get
			{
				return this.rootObject as Refusjonsgruppe;
			}
		}

		public Refusjonskode Refusjonskode
		{
			get
			{
				return this.rootObject as Refusjonskode;
			}
		}

		public Vilkar Vilkar
		{
			get
			{
				return this.rootObject as Vilkar;
			}
		}

		public StrukturertVilkar StrukturertVilkar
		{
			get
			{
				return this.rootObject as StrukturertVilkar;
			}
		}

		public Info Info
		{
			get
			{
				return this.rootObject as Info;
			}
		}

		public Element Element
		{
			get
			{
				return this.rootObject as Element;
			}
		}

		public Term Term
		{
			get
			{
				return this.rootObject as Term;
			}
		}

		public VarselSlv VarselSlv
		{
			get
			{
				return this.rootObject as VarselSlv;
			}
		}

		public Byttegruppe Byttegruppe
		{
			get
			{
				return this.rootObject as Byttegruppe;
			}
		}

		public Interaksjon Interaksjon
		{
			get
			{
				return this.rootObject as Interaksjon;
			}
		}

		public InteraksjonIkkeVurdert InteraksjonIkkeVurdert
		{
			get
			{
				return this.rootObject as InteraksjonIkkeVurdert;
			}
		}

		public Substansgruppe Substansgruppe
		{
			get
			{
				return this.rootObject as Substansgruppe;
			}
		}

		/// <summary>
		/// Used only by Load and Parse, which fill doc and rootObject themselves after reading the
		/// input.
		/// </summary>
		private XRootNamespace()
		{
		}

		public XRootNamespace(FEST root)
		{
			// The document is built around root.Untyped, and rootObject keeps the same typed
			// wrapper, so changes made through the typed object show up in XDocument and in Save.
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(KatLegemiddelMerkevare root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(KatHandelsvare root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(KatVirkestoff root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(KatLegemiddelVirkestoff root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(KatLegemiddelpakning root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(KatVarselSlv root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(KatRefusjon root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(KatVilkar root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(KatKodeverk root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(KatByttegruppe root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(KatLegemiddeldose root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(KatDiagnose root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(KatInteraksjon root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(Diagnose root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(Behandling root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(Legemiddelforslag root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(Doseringsforslag root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(Doseringsregel root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(GodkjentNormaldose root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(GodkjentMaksimaldose root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(Refusjonshjemmel root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(Refusjonsgruppe root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(Refusjonskode root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(Vilkar root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(StrukturertVilkar root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(Info root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(Element root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(Term root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(VarselSlv root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(Byttegruppe root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(Interaksjon root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(InteraksjonIkkeVurdert root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		public XRootNamespace(Substansgruppe root)
		{
			this.doc = new XDocument((object) root.Untyped);
			this.rootObject = (XTypedElement) root;
		}

		/// <summary>
		/// Returns the document held since construction or loading; it is never replaced
		/// afterwards, and Save writes this same document.
		/// </summary>
		public XDocument XDocument
		{
			get
			{
				return this.doc;
			}
		}

		/// <summary>
		/// Loads a strongly Typed instance class using using the specified XML file.
		/// </summary>
		/// <param name="xmlFile">A string containing the file name of the XML file to load.</param>
		public static XRootNamespace Load(string xmlFile)
		{
			XRootNamespace xrootNamespace = new XRootNamespace();
			// Parse or I/O errors from XDocument.Load propagate unchanged; the typed check below
			// runs only after a well-formed document has been read.
			xrootNamespace.doc = XDocument.Load(xmlFile);
			// The root is resolved through the M1 2010-05-01 type manager, so only root element
			// names registered there produce a typed object.
			XTypedElement xtypedElement = XTypedServices.ToXTypedElement((XElement) xrootNamespace.doc.Root, VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
			// A null result means the root element name is not a known record kind; the load fails
			// instead of returning an object whose typed properties are all null.
			if (xtypedElement == null)
				throw new LinqToXsdException("Invalid root element in xml document.");
			xrootNamespace.rootObject = xtypedElement;
			return xrootNamespace;
		}

		/// <summary>
		/// Loads a strongly Typed instance class using using the specified XML file and LoadOptions.
		/// </summary>
		/// <param name="xmlFile">A string containing the file name of the XML file to load.</param>
		/// <param name="options">A LoadOptions that specifies settings on whether to preserve white space,
		/// whether to override base Uris, and line info handling.</param>
		public static XRootNamespace Load(string xmlFile, LoadOptions options)
		{
			XRootNamespace xrootNamespace = new XRootNamespace();
			// LoadOptions affect only how the raw XML is read, such as whitespace and line
			// information; the root type is resolved the same way as without options.
			xrootNamespace.doc = XDocument.Load(xmlFile, options);
			XTypedElement xtypedElement = XTypedServices.ToXTypedElement((XElement) xrootNamespace.doc.Root, VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
			if (xtypedElement == null)
				throw new LinqToXsdException("Invalid root element in xml document.");
			xrootNamespace.rootObject = xtypedElement;
			return xrootNamespace;
		}

		/// <summary>
		/// Loads a strongly Typed instance class using using the specified TextReader.
		/// </summary>
		/// <param name="textReader">The TextReader that will be used to read the XML data.</param>
		public static XRootNamespace Load(TextReader textReader)
		{
			XRootNamespace xrootNamespace = new XRootNamespace();
			xrootNamespace.doc = XDocument.Load(textReader);
			XTypedElement xtypedElement = XTypedServices.ToXTypedElement((XElement) xrootNamespace.doc.Root, VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
			if (xtypedElement == null)
				throw new LinqToXsdException("Invalid root element in xml document.");
			xrootNamespace.rootObject = xtypedElement;
			return xrootNamespace;
		}

		/// <summary>
		/// Loads a strongly Typed instance class using using the specified TextReader and LoadOptions.
		/// </summary>
		/// <param name="textReader">The TextReader that will be used to read the XML data.</param>
		/// <param name="options">A LoadOptions that specifies settings on whether to preserve white space,
		/// whether to override base Uris, and line info handling.</param>
		public static XRootNamespace Load(TextReader textReader, LoadOptions options)
		{
			XRootNamespace xrootNamespace = new XRootNamespace();
			xrootNamespace.doc = XDocument.Load(textReader, options);
			XTypedElement xtypedElement = XTypedServices.ToXTypedElement((XElement) xrootNamespace.doc.Root, VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
			if (xtypedElement == null)
				throw new LinqToXsdException("Invalid root element in xml document.");
			xrootNamespace.rootObject = xtypedElement;
			return xrootNamespace;
		}

		/// <summary>
		/// Loads a strongly Typed instance class using using the specified XmlReader.
		/// </summary>
		/// <param name="xmlReader">The XmlReader that will be used to read the XML data.</param>
		public static XRootNamespace Load(XmlReader xmlReader)
		{
			XRootNamespace xrootNamespace = new XRootNamespace();
			xrootNamespace.doc = XDocument.Load(xmlReader);
			XTypedElement xtypedElement = XTypedServices.ToXTypedElement((XElement) xrootNamespace.doc.Root, VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
			if (xtypedElement == null)
				throw new LinqToXsdException("Invalid root element in xml document.");
			xrootNamespace.rootObject = xtypedElement;
			return xrootNamespace;
		}

		/// <summary>
		/// Loads a strongly Typed instance class using using the specified XML text.
		/// </summary>
		/// <param name="text">A string that contains XML to load.</param>
		public static XRootNamespace Parse(string text)
		{
			XRootNamespace xrootNamespace = new XRootNamespace();
			// The text must contain a complete document with a single root element, because
			// XDocument.Parse rejects fragments before the root check is reached.
			xrootNamespace.doc = XDocument.Parse(text);
			XTypedElement xtypedElement = XTypedServices.ToXTypedElement((XElement) xrootNamespace.doc.Root, VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
			if (xtypedElement == null)
				throw new LinqToXsdException("Invalid root element in xml document.");
			xrootNamespace.rootObject = xtypedElement;
			return xrootNamespace;
		}

		/// <summary>
		/// Loads a strongly Typed instance class using using the specified XML text and LoadOptions.
		/// </summary>
		/// <param name="text">A string that contains XML to load.</param>
		/// <param name="options">A LoadOptions that specifies settings on whether to preserve white space,
		/// whether to override base Uris, and line info handling.</param>
		public static XRootNamespace Parse(string text, LoadOptions options)
		{
			XRootNamespace xrootNamespace = new XRootNamespace();
			xrootNamespace.doc = XDocument.Parse(text, options);
			XTypedElement xtypedElement = XTypedServices.ToXTypedElement((XElement) xrootNamespace.doc.Root, VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
			if (xtypedElement == null)
				throw new LinqToXsdException("Invalid root element in xml document.");
			xrootNamespace.rootObject = xtypedElement;
			return xrootNamespace;
		}

		/// <summary>
		/// Serialize this instance of a class deriving from strongly typed XTypedElement to the specified file.
		/// </summary>
		/// <param name="fileName">The name of the file.</param>
		public virtual void Save(string fileName)
		{
			// Writes the whole wrapped document, including any edits made through the typed root
			// object since loading or construction.
			this.doc.Save(fileName);
		}

		/// <summary>
		/// Serialize this instance of a class deriving from strongly typed XTypedElement using the specified TextWriter.
		/// </summary>
		/// <param name="textWriter">The TextWriter to write the output to.</param>
		public virtual void Save(TextWriter textWriter)
		{
			this.doc.Save(textWriter);
		}

		/// <summary>
		/// Serialize this instance of a class deriving from strongly typed XTypedElement using the specified XmlWriter.
		/// </summary>
		/// <param name="writer">The XmlWriter to write the output to.</param>
		public virtual void Save(XmlWriter writer)
		{
			this.doc.Save(writer);
		}

		/// <summary>
		/// Serialize this instance of a class deriving from strongly typed XTypedElement using the specified TextWriter and formatting options.
		/// </summary>
		/// <param name="textWriter">The TextWriter to write the output to.</param>
		/// <param name="options">A SaveOptions that specifies formatting behavior.</param>
		public virtual void Save(TextWriter textWriter, SaveOptions options)
		{
			// SaveOptions control only formatting, such as whether indentation is applied; the
			// content written is the same as with the other Save overloads.
			this.doc.Save(textWriter, options);
		}

		/// <summary>
		/// Serialize this instance of a class deriving from strongly typed XTypedElement using the specified file name and formatting options.
		/// </summary>
		/// <param name="fileName">The name of the file.</param>
		/// <param name="options">A SaveOptions that specifies formatting behavior.</param>
		public virtual void Save(string fileName, SaveOptions options)
		{
			this.doc.Save(fileName, options);
		}
	}
}
