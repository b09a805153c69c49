using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Linq;
using Xml.Schema.Linq;
using System.IO;
using LinqToXsdTypeManager = FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager;

namespace FM.Common.DataModel.M912.V2014_01_21
{
    using VALMEBEX = global::FM;
  #region M912
  
  /// <summary>
  /// XML representation class for XML element 'http://www.kith.no/xmlstds/eresept/m912/2014-01-21:M912'
  /// </summary>
  public class M912 : XTypedElement, IXMetaData
  {
    #region Extended Methods

    /// <summary>
    /// Performs the explicit conversion from XElement to M912.
    /// </summary>
    /// <param name="xe">XElement to be converted.</param>
    /// <returns>Typed content.</returns>
    [System.Diagnostics.DebuggerStepThrough()]
    public static explicit operator M912(XElement xe)
    {
      // Returns a typed wrapper over the given XElement using the shared type manager, so edits
      // through the wrapper change that element.
      return XTypedServices.ToXTypedElement<M912>(xe, LinqToXsdTypeManager.Instance);
    }

    #endregion

    #region Constructor

    /// <summary>
    /// The element dictionary must be filled before any instance is typed, and the content model
    /// fixes Multidosepasient as the only child in the sequence.
    /// </summary>
    static M912()
    {
      localElementDictionary = new Dictionary<XName, Type>();
      BuildElementDictionary();
      contentModel = new SequenceContentModelEntity
      (
        new NamedContentModelEntity(XName.Get("Multidosepasient", "http://www.kith.no/xmlstds/eresept/m912/2014-01-21"))
      );
    }

    /// <summary>
    /// Initializes a new instance of the M912 class.
    /// </summary>
    public M912() : base() {}

    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the value of Multidosepasient inherited element.
    /// </summary>
    public Multidosepasient Multidosepasient
    {
      get
      {
        // The cast relies on the type manager having mapped this XName to Multidosepasient in the
        // element dictionary.
        return (Multidosepasient)base.GetElement(XName.Get("Multidosepasient", "http://www.kith.no/xmlstds/eresept/m912/2014-01-21"));
      }
      set
      {
        base.SetElement(XName.Get("Multidosepasient", "http://www.kith.no/xmlstds/eresept/m912/2014-01-21"), value);
      }
    }

    #endregion

    #region IXMetaData Members

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    Dictionary<XName, Type> IXMetaData.LocalElementsDictionary { get { return localElementDictionary; } }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    XName IXMetaData.SchemaName { get { return XName.Get("M912", "http://www.kith.no/xmlstds/eresept/m912/2014-01-21"); } }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    SchemaOrigin IXMetaData.TypeOrigin { get { return SchemaOrigin.Element; } }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    ILinqToXsdTypeManager IXMetaData.TypeManager { get { return LinqToXsdTypeManager.Instance; } }
    
    #endregion

    #region Save and Load methods

    /// <summary>
    /// Serializes the current instance to the given file.
    /// </summary>
    /// <param name="xmlFile">The filename to write to.</param>
    public void Save(string xmlFile)
    {
      // Writes the underlying untyped element, so what is saved is exactly the current XML tree.
      XTypedServices.Save(xmlFile, Untyped);
    }

    /// <summary>
    /// Serializes the current instance to the given TextWriter.
    /// </summary>
    /// <param name="tw">The TextWriter to write to.</param>
    public void Save(TextWriter tw)
    {
      XTypedServices.Save(tw, Untyped);
    }

    /// <summary>
    /// Serializes the current instance to the given XmlWriter.
    /// </summary>
    /// <param name="xmlWriter">The XmlWriter to write to.</param>
    public void Save(XmlWriter xmlWriter)
    {
      XTypedServices.Save(xmlWriter, Untyped);
    }

    /// <summary>
    /// Deserializes the given filename to an instance of M912.
    /// </summary>
    /// <param name="xmlFile">The filename to read.</param>
    /// <returns>The deserialized root element as an instance of M912.</returns>
    public static M912 Load(string xmlFile)
    {
      // Loading a document whose root is not M912 makes this cast fail at run time.
      return (M912) XTypedServices.Load<M912>(xmlFile);
    }

    /// <summary>
    /// Deserializes the given TextReader to an instance of M912.
    /// </summary>
    /// <param name="xmlFile">The TextReader to read.</param>
    /// <returns>The deserialized root element as an instance of M912.</returns>
    public static M912 Load(TextReader xmlFile)
    {
      return (M912) XTypedServices.Load<M912>(xmlFile);
    }

    /// <summary>
    /// Deserializes the given XML string to an instance of M912.
    /// </summary>
    /// <param name="xml">The XML string to parse.</param>
    /// <returns>The deserialized root element as an instance of M912.</returns>
    public static M912 Parse(string xml)
    {
      return (M912) XTypedServices.Parse<M912>(xml);
    }
    #endregion

    #region XTypedElement Overides

    /// <summary>
    /// Clones the whole underlying XML tree, so the copy shares no nodes with this instance.
    /// </summary>
    public override XTypedElement Clone()
    {
        return (M912)XTypedServices.CloneXTypedElement<M912>(this);
    }
    #endregion

    #region Implementation

    private static void BuildElementDictionary()
    {
      // This name and namespace must match the property accessors and the content model exactly,
      // or the child would not be typed.
      localElementDictionary.Add(XName.Get("Multidosepasient", "http://www.kith.no/xmlstds/eresept/m912/2014-01-21"), typeof(Multidosepasient));
    }

    ContentModelEntity IXMetaData.GetContentModel()
    {
      return contentModel;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static Dictionary<XName, Type> localElementDictionary;
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static ContentModelEntity contentModel;

    #endregion
  }
  #endregion
    
  #region Multidosepasient
  
  /// <summary>
  /// XML representation class for XML element 'http://www.kith.no/xmlstds/eresept/m912/2014-01-21:Multidosepasient'
  /// </summary>
  public class Multidosepasient : XTypedElement, IXMetaData
  {
    #region Extended Methods

    /// <summary>
    /// Performs the explicit conversion from XElement to Multidosepasient.
    /// </summary>
    /// <param name="xe">XElement to be converted.</param>
    /// <returns>Typed content.</returns>
    [System.Diagnostics.DebuggerStepThrough()]
    public static explicit operator Multidosepasient(XElement xe)
    {
      return XTypedServices.ToXTypedElement<Multidosepasient>(xe, LinqToXsdTypeManager.Instance);
    }

    #endregion

    #region Constructor

    /// <summary>
    /// The sequence order here fixes the order in which child elements are written: Fnr, RefMsgId,
    /// the prescriber, the pharmacy, the prescription entries, then the base64 goods.
    /// </summary>
    static Multidosepasient()
    {
      localElementDictionary = new Dictionary<XName, Type>();
      BuildElementDictionary();
      contentModel = new SequenceContentModelEntity
      (
        new NamedContentModelEntity(XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m912/2014-01-21")),
        new NamedContentModelEntity(XName.Get("RefMsgId", "http://www.kith.no/xmlstds/eresept/m912/2014-01-21")),
        new NamedContentModelEntity(XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")),
        new NamedContentModelEntity(XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")),
        new NamedContentModelEntity(XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")),
        new NamedContentModelEntity(XName.Get("VarerIBrukB64", "http://www.kith.no/xmlstds/eresept/m912/2014-01-21"))
      );
    }

    /// <summary>
    /// Initializes a new instance of the Multidosepasient class.
    /// </summary>
    public Multidosepasient() : base() {}

    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the value of Fnr inherited element.
    /// </summary>
    public string Fnr
    {
      get
      {
        // Reads the Fnr child as an XML Schema string; the result depends on how the library
        // handles a missing element.
        return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m912/2014-01-21")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
      }
      set
      {
        // Writes the value as an XML Schema string into the Fnr child element.
        base.SetElement(XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m912/2014-01-21"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
      }
    }

    /// <summary>
    /// Gets or sets the value of RefMsgId inherited element.
    /// </summary>
    public string RefMsgId
    {
      get
      {
        return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("RefMsgId", "http://www.kith.no/xmlstds/eresept/m912/2014-01-21")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
      }
      set
      {
        base.SetElement(XName.Get("RefMsgId", "http://www.kith.no/xmlstds/eresept/m912/2014-01-21"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
      }
    }

    /// <summary>
    /// Gets or sets the value of Multidoselege inherited element.
    /// </summary>
    public VALMEBEX.Common.DataModel.M274.V2012_06_11.Multidoselege Multidoselege
    {
      get
      {
        // Multidoselege belongs to the m274 namespace, not m912, so lookups with the m912
        // namespace would not find it.
        return (VALMEBEX.Common.DataModel.M274.V2012_06_11.Multidoselege)base.GetElement(XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"));
      }
      set
      {
        base.SetElement(XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value);
      }
    }

    /// <summary>
    /// Gets or sets the value of Multidoseapotek inherited element.
    /// </summary>
    public VALMEBEX.Common.DataModel.M274.V2012_06_11.Multidoseapotek Multidoseapotek
    {
      get
      {
        return (VALMEBEX.Common.DataModel.M274.V2012_06_11.Multidoseapotek)base.GetElement(XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"));
      }
      set
      {
        base.SetElement(XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value);
      }
    }

    /// <summary>
    /// Gets or sets the collection of VALMEBEX.Common.DataModel.M92.V2013_10_08.Reseptinfo items in the current instance.
    /// </summary>
    public IList<VALMEBEX.Common.DataModel.M92.V2013_10_08.Reseptinfo> Reseptinfo
    {
      get
      {
        // The list is made on first read and is a live view over the Reseptinfo child elements, so
        // adding to it changes the XML.
        if (this.ReseptinfoField == null) {this.ReseptinfoField = new XTypedList<VALMEBEX.Common.DataModel.M92.V2013_10_08.Reseptinfo>(this, LinqToXsdTypeManager.Instance, XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"));}
        return this.ReseptinfoField;
      }
      set
      {
        // Setting null drops only the cached list wrapper; the cache is rebuilt from the XML on
        // the next read.
        if (value == null) {
          this.ReseptinfoField = null;
        }
        else if (this.ReseptinfoField == null) {
          this.ReseptinfoField = XTypedList<VALMEBEX.Common.DataModel.M92.V2013_10_08.Reseptinfo>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"));
        }
        else {
          // With an existing list the elements are replaced through the library, so the same list
          // object stays valid for earlier readers.
          XTypedServices.SetList<VALMEBEX.Common.DataModel.M92.V2013_10_08.Reseptinfo>(this.ReseptinfoField, value);}
      }
    }
    
    /// <summary>
    /// Gets or sets the collection of byte[] items in the current instance.
    /// </summary>
    public IList<System.Byte[]> VarerIBrukB64
    {
      get
      {
        // Each entry is one VarerIBrukB64 element holding base64 text; the list turns it to and
        // from raw bytes.
        if (this.VarerIBrukB64Field == null) {this.VarerIBrukB64Field = new XSimpleList<System.Byte[]>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype, XName.Get("VarerIBrukB64", "http://www.kith.no/xmlstds/eresept/m912/2014-01-21"));}
        return this.VarerIBrukB64Field;
      }
      set
      {
        if (value == null) {
          // Setting null drops only the cached wrapper, in the same way as for Reseptinfo.
          this.VarerIBrukB64Field = null;
        }
        else if (this.VarerIBrukB64Field == null) {
          this.VarerIBrukB64Field = XSimpleList<System.Byte[]>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype, value, XName.Get("VarerIBrukB64", "http://www.kith.no/xmlstds/eresept/m912/2014-01-21"));
        }
        else {
          // Replaces the entries in the existing list, so the list reference stays the same.
          XTypedServices.SetList<System.Byte[]>(this.VarerIBrukB64Field, value);}
      }
    }

    #endregion

    #region IXMetaData Members

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    Dictionary<XName, Type> IXMetaData.LocalElementsDictionary { get { return localElementDictionary; } }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    XName IXMetaData.SchemaName { get { return XName.Get("Multidosepasient", "http://www.kith.no/xmlstds/eresept/m912/2014-01-21"); } }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    SchemaOrigin IXMetaData.TypeOrigin { get { return SchemaOrigin.LocalElement; } }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    ILinqToXsdTypeManager IXMetaData.TypeManager { get { return LinqToXsdTypeManager.Instance; } }
    
    #endregion

    #region XTypedElement Overides

    /// <summary>
    /// Deep copies the underlying element, so the clone has its own Reseptinfo and byte lists.
    /// </summary>
    public override XTypedElement Clone()
    {
        return (Multidosepasient)XTypedServices.CloneXTypedElement<Multidosepasient>(this);
    }
    #endregion

    #region Implementation

    private static void BuildElementDictionary()
    {
      // Entries must agree with the property getters, including the foreign namespaces, because
      // the type manager uses this map to type child elements.
      localElementDictionary.Add(XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m912/2014-01-21"), typeof(string));
      localElementDictionary.Add(XName.Get("RefMsgId", "http://www.kith.no/xmlstds/eresept/m912/2014-01-21"), typeof(string));
      localElementDictionary.Add(XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(VALMEBEX.Common.DataModel.M274.V2012_06_11.Multidoselege));
      localElementDictionary.Add(XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(VALMEBEX.Common.DataModel.M274.V2012_06_11.Multidoseapotek));
      localElementDictionary.Add(XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(VALMEBEX.Common.DataModel.M92.V2013_10_08.Reseptinfo));
      // Mapping to byte[] lets the base64 children convert through the Base64Binary simple type.
      localElementDictionary.Add(XName.Get("VarerIBrukB64", "http://www.kith.no/xmlstds/eresept/m912/2014-01-21"), typeof(System.Byte[]));
    }

    ContentModelEntity IXMetaData.GetContentModel()
    {
      return contentModel;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private XTypedList<VALMEBEX.Common.DataModel.M92.V2013_10_08.Reseptinfo> ReseptinfoField;
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private XSimpleList<System.Byte[]> VarerIBrukB64Field;
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static Dictionary<XName, Type> localElementDictionary;
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static ContentModelEntity contentModel;

    #endregion
  }
  #endregion
    
  #region Root Namespace

  /// <summary>
  ///  http://www.kith.no/xmlstds/eresept/m912/2014-01-21
  /// </summary>
  public class XRootNamespace
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private XDocument doc;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private XTypedElement rootObject;

    #region Properties

    public M912 M912
    {
      // Returns null when the loaded root was typed as something other than M912.
      get { return rootObject as M912; }
    }
    #endregion

    #region XML document
    /// <summary>
    /// Initializes an instance of XRootNamespace.
    /// </summary>
    private XRootNamespace() {}

    /// <summary>
    /// Constructor of the Root namespace with a XTypedElement root object.
    /// </summary>
    /// <param name="root">An instance of XTypedElement.</param>
    public XRootNamespace(M912 root)
    {
      // The document wraps the root's own untyped element, so changes through the typed root show
      // in XDocument.
      this.doc = new XDocument(root.Untyped);
      this.rootObject = root;
    }

    /// <summary>
    /// Gets the underlying XDocument object of the Root namespace.
    /// </summary>
    public XDocument XDocument { get { return this.doc; } }

    /// <summary>
    /// Deserializes the given filename to an instance of XRootNamespace.
    /// </summary>
    /// <param name="xmlFile">The filename to read.</param>
    /// <returns>The deserialized Root namespace as an instance of XRootNamespace.</returns>
    public static XRootNamespace Load(string xmlFile)
    {
      // The private constructor leaves both fields empty until the document is loaded and typed
      // below.
      XRootNamespace ret = new XRootNamespace();
      ret.doc = XDocument.Load(xmlFile);
      // A root the type manager does not recognise gives null, which is turned into an exception
      // so callers never get an untyped root.
      XTypedElement obj = XTypedServices.ToXTypedElement(ret.doc.Root, LinqToXsdTypeManager.Instance);
      if (obj == null)
        throw new LinqToXsdException("Invalid root element in xml document.");
      ret.rootObject = obj;
      return ret;
    }

    /// <summary>
    /// Deserializes the given filename to an instance of XRootNamespace.
    /// </summary>
    /// <param name="xmlFile">The filename to read.</param>
    /// <param name="options">A LoadOption enumeration</param>
    /// <returns>The deserialized Root namespace as an instance of XRootNamespace.</returns>
    public static XRootNamespace Load(string xmlFile, LoadOptions options)
    {
      XRootNamespace ret = new XRootNamespace();
      // The load options, such as keeping whitespace or line info, are passed straight to
      // XDocument.
      ret.doc = XDocument.Load(xmlFile, options);
      XTypedElement obj = XTypedServices.ToXTypedElement(ret.doc.Root, LinqToXsdTypeManager.Instance);
      if (obj == null)
        throw new LinqToXsdException("Invalid root element in xml document.");
      ret.rootObject = obj;
      return ret;
    }

    /// <summary>
    /// Deserializes the given TextReader to an instance of XRootNamespace.
    /// </summary>
    /// <param name="textReader">The TextReader to read.</param>
    /// <returns>The deserialized Root namespace as an instance of XRootNamespace.</returns>
    public static XRootNamespace Load(TextReader textReader)
    {
      XRootNamespace ret = new XRootNamespace();
      ret.doc = XDocument.Load(textReader);
      XTypedElement obj = XTypedServices.ToXTypedElement(ret.doc.Root, LinqToXsdTypeManager.Instance);
      if (obj == null)
        throw new LinqToXsdException("Invalid root element in xml document.");
      ret.rootObject = obj;
      return ret;
    }

    /// <summary>
    /// Deserializes the given TextReader to an instance of XRootNamespace.
    /// </summary>
    /// <param name="textReader">The TextReader to read.</param>
    /// <param name="options">A LoadOption enumeration</param>
    /// <returns>The deserialized Root namespace as an instance of XRootNamespace.</returns>
    public static XRootNamespace Load(TextReader textReader, LoadOptions options)
    {
      XRootNamespace ret = new XRootNamespace();
      ret.doc = XDocument.Load(textReader, options);
      XTypedElement obj = XTypedServices.ToXTypedElement(ret.doc.Root, LinqToXsdTypeManager.Instance);
      if (obj == null)
        throw new LinqToXsdException("Invalid root element in xml document.");
      ret.rootObject = obj;
      return ret;
    }

    /// <summary>
    /// Deserializes the given XmlReader to an instance of XRootNamespace.
    /// </summary>
    /// <param name="xmlReader">The XmlReader to read.</param>
    /// <returns>The deserialized Root namespace as an instance of XRootNamespace.</returns>
    public static XRootNamespace Load(XmlReader xmlReader)
    {
      XRootNamespace ret = new XRootNamespace();
      // The reader's own settings apply to loading.
      ret.doc = XDocument.Load(xmlReader);
      XTypedElement obj = XTypedServices.ToXTypedElement(ret.doc.Root, LinqToXsdTypeManager.Instance);
      if (obj == null)
        throw new LinqToXsdException("Invalid root element in xml document.");
      ret.rootObject = obj;
      return ret;
    }

    /// <summary>
    /// Deserializes the given string to an instance of XRootNamespace.
    /// </summary>
    /// <param name="text">A string containing the XML to parse.</param>
    /// <returns>The deserialized Root namespace as an instance of XRootNamespace.</returns>
    public static XRootNamespace Parse(string text)
    {
      XRootNamespace ret = new XRootNamespace();
      // Malformed text throws from XDocument.Parse before any typing is tried.
      ret.doc = XDocument.Parse(text);
      XTypedElement obj = XTypedServices.ToXTypedElement(ret.doc.Root, LinqToXsdTypeManager.Instance);
      if (obj == null)
        throw new LinqToXsdException("Invalid root element in xml document.");
      ret.rootObject = obj;
      return ret;
    }

    /// <summary>
    /// Deserializes the given string to an instance of XRootNamespace.
    /// </summary>
    /// <param name="text">A string containing the XML to parse.</param>
    /// <param name="options">A LoadOption enumeration</param>
    /// <returns>The deserialized Root namespace as an instance of XRootNamespace.</returns>
    public static XRootNamespace Parse(string text, LoadOptions options)
    {
      XRootNamespace ret = new XRootNamespace();
      ret.doc = XDocument.Parse(text, options);
      XTypedElement obj = XTypedServices.ToXTypedElement(ret.doc.Root, LinqToXsdTypeManager.Instance);
      if (obj == null)
        throw new LinqToXsdException("Invalid root element in xml document.");
      ret.rootObject = obj;
      return ret;
    }

    /// <summary>
    /// Serialize the current Root namespace instance to the given file.
    /// </summary>
    /// <param name="fileName">The filename write to.</param>
    public virtual void Save(string fileName)
    {
      // Saves the whole document, including any nodes around the root element.
      doc.Save(fileName);
    }
    
    /// <summary>
    /// Serialize the current Root namespace instance to the given TextWriter.
    /// </summary>
    /// <param name="textWriter">The TextWriter write to.</param>
    public virtual void Save(TextWriter textWriter)
    {
      doc.Save(textWriter);
    }

    /// <summary>
    /// Serialize the current Root namespace instance to the given XmlWriter.
    /// </summary>
    /// <param name="writer">The XmlWriter write to.</param>
    public virtual void Save(XmlWriter writer)
    {
      doc.Save(writer);
    }

    /// <summary>
    /// Serialize the current Root namespace instance to the given TextWriter.
    /// </summary>
    /// <param name="textWriter">The TextWriter write to.</param>
    /// <param name="options">A SaveOption enumeration.</param>
    public virtual void Save(TextWriter textWriter, SaveOptions options)
    {
      doc.Save(textWriter, options);
    }

    /// <summary>
    /// Serializas the current Root namespace instance to the given file.
    /// </summary>
    /// <param name="fileName">The filename write to.</param>
    /// <param name="options">A SaveOption enumeration.</param>
    public virtual void Save(string fileName, SaveOptions options)
    {
      doc.Save(fileName, options);
    }

    #endregion
  }
  #endregion

}
