// The M81 (dispensing report to the core record, 2012-10-10) root class that M81V24ToV25DocumentConverter and the 2010-05-01 type manager name
// was not among the sources. Written from its callers in the form of the generated classes
// (XTypedElement over the Xml.Schema.Linq runtime), with only the members they use.
namespace FM.Common.DataModel.M81.DEPRECATED.V2012_10_10
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using FM.Common.DataModel.FmTypedParsing;
    using Xml.Schema.Linq;

    /// <summary>
    /// A dispensing report to the core record (M81, 2012-10-10): the dispensing, the M10 it reports and the paper flag.
    /// </summary>
    public class UtleveringsrapportKjernejournal : XTypedElement, IXMetaData, FM.Common.DataModel.IMessage
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator UtleveringsrapportKjernejournal(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<UtleveringsrapportKjernejournal>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }

        static UtleveringsrapportKjernejournal()
        {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[]
                {
                    new NamedContentModelEntity(XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01")),
                    new NamedContentModelEntity(XName.Get("ReferanseM10", "http://www.kith.no/xmlstds/eresept/m81/2012-10-10")),
                    new NamedContentModelEntity(XName.Get("Papirresept", "http://www.kith.no/xmlstds/eresept/m81/2012-10-10"))});
        }

        public UtleveringsrapportKjernejournal()
            : base()
        {
        }

        public FM.Common.DataModel.Utlevering.DEPRECATED.V2010_05_01.Utlevering Utlevering
        {
            get
            {
                return (FM.Common.DataModel.Utlevering.DEPRECATED.V2010_05_01.Utlevering)GetElement(XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"));
            }

            set
            {
                SetElement(XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), value);
            }
        }

        public string ReferanseM10
        {
            get
            {
                XElement xe = GetElement(XName.Get("ReferanseM10", "http://www.kith.no/xmlstds/eresept/m81/2012-10-10"));
                return FmTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }

            set
            {
                SetElement(XName.Get("ReferanseM10", "http://www.kith.no/xmlstds/eresept/m81/2012-10-10"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public bool? Papirresept
        {
            get
            {
                XElement xe = GetElement(XName.Get("Papirresept", "http://www.kith.no/xmlstds/eresept/m81/2012-10-10"));
                if (xe == null)
                    return null;

                return FmTypedServices.ParseValue<bool>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }

            set
            {
                SetElement(XName.Get("Papirresept", "http://www.kith.no/xmlstds/eresept/m81/2012-10-10"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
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
                return XName.Get("UtleveringsrapportKjernejournal", "http://www.kith.no/xmlstds/eresept/m81/2012-10-10");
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
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement<UtleveringsrapportKjernejournal>(this);
        }

        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), typeof(FM.Common.DataModel.Utlevering.DEPRECATED.V2010_05_01.Utlevering));
            localElementDictionary.Add(XName.Get("ReferanseM10", "http://www.kith.no/xmlstds/eresept/m81/2012-10-10"), typeof(string));
            localElementDictionary.Add(XName.Get("Papirresept", "http://www.kith.no/xmlstds/eresept/m81/2012-10-10"), typeof(bool));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
