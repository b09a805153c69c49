/*
 * Wraps an XML document whose root element is mapped to a typed object by the type manager behind
 * the _XML_Stds_Eresept_EresKomponenter_m96_2015_05_01 alias. Every Load and Parse overload takes
 * the same path: it reads the input into doc, maps doc.Root to a typed element, rejects the input
 * if no typed element comes back, and then keeps both. The public constructor starts instead from
 * an existing typed root and builds a document around its untyped element. The M96 accessor and
 * every Save overload read the two shared fields, so they depend on one of these paths having
 * filled them.
 */
using System.Xml;
using System.IO;
using System.Xml.Linq;
using Xml.Schema.Linq;
using System.Diagnostics;
using System.Xml.Schema;
using _XML_Stds_Eresept_EresKomponenter_m96_2015_05_01 = FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel.NEW.M96.V2015_05_01 {
public class XRootNamespace
{
    /// <summary>
    /// The document that was parsed or built here; every Save overload writes it, and the XDocument
    /// property exposes it.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private XDocument doc;
    /// <summary>
    /// The typed view of the root, held as the base type because the type manager picks the
    /// concrete class at load time.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private XTypedElement rootObject;

        /// <summary>
        /// The as-cast gives null rather than throwing when the mapped root is some other typed
        /// class, so callers must check the result.
        /// </summary>
        public FM.Common.DataModel.M96.V2015_05_01.M96 M96
        {
            get
            {
                return rootObject as FM.Common.DataModel.M96.V2015_05_01.M96;
            }
        }

    /// <summary>
    /// Only the static factories below call this, and each sets doc and rootObject before returning
    /// the instance.
    /// </summary>
    private XRootNamespace()
        : base()
    {
    }

    public XRootNamespace(FM.Common.DataModel.M96.V2015_05_01.M96 root)
        : base()
    {
        // The document is built from the root's untyped element, so saving writes that element
        // tree.
        this.doc = new XDocument(root.Untyped);
        this.rootObject = root;
    }

    public XDocument XDocument
    {
        get
        {
            return this.doc;
        }
    }
    
    /// <summary>
    /// If the XML is malformed, XDocument.Load throws an XmlException before any mapping is tried.
    /// </summary>
    public static XRootNamespace Load(string xmlFile)
    {
        XRootNamespace ret = new XRootNamespace();
        ret.doc = XDocument.Load(xmlFile);
        // Mapping has to follow loading because it works on doc.Root, which exists only once the
        // document is read.
        XTypedElement e = XTypedServices.ToXTypedElement(ret.doc.Root, _XML_Stds_Eresept_EresKomponenter_m96_2015_05_01.LinqToXsdTypeManager.Instance);
        // A null result means the type manager has no type for the root element; the partly filled
        // instance is dropped when the exception is thrown.
        if (e == null) throw new LinqToXsdException("Invalid root element in xml document.");
        ret.rootObject = e;
        return ret;
    }

/// <summary>
/// Same steps as the overload above; options such as PreserveWhitespace or SetLineInfo only change
/// how the tree is read.
/// </summary>
public static XRootNamespace Load(string xmlFile, LoadOptions options)
    {
        XRootNamespace ret = new XRootNamespace();
        ret.doc = XDocument.Load(xmlFile, options);
        XTypedElement e = XTypedServices.ToXTypedElement(ret.doc.Root, _XML_Stds_Eresept_EresKomponenter_m96_2015_05_01.LinqToXsdTypeManager.Instance);
        if (e == null) throw new LinqToXsdException("Invalid root element in xml document.");
        ret.rootObject = e;
        return ret;
    }
    
    public static XRootNamespace Load(TextReader textReader)
    {
        XRootNamespace ret = new XRootNamespace();
        ret.doc = XDocument.Load(textReader);
        XTypedElement e = XTypedServices.ToXTypedElement(ret.doc.Root, _XML_Stds_Eresept_EresKomponenter_m96_2015_05_01.LinqToXsdTypeManager.Instance);
        if (e == null) throw new LinqToXsdException("Invalid root element in xml document.");
        ret.rootObject = e;
        return ret;
    }

public static XRootNamespace Load(TextReader textReader, LoadOptions options)
    {
        XRootNamespace ret = new XRootNamespace();
        ret.doc = XDocument.Load(textReader, options);
        XTypedElement e = XTypedServices.ToXTypedElement(ret.doc.Root, _XML_Stds_Eresept_EresKomponenter_m96_2015_05_01.LinqToXsdTypeManager.Instance);
        if (e == null) throw new LinqToXsdException("Invalid root element in xml document.");
        ret.rootObject = e;
        return ret;
    }
    
    /// <summary>
    /// Same load, map and check sequence, but the caller's XmlReader decides the reader settings.
    /// </summary>
    public static XRootNamespace Load(XmlReader xmlReader) {
        XRootNamespace ret = new XRootNamespace();
        ret.doc = XDocument.Load(xmlReader);
        XTypedElement e = XTypedServices.ToXTypedElement(ret.doc.Root, _XML_Stds_Eresept_EresKomponenter_m96_2015_05_01.LinqToXsdTypeManager.Instance);
        if (e == null) throw new LinqToXsdException("Invalid root element in xml document.");
        ret.rootObject = e;
        return ret;
    }
    
    /// <summary>
    /// Takes the XML as a string, not a source; an empty or non-XML string makes XDocument.Parse
    /// throw before the mapping step.
    /// </summary>
    public static XRootNamespace Parse(string text)
    {
        XRootNamespace ret = new XRootNamespace();
        ret.doc = XDocument.Parse(text);
        XTypedElement e = XTypedServices.ToXTypedElement(ret.doc.Root, _XML_Stds_Eresept_EresKomponenter_m96_2015_05_01.LinqToXsdTypeManager.Instance);
        if (e == null) throw new LinqToXsdException("Invalid root element in xml document.");
        ret.rootObject = e;
        return ret;
    }

public static XRootNamespace Parse(string text, LoadOptions options)
    {
        XRootNamespace ret = new XRootNamespace();
        ret.doc = XDocument.Parse(text, options);
        XTypedElement e = XTypedServices.ToXTypedElement(ret.doc.Root, _XML_Stds_Eresept_EresKomponenter_m96_2015_05_01.LinqToXsdTypeManager.Instance);
        if (e == null) throw new LinqToXsdException("Invalid root element in xml document.");
        ret.rootObject = e;
        return ret;
    }
        
    /// <summary>
    /// Each Save overload passes doc straight to XDocument.Save; the SaveOptions variants can turn
    /// off indentation with DisableFormatting.
    /// </summary>
    public virtual void Save(string fileName)
    {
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
        this.doc.Save(textWriter, options);
    }

    public virtual void Save(string fileName, SaveOptions options)
    {
        this.doc.Save(fileName, options);
    }
}
}
