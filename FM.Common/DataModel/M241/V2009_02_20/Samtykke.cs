// The M241 (consent to look up the patient's prescriptions) root class that M241Generator and the MsgHead type manager name
// was not among the sources. Written from its callers in the form of the generated classes
// (XTypedElement over the Xml.Schema.Linq runtime), with only the members they use.
namespace FM.Common.DataModel.M241.V2009_02_20
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using FM.Common.DataModel.FmTypedParsing;
    using Xml.Schema.Linq;

    /// <summary>
    /// A patient's consent (or its withdrawal) sent to the prescription intermediary (M241): the kind of consent, its value, who gave it and until when.
    /// </summary>
    public class Samtykke : XTypedElement, IXMetaData, FM.Common.DataModel.IMessage
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator Samtykke(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<Samtykke>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static Samtykke()
        {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[]
                {
                    new NamedContentModelEntity(XName.Get("TypeSamtykke", "http://www.kith.no/xmlstds/eresept/m241/2009-02-20")),
                    new NamedContentModelEntity(XName.Get("Samtykkeverdi", "http://www.kith.no/xmlstds/eresept/m241/2009-02-20")),
                    new NamedContentModelEntity(XName.Get("SamtykkeGittAv", "http://www.kith.no/xmlstds/eresept/m241/2009-02-20")),
                    new NamedContentModelEntity(XName.Get("SamtykkeTil", "http://www.kith.no/xmlstds/eresept/m241/2009-02-20"))});
        }

        public Samtykke()
            : base()
        {
        }

        public FM.Common.DataModel.Stds.CS TypeSamtykke
        {
            get
            {
                return (FM.Common.DataModel.Stds.CS)GetElement(XName.Get("TypeSamtykke", "http://www.kith.no/xmlstds/eresept/m241/2009-02-20"));
            }

            set
            {
                SetElement(XName.Get("TypeSamtykke", "http://www.kith.no/xmlstds/eresept/m241/2009-02-20"), value);
            }
        }

        public FM.Common.DataModel.Stds.CV Samtykkeverdi
        {
            get
            {
                return (FM.Common.DataModel.Stds.CV)GetElement(XName.Get("Samtykkeverdi", "http://www.kith.no/xmlstds/eresept/m241/2009-02-20"));
            }

            set
            {
                SetElement(XName.Get("Samtykkeverdi", "http://www.kith.no/xmlstds/eresept/m241/2009-02-20"), value);
            }
        }

        public FM.Common.DataModel.Stds.CS SamtykkeGittAv
        {
            get
            {
                return (FM.Common.DataModel.Stds.CS)GetElement(XName.Get("SamtykkeGittAv", "http://www.kith.no/xmlstds/eresept/m241/2009-02-20"));
            }

            set
            {
                SetElement(XName.Get("SamtykkeGittAv", "http://www.kith.no/xmlstds/eresept/m241/2009-02-20"), value);
            }
        }

        public DateTime SamtykkeTil
        {
            get
            {
                XElement xe = GetElement(XName.Get("SamtykkeTil", "http://www.kith.no/xmlstds/eresept/m241/2009-02-20"));
                return FmTypedServices.ParseValue<DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }

            set
            {
                SetElement(XName.Get("SamtykkeTil", "http://www.kith.no/xmlstds/eresept/m241/2009-02-20"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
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
                return XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m241/2009-02-20");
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
            return FmTypedServices.CloneXTypedElement<Samtykke>(this);
        }

        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("TypeSamtykke", "http://www.kith.no/xmlstds/eresept/m241/2009-02-20"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Samtykkeverdi", "http://www.kith.no/xmlstds/eresept/m241/2009-02-20"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("SamtykkeGittAv", "http://www.kith.no/xmlstds/eresept/m241/2009-02-20"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("SamtykkeTil", "http://www.kith.no/xmlstds/eresept/m241/2009-02-20"), typeof(DateTime));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
