// The Utlevering.V2013_10_08 classes that the M8, M81 and M10 messages, the MsgHead type manager and
// XRoot name were not among the sources. Written from their callers in the form of the 2010-05-01
// version of the same schema (Utlevering/DEPRECATED/V2010_05_01), for the 2013-10-08 namespaces.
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

namespace FM.Common.DataModel.Utlevering.V2013_10_08
{
    /// <summary>
    /// Wraps one dispensing record in the 2013-10-08 utlevering namespace. Simple children are
    /// parsed or written on each access, object children are cast from the child element, and the
    /// repeated Intervensjon children go through a cached list wrapper. No sequence content model
    /// is declared, so the order of the children is not enforced by this class.
    /// </summary>
    public class Utlevering : XTypedElement, IXMetaData
    {
        /// <summary>
        /// The only per-instance state besides the base element. It stays null until Intervensjon
        /// is first read or set, and it can be reset to null by setting Intervensjon to null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Intervensjon> IntervensjonField;

        /// <summary>
        /// Shared by all instances and filled once by the static constructor. It maps child XNames,
        /// including the two in the m1 namespace, to wrapper types.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        /// <summary>
        /// Wraps an existing XElement with the MsgHead type manager, the same one handed to the
        /// Intervensjon list and returned by IXMetaData.TypeManager.
        /// </summary>
        public static explicit operator Utlevering(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Utlevering>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Builds only the element dictionary; unlike Intervensjon there is no content-model field
        /// to set.
        /// </summary>
        static Utlevering()
        {
            BuildElementDictionary();
        }

        public Utlevering()
        {
        }
        /// <summary>
        /// The child's text is converted with the xs:string datatype.
        /// </summary>
        public string ReseptId
        {
            get
            {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Parsed and written as xs:date into a non-nullable DateTime. A missing element is passed
        /// to ParseValue unchecked, unlike ByttereservasjonKunde.
        /// </summary>
        public System.DateTime Utleveringsdato
        {
            get
            {
                return XTypedServices.ParseValue<System.DateTime>(base.GetElement(XName.Get("Utleveringsdato", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("Utleveringsdato", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        /// <summary>
        /// Non-nullable, so a record without Annullering is not shown as null here. The missing
        /// element is handed to ParseValue as it is.
        /// </summary>
        public bool Annullering
        {
            get
            {
                return XTypedServices.ParseValue<bool>(base.GetElement(XName.Get("Annullering", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("Annullering", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        /// <summary>
        /// Casts the Avsluttet child to Stds.CS; the result is null when the child is absent.
        /// </summary>
        public Stds.CS Avsluttet
        {
            get
            {
                return (Stds.CS)base.GetElement(XName.Get("Avsluttet", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"));
            }
            set
            {
                base.SetElement(XName.Get("Avsluttet", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value);
            }
        }
        public System.Nullable<bool> ByttereservasjonKunde
        {
            get
            {
                XElement x = base.GetElement(XName.Get("ByttereservasjonKunde", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"));
                // A missing element reads as null rather than false, so an unstated reservation is
                // not taken as "no".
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
                base.SetElement(XName.Get("ByttereservasjonKunde", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        /// <summary>
        /// A string child converted with xs:string, like ReseptId.
        /// </summary>
        public string AnnulleringsId
        {
            get
            {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("AnnulleringsId", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("AnnulleringsId", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        /// <summary>
        /// Looked up in the m1 2013-10-08 namespace, not the utlevering namespace of the other
        /// children. The name must match the dictionary key, or the child will not map to this
        /// type.
        /// </summary>
        public FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel ReseptDokLegemiddel
        {
            get
            {
                return (FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel)base.GetElement(XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
            }
            set
            {
                base.SetElement(XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
            }
        }
        /// <summary>
        /// Same m1 namespace as ReseptDokLegemiddel. Keep this name in step with its dictionary
        /// entry.
        /// </summary>
        public FM.Common.DataModel.M1.V2013_10_08.ReseptDokHandelsvare ReseptDokHandelsvare
        {
            get
            {
                return (FM.Common.DataModel.M1.V2013_10_08.ReseptDokHandelsvare)base.GetElement(XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
            }
            set
            {
                base.SetElement(XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
            }
        }
        /// <summary>
        /// Casts the Utleverer child to the Utleverer wrapper; the result is null when the child is
        /// absent.
        /// </summary>
        public Utleverer Utleverer
        {
            get
            {
                return (Utleverer)base.GetElement(XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"));
            }
            set
            {
                base.SetElement(XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value);
            }
        }
        public IList<Intervensjon> Intervensjon
        {
            get
            {
                // Created on first read and cached, so later reads return the same wrapper over
                // this element's Intervensjon children.
                if ((IntervensjonField == null))
                {
                    IntervensjonField = new XTypedList<Intervensjon>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Intervensjon", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"));
                }
                return IntervensjonField;
            }
            set
            {
                // Null only drops the cached wrapper; the Intervensjon child elements stay, and
                // the next read builds a new wrapper over them.
                if ((value == null))
                {
                    this.IntervensjonField = null;
                }
                else
                {
                    // With no cached wrapper, a new list is built from the given items under this
                    // element.
                    if ((IntervensjonField == null))
                    {
                        this.IntervensjonField = XTypedList<Intervensjon>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Intervensjon", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"));
                    }
                    else
                    {
                        // The existing wrapper's contents are replaced by the given items, and the
                        // cached wrapper object is kept.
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
                // The root name this wrapper binds to. Changing the namespace here without
                // changing it in the properties would split the record across two namespaces.
                return XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08");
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
                // Must be the same manager used in the explicit cast and the Intervensjon list, or
                // children could be wrapped through a different mapping.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile)
        {
            // Writes the untyped backing element, so any changes made through the properties are
            // already in it.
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
            // Loads from a file path and wraps the root element as Utlevering.
            return XTypedServices.Load<Utlevering>(xmlFile);
        }

        public static Utlevering Load(TextReader xmlFile)
        {
            return XTypedServices.Load<Utlevering>(xmlFile);
        }

        public static Utlevering Parse(string xml)
        {
            // Parses an XML string and wraps its root element as Utlevering.
            return XTypedServices.Parse<Utlevering>(xml);
        }
        public override XTypedElement Clone()
        {
            // Returns a copy whose later edits do not touch this element.
            return XTypedServices.CloneXTypedElement<Utlevering>(this);
        }

        /// <summary>
        /// Each key must equal the XName of the matching property. Add throws on a duplicate, so a
        /// name may appear only once.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Utleveringsdato", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Annullering", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(bool));
            localElementDictionary.Add(XName.Get("Avsluttet", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(Stds.CS));
            localElementDictionary.Add(XName.Get("ByttereservasjonKunde", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(bool));
            localElementDictionary.Add(XName.Get("AnnulleringsId", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(string));
            // These two keys use the m1 namespace, matching the ReseptDokLegemiddel and
            // ReseptDokHandelsvare properties. A key in the utlevering namespace would leave those
            // children unmapped.
            localElementDictionary.Add(XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel));
            localElementDictionary.Add(XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.ReseptDokHandelsvare));
            localElementDictionary.Add(XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(Utleverer));
            localElementDictionary.Add(XName.Get("Intervensjon", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(Intervensjon));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Default means no sequence is declared, so SetElement has no declared position to
            // insert a new child at.
            return ContentModelEntity.Default;
        }
    }
}
