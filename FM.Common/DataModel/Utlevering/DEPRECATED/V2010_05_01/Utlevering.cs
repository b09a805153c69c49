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
    /// Typed wrapper over a dispensing record element. Unlike Intervensjon and Utleverer it
    /// declares no sequence content model, so GetContentModel returns ContentModelEntity.Default
    /// and its children are not held to a declared order here.
    /// </summary>
    public class Utlevering : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Intervensjon> IntervensjonField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        /// <summary>
        /// Wraps an existing XElement as this type using the shared type manager for this message
        /// version.
        /// </summary>
        public static explicit operator Utlevering(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Utlevering>(xe, VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Fills the element dictionary once per type, before any instance or cast can ask for it
        /// through IXMetaData.
        /// </summary>
        static Utlevering()
        {
            BuildElementDictionary();
        }

        public Utlevering()
        {
        }
        public string ReseptId
        {
            get
            {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Dato og tidspunkt for utlevering.
        /// </summary>
        public System.DateTime Utleveringsdato
        {
            get
            {
                // Parsed as xs:date; a missing element is handed to ParseValue as null, which
                // unlike the nullable properties is not checked here.
                return XTypedServices.ParseValue<System.DateTime>(base.GetElement(XName.Get("Utleveringsdato", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set
            {
                // The value is written with the xs:date datatype, so any time of day in the
                // DateTime is not kept in the schema type even though the summary speaks of date
                // and time.
                base.SetElement(XName.Get("Utleveringsdato", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        public bool Annullering
        {
            get
            {
                return XTypedServices.ParseValue<bool>(base.GetElement(XName.Get("Annullering", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("Annullering", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        /// <summary>
        /// Medlingen er avsluttet
        /// </summary>
        public Stds.CS Avsluttet
        {
            get
            {
                return (Stds.CS)base.GetElement(XName.Get("Avsluttet", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"));
            }
            set
            {
                base.SetElement(XName.Get("Avsluttet", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), value);
            }
        }
        /// <summary>
        /// Kunden avbrøt byttereservasjonen TRUE eller FALSE
        /// </summary>
        public System.Nullable<bool> ByttereservasjonKunde
        {
            get
            {
                XElement x = base.GetElement(XName.Get("ByttereservasjonKunde", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"));
                // A missing element reads as null rather than false, so "not stated" stays apart
                // from an explicit false.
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
                base.SetElement(XName.Get("ByttereservasjonKunde", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        /// <summary>
        /// ID som tilkjennegis av apoteket med utleveringen vedrørende annullering av reseptformidlingen.
        /// </summary>
        public string AnnulleringsId
        {
            get
            {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("AnnulleringsId", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("AnnulleringsId", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        public VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.ReseptDokLegemiddel ReseptDokLegemiddel
        {
            get
            {
                // The element is looked up in the m1 namespace, not the utlevering namespace used
                // by the other children of this record.
                return (VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.ReseptDokLegemiddel)base.GetElement(XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
            }
            set
            {
                base.SetElement(XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        public VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.ReseptDokHandelsvare ReseptDokHandelsvare
        {
            get
            {
                // Same m1 namespace as ReseptDokLegemiddel; the name here must stay in step with
                // the dictionary entry.
                return (VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.ReseptDokHandelsvare)base.GetElement(XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
            }
            set
            {
                base.SetElement(XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        public Utleverer Utleverer
        {
            get
            {
                return (Utleverer)base.GetElement(XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"));
            }
            set
            {
                base.SetElement(XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), value);
            }
        }
        /// <summary>
        /// Informasjon om intervensjon, eventuell endring av hva som faktisk er utlevert
        /// </summary>
        public IList<Intervensjon> Intervensjon
        {
            get
            {
                // The list view is created on first read and cached, so repeated reads return the
                // same wrapper over this element's Intervensjon children.
                if ((IntervensjonField == null))
                {
                    IntervensjonField = new XTypedList<Intervensjon>(this, VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, XName.Get("Intervensjon", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"));
                }
                return IntervensjonField;
            }
            set
            {
                // Null only drops the cached wrapper; the Intervensjon child elements are left as
                // they are and the next read builds a fresh wrapper over them.
                if ((value == null))
                {
                    this.IntervensjonField = null;
                }
                else
                {
                    // With no cached wrapper the list is built from the given items; otherwise the
                    // existing wrapper's contents are replaced by the given items.
                    if ((IntervensjonField == null))
                    {
                        this.IntervensjonField = XTypedList<Intervensjon>.Initialize(this, VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, XName.Get("Intervensjon", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"));
                    }
                    else
                    {
                        XTypedServices.SetList<Intervensjon>(this.IntervensjonField, value);
                    }
                }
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
                return XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01");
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

        /// <summary>
        /// All Save overloads write the untyped XElement that backs this object.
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

        public static Utlevering Load(string xmlFile)
        {
            return XTypedServices.Load<Utlevering>(xmlFile);
        }

        public static Utlevering Load(TextReader xmlFile)
        {
            return XTypedServices.Load<Utlevering>(xmlFile);
        }

        public static Utlevering Parse(string xml)
        {
            return XTypedServices.Parse<Utlevering>(xml);
        }
        /// <summary>
        /// Returns a copy of this typed element; edits to the copy do not touch this element.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<Utlevering>(this);
        }

        private static void BuildElementDictionary()
        {
            // Each key must equal the XName used by the matching property; Add throws on a
            // duplicate key, so a name may appear only once.
            localElementDictionary.Add(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Utleveringsdato", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Annullering", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), typeof(bool));
            localElementDictionary.Add(XName.Get("Avsluttet", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), typeof(Stds.CS));
            // The dictionary maps to bool, not bool?, because it records the XML element type;
            // nullability is handled only in the property.
            localElementDictionary.Add(XName.Get("ByttereservasjonKunde", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), typeof(bool));
            localElementDictionary.Add(XName.Get("AnnulleringsId", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), typeof(string));
            // These two children use the m1 namespace rather than the utlevering namespace; the
            // key must match the name used by the ReseptDokLegemiddel property or the element will
            // not map to its type.
            localElementDictionary.Add(XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.ReseptDokLegemiddel));
            localElementDictionary.Add(XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.ReseptDokHandelsvare));
            localElementDictionary.Add(XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), typeof(Utleverer));
            localElementDictionary.Add(XName.Get("Intervensjon", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), typeof(Intervensjon));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }
}
