using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using System.Xml.XPath;
using System;
using System.IO;
using System.Collections.Generic;

using FM.Common.DataModel.Felleskomponent.V1;

namespace FM.Common.DataModel.Utlevering.DEPRECATED.V2010_05_01
{
    using VALMEBEX = global::FM;
    /// <summary>
    /// One pharmacist intervention. Its children follow a fixed order: Kode, EndringsType,
    /// KonfKunde, KonfLege.
    /// </summary>
    public class Intervensjon : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement using the type manager shared by this message version.
        /// </summary>
        public static explicit operator Intervensjon(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Intervensjon>(xe, VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary and the content model are both built here once, before GetContentModel
        /// can be called.
        /// </summary>
        static Intervensjon()
        {
            BuildElementDictionary();
            // The order in this sequence sets where SetElement places a newly added child, so it
            // must match the schema order or output can break validation.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
            new NamedContentModelEntity(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01")),
            new NamedContentModelEntity(XName.Get("EndringsType", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01")),
            new NamedContentModelEntity(XName.Get("KonfKunde", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01")),
            new NamedContentModelEntity(XName.Get("KonfLege", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"))});
        }

        public Intervensjon()
        {
        }
        public Stds.CV Kode
        {
            get
            {
                return (Stds.CV)base.GetElement(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"));
            }
            set
            {
                base.SetElement(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), value);
            }
        }
        /// <summary>
        /// Dersom EndringsType ikke er satt skal apoteket ha utført alle endringer som er satt i Intervensjon
        /// </summary>
        public Stds.CS EndringsType
        {
            get
            {
                // Null here means the element is absent, which the summary gives its own meaning;
                // do not replace absence with a default code.
                return (Stds.CS)base.GetElement(XName.Get("EndringsType", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"));
            }
            set
            {
                base.SetElement(XName.Get("EndringsType", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), value);
            }
        }
        /// <summary>
        /// true dersom kunden har konfirmert intervensjonen i tillegg til apoteket
        /// false dersom kunden har blidd informert om intervensjonen
        /// </summary>
        public System.Nullable<bool> KonfKunde
        {
            get
            {
                XElement x = base.GetElement(XName.Get("KonfKunde", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"));
                // An absent KonfKunde reads as null, kept apart from an explicit false, which by
                // the summary means the customer was only informed.
                if ((x == null))
                {
                    return new System.Nullable<bool>();
                }
                else
                {
                    return new System.Nullable<bool>(XTypedServices.ParseValue<bool>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype));
                }
            }
            set
            {
                base.SetElement(XName.Get("KonfKunde", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        /// <summary>
        /// Preskriberende lege som konfirmerer rekvirering av produkt spesifisert i Intervensjon.Kode.
        /// </summary>
        public Felleskomponent.V1.Ident KonfLege
        {
            get
            {
                return (Felleskomponent.V1.Ident)base.GetElement(XName.Get("KonfLege", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"));
            }
            set
            {
                base.SetElement(XName.Get("KonfLege", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), value);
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
                return XName.Get("Intervensjon", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01");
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
                return VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }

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

        public static Intervensjon Load(string xmlFile)
        {
            return XTypedServices.Load<Intervensjon>(xmlFile);
        }

        public static Intervensjon Load(TextReader xmlFile)
        {
            return XTypedServices.Load<Intervensjon>(xmlFile);
        }

        public static Intervensjon Parse(string xml)
        {
            return XTypedServices.Parse<Intervensjon>(xml);
        }
        /// <summary>
        /// Returns a copy of this intervention, independent of the original element.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<Intervensjon>(this);
        }

        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), typeof(Stds.CV));
            localElementDictionary.Add(XName.Get("EndringsType", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), typeof(Stds.CS));
            // Recorded as bool; the property exposes it as bool? so that an absent element can be
            // seen.
            localElementDictionary.Add(XName.Get("KonfKunde", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), typeof(bool));
            localElementDictionary.Add(XName.Get("KonfLege", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), typeof(Felleskomponent.V1.Ident));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return Intervensjon.contentModel;
        }
    }
}
