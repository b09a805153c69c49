/*
 * Wraps an active-substance-with-strength element of the 2013-10-08 prescription namespace. It
 * holds an xs:ID Id, PQ quantities for Styrke, StyrkeNevner and their Alternativ counterparts, an
 * IDREF RefVirkestoff, CV codes for Styrkeoperator and AtcKombipreparat, and an optional double
 * StyrkeOvreVerdi. Every property reads or writes the matching child element on each access. PQ
 * and CV values are obtained by casting the child element, and simple values are parsed against a
 * built-in XML Schema type. The static constructor builds the name-to-type table and a nine-entry
 * sequence content model that the IXMetaData members return, which fixes the expected child order.
 */
namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.Collections.Generic;
    using Xml.Schema.Linq;
    using FM.Common.DataModel;
    using FM.Common.DataModel.Stds;
    using FM.Common.DataModel.FmTypedParsing;
    using FM.Common.DataModel.MsgHead.V2006_05_24;


    public class VirkestoffMedStyrke : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator VirkestoffMedStyrke(XElement xe)
        {
            // Wraps an existing XElement using the MsgHead V2006_05_24 type manager instance, the
            // same one the TypeManager member returns.
            return FmTypedServices.ToXTypedElement<VirkestoffMedStyrke>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        static VirkestoffMedStyrke()
        {
            // The dictionary is created before BuildElementDictionary fills it. A repeated name in
            // that method would throw and fail type initialization.
            localElementDictionary = new Dictionary<XName, Type>();
            VirkestoffMedStyrke.BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
            new NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
            new NamedContentModelEntity(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
            new NamedContentModelEntity(XName.Get("StyrkeNevner", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
            new NamedContentModelEntity(XName.Get("RefVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
            new NamedContentModelEntity(XName.Get("AlternativStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
            new NamedContentModelEntity(XName.Get("AlternativStyrkeNevner", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
            new NamedContentModelEntity(XName.Get("Styrkeoperator", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
            new NamedContentModelEntity(XName.Get("StyrkeOvreVerdi", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
            new NamedContentModelEntity(XName.Get("AtcKombipreparat", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
        }

        public VirkestoffMedStyrke()
        {
        }

        public string Id
        {
            get
            {
                // Parsed against xs:ID, so the value must be unique among the ID values of the
                // document to validate.
                return FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);

            }
            set
            {
                this.SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
        }

        public PQ Styrke
        {
            get
            {
                // Returns the child as a PQ through PQ's explicit XElement conversion. The setter
                // stores a PQ under the same name, so the quantity keeps its own structure rather
                // than a single text value.
                return (PQ)this.GetElement(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));

            }
            set
            {
                this.SetElement(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        public PQ StyrkeNevner
        {
            get
            {
                return (PQ)this.GetElement(XName.Get("StyrkeNevner", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));

            }
            set
            {
                this.SetElement(XName.Get("StyrkeNevner", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        public string RefVirkestoff
        {
            get
            {
                // An xs:IDREF string that is expected to match an ID value in the same document.
                return FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("RefVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);

            }
            set
            {
                this.SetElement(XName.Get("RefVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
        }

        public PQ AlternativStyrke
        {
            get
            {
                // Same cast pattern as Styrke. The Alternativ pair holds a second strength and
                // denominator next to the main one.
                return (PQ)this.GetElement(XName.Get("AlternativStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));

            }
            set
            {
                this.SetElement(XName.Get("AlternativStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        public PQ AlternativStyrkeNevner
        {
            get
            {
                return (PQ)this.GetElement(XName.Get("AlternativStyrkeNevner", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));

            }
            set
            {
                this.SetElement(XName.Get("AlternativStyrkeNevner", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        public FM.Common.DataModel.Stds.CV Styrkeoperator
        {
            get
            {
                // Returns the child through CV's explicit XElement conversion, in the same way the
                // PQ properties do.
                return (FM.Common.DataModel.Stds.CV)this.GetElement(XName.Get("Styrkeoperator", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));

            }
            set
            {
                this.SetElement(XName.Get("Styrkeoperator", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        public double? StyrkeOvreVerdi
        {
            get
            {
                // StyrkeOvreVerdi is the only nullable property. A missing child yields null here
                // instead of a parse attempt, and a present one is parsed as xs:double, so "12.5"
                // gives 12.5.
                XElement x = this.GetElement(XName.Get("StyrkeOvreVerdi", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));

                if ((x == null))
                {
                    return null;
                }
                return FmTypedServices.ParseValue<double>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Double).Datatype);
            }
            set
            {
                // The double? is passed with the xs:double datatype, which matches how the getter
                // parses it.
                this.SetElement(XName.Get("StyrkeOvreVerdi", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Double).Datatype);
            }
        }

        public FM.Common.DataModel.Stds.CV AtcKombipreparat
        {
            get
            {
                // Same CV cast as Styrkeoperator, read from the AtcKombipreparat child.
                return (FM.Common.DataModel.Stds.CV)this.GetElement(XName.Get("AtcKombipreparat", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));

            }
            set
            {
                this.SetElement(XName.Get("AtcKombipreparat", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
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
                return XName.Get("VirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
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
        /// Each Save overload writes the untyped element through FmTypedServices and differs only
        /// in the destination.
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
        public static VirkestoffMedStyrke Load(string xmlFile)
        {
            return FmTypedServices.Load<VirkestoffMedStyrke>(xmlFile);
        }

        public static VirkestoffMedStyrke Load(TextReader xmlFile)
        {
            return FmTypedServices.Load<VirkestoffMedStyrke>(xmlFile);
        }

        public static VirkestoffMedStyrke Parse(string xml)
        {
            return FmTypedServices.Parse<VirkestoffMedStyrke>(xml);
        }

        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement<VirkestoffMedStyrke>(this);
        }

        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            // The PQ and CV entries record wrapper types rather than simple value types, because
            // those children are complex elements that are read by cast.
            localElementDictionary.Add(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PQ));
            localElementDictionary.Add(XName.Get("StyrkeNevner", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PQ));
            localElementDictionary.Add(XName.Get("RefVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("AlternativStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PQ));
            localElementDictionary.Add(XName.Get("AlternativStyrkeNevner", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PQ));
            localElementDictionary.Add(XName.Get("Styrkeoperator", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
            // Stored as double rather than double?, since the nullability exists only in the
            // property.
            localElementDictionary.Add(XName.Get("StyrkeOvreVerdi", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(double));
            localElementDictionary.Add(XName.Get("AtcKombipreparat", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
