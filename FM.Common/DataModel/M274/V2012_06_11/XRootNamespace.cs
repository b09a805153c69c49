/*
 * Holds a parsed XML document together with a typed object for its root element, exposed as M274,
 * Multidoselege or Multidoseapotek. The static Load and Parse overloads read XML into an
 * XDocument, map its root through the MsgHead.V2006_05_24 type manager, and throw
 * LinqToXsdException when no typed object results. The public constructors instead wrap a typed
 * object that already exists. The typed properties cast the one stored root with as, and the Save
 * overloads write the whole document. Except for the private constructor, which only the factories
 * call before filling both fields, every constructor and factory sets doc and rootObject together.
 */
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Diagnostics;
using Xml.Schema.Linq;


namespace FM.Common.DataModel.M274.V2012_06_11
{
    public class XRootNamespace
    {
        /// <summary>
        /// The document the typed root was mapped from, or the one built around a given root; every
        /// Save writes this.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XDocument doc;

        /// <summary>
        /// Typed view of the root, stored as XTypedElement; its runtime type decides which accessor
        /// returns non-null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;

        public M274 M274
        {
            get
            {
                // as gives null instead of throwing when the root is of another type, so callers
                // should check for null.
                return rootObject as M274;
            }
        }
        public Multidoselege Multidoselege
        {
            get
            {
                return rootObject as Multidoselege;
            }
        }
        public Multidoseapotek Multidoseapotek
        {
            get
            {
                return rootObject as Multidoseapotek;
            }
        }

        /// <summary>
        /// Left empty for the factories, which assign doc and rootObject themselves.
        /// </summary>
        private XRootNamespace() : 
                base()
        {
        }

        public XRootNamespace(M274 root) : 
                base()
        {
            // The typed object's underlying element becomes the document's content.
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(Multidoselege root) : 
                base()
        {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public XRootNamespace(Multidoseapotek root) : 
                base()
        {
            this.doc = new XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        /// <summary>
        /// Exposes the raw LINQ to XML document for nodes and settings the typed objects do not
        /// cover.
        /// </summary>
        public XDocument XDocument
        {
            get
            {
                return doc;
            }
        }

        public static XRootNamespace Load(string xmlFile)
        {
            XRootNamespace doc = new XRootNamespace();
            // XDocument.Load throws on malformed XML before any typed mapping is tried.
            doc.doc = XDocument.Load(xmlFile);

            // Any non-null result is accepted whatever its type, so a root the manager maps to
            // some other class loads fine and all three typed properties then return null.
            var rootObject = FmTypedParsing.FmTypedServices.ToXTypedElement(doc.doc.Root, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (rootObject == null)
            {
                // The instance is held only in a local until this check passes, so a failed load
                // never hands back a half-filled object.
                throw new LinqToXsdException("Invalid root element in xml document.");
            }

            doc.rootObject = rootObject;
            return doc;
        }

        public static XRootNamespace Load(string xmlFile, LoadOptions options)
        {
            XRootNamespace doc = new XRootNamespace();
            // LoadOptions such as PreserveWhitespace or SetLineInfo only change how the XDocument
            // is read; the root mapping is the same as in the other overloads.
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
            // The XmlReader's own settings apply to this read.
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

        /// <summary>
        /// Saves doc rather than rootObject.Untyped, so anything else the document holds outside
        /// the root is written too.
        /// </summary>
        public virtual void Save(string fileName)
        {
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

        /// <summary>
        /// SaveOptions.DisableFormatting, for example, writes the XML without added indentation.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, SaveOptions options)
        {
            doc.Save(textWriter, options);
        }

        public virtual void Save(string fileName, SaveOptions options)
        {
            doc.Save(fileName, options);
        }
    }
}
