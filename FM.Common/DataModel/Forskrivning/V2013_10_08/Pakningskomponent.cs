/*
 * Maps one package-component element in the 2013-10-08 prescription namespace onto three typed
 * properties, each reading or writing one child element through the LINQ to XSD base. Pakningstype
 * and Mengde are cast from the typed child element, while Antall is parsed as a nullable int. The
 * static constructor fills a shared name-to-type table and a three-entry sequence content model
 * once, and the IXMetaData members hand both to the shared type manager. Pakningsinfo holds
 * instances of this type in its Pakningskomponent list.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using System.Collections.Generic;

#pragma warning disable 1591

namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
    public class Pakningskomponent : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Wraps an existing XElement as this type through the same type manager that Pakningsinfo
        /// uses for its component list.
        /// </summary>
        public static explicit operator Pakningskomponent(XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Pakningskomponent>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }



        public Pakningskomponent()
        {
        }

        /// <summary>
        /// CV child read by a plain cast and written without a datatype, as in Pakningsinfo.
        /// </summary>
        public FM.Common.DataModel.Stds.CV Pakningstype
        {
            get
            {
                return (FM.Common.DataModel.Stds.CV) GetElement(XName.Get("Pakningstype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set
            {
                SetElement(XName.Get("Pakningstype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        /// <summary>
        /// Here Mengde is a PQ child read by cast, not the plain decimal that Pakningsinfo.Mengde
        /// parses, although both use the element name Mengde in the same namespace.
        /// </summary>
        public FM.Common.DataModel.Stds.PQ Mengde
        {
            get
            {
                return (FM.Common.DataModel.Stds.PQ) GetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set
            {
                SetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        /// <summary>
        /// An absent Antall returns null before parsing; "2" parsed with the xs:int datatype
        /// returns 2.
        /// </summary>
        public int? Antall
        {
            get
            {
                if (GetElement(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")) == null) return null;
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<int>(GetElement(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                    XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set
            {
                SetElement(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }

        /// <summary>
        /// Shared by all instances; its initializer runs before the static constructor body, so it
        /// exists when BuildElementDictionary adds to it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get {
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get { return XName.Get("Pakningskomponent", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"); }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get { return SchemaOrigin.Element; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
        }

        /// <summary>
        /// Each Save overload writes Untyped, the XElement under this wrapper, so unsaved property
        /// changes are already part of it.
        /// </summary>
        public void Save(String xmlFile)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(TextWriter tw)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Load and Parse create a new instance through the generic helper with this type as the
        /// target.
        /// </summary>
        public static Pakningskomponent Load(String xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Pakningskomponent>(xmlFile);
        }

        public static Pakningskomponent Load(TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Pakningskomponent>(xmlFile);
        }

        public static Pakningskomponent Parse(String xml)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Pakningskomponent>(xml);
        }

        public override XTypedElement Clone()
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Called once from the static constructor; a second call would throw, because
        /// Dictionary.Add rejects duplicate keys.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Pakningstype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Int32));
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        /// <summary>
        /// Fills the dictionary first, then builds the sequence model Pakningstype, Mengde, Antall;
        /// a new child needs the same name in both, plus a property.
        /// </summary>
        static Pakningskomponent()
        {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("Pakningstype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")));
        }
    }
}
#pragma warning restore 1591
