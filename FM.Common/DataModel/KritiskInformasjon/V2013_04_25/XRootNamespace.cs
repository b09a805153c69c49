using System.Diagnostics;
using System.Xml.Linq;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;


namespace FM.Common.DataModel.KritiskInformasjon.V2013_04_25
{
	/// <summary>
	/// Wraps one XDocument together with the typed object for its root element, so callers can read
	/// the root as KritiskInformasjon, Allergi or Legemiddelreaksjon and save the whole document.
	/// </summary>
	public class XRootNamespace
	{
		#region Construction
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private XDocument doc;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private Xml.Schema.Linq.XTypedElement rootObject;

		/// <summary>
		/// Used only by Load and Parse, which fill doc and rootObject themselves before returning,
		/// so no instance escapes with them unset.
		/// </summary>
		private XRootNamespace()
		{
		}

		/// <summary>Creates a new XML document with the content of the input KritiskInformasjon object.</summary>
		/// <remarks>A new root element is created with the name 'KritiskInformasjon', and AnyElement and AnyAttribute contents
		/// are reset to default.</remarks>
		/// <param name="root">The KritiskInformasjon object that provides the content for this XML document.</param>
		public XRootNamespace(KritiskInformasjon root)
		{
			// The new document holds the root's untyped element, so later changes made through the
			// typed object show up in XDocument and in Save.
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>Creates a new XML document with the content of the input Allergi object.</summary>
		/// <remarks>A new root element is created with the name 'Allergi', and AnyElement and AnyAttribute contents
		/// are reset to default.</remarks>
		/// <param name="root">The Allergi object that provides the content for this XML document.</param>
		public XRootNamespace(Allergi root)
		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>Creates a new XML document with the content of the input Legemiddelreaksjon object.</summary>
		/// <remarks>A new root element is created with the name 'Legemiddelreaksjon', and AnyElement and AnyAttribute contents
		/// are reset to default.</remarks>
		/// <param name="root">The Legemiddelreaksjon object that provides the content for this XML document.</param>
		public XRootNamespace(Legemiddelreaksjon root)
		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		#endregion

		#region Properties
		public XDocument XDocument
		{
			get {return doc;}
		}

		public KritiskInformasjon KritiskInformasjon
		{
			// At most one of the three root properties is non-null; the others return null because
			// the as-cast fails for a different root type.
			get {return rootObject as KritiskInformasjon;}
		}
		public Allergi Allergi
		{
			get {return rootObject as Allergi;}
		}
		public Legemiddelreaksjon Legemiddelreaksjon
		{
			get {return rootObject as Legemiddelreaksjon;}
		}
		#endregion

		#region Load
		public static XRootNamespace Load(string xmlFile)
		{
			XRootNamespace xd = new XRootNamespace();
			xd.doc = XDocument.Load(xmlFile);

			// Maps the root element to its generated typed class; a null result means the root
			// name is not one the type manager knows.
			Xml.Schema.Linq.XTypedElement xo = FmTypedServices.ToXTypedElement(xd.doc.Root, LinqToXsdTypeManager.Instance);
			// Failing here keeps rootObject from staying null, which would make all three root
			// properties return null with no error.
			if (xo == null)
			    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");

			xd.rootObject = xo;
			return xd;
		}
		public static XRootNamespace Load(string xmlFile, LoadOptions options)
		{
			XRootNamespace xd = new XRootNamespace();
			xd.doc = XDocument.Load(xmlFile, options);

			// Same mapping and check as the other Load overloads; only the reading of the document
			// differs.
			Xml.Schema.Linq.XTypedElement xo = FmTypedServices.ToXTypedElement(xd.doc.Root, LinqToXsdTypeManager.Instance);
			if (xo == null)
			    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");

			xd.rootObject = xo;
			return xd;
		}
		public static XRootNamespace Load(TextReader textReader)
		{
			XRootNamespace xd = new XRootNamespace();
			xd.doc = XDocument.Load(textReader);

			Xml.Schema.Linq.XTypedElement xo = FmTypedServices.ToXTypedElement(xd.doc.Root, LinqToXsdTypeManager.Instance);
			if (xo == null)
			    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");

			xd.rootObject = xo;
			return xd;
		}
		public static XRootNamespace Load(TextReader textReader, LoadOptions options)
		{
			XRootNamespace xd = new XRootNamespace();
			xd.doc = XDocument.Load(textReader, options);

			Xml.Schema.Linq.XTypedElement xo = FmTypedServices.ToXTypedElement(xd.doc.Root, LinqToXsdTypeManager.Instance);
			if (xo == null)
			    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");

			xd.rootObject = xo;
			return xd;
		}
		public static XRootNamespace Load(XmlReader xmlReader)
		{
			XRootNamespace xd = new XRootNamespace();
			xd.doc = XDocument.Load(xmlReader);

			Xml.Schema.Linq.XTypedElement xo = FmTypedServices.ToXTypedElement(xd.doc.Root, LinqToXsdTypeManager.Instance);
			if (xo == null)
			    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");

			xd.rootObject = xo;
			return xd;
		}
		#endregion

		#region Parse
		public static XRootNamespace Parse(string text)
		{
			XRootNamespace xd = new XRootNamespace();
			// Malformed XML throws from XDocument.Parse before any typed mapping is tried.
			xd.doc = XDocument.Parse(text);

			Xml.Schema.Linq.XTypedElement xo = FmTypedServices.ToXTypedElement(xd.doc.Root, LinqToXsdTypeManager.Instance);
			if (xo == null)
			    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");

			xd.rootObject = xo;
			return xd;
		}
		public static XRootNamespace Parse(string text, LoadOptions options)
		{
			XRootNamespace xd = new XRootNamespace();
			xd.doc = XDocument.Parse(text, options);

			Xml.Schema.Linq.XTypedElement xo = FmTypedServices.ToXTypedElement(xd.doc.Root, LinqToXsdTypeManager.Instance);
			if (xo == null)
			    throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");

			xd.rootObject = xo;
			return xd;
		}
		#endregion

		#region Save
		/// <summary>
		/// Saves the document, so content added outside the root element, such as a declaration, is
		/// kept as loaded.
		/// </summary>
		public virtual void Save(string fileName)
		{
			doc.Save(fileName);
		}

		public virtual void Save(TextWriter textWriter)
		{
			doc.Save(textWriter);
		}

		public virtual void Save(XmlWriter writer)
		{
			doc.Save(writer);
		}

		public virtual void Save(TextWriter textWriter, SaveOptions options)
		{
			doc.Save(textWriter, options);
		}

		public virtual void Save(string fileName, SaveOptions options)
		{
			doc.Save(fileName, options);
		}
		#endregion
	}
}
