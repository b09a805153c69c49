/*
 * Pairs an XDocument with a typed M28 for its root, so a message can be read from a file, reader
 * or string and written back whole. Each Load and Parse overload reads the XML with LINQ to XML,
 * maps the root through the MsgHead.V2006_05_24 type manager, and throws LinqToXsdException when
 * that gives null. The public constructor instead wraps an existing M28. Both fields are set
 * before an instance is returned, and the Save overloads write doc.
 */
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Diagnostics;
using Xml.Schema.Linq;


namespace FM.Common.DataModel.M28.V2012_06_11
{
    public class XRootNamespace
    {
        /// <summary>
        /// The document read by a factory, or built around the given M28; every Save writes it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XDocument doc;

        /// <summary>
        /// Stored as XTypedElement because the mapping can yield a type other than M28.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;

        public M28 M28
        {
            get
            {
                // Returns null when the loaded root is not an M28, even though loading succeeded.
                return rootObject as M28;
            }
        }

        /// <summary>
        /// Only the factories call this, and they fill both fields afterwards.
        /// </summary>
        private XRootNamespace() : 
                base()
        {
        }

        public XRootNamespace(M28 root) : 
                base()
        {
            // The M28's own element becomes the document's content.
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XDocument XDocument
        {
            get
            {
                // Exposes the raw document for work the typed M28 does not cover.
                return doc;
            }
        }

        public static XRootNamespace Load(string xmlFile)
        {
            XRootNamespace doc = new XRootNamespace();
            doc.doc = XDocument.Load(xmlFile);

            // The typed root is resolved by the shared manager rather than by M28, so a root that
            // is not an M28 still passes this step.
            var rootObject = FmTypedParsing.FmTypedServices.ToXTypedElement(doc.doc.Root, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (rootObject == null)
            {
                // The instance is held only in a local, so a thrown exception leaves nothing
                // half-built behind.
                throw new LinqToXsdException("Invalid root element in xml document.");
            }

            doc.rootObject = rootObject;
            return doc;
        }

        public static XRootNamespace Load(string xmlFile, LoadOptions options)
        {
            XRootNamespace doc = new XRootNamespace();
            // options affect reading only: PreserveWhitespace keeps insignificant whitespace, and
            // SetLineInfo records line positions.
            doc.doc = XDocument.Load(xmlFile, options);

            var rootObject = FmTypedParsing.FmTypedServices.ToXTypedElement(doc.doc.Root, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (rootObject == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }

            doc.rootObject = rootObject;
            return doc;
        }

        public static XRootNamespace Load(System.IO.TextReader textReader)
        {
            XRootNamespace doc = new XRootNamespace();
            doc.doc = XDocument.Load(textReader);

            var rootObject = FmTypedParsing.FmTypedServices.ToXTypedElement(doc.doc.Root, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (rootObject == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }

            doc.rootObject = rootObject;
            return doc;
        }

        public static XRootNamespace Load(System.IO.TextReader textReader, LoadOptions options)
        {
            XRootNamespace doc = new XRootNamespace();
            doc.doc = XDocument.Load(textReader, options);

            var rootObject = FmTypedParsing.FmTypedServices.ToXTypedElement(doc.doc.Root, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (rootObject == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }

            doc.rootObject = rootObject;
            return doc;
        }

        public static XRootNamespace Load(XmlReader xmlReader)
        {
            XRootNamespace doc = new XRootNamespace();
            // Reading follows the XmlReader's own settings.
            doc.doc = XDocument.Load(xmlReader);

            var rootObject = FmTypedParsing.FmTypedServices.ToXTypedElement(doc.doc.Root, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (rootObject == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }

            doc.rootObject = rootObject;
            return doc;
        }

        public static XRootNamespace Parse(string text)
        {
            XRootNamespace doc = new XRootNamespace();
            // text is XML content, not a file path.
            doc.doc = XDocument.Parse(text);

            var rootObject = FmTypedParsing.FmTypedServices.ToXTypedElement(doc.doc.Root, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (rootObject == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }

            doc.rootObject = rootObject;
            return doc;
        }

        public static XRootNamespace Parse(string text, LoadOptions options)
        {
            XRootNamespace doc = new XRootNamespace();

            doc.doc = XDocument.Parse(text, options);

            var rootObject = FmTypedParsing.FmTypedServices.ToXTypedElement(doc.doc.Root, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (rootObject == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }

            doc.rootObject = rootObject;

            return doc;
        }

        public virtual void Save(string fileName)
        {
            // Writes the whole document held in doc, not just the M28 element.
            doc.Save(fileName);
        }

        public virtual void Save(System.IO.TextWriter textWriter)
        {
            doc.Save(textWriter);
        }

        public virtual void Save(XmlWriter writer)
        {
            doc.Save(writer);
        }

        public virtual void Save(System.IO.TextWriter textWriter, SaveOptions options)
        {
            // SaveOptions.DisableFormatting, for example, writes the XML without indentation.
            doc.Save(textWriter, options);
        }

        public virtual void Save(string fileName, SaveOptions options)
        {
            doc.Save(fileName, options);
        }
    }
}
