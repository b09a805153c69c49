/*
 * Typed LinqToXsd binding for the M97 element in the m97 2015-05-01 namespace, which has three
 * children: Samtykke, ReseptId and Komprimering. A static constructor fills a name-to-type
 * dictionary and a sequence content model once, and the IXMetaData members hand these, the schema
 * name and the shared type manager to the library. Each property reads or writes its child by
 * qualified name, and simple values are converted through the built-in XSD string and int
 * datatypes. Load, Parse, Save and Clone all delegate to XTypedServices, which works on the
 * wrapped untyped element.
 */
using System;
using System.Xml;
using System.IO;
using System.Xml.Linq;
using Xml.Schema.Linq;
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml.Schema;
using _XML_Stds_Eresept_EresKomponenter_m96_2015_05_01 = FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel.NEW.M97.V2015_05_01 {
public class M97 : XTypedElement, IXMetaData
{
    /// <summary>
    /// Shared by all instances and returned through LocalElementsDictionary; it maps each child
    /// name to the CLR type declared for it.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
    /// <summary>
    /// Also static and set once, it records the expected order of the children.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static ContentModelEntity contentModel;

	/// <summary>
	/// Wraps an existing XElement as an M97, using the same type manager as the rest of this
	/// binding.
	/// </summary>
	public static explicit operator M97(XElement xe)
	{
        return XTypedServices.ToXTypedElement<M97>(xe, _XML_Stds_Eresept_EresKomponenter_m96_2015_05_01.LinqToXsdTypeManager.Instance);
	}

/// <summary>
/// BuildElementDictionary runs first, and a static constructor runs only once per type, so its
/// three Add calls never meet a duplicate key.
/// </summary>
static M97() {
BuildElementDictionary();
// The sequence gives the library the schema order: Samtykke, then ReseptId, then Komprimering.
contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
new NamedContentModelEntity(XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01")), 
new NamedContentModelEntity(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01")), 
new NamedContentModelEntity(XName.Get("Komprimering", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01"))});}

public M97()
{
}

    public  CS Samtykke
    {
        get
        {
            XElement temp = GetElement(XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01"));
            return (CS)temp;
        }
        set
        {
            SetElement(XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01"), value);
        }
    }

    public  string ReseptId
    {
        get
        {
            XElement temp = GetElement(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01"));
            // The child's text is parsed with the built-in xs:string datatype.
            return XTypedServices.ParseValue<string>(temp, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
        }
        set
        {
            SetElement(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
        }
    }

    public  int Komprimering
    {
        get
        {
            XElement temp = GetElement(XName.Get("Komprimering", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01"));
            // xs:int is a signed 32-bit value, the same range as C# int; the child's text is
            // parsed with that datatype.
            return XTypedServices.ParseValue<int>(temp, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
        }
        set
        {
            // The setter writes the int through the same xs:int datatype, so a value of 5 is
            // stored as the text 5.
            SetElement(XName.Get("Komprimering", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
        }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
    {
        get
        {
            return localElementDictionary;
        }
    }

    /// <summary>
    /// The qualified name this class reports to the library for itself.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]XName IXMetaData.SchemaName
    {
        get
        {
            return XName.Get("M97", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01");
        }
    }

    /// <summary>
    /// Element marks this class as standing for a declared element rather than a named complex
    /// type.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]SchemaOrigin IXMetaData.TypeOrigin
    {
        get
        {
            return SchemaOrigin.Element;
        }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]ILinqToXsdTypeManager IXMetaData.TypeManager
    {
        get
        {
            return _XML_Stds_Eresept_EresKomponenter_m96_2015_05_01.LinqToXsdTypeManager.Instance;
        }
    }

	/// <summary>
	/// Each Save overload writes only Untyped, the element this object wraps.
	/// </summary>
	public void Save(string xmlFile)
	{
        XTypedServices.Save(xmlFile, Untyped);
	}

	public void Save(TextWriter tw)
	{
        XTypedServices.Save(tw, Untyped);
	}

    public void Save(XmlWriter xmlWriter)
    {
        XTypedServices.Save(xmlWriter, Untyped);
    }

    /// <summary>
    /// Load and Parse build the object through XTypedServices with M97 as the target type.
    /// </summary>
    public static M97 Load(string xmlFile)
	{
        return XTypedServices.Load<M97>(xmlFile);
	}

    public static M97 Load(TextReader xmlFile)
	{
        return XTypedServices.Load<M97>(xmlFile);
	}

	public static M97 Parse(string xml)
	{
        return XTypedServices.Parse<M97>(xml);
	}

	/// <summary>
	/// Returns a new M97 made by XTypedServices from this instance, typed as the base
	/// XTypedElement.
	/// </summary>
	public override XTypedElement Clone()
	{
        return XTypedServices.CloneXTypedElement<M97>(this);
	}

/// <summary>
/// The keys must match the names used in the properties and the content model, or a child has no
/// declared type in this dictionary.
/// </summary>
private static void BuildElementDictionary()
{
localElementDictionary.Add(XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01"), typeof(CS));
localElementDictionary.Add(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01"), typeof(string));
localElementDictionary.Add(XName.Get("Komprimering", "http://www.kith.no/xmlstds/eresept/m97/2015-05-01"), typeof(int));}

    ContentModelEntity IXMetaData.GetContentModel()
    {
        return contentModel;
    }
}
}
