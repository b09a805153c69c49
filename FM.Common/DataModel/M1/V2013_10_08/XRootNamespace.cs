using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System;
using System.Diagnostics;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
namespace FM.Common.DataModel.M1.V2013_10_08
{
	/// <summary>
	/// Provides access to all global elements defined in namespace: "http://www.kith.no/xmlstds/eresept/m1/2013-10-08".
	/// </summary>
	/// <remarks>
	/// Well-defined global elements are: 
	/// <see cref="Resept"/> of type <see cref="Resept"/>,
	/// <see cref="Instituert"/> of type <see cref="Instituert"/>,
	/// <see cref="Utlending"/> of type <see cref="Utlending"/>,
	/// <see cref="EkspAnm"/> of type <see cref="EkspAnm"/>,
	/// <see cref="ReseptDokLegemiddel"/> of type <see cref="ReseptDokLegemiddel"/>,
	/// <see cref="LegemiddelUtenMt"/> of type <see cref="LegemiddelUtenMt"/>,
	/// <see cref="ReseptDokHandelsvare"/> of type <see cref="ReseptDokHandelsvare"/>,
	/// <see cref="Organisasjon"/> of type <see cref="Organisasjon"/>,
	/// <see cref="Helseperson"/> of type <see cref="FM.Common.DataModel.M1.V2013_10_08.Helseperson"/>,
	/// <see cref="EEA"/> of type <see cref="EEA"/>
	/// </remarks>
	public class XRootNamespace
	{
		#region Global elements
	
		/// <summary>
		/// The document and the typed root refer to the same root element, so edits through either
		/// one show up in the other and in what gets saved.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XDocument doc;
		
		/// <summary>
		/// Holds exactly one global element. Each typed property below casts it with "as", so every
		/// property except the one matching the actual root returns null.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedElement rootObject;
		
		/// <summary>
		/// Global element: Resept of type Resept.
		/// </summary>
		public	Resept Resept
		{
			// Returns null unless the loaded or given root is a Resept. Callers test for null to
			// learn which message kind they hold.
			get	{ return rootObject as Resept; }
		}

		/// <summary>
		/// Global element: Instituert of type Instituert.
		/// </summary>
		public	Instituert Instituert
		{
			get	{ return rootObject as Instituert; }
		}

		/// <summary>
		/// Global element: Utlending of type Utlending.
		/// </summary>
		public	Utlending Utlending
		{
			get	{ return rootObject as Utlending; }
		}

		/// <summary>
		/// Global element: EkspAnm of type EkspAnm.
		/// </summary>
		public	EkspAnm EkspAnm
		{
			get	{ return rootObject as EkspAnm; }
		}

		/// <summary>
		/// Global element: ReseptDokLegemiddel of type ReseptDokLegemiddel.
		/// </summary>
		public	ReseptDokLegemiddel ReseptDokLegemiddel
		{
			get	{ return rootObject as ReseptDokLegemiddel; }
		}

		/// <summary>
		/// Global element: LegemiddelUtenMt of type LegemiddelUtenMt.
		/// </summary>
		public	LegemiddelUtenMt LegemiddelUtenMt
		{
			get	{ return rootObject as LegemiddelUtenMt; }
		}

		/// <summary>
		/// Global element: ReseptDokHandelsvare of type ReseptDokHandelsvare.
		/// </summary>
		public	ReseptDokHandelsvare ReseptDokHandelsvare
		{
			get	{ return rootObject as ReseptDokHandelsvare; }
		}

		/// <summary>
		/// Global element: Organisasjon of type Organisasjon.
		/// </summary>
		public	Organisasjon Organisasjon
		{
			get	{ return rootObject as Organisasjon; }
		}

		/// <summary>
		/// Global element: Helseperson of type FM.Common.DataModel.M1.V2013_10_08.Helseperson.
		/// </summary>
		public	FM.Common.DataModel.M1.V2013_10_08.Helseperson Helseperson
		{
			get	{ return rootObject as FM.Common.DataModel.M1.V2013_10_08.Helseperson; }
		}

		/// <summary>
		/// Global element: EEA of type EEA.
		/// </summary>
		public	EEA EEA
		{
			get	{ return rootObject as EEA; }
		}

		#endregion

		#region XDocument, constructors, factories and savers
	
		/// <summary>
		/// Provides access to underlying XML as <see cref="XDocument"/>.
		/// </summary>
		public XDocument XDocument 
		{ 
			get { return doc; } 
		}
		
		/// <summary>
		/// Initializes an instance of <see cref="XRootNamespace"/>.
		/// </summary>
		private XRootNamespace() 
		{ 
		}
		
		/// <summary>
		/// Initializes an instance of <see cref="XRootNamespace"/>.
		/// </summary>
		public XRootNamespace(Resept root)
		{
			// Puts the typed root's underlying element into a new document. If that element
			// already belongs to another tree, XDocument copies it, and the typed object would no
			// longer be the document's root. A null root throws here.
			this.doc = new XDocument(root.Untyped);
			this.rootObject = root;
		}

		/// <summary>
		/// Initializes an instance of <see cref="XRootNamespace"/>.
		/// </summary>
		public XRootNamespace(Instituert root)
		{
			this.doc = new XDocument(root.Untyped);
			this.rootObject = root;
		}

		/// <summary>
		/// Initializes an instance of <see cref="XRootNamespace"/>.
		/// </summary>
		public XRootNamespace(Utlending root)
		{
			this.doc = new XDocument(root.Untyped);
			this.rootObject = root;
		}

		/// <summary>
		/// Initializes an instance of <see cref="XRootNamespace"/>.
		/// </summary>
		public XRootNamespace(EkspAnm root)
		{
			this.doc = new XDocument(root.Untyped);
			this.rootObject = root;
		}

		/// <summary>
		/// Initializes an instance of <see cref="XRootNamespace"/>.
		/// </summary>
		public XRootNamespace(ReseptDokLegemiddel root)
		{
			this.doc = new XDocument(root.Untyped);
			this.rootObject = root;
		}

		/// <summary>
		/// Initializes an instance of <see cref="XRootNamespace"/>.
		/// </summary>
		public XRootNamespace(LegemiddelUtenMt root)
		{
			this.doc = new XDocument(root.Untyped);
			this.rootObject = root;
		}

		/// <summary>
		/// Initializes an instance of <see cref="XRootNamespace"/>.
		/// </summary>
		public XRootNamespace(ReseptDokHandelsvare root)
		{
			this.doc = new XDocument(root.Untyped);
			this.rootObject = root;
		}

		/// <summary>
		/// Initializes an instance of <see cref="XRootNamespace"/>.
		/// </summary>
		public XRootNamespace(Organisasjon root)
		{
			this.doc = new XDocument(root.Untyped);
			this.rootObject = root;
		}

		/// <summary>
		/// Initializes an instance of <see cref="XRootNamespace"/>.
		/// </summary>
		public XRootNamespace(FM.Common.DataModel.M1.V2013_10_08.Helseperson root)
		{
			this.doc = new XDocument(root.Untyped);
			this.rootObject = root;
		}

		/// <summary>
		/// Initializes an instance of <see cref="XRootNamespace"/>.
		/// </summary>
		public XRootNamespace(EEA root)
		{
			this.doc = new XDocument(root.Untyped);
			this.rootObject = root;
		}

		/// <summary>
		/// Loads an instance of <see cref="XRootNamespace"/> from specified XML file.
		/// </summary>
		/// <param name="xmlFile">	A URI string referencing the file to load into a new <see cref="XDocument" />.</param>
		public static XRootNamespace	Load(string xmlFile)
		{
			// The document is parsed first and then its root is mapped to a typed element. Any
			// parse error from XDocument.Load comes out before any typing is tried.
			XRootNamespace rt = new XRootNamespace();
			rt.doc			= XDocument.Load(xmlFile);
			// Returns null when the root's name is not a global element known to the type manager,
			// for example an element from another namespace.
			XTypedElement tmp = FmTypedServices.ToXTypedElement(rt.doc.Root, LinqToXsdTypeManager.Instance);
			// Reject an unknown root at once instead of returning an object whose every typed
			// property would be null.
			if (tmp == null) throw new LinqToXsdException("Invalid root element in xml document.");
			rt.rootObject	= tmp;
			return rt;
		}
		
		/// <summary>
		/// Loads an instance of <see cref="XRootNamespace"/> from specified XML file, using the specified load options.
		/// </summary>
		/// <param name="xmlFile">	A URI string referencing the file to load into a new <see cref="XDocument" />.</param>
		/// <param name="options">	A set of <see cref="LoadOptions" />.</param>
		public static XRootNamespace Load(string xmlFile, LoadOptions options)
		{
			// Same steps as Load(string). The options only affect how XDocument reads the file,
			// such as keeping whitespace or line info.
			XRootNamespace rt = new XRootNamespace();
			rt.doc			= XDocument.Load(xmlFile, options);
			XTypedElement tmp = FmTypedServices.ToXTypedElement(rt.doc.Root, LinqToXsdTypeManager.Instance);
			if (tmp == null) throw new LinqToXsdException("Invalid root element in xml document.");
			rt.rootObject	= tmp;
			return rt;
		}
		
		/// <summary>
		/// Loads an instance of <see cref="XRootNamespace"/> from specified <see cref="TextReader" />.
		/// </summary>
		/// <param name="textReader"> <see cref="TextReader" /> that will be read for the content of the <see cref="XDocument" />.</param>
		public static XRootNamespace Load(System.IO.TextReader textReader)
		{
			XRootNamespace rt = new XRootNamespace();
			rt.doc			= XDocument.Load(textReader);
			XTypedElement tmp = FmTypedServices.ToXTypedElement(rt.doc.Root, LinqToXsdTypeManager.Instance);
			if (tmp == null) throw new LinqToXsdException("Invalid root element in xml document.");
			rt.rootObject	= tmp;
			return rt;
		}
		
		/// <summary>
		/// Loads an instance of <see cref="XRootNamespace"/> from specified <see cref="TextReader" />, using the specified load options.
		/// </summary>
		/// <param name="textReader"> <see cref="TextReader" /> that will be read for the content of the <see cref="XDocument" />.</param>
		/// <param name="options">	A set of <see cref="LoadOptions" />.</param>
		public static XRootNamespace Load(System.IO.TextReader textReader, LoadOptions options)
		{
			XRootNamespace rt = new XRootNamespace();
			rt.doc			= XDocument.Load(textReader, options);
			XTypedElement tmp = FmTypedServices.ToXTypedElement(rt.doc.Root, LinqToXsdTypeManager.Instance);
			if (tmp == null) throw new LinqToXsdException("Invalid root element in xml document.");
			rt.rootObject	= tmp;
			return rt;
		}
		
		/// <summary>
		/// Loads an instance of <see cref="XRootNamespace"/> from specified <see cref="XmlReader" />.
		/// </summary>
		/// <param name="xmlReader">	<see cref="XmlReader" /> that will be read for the content of the <see cref="XDocument" />.</param>
		public static XRootNamespace Load(System.Xml.XmlReader xmlReader)
		{
			XRootNamespace rt = new XRootNamespace();
			rt.doc			= XDocument.Load(xmlReader);
			XTypedElement tmp = FmTypedServices.ToXTypedElement(rt.doc.Root, LinqToXsdTypeManager.Instance);
			if (tmp == null) throw new LinqToXsdException("Invalid root element in xml document.");
			rt.rootObject	= tmp;
			return rt;
		}
		
		/// <summary>
		/// Loads an instance of <see cref="XRootNamespace"/> from a string that contains XML.
		/// </summary>
		/// <param name="text">	String that contains XML that will be used to initialize the <see cref="XDocument" />.</param>
		public static XRootNamespace Parse(string text)
		{
			// Parse follows the same rule as Load: the text must form a document whose root is one
			// of the known global elements, or a LinqToXsdException is thrown.
			XRootNamespace rt = new XRootNamespace();
			rt.doc			= XDocument.Parse(text);
			XTypedElement tmp = FmTypedServices.ToXTypedElement(rt.doc.Root, LinqToXsdTypeManager.Instance);
			if (tmp == null) throw new LinqToXsdException("Invalid root element in xml document.");
			rt.rootObject	= tmp;
			return rt;
		}
		
		/// <summary>
		/// Loads an instance of <see cref="XRootNamespace"/> from a string that contains XML, using the specified <see cref="LoadOptions" />.
		/// </summary>
		/// <param name="text">	String that contains XML that will be used to initialize the <see cref="XDocument" />.</param>
		/// <param name="options">	A set of <see cref="LoadOptions" />.</param>
		public static XRootNamespace Parse(string text, LoadOptions options)
		{
			XRootNamespace rt = new XRootNamespace();
			rt.doc			= XDocument.Parse(text, options);
			XTypedElement tmp = FmTypedServices.ToXTypedElement(rt.doc.Root, LinqToXsdTypeManager.Instance);
			if (tmp == null) throw new LinqToXsdException("Invalid root element in xml document.");
			rt.rootObject	= tmp;
			return rt;
		}
		
		/// <summary>
		/// Serializes an instance of <see cref="XRootNamespace"/> its underlying <see cref="XDocument" /> to the specified file.
		/// </summary>
		/// <param name="fileName">	A string that contains the name of the file that will contain XDocument.</param>
		public virtual void Save(string fileName) 
		{ 
			// Saves the whole document, including any declaration it holds, unlike the
			// element-level Save on EEA.
			doc.Save(fileName); 
		}
		
		/// <summary>
		/// Serializes an instance of <see cref="XRootNamespace"/> its underlying <see cref="XDocument" /> to the specified <see cref="TextWriter" />.
		/// </summary>
		/// <param name="textWriter">	The <see cref="TextWriter" /> to which you want to serialize the <see cref="XDocument" />.</param>
		public virtual void Save(System.IO.TextWriter textWriter) 
		{ 
			doc.Save(textWriter); 
		}
		
		/// <summary>
		/// Serializes an instance of <see cref="XRootNamespace"/> its underlying <see cref="XDocument" /> to the specified <see cref="XmlWriter" />.
		/// </summary>
		/// <param name="writer">	The <see cref="XmlWriter" /> to which you want to serialize the <see cref="XDocument" />.</param>
		public virtual void Save(System.Xml.XmlWriter writer) 
		{ 
			doc.Save(writer); 
		}
		
		/// <summary>
		/// Serializes an instance of <see cref="XRootNamespace"/> its underlying <see cref="XDocument" /> to the specified <see cref="TextWriter" />, with the specified SaveOptions.
		/// </summary>
		/// <param name="textWriter">	The <see cref="TextWriter" /> to which you want to serialize the <see cref="XDocument" />.</param>
		/// <param name="options">	A combination of <see cref="SaveOptions" />.</param>
		public virtual void Save(System.IO.TextWriter textWriter, SaveOptions options) 
		{ 
			// SaveOptions controls formatting only, for example turning off indentation. It does
			// not change content.
			doc.Save(textWriter, options); 
		}
		
		/// <summary>
		/// Serializes an instance of <see cref="XRootNamespace"/> its underlying <see cref="XDocument" /> to the specified file.
		/// </summary>
		/// <param name="fileName">	A string that contains the name of the file that will contain XDocument.</param>
		/// <param name="options">	A combination of <see cref="SaveOptions" />.</param>
		public virtual void Save(string fileName, SaveOptions options) 
		{ 
			doc.Save(fileName, options); 
		}
		#endregion
	}
}
