/*
 * Pairs an XDocument with a typed object for its root element, where the root may be any of seven
 * M251 types. The public constructors wrap a given typed root in a new XDocument; the static Load
 * and Parse factories instead read the XML first, then turn the document root into a typed element
 * through FmTypedServices and the MsgHead type manager. Each typed accessor tests the stored root
 * with `as`, so it returns null unless the root is of its type. The Save overloads write the held
 * XDocument, not the typed object.
 */
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using System.IO;
using Xml.Schema.Linq;
using FM.Common.DataModel.M251.V2013_10_08;



namespace FM.Common.DataModel.M252.V2013_10_08 {
    /// <summary>Queries or updates the XML/M252/V1_0_ns/M252.xml document.</summary>
    public class XRootNamespace {
        /// <summary>
        /// Filled either by a public constructor or by a Load or Parse factory; every Save overload
        /// writes whatever this holds.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XDocument doc;
        /// <summary>
        /// Typed view of the document root; its runtime type decides which accessors below return a
        /// value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;

        /// <summary>
        /// Returns null unless the root is a LegemidlerIBruk; the six accessors after it work the
        /// same way for their own types.
        /// </summary>
        public LegemidlerIBruk LegemidlerIBruk { get { return this.rootObject as LegemidlerIBruk; } }
        public EnkeltoppforingLIB EnkeltoppforingLIB { get { return this.rootObject as EnkeltoppforingLIB; } }
        public Rolle Rolle { get { return this.rootObject as Rolle; } }
        public Pakkeinfo Pakkeinfo { get { return this.rootObject as Pakkeinfo; } }
        public Sporsmal Sporsmal { get { return this.rootObject as Sporsmal; } }
        public Organisasjon Organisasjon { get { return this.rootObject as Organisasjon; } }
        public Helseperson Helseperson { get { return this.rootObject as Helseperson; } }
        
        /// <summary>
        /// Private, so only the factories, which fill doc and rootObject themselves, can create an
        /// instance without a root.
        /// </summary>
        private XRootNamespace() { }
        /// <summary>
        /// There is one overload per supported root type, and each does the same two steps: build
        /// the document around the root's underlying XElement, then keep the typed root.
        /// </summary>
        public XRootNamespace(LegemidlerIBruk root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        public XRootNamespace(EnkeltoppforingLIB root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        public XRootNamespace(Rolle root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        public XRootNamespace(Pakkeinfo root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        public XRootNamespace(Sporsmal root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        public XRootNamespace(Organisasjon root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        public XRootNamespace(Helseperson root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>Gets the underlying XML document.</summary>
        public XDocument XDocument { get { return this.doc; } }
        
        /// <summary>
        /// Loads the file, then asks FmTypedServices for a typed object for the root; if that
        /// returns null, the method throws LinqToXsdException, so a returned instance always has a
        /// non-null root object.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            var newDoc = new XRootNamespace();
            newDoc.doc = XDocument.Load(xmlFile);
            XTypedElement newRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newDoc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (newRoot == null) throw new LinqToXsdException("Invalid root element in xml document.");
            newDoc.rootObject = newRoot;
            return newDoc;
        }
        /// <summary>
        /// Same steps as the plain Load, with the LoadOptions passed through to XDocument.Load, for
        /// example to keep whitespace or line information.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, LoadOptions options) {
            var newDoc = new XRootNamespace();
            newDoc.doc = XDocument.Load(xmlFile, options);
            XTypedElement newRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newDoc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (newRoot == null) throw new LinqToXsdException("Invalid root element in xml document.");
            newDoc.rootObject = newRoot;
            return newDoc;
        }
        /// <summary>
        /// The TextReader overloads follow the same load-then-type steps, reading from the given
        /// reader.
        /// </summary>
        public static XRootNamespace Load(TextReader textReader) {
            var newDoc = new XRootNamespace();
            newDoc.doc = XDocument.Load(textReader);
            XTypedElement newRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newDoc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (newRoot == null) throw new LinqToXsdException("Invalid root element in xml document.");
            newDoc.rootObject = newRoot;
            return newDoc;
        }
        public static XRootNamespace Load(TextReader textReader, LoadOptions options) {
            var newDoc = new XRootNamespace();
            newDoc.doc = XDocument.Load(textReader, options);
            XTypedElement newRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newDoc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (newRoot == null) throw new LinqToXsdException("Invalid root element in xml document.");
            newDoc.rootObject = newRoot;
            return newDoc;
        }
        /// <summary>
        /// XmlReader variant; the reader's settings and current position govern what XDocument.Load
        /// reads.
        /// </summary>
        public static XRootNamespace Load(XmlReader xmlReader) {
            var newDoc = new XRootNamespace();
            newDoc.doc = XDocument.Load(xmlReader);
            XTypedElement newRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newDoc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (newRoot == null) throw new LinqToXsdException("Invalid root element in xml document.");
            newDoc.rootObject = newRoot;
            return newDoc;
        }
        /// <summary>
        /// Takes XML text rather than a source; malformed text makes XDocument.Parse throw before
        /// any typing is tried.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            var newDoc = new XRootNamespace();
            newDoc.doc = XDocument.Parse(text);
            XTypedElement newRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newDoc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (newRoot == null) throw new LinqToXsdException("Invalid root element in xml document.");
            newDoc.rootObject = newRoot;
            return newDoc;
        }
        /// <summary>
        /// Same as Parse, with the LoadOptions passed through to XDocument.Parse.
        /// </summary>
        public static XRootNamespace Parse(string text, LoadOptions options) {
            var newDoc = new XRootNamespace();
            newDoc.doc = XDocument.Parse(text, options);
            XTypedElement newRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newDoc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (newRoot == null) throw new LinqToXsdException("Invalid root element in xml document.");
            newDoc.rootObject = newRoot;
            return newDoc;
        }
        /// <summary>
        /// Each overload passes straight to XDocument.Save on the held document; the SaveOptions
        /// overloads control formatting as XDocument.Save does.
        /// </summary>
        public virtual void Save(string fileName) { this.doc.Save(fileName); }
        public virtual void Save(TextWriter textWriter) { this.doc.Save(textWriter); }
        public virtual void Save(XmlWriter writer) { this.doc.Save(writer); }
        public virtual void Save(TextWriter textWriter, SaveOptions options) { this.doc.Save(textWriter, options); }
        public virtual void Save(string fileName, SaveOptions options) { this.doc.Save(fileName, options); }
    }
}
