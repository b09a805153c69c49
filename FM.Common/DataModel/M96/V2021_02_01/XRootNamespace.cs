/*
 * Holds one parsed m96 2021-02-01 XML document together with its root converted to a typed
 * element. The public constructors take an already-typed root of one of four kinds and put its
 * untyped element into a new XDocument. The static Load and Parse overloads run the reverse path:
 * they read the XDocument, convert its root through FmTypedServices and the MsgHead 2006-05-24
 * type manager, and throw LinqToXsdException when no typed element results. The four typed
 * accessors cast the stored root, so at most one returns non-null. Save overloads write the stored
 * XDocument.
 */
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using Xml.Schema.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.FmTypedParsing;

namespace FM.Common.DataModel.M96.V2021_02_01 {
///<xsd:schema xmlns=http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01 xmlns:xs="http://www.w3.org/2001/XMLSchema" targetNamespace=http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01></xsd:schema>
public class XRootNamespace {
    /// <summary>
    /// Returns the root as M96 when it is one, otherwise null; the Seponering, Fornying and
    /// Tilbakekalling accessors below work the same way.
    /// </summary>
    public M96 M96 {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        get{ return rootObject as M96; }
    }
    public Seponering Seponering {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        get{ return rootObject as Seponering; }
    }
    public Fornying Fornying {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        get{ return rootObject as Fornying; }
    }
    public Tilbakekalling Tilbakekalling {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        get{ return rootObject as Tilbakekalling; }
    }
    /// <summary>
    /// Used only by Load and Parse, which fill doc and rootObject right after constructing it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    private XRootNamespace() {
    }
    /// <summary>
    /// Builds a new XDocument whose single child is the root's untyped element, and keeps the typed
    /// root for the accessors.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public XRootNamespace(M96 root) {
        this.doc = new XDocument(new object[]{root.Untyped});
        this.rootObject = root;
    }
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public XRootNamespace(Seponering root) {
        this.doc = new XDocument(new object[]{root.Untyped});
        this.rootObject = root;
    }
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public XRootNamespace(Fornying root) {
        this.doc = new XDocument(new object[]{root.Untyped});
        this.rootObject = root;
    }
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public XRootNamespace(Tilbakekalling root) {
        this.doc = new XDocument(new object[]{root.Untyped});
        this.rootObject = root;
    }

    /// <summary>
    /// The document read by Load or Parse or built by a constructor; every Save overload writes it.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Xml.Linq.XDocument doc;

    public XDocument XDocument {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        get { return doc; }
    }

    /// <summary>
    /// The typed form of the document root, read by the four accessors through as-casts.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private XTypedElement rootObject;

    /// <summary>
    /// Loads the file, then converts the root element; the typed root is stored only after the
    /// conversion succeeds.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public static XRootNamespace Load(string xmlFile) {
        XRootNamespace typedDoc = new XRootNamespace();
        typedDoc.doc = XDocument.Load(xmlFile); 
        XTypedElement xte = FmTypedServices.ToXTypedElement(typedDoc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        // A null result means the type manager has no typed class for this root element, so the
        // load fails instead of returning a wrapper with no root.
        if (xte == null) {
            throw new LinqToXsdException("Invalid root element in xml document.");
        }
        typedDoc.rootObject = xte;
        return typedDoc;
    }

    /// <summary>
    /// Same as the single-argument file Load, but passes LoadOptions through to XDocument.Load.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public static XRootNamespace Load(string xmlFile, LoadOptions options) {
        XRootNamespace typedDoc = new XRootNamespace();
        typedDoc.doc = XDocument.Load(xmlFile, options); 
        XTypedElement xte = FmTypedServices.ToXTypedElement(typedDoc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        if (xte == null) {
            throw new LinqToXsdException("Invalid root element in xml document.");
        }
        typedDoc.rootObject = xte;
        return typedDoc;
    }

    /// <summary>
    /// Same conversion and root check as the file overloads, reading from a TextReader.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public static XRootNamespace Load(System.IO.TextReader textReader) {
        XRootNamespace typedDoc = new XRootNamespace();
        typedDoc.doc = XDocument.Load(textReader);
        XTypedElement xte = FmTypedServices.ToXTypedElement(typedDoc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        if (xte == null) {
            throw new LinqToXsdException("Invalid root element in xml document.");
        }
        typedDoc.rootObject = xte;
        return typedDoc;
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    public static XRootNamespace Load(System.IO.TextReader textReader, LoadOptions options) {
        XRootNamespace typedDoc = new XRootNamespace();
        typedDoc.doc = XDocument.Load(textReader, options);
        XTypedElement xte = FmTypedServices.ToXTypedElement(typedDoc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        if (xte == null) {
            throw new LinqToXsdException("Invalid root element in xml document.");
        }
        typedDoc.rootObject = xte;
        return typedDoc;
    }

    /// <summary>
    /// Same conversion and root check, reading from an XmlReader with its own settings.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
        XRootNamespace typedDoc = new XRootNamespace();
        typedDoc.doc = XDocument.Load(xmlReader); 
        XTypedElement xte = FmTypedServices.ToXTypedElement(typedDoc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        if (xte == null) {
            throw new LinqToXsdException("Invalid root element in xml document.");
        }
        typedDoc.rootObject = xte;
        return typedDoc;
    }

    /// <summary>
    /// Parses XML text instead of reading a source; an unknown root element throws the same
    /// LinqToXsdException.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public static XRootNamespace Parse(string text) {
        XRootNamespace typedDoc = new XRootNamespace();
        typedDoc.doc = XDocument.Parse(text);
        XTypedElement xte = FmTypedServices.ToXTypedElement(typedDoc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        if (xte == null) {
            throw new LinqToXsdException("Invalid root element in xml document.");
        }
        typedDoc.rootObject = xte;
        return typedDoc;
    }

    /// <summary>
    /// Same as Parse(string), but passes LoadOptions through to XDocument.Parse.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public static XRootNamespace Parse(string text, LoadOptions options) {
        XRootNamespace typedDoc = new XRootNamespace();
        typedDoc.doc = XDocument.Parse(text, options);
        XTypedElement xte = FmTypedServices.ToXTypedElement(typedDoc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        if (xte == null) {
            throw new LinqToXsdException("Invalid root element in xml document.");
        }
        typedDoc.rootObject = xte;
        return typedDoc;
    }

    /// <summary>
    /// Writes the stored XDocument to a file, including any edits made through the typed root's
    /// properties that reached this document.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public virtual void Save(string fileName) {
        doc.Save(fileName);
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    public virtual void Save(System.IO.TextWriter textWriter) {
        doc.Save(textWriter);
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    public virtual void Save(System.Xml.XmlWriter writer) {
        doc.Save(writer);
    }

    /// <summary>
    /// Passes SaveOptions through to XDocument.Save, which controls formatting of the written text.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public virtual void Save(System.IO.TextWriter textWriter, SaveOptions options) {
        doc.Save(textWriter, options);
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    public virtual void Save(string fileName, SaveOptions options) {
        doc.Save(fileName, options);
    }
    
}
}
