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
    /// The dispenser: an identifier followed by a name, in that fixed order.
    /// </summary>
    public class Utleverer : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement using the type manager for this message version.
        /// </summary>
        public static explicit operator Utleverer(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Utleverer>(xe, VALMEBEX.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Builds the element dictionary and content model once per type, before first use.
        /// </summary>
        static Utleverer()
        {
            BuildElementDictionary();
            // HerId must come before Navn; SetElement uses this sequence to place new children, so
            // changing the order changes the XML written.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
            new NamedContentModelEntity(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01")),
            new NamedContentModelEntity(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"))});
        }

        public Utleverer()
        {
        }
        public Felleskomponent.V1.Ident HerId
        {
            get
            {
                return (Felleskomponent.V1.Ident)base.GetElement(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"));
            }
            set
            {
                base.SetElement(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), value);
            }
        }
        public string Navn
        {
            get
            {
                // An absent Navn element is passed to ParseValue as is; no null check is made
                // here.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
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
                return XName.Get("Utleverer", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01");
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

        public static Utleverer Load(string xmlFile)
        {
            return XTypedServices.Load<Utleverer>(xmlFile);
        }

        public static Utleverer Load(TextReader xmlFile)
        {
            return XTypedServices.Load<Utleverer>(xmlFile);
        }

        public static Utleverer Parse(string xml)
        {
            return XTypedServices.Parse<Utleverer>(xml);
        }
        /// <summary>
        /// Returns a copy of this dispenser element, independent of the original.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<Utleverer>(this);
        }

        private static void BuildElementDictionary()
        {
            // Keys must match the XNames used by the properties below; Add throws if a name is
            // entered twice.
            localElementDictionary.Add(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), typeof(Felleskomponent.V1.Ident));
            localElementDictionary.Add(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), typeof(string));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return Utleverer.contentModel;
        }
    }
}
