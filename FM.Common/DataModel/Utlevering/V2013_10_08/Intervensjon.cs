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
    /// Wraps one intervention element in the 2013-10-08 utlevering namespace. Each property reads
    /// or writes the child element directly through GetElement or SetElement on the backing
    /// XElement. The object therefore keeps no copy of child values; it holds only the static
    /// schema metadata.
    /// </summary>
    public class Intervensjon : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Maps each child XName to the CLR type used to wrap it. It is filled once by the static
        /// constructor and shared by every instance through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        /// <summary>
        /// The sequence that SetElement consults to place a new child. It is assigned only in the
        /// static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement using the same MsgHead type manager that
        /// IXMetaData.TypeManager returns, so typed children found under it map through one
        /// manager.
        /// </summary>
        public static explicit operator Intervensjon(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Intervensjon>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Both static fields are filled here, before any instance or cast exists, so
        /// GetContentModel never sees a null model.
        /// </summary>
        static Intervensjon()
        {
            BuildElementDictionary();
            // The order Kode, EndringsType, KonfKunde, KonfLege decides where a newly set child is
            // inserted among its siblings. Reordering these entries reorders the output XML.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
            new NamedContentModelEntity(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")),
            new NamedContentModelEntity(XName.Get("EndringsType", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")),
            new NamedContentModelEntity(XName.Get("KonfKunde", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")),
            new NamedContentModelEntity(XName.Get("KonfLege", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"))});
        }

        public Intervensjon()
        {
        }
        /// <summary>
        /// Casts the Kode child to Stds.CV; the result is null when the child is absent.
        /// </summary>
        public Stds.CV Kode
        {
            get
            {
                return (Stds.CV)base.GetElement(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"));
            }
            set
            {
                base.SetElement(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value);
            }
        }
        /// <summary>
        /// An absent EndringsType reads as null. Keep that apart from any code value instead of
        /// filling in a default.
        /// </summary>
        public Stds.CS EndringsType
        {
            get
            {
                return (Stds.CS)base.GetElement(XName.Get("EndringsType", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"));
            }
            set
            {
                base.SetElement(XName.Get("EndringsType", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value);
            }
        }
        public System.Nullable<bool> KonfKunde
        {
            get
            {
                XElement x = base.GetElement(XName.Get("KonfKunde", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"));
                // A missing KonfKunde reads as null rather than false, so "not stated" stays
                // distinct from an explicit false.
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
                // The value is written with the xs:boolean datatype, so it is serialised in XML
                // schema boolean form.
                base.SetElement(XName.Get("KonfKunde", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        /// <summary>
        /// Ident comes from the shared Felleskomponent.V1 namespace, not from a versioned one. That
        /// is why the conversion operator below can pass the older version's value straight across.
        /// </summary>
        public Felleskomponent.V1.Ident KonfLege
        {
            get
            {
                return (Felleskomponent.V1.Ident)base.GetElement(XName.Get("KonfLege", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"));
            }
            set
            {
                base.SetElement(XName.Get("KonfLege", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value);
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
                // This name and namespace must match the element the typed wrapper is bound to, or
                // the type manager will not tie the element to this class.
                return XName.Get("Intervensjon", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08");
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
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<Intervensjon>(this);
        }

        /// <summary>
        /// Each key must equal the XName used by the matching property. Dictionary.Add throws on a
        /// duplicate key, so each name may appear only once, and this runs only from the static
        /// constructor.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(Stds.CV));
            localElementDictionary.Add(XName.Get("EndringsType", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(Stds.CS));
            // Recorded as bool, the element's value type; the property alone turns an absent
            // element into a null bool?.
            localElementDictionary.Add(XName.Get("KonfKunde", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(bool));
            localElementDictionary.Add(XName.Get("KonfLege", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(Felleskomponent.V1.Ident));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the shared sequence built in the static constructor, not a fresh one per
            // call.
            return Intervensjon.contentModel;
        }

        /// <summary>
        /// Converts the older message version to this one (as Utleverer does); a null source gives null.
        /// </summary>
        public static implicit operator Intervensjon(FM.Common.DataModel.Utlevering.DEPRECATED.V2010_05_01.Intervensjon intervensjon)
        {
            if (intervensjon == null)
            {
                return null;
            }
            // Reads each value through the 2010 getters and writes it through the 2013 setters, so
            // children land under the 2013-10-08 names in sequence order. KonfKunde travels as
            // bool?, so an absent value on the source reaches the new setter as null.
            return new Intervensjon
            {
                Kode = intervensjon.Kode,
                EndringsType = intervensjon.EndringsType,
                KonfKunde = intervensjon.KonfKunde,
                KonfLege = intervensjon.KonfLege
            };
        }
    }
}
