namespace FM.Common.DataModel.M911.V2013_10_08
{
	using System.Xml.Schema;
	using System.Xml;
	using System.Xml.Linq;
	using System.IO;
	using System.Diagnostics;
	using Xml.Schema.Linq;

	/// <summary>
	/// This class wraps a whole XDocument together with its typed root. The M911 property returns
	/// null when the root is some other type known to the type manager.
	/// </summary>
	public class XRootNamespace
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XDocument doc;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedElement rootObject;

		/// <summary>
		/// M911 root Element.
		/// </summary>
		/// <returns></returns>
		public M911 M911
		{
			get
			{
				// The as cast yields null rather than throwing when the root is not an M911.
				return rootObject as M911;
			}
		}

		/// <summary>
		/// The private constructor leaves doc and rootObject unset. Only the Load and Parse methods
		/// below use it, and they fill both fields before returning.
		/// </summary>
		private XRootNamespace()
		{
		}

		/// <summary>
		/// Create a new instance of the XRoot object.
		/// </summary>
		/// <param name="root">Root element.</param>
		public XRootNamespace(M911 root)
		{
			// The typed root's element is placed in a new document here. Once the document and the
			// typed object share that element, edits through either one show up in Save.
			this.doc = new XDocument(root.Untyped);
			this.rootObject = root;
		}

		/// <summary>
		/// XDocument owhich holds xml content.
		/// </summary>
		/// <returns></returns>
		public XDocument XDocument
		{
			get
			{
				return doc;
			}
		}

		/// <summary>
		/// Loads a XRoot object from file.
		/// </summary>
		/// <param name="xmlFile">The file name which has the xml content.</param>
		/// <returns>An instance of the XRoot.</returns>
		public static XRootNamespace Load(string xmlFile)
		{
			XRootNamespace xRoot = new XRootNamespace();

			xRoot.doc = XDocument.Load(xmlFile);
			// The root is resolved through the MsgHead type manager, so any root element it
			// recognises is accepted here, not only M911.
			XTypedElement xte = XTypedServices.ToXTypedElement(xRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			// An unrecognised root is rejected with an exception, so a successful load never
			// leaves rootObject null.
			if ((xte == null))
			{
				throw new LinqToXsdException("Invalid root element in xml document.");
			}
			else
			{
				xRoot.rootObject = xte;
			}

			return xRoot;
		}

		/// <summary>
		/// Loads a XRoot object from file.
		/// </summary>
		/// <param name="xmlFile">The file name which has the xml content.</param>
		/// <param name="options">The LoadOptions on the XDocument.</param>
		/// <returns>An instance of the XRoot.</returns>
		public static XRootNamespace Load(string xmlFile, LoadOptions options)
		{
			XRootNamespace xRoot = new XRootNamespace();

			// The options are passed through to XDocument.Load unchanged. For example,
			// LoadOptions.SetLineInfo keeps line positions for error reporting.
			xRoot.doc = XDocument.Load(xmlFile, options);
			XTypedElement xte = XTypedServices.ToXTypedElement(xRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			if ((xte == null))
			{
				throw new LinqToXsdException("Invalid root element in xml document.");
			}
			else
			{
				xRoot.rootObject = xte;
			}
			return xRoot;
		}

		/// <summary>
		/// Loads a XRoot object from a TextReader.
		/// </summary>
		/// <param name="textReader">The TextReader object.</param>
		/// <returns>An instance of the XRoot.</returns>
		public static XRootNamespace Load(TextReader textReader)
		{
			XRootNamespace xRoot = new XRootNamespace();

			// The reader is read but not disposed here, so closing it stays with the caller.
			xRoot.doc = XDocument.Load(textReader);
			XTypedElement xte = XTypedServices.ToXTypedElement(xRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			if ((xte == null))
			{
				throw new LinqToXsdException("Invalid root element in xml document.");
			}
			else
			{
				xRoot.rootObject = xte;
			}

			return xRoot;
		}

		/// <summary>
		/// Loads a XRoot object from a TextReader.
		/// </summary>
		/// <param name="textReader">The TextReader object.</param>
		/// <param name="options">The LoadOptions on the XDocument.</param>
		/// <returns>An instance of the XRoot.</returns>
		public static XRootNamespace Load(TextReader textReader, LoadOptions options)
		{
			XRootNamespace xRoot = new XRootNamespace();

			xRoot.doc = XDocument.Load(textReader, options);
			XTypedElement xte = XTypedServices.ToXTypedElement(xRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			if ((xte == null))
			{
				throw new LinqToXsdException("Invalid root element in xml document.");
			}
			else
			{
				xRoot.rootObject = xte;
			}

			return xRoot;
		}

		/// <summary>
		/// Loads a XRoot object from a XmlReader.
		/// </summary>
		/// <param name="xmlReader">The XmlReader used to read the XDocument.</param>
		/// <returns>An instance of the XRoot.</returns>
		public static XRootNamespace Load(XmlReader xmlReader)
		{
			XRootNamespace xRoot = new XRootNamespace();

			// The XmlReader's own settings apply while the document is read, and no further
			// validation is done in this method.
			xRoot.doc = XDocument.Load(xmlReader);
			XTypedElement xte = XTypedServices.ToXTypedElement(xRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			if ((xte == null))
			{
				throw new LinqToXsdException("Invalid root element in xml document.");
			}
			else
			{
				xRoot.rootObject = xte;
			}

			return xRoot;
		}

		/// <summary>
		/// Parse a XRoot object from the xml content, and return the XRoot object.
		/// </summary>
		/// <param name="text">The xml content which holds the XRoot.</param>
		/// <returns>An instance of the XRoot.</returns>
		public static XRootNamespace Parse(string text)
		{
			XRootNamespace xRoot = new XRootNamespace();

			// Malformed text makes XDocument.Parse throw before the root check below is reached.
			xRoot.doc = XDocument.Parse(text);
			XTypedElement xte = XTypedServices.ToXTypedElement(xRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			if ((xte == null))
			{
				throw new LinqToXsdException("Invalid root element in xml document.");
			}
			else
			{
				xRoot.rootObject = xte;
			}

			return xRoot;
		}

		/// <summary>
		/// Parse a XRoot object from the xml content, and return the XRoot object.
		/// </summary>
		/// <param name="text">The xml content which holds the XRoot.</param>
		/// <param name="options">The LoadOptions on the LoadOptions.</param>
		/// <returns>An instance of the XRoot.</returns>
		public static XRootNamespace Parse(string text, LoadOptions options)
		{
			XRootNamespace xRoot = new XRootNamespace();

			xRoot.doc = XDocument.Parse(text, options);
			XTypedElement xte = XTypedServices.ToXTypedElement(xRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
			if ((xte == null))
			{
				throw new LinqToXsdException("Invalid root element in xml document.");
			}
			else
			{
				xRoot.rootObject = xte;
			}

			return xRoot;
		}

		/// <summary>
		/// Save the xml document into a file.
		/// </summary>
		/// <param name="fileName">The file name to save the document content.</param>
		public virtual void Save(string fileName)
		{
			// Saving writes the whole document, including any declaration, whereas M911.Save
			// writes from the element.
			this.doc.Save(fileName);
		}

		/// <summary>
		/// Save the xml content using a TextWriter.
		/// </summary>
		/// <param name="textWriter">The TextWriter to used to save the xml content.</param>
		public virtual void Save(TextWriter textWriter)
		{
			this.doc.Save(textWriter);
		}

		/// <summary>
		/// Save the xml content using an XmlWriter.
		/// </summary>
		/// <param name="writer">The XmlWriter to used to save the xml content.</param>
		public virtual void Save(XmlWriter writer)
		{
			this.doc.Save(writer);
		}

		/// <summary>
		/// Save the xml content using a TextWriter.
		/// </summary>
		/// <param name="textWriter">The TextWriter to used to save the xml content.</param>
		/// <param name="options">The SaveOptions used in save.</param>
		public virtual void Save(TextWriter textWriter, SaveOptions options)
		{
			// SaveOptions.DisableFormatting, for example, writes the XML without added
			// indentation.
			this.doc.Save(textWriter, options);
		}

		/// <summary>
		/// Save the xml document into a fill.
		/// </summary>
		/// <param name="fileName">The file name to save the document content.</param>
		/// <param name="options">The SaveOptions used in save.</param>
		public virtual void Save(string fileName, SaveOptions options)
		{
			this.doc.Save(fileName, options);
		}
	}

}
