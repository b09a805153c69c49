/*
 * Builds and saves the wrapper that pairs an XDocument with the typed object for its root element.
 * Each Load and Parse overload takes the same steps: the private constructor makes an empty
 * instance, XDocument reads the input, FmTypedServices converts the root through the MsgHead type
 * manager, and a null conversion raises LinqToXsdException. The public constructor instead wraps
 * an existing M9NA3, and each Save overload writes the whole held document.
 */
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.M9NA3.V2016_06_06 {
#pragma warning disable 1591

	public partial class XRootNamespace {



		/// <summary>
		/// Leaves doc and rootObject null; only the static factories below call it, and they set
		/// both before returning.
		/// </summary>
		XRootNamespace()
		{
		}

		/// <summary>
        /// Initializes an instance from a given M9NA3.
        /// </summary>
        public XRootNamespace(M9NA3 root)
		{
			// XDocument attaches the root's untyped element, but if that element already has a
			// parent, LINQ to XML adds a copy, and later edits through root then do not reach this
			// document.
			this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
		}

		/// <summary>
        /// Gets the underlying <see cref="XDocument" />.
        /// </summary>
		public System.Xml.Linq.XDocument XDocument {
			get { return this.doc; }
		}

        public static XRootNamespace Load(string xmlFile)
        {
            var rootNamespaceObj = new XRootNamespace();
            rootNamespaceObj.doc = XDocument.Load(xmlFile);

            // The result is kept as a plain XTypedElement; the M9NA3 property casts it with as, so
            // a typed root of another class passes this check but reads back as null.
            XTypedElement xtypedRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespaceObj.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // A null result means the root was not mapped to a typed element, and the half-built
            // instance is dropped.
            if (xtypedRoot == null)
                throw new LinqToXsdException("Invalid root element in xml document.");

            rootNamespaceObj.rootObject = xtypedRoot;

            return rootNamespaceObj;
        }

        public static XRootNamespace Load(string xmlFile, LoadOptions options)
        {
            var rootNamespaceObj = new XRootNamespace();
            // The options go straight to XDocument; for example, LoadOptions.PreserveWhitespace
            // keeps whitespace nodes in doc.
            rootNamespaceObj.doc = XDocument.Load(xmlFile, options);

            XTypedElement xtypedRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespaceObj.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (xtypedRoot == null)
                throw new LinqToXsdException("Invalid root element in xml document.");

            rootNamespaceObj.rootObject = xtypedRoot;

            return rootNamespaceObj;
        }

        public static XRootNamespace Load(TextReader textReader)
        {
            var rootNamespaceObj = new XRootNamespace();
            // These steps match the file overload, and XDocument.Load does not dispose the reader,
            // so the caller still owns it.
            rootNamespaceObj.doc = XDocument.Load(textReader);

            XTypedElement xtypedRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespaceObj.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (xtypedRoot == null)
                throw new LinqToXsdException("Invalid root element in xml document.");

            rootNamespaceObj.rootObject = xtypedRoot;

            return rootNamespaceObj;
        }


        public static XRootNamespace Load(TextReader textReader, LoadOptions options)
        {
            var rootNamespaceObj = new XRootNamespace();
            rootNamespaceObj.doc = XDocument.Load(textReader, options);

            XTypedElement xtypedRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespaceObj.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (xtypedRoot == null)
                throw new LinqToXsdException("Invalid root element in xml document.");

            rootNamespaceObj.rootObject = xtypedRoot;

            return rootNamespaceObj;
        }


        public static XRootNamespace Load(XmlReader xmlReader)
        {
            var rootNamespaceObj = new XRootNamespace();
            rootNamespaceObj.doc = XDocument.Load(xmlReader);

            XTypedElement xtypedRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespaceObj.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (xtypedRoot == null)
                throw new LinqToXsdException("Invalid root element in xml document.");

            rootNamespaceObj.rootObject = xtypedRoot;

            return rootNamespaceObj;
        }


        public static XRootNamespace Parse(string text)
        {
            var rootNamespaceObj = new XRootNamespace();
            // The text must hold a complete document, because XDocument.Parse throws XmlException
            // on malformed input before the typed conversion runs.
            rootNamespaceObj.doc = XDocument.Parse(text);

            XTypedElement xtypedRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespaceObj.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (xtypedRoot == null)
                throw new LinqToXsdException("Invalid root element in xml document.");

            rootNamespaceObj.rootObject = xtypedRoot;

            return rootNamespaceObj;
        }

        public static XRootNamespace Parse(string text, LoadOptions options)
        {
            var rootNamespaceObj = new XRootNamespace();
            rootNamespaceObj.doc = XDocument.Parse(text, options);

            XTypedElement xtypedRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespaceObj.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (xtypedRoot == null)
                throw new LinqToXsdException("Invalid root element in xml document.");

            rootNamespaceObj.rootObject = xtypedRoot;

            return rootNamespaceObj;
        }


        public virtual void Save(string fileName)
        {
            // Writes the held document, so nodes outside the root element are saved along with the
            // root's current state.
            this.doc.Save(fileName);
        }

        public virtual void Save(TextWriter textWriter)
        {
            this.doc.Save(textWriter);
        }

        public virtual void Save(XmlWriter writer)
        {
            this.doc.Save(writer);
        }

        public virtual void Save(TextWriter textWriter, SaveOptions options)
        {
            // With SaveOptions.DisableFormatting, for instance, the document is written without
            // indentation.
            this.doc.Save(textWriter, options);
        }

        public virtual void Save(string fileName, SaveOptions options)
        {
            this.doc.Save(fileName, options);
        }
	}

}
#pragma warning restore 1591
