/*
 * Wraps one XML element of the 2013-10-08 prescription namespace that pairs an integer Sortering
 * with an IDREF string RefVirkestoffMedStyrke, and exposes both as typed properties that read and
 * write the matching child elements on each access. The static constructor fills a name-to-type
 * table and a two-entry sequence content model, and the IXMetaData members hand these to the LINQ
 * to XSD runtime. Instances come from the explicit XElement conversion, Load or Parse, and are
 * written out through the Save overloads. GetLinkValueSortertVirkestoffMedStyrke folds a
 * collection of them into one comma-joined key.
 */
namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Diagnostics;
    using System.Collections.Generic;
    using Xml.Schema.Linq;
    using System.Linq;
    using FM.Common.DataModel;
    using FM.Common.DataModel.FmTypedParsing;
    using FM.Common.DataModel.MsgHead.V2006_05_24;


    public class SortertVirkestoffMedStyrke : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Shared by every instance. It maps each child element name to the CLR type its value is
        /// read as, and is returned through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        /// <summary>
        /// Expected child order, Sortering then RefVirkestoffMedStyrke. It is built once in the
        /// static constructor and returned by GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement as this type using the MsgHead V2006_05_24 type manager
        /// instance, the same one the TypeManager member returns.
        /// </summary>
        public static explicit operator SortertVirkestoffMedStyrke(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<SortertVirkestoffMedStyrke>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        static SortertVirkestoffMedStyrke()
        {
            // The dictionary must exist before BuildElementDictionary adds to it. A repeated name
            // there would make Add throw and fail type initialization.
            localElementDictionary = new Dictionary<XName, Type>();
            SortertVirkestoffMedStyrke.BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
            new NamedContentModelEntity(XName.Get("Sortering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
            new NamedContentModelEntity(XName.Get("RefVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
        }

        public SortertVirkestoffMedStyrke()
        {
        }

        public int Sortering
        {
            get
            {
                // Reads the Sortering child and parses its text as xs:int. Nothing is cached in
                // the object, so every read reflects the current XML.
                return FmTypedServices.ParseValue<int>(this.GetElement(XName.Get("Sortering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);

            }
            set
            {
                this.SetElement(XName.Get("Sortering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }

        public string RefVirkestoffMedStyrke
        {
            get
            {
                // Handled as xs:IDREF, so the text is expected to match an ID value in the same
                // document.
                return FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("RefVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);

            }
            set
            {
                this.SetElement(XName.Get("RefVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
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
                return XName.Get("SortertVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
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

        /// <summary>
        /// All three Save overloads hand the underlying untyped element to FmTypedServices and
        /// differ only in the target they write to.
        /// </summary>
        public void Save(string xmlFile)
        {
            FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw)
        {
            FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static SortertVirkestoffMedStyrke Load(string xmlFile)
        {
            return FmTypedServices.Load<SortertVirkestoffMedStyrke>(xmlFile);
        }

        public static SortertVirkestoffMedStyrke Load(TextReader xmlFile)
        {
            return FmTypedServices.Load<SortertVirkestoffMedStyrke>(xmlFile);
        }

        public static SortertVirkestoffMedStyrke Parse(string xml)
        {
            return FmTypedServices.Parse<SortertVirkestoffMedStyrke>(xml);
        }

        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement<SortertVirkestoffMedStyrke>(this);
        }

        private static void BuildElementDictionary()
        {
            // The keys must match the names in the content model, and each maps to the type its
            // property reads.
            localElementDictionary.Add(XName.Get("Sortering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(int));
            localElementDictionary.Add(XName.Get("RefVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        public static string GetLinkValueSortertVirkestoffMedStyrke(IEnumerable<SortertVirkestoffMedStyrke> sortertVirkestoffMedStyrkes)
        {
            // Sorts by RefVirkestoffMedStyrke with the default string comparer before joining, so
            // the key does not depend on input order. For example, refs "B2" then "A1" give
            // "A1,B2". An empty sequence gives an empty string.
            return string.Join(",", sortertVirkestoffMedStyrkes.OrderBy(item => item.RefVirkestoffMedStyrke).Select(item=>item.RefVirkestoffMedStyrke) );
        }
    }
}
