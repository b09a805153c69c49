/*
 * Typed LinqToXsd binding for the M98 element in the m98 2015-05-01 namespace, which declares no
 * child elements: it has no element dictionary and reports the default content model. Conversion,
 * Load, Parse, Save and Clone all go through XTypedServices with the shared type manager.
 */
using System.Xml;
using System.IO;
using System.Xml.Linq;
using Xml.Schema.Linq;
using System.Diagnostics;
using System.Xml.Schema;
using _XML_Stds_Eresept_EresKomponenter_m96_2015_05_01 = FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel.NEW.M98.V2015_05_01 {
public class M98 : XTypedElement, IXMetaData
{

	/// <summary>
	/// Wraps an existing XElement as an M98 through the shared type manager.
	/// </summary>
	public static explicit operator M98(XElement xe)
	{
        return XTypedServices.ToXTypedElement<M98>(xe, _XML_Stds_Eresept_EresKomponenter_m96_2015_05_01.LinqToXsdTypeManager.Instance);
	}

public M98()
{
}

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]XName IXMetaData.SchemaName
    {
        get
        {
            return XName.Get("M98", "http://www.kith.no/xmlstds/eresept/m98/2015-05-01");
        }
    }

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
	/// Each Save overload writes only the wrapped untyped element.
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

    public static M98 Load(string xmlFile)
	{
        return XTypedServices.Load<M98>(xmlFile);
	}

    public static M98 Load(TextReader xmlFile)
	{
        return XTypedServices.Load<M98>(xmlFile);
	}

	public static M98 Parse(string xml)
	{
        return XTypedServices.Parse<M98>(xml);
	}

	public override XTypedElement Clone()
	{
        return XTypedServices.CloneXTypedElement<M98>(this);
	}

    /// <summary>
    /// The default model declares no sequence of named children, so it sets no child order.
    /// </summary>
    ContentModelEntity IXMetaData.GetContentModel()
    {
        return ContentModelEntity.Default;
    }
}
}
