// The M15 (answer from the medicines agency) root class that M15Item, the client and the MsgHead type manager name
// was not among the sources. Written from its callers in the form of the generated classes
// (XTypedElement over the Xml.Schema.Linq runtime), with only the members they use.
namespace FM.Common.DataModel.M15.V2006_07_01
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using FM.Common.DataModel.FmTypedParsing;
    using Xml.Schema.Linq;

    /// <summary>
    /// The medicines agency's answer to an application sent with a prescription (M15): the prescription id, granted or not, and why not.
    /// </summary>
    public class SvarSLV : XTypedElement, IXMetaData, FM.Common.DataModel.IMessage
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator SvarSLV(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<SvarSLV>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static SvarSLV()
        {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[]
                {
                    new NamedContentModelEntity(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m15/2006-10-06")),
                    new NamedContentModelEntity(XName.Get("Innvilget", "http://www.kith.no/xmlstds/eresept/m15/2006-10-06")),
                    new NamedContentModelEntity(XName.Get("BegrunnelseAvslag", "http://www.kith.no/xmlstds/eresept/m15/2006-10-06"))});
        }

        public SvarSLV()
            : base()
        {
        }

        public string ReseptId
        {
            get
            {
                XElement xe = GetElement(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m15/2006-10-06"));
                return FmTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }

            set
            {
                SetElement(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m15/2006-10-06"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public FM.Common.DataModel.Stds.CS Innvilget
        {
            get
            {
                return (FM.Common.DataModel.Stds.CS)GetElement(XName.Get("Innvilget", "http://www.kith.no/xmlstds/eresept/m15/2006-10-06"));
            }

            set
            {
                SetElement(XName.Get("Innvilget", "http://www.kith.no/xmlstds/eresept/m15/2006-10-06"), value);
            }
        }

        public string BegrunnelseAvslag
        {
            get
            {
                XElement xe = GetElement(XName.Get("BegrunnelseAvslag", "http://www.kith.no/xmlstds/eresept/m15/2006-10-06"));
                return FmTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }

            set
            {
                SetElement(XName.Get("BegrunnelseAvslag", "http://www.kith.no/xmlstds/eresept/m15/2006-10-06"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("SvarSLV", "http://www.kith.no/xmlstds/eresept/m15/2006-10-06");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement<SvarSLV>(this);
        }

        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m15/2006-10-06"), typeof(string));
            localElementDictionary.Add(XName.Get("Innvilget", "http://www.kith.no/xmlstds/eresept/m15/2006-10-06"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("BegrunnelseAvslag", "http://www.kith.no/xmlstds/eresept/m15/2006-10-06"), typeof(string));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
