// The M12 (reply to a reimbursement application, 2010-07-01) class that M12V25ToV26DocumentConverter and the 2010-05-01 type manager name
// was not among the sources. Written from its callers in the form of the generated classes
// (XTypedElement over the Xml.Schema.Linq runtime), with only the members they use.
namespace FM.Common.DataModel.M12.DEPRECATED.V2010_07_01
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using FM.Common.DataModel.FmTypedParsing;
    using Xml.Schema.Linq;

    /// <summary>
    /// A reply to a reimbursement application (M12, 2010-07-01; one rejection reason).
    /// </summary>
    public class Soknadssvar : XTypedElement, IXMetaData, FM.Common.DataModel.IMessage
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator Soknadssvar(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<Soknadssvar>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }

        static Soknadssvar()
        {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[]
                {
                    new NamedContentModelEntity(XName.Get("Svar_ID", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01")),
                    new NamedContentModelEntity(XName.Get("RefSoknad", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01")),
                    new NamedContentModelEntity(XName.Get("OmsoktVare", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01")),
                    new NamedContentModelEntity(XName.Get("Beslutning", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01")),
                    new NamedContentModelEntity(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01")),
                    new NamedContentModelEntity(XName.Get("Avslagsgrunn", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01")),
                    new NamedContentModelEntity(XName.Get("Vedtaksdato", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01")),
                    new NamedContentModelEntity(XName.Get("VedtaketOmfatter", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"))});
        }

        public Soknadssvar()
            : base()
        {
        }

        public string Svar_ID
        {
            get
            {
                XElement xe = GetElement(XName.Get("Svar_ID", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"));
                return FmTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }

            set
            {
                SetElement(XName.Get("Svar_ID", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string RefSoknad
        {
            get
            {
                XElement xe = GetElement(XName.Get("RefSoknad", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"));
                return FmTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }

            set
            {
                SetElement(XName.Get("RefSoknad", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string OmsoktVare
        {
            get
            {
                XElement xe = GetElement(XName.Get("OmsoktVare", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"));
                return FmTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }

            set
            {
                SetElement(XName.Get("OmsoktVare", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public FM.Common.DataModel.Stds.CS Beslutning
        {
            get
            {
                return (FM.Common.DataModel.Stds.CS)GetElement(XName.Get("Beslutning", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"));
            }

            set
            {
                SetElement(XName.Get("Beslutning", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), value);
            }
        }

        public string Begrunnelse
        {
            get
            {
                XElement xe = GetElement(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"));
                return FmTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }

            set
            {
                SetElement(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public FM.Common.DataModel.Stds.CS Avslagsgrunn
        {
            get
            {
                return (FM.Common.DataModel.Stds.CS)GetElement(XName.Get("Avslagsgrunn", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"));
            }

            set
            {
                SetElement(XName.Get("Avslagsgrunn", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), value);
            }
        }

        public DateTime Vedtaksdato
        {
            get
            {
                XElement xe = GetElement(XName.Get("Vedtaksdato", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"));
                return FmTypedServices.ParseValue<DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }

            set
            {
                SetElement(XName.Get("Vedtaksdato", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }

        public VedtaketOmfatter VedtaketOmfatter
        {
            get
            {
                return (VedtaketOmfatter)GetElement(XName.Get("VedtaketOmfatter", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"));
            }

            set
            {
                SetElement(XName.Get("VedtaketOmfatter", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), value);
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
                return XName.Get("Soknadssvar", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01");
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
            return FmTypedServices.CloneXTypedElement<Soknadssvar>(this);
        }

        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Svar_ID", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), typeof(string));
            localElementDictionary.Add(XName.Get("RefSoknad", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), typeof(string));
            localElementDictionary.Add(XName.Get("OmsoktVare", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Beslutning", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Avslagsgrunn", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Vedtaksdato", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), typeof(DateTime));
            localElementDictionary.Add(XName.Get("VedtaketOmfatter", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), typeof(VedtaketOmfatter));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// What a reimbursement decision covers (2010-07-01).
    /// </summary>
    public class VedtaketOmfatter : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator VedtaketOmfatter(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<VedtaketOmfatter>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }

        static VedtaketOmfatter()
        {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[]
                {
                    new NamedContentModelEntity(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01")),
                    new NamedContentModelEntity(XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01")),
                    new NamedContentModelEntity(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01")),
                    new NamedContentModelEntity(XName.Get("DoseDognMaks", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01")),
                    new NamedContentModelEntity(XName.Get("GyldigTil", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"))});
        }

        public VedtaketOmfatter()
            : base()
        {
        }

        public string Varenavn
        {
            get
            {
                XElement xe = GetElement(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"));
                return FmTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }

            set
            {
                SetElement(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public FM.Common.DataModel.Stds.CV ProdGruppe
        {
            get
            {
                return (FM.Common.DataModel.Stds.CV)GetElement(XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"));
            }

            set
            {
                SetElement(XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), value);
            }
        }

        public FM.Common.DataModel.Stds.CV RefHjemmel
        {
            get
            {
                return (FM.Common.DataModel.Stds.CV)GetElement(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"));
            }

            set
            {
                SetElement(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), value);
            }
        }

        public FM.Common.DataModel.Stds.PQ DoseDognMaks
        {
            get
            {
                return (FM.Common.DataModel.Stds.PQ)GetElement(XName.Get("DoseDognMaks", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"));
            }

            set
            {
                SetElement(XName.Get("DoseDognMaks", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), value);
            }
        }

        public DateTime? GyldigTil
        {
            get
            {
                XElement xe = GetElement(XName.Get("GyldigTil", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"));
                if (xe == null)
                    return null;

                return FmTypedServices.ParseValue<DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }

            set
            {
                SetElement(XName.Get("GyldigTil", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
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
                return XName.Get("VedtaketOmfatter", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01");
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
            return FmTypedServices.CloneXTypedElement<VedtaketOmfatter>(this);
        }

        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), typeof(string));
            localElementDictionary.Add(XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("DoseDognMaks", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), typeof(FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(XName.Get("GyldigTil", "http://www.kith.no/xmlstds/eresept/m12/2010-07-01"), typeof(DateTime));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
