// The M5 (recall of a prescription, 2013-04-16) root class that M5Info, MsgHeadGenerator and the MsgHead type manager name
// was not among the sources. Written from its callers in the form of the generated classes
// (XTypedElement over the Xml.Schema.Linq runtime), with only the members they use.
namespace FM.Common.DataModel.M5.V2013_04_16
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using FM.Common.DataModel.FmTypedParsing;
    using Xml.Schema.Linq;

    /// <summary>
    /// The recall of a prescription (M5): the prescription id, the coded reason and a remark.
    /// </summary>
    public class Tilbakekalling : XTypedElement, IXMetaData, FM.Common.DataModel.IMessage
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator Tilbakekalling(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<Tilbakekalling>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static Tilbakekalling()
        {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[]
                {
                    new NamedContentModelEntity(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m5/2013-04-16")),
                    new NamedContentModelEntity(XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m5/2013-04-16")),
                    new NamedContentModelEntity(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m5/2013-04-16"))});
        }

        public Tilbakekalling()
            : base()
        {
        }

        public string ReseptId
        {
            get
            {
                XElement xe = GetElement(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m5/2013-04-16"));
                return FmTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }

            set
            {
                SetElement(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m5/2013-04-16"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public FM.Common.DataModel.Stds.CV Arsak
        {
            get
            {
                return (FM.Common.DataModel.Stds.CV)GetElement(XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m5/2013-04-16"));
            }

            set
            {
                SetElement(XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m5/2013-04-16"), value);
            }
        }

        public string Merknad
        {
            get
            {
                XElement xe = GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m5/2013-04-16"));
                return FmTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }

            set
            {
                SetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m5/2013-04-16"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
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
                return XName.Get("Tilbakekalling", "http://www.kith.no/xmlstds/eresept/m5/2013-04-16");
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
            return FmTypedServices.CloneXTypedElement<Tilbakekalling>(this);
        }

        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m5/2013-04-16"), typeof(string));
            localElementDictionary.Add(XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m5/2013-04-16"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m5/2013-04-16"), typeof(string));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
