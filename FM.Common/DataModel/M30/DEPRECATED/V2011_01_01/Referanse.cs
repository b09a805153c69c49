/*
 * Maps an XML element in the m30 2011-01-01 namespace with two children, Kilde holding text and
 * Lenke holding a URL object, onto typed properties. Kilde is converted to and from a string with
 * the built-in XML Schema string datatype, while Lenke is stored and returned as a typed URL
 * element. The static constructor builds both the child-name map and a sequence model that fixes
 * Kilde before Lenke, and GetContentModel hands that sequence to the LinqToXsd runtime. Instances
 * come from the explicit XElement cast, the constructor or Clone.
 */
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.Stds;
    using FM.Common.DataModel.M1.DEPRECATED.V2010_05_01;

    public class Referanse : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Maps Kilde to string and Lenke to URL; filled once in the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        /// <summary>
        /// Holds the child order for this type; it is created after the dictionary and is the value
        /// GetContentModel returns.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement as a Referanse with the shared type manager, the same one
        /// TypeManager reports.
        /// </summary>
        public static explicit operator Referanse(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Referanse>(xe, LinqToXsdTypeManager.Instance);
        }

        static Referanse()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The array order gives Kilde first and Lenke second; swapping the two entries changes
            // the order this type declares.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] { new NamedContentModelEntity(XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new NamedContentModelEntity(XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")) });
        }

        public Referanse()
        {
        }

        public System.String Kilde
        {
            get
            {
                // Reads the Kilde child's text and converts it with the built-in xs:string
                // datatype rather than casting an element object as Lenke does.
                return XTypedServices.ParseValue<System.String>(GetElement(XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                // Passes the same string datatype so the value is written as text content of the
                // Kilde element.
                SetElement(XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public URL Lenke
        {
            get
            {
                // Lenke is a complex child, so the stored element is cast to URL instead of being
                // parsed from text.
                return (URL)GetElement(XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
            }
            set
            {
                SetElement(XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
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
                return XName.Get("Referanse", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.XsdInference;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<Referanse>(this);
        }

        /// <summary>
        /// Each name here must match the XName in its property and in the content model, namespace
        /// included.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.String));
            localElementDictionary.Add(XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(URL));
        }

        /// <summary>
        /// Returns the static sequence, not ContentModelEntity.Default as the Oppf classes do.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
