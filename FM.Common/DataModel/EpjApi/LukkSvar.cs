/*
 * Represents the LukkSvar XML element as a typed LINQ to XSD object that carries a return code, a
 * message and an internal message. It implements IEpjApiSvar, as StartInboxSvar does with the same
 * three children. Values are read and written through GetElement and SetElement on the wrapped
 * XElement, converted with the matching XML Schema built-in type: xs:int for the code and
 * xs:string for both messages. Instances come from the constructor, Load, Parse or an explicit
 * conversion from XElement, and the Save overloads write the wrapped element. The static
 * name-to-type dictionary and the three-step sequence content model are built once per type and
 * reach the library through the explicit IXMetaData members.
 */
namespace FM.Common.DataModel.EpjApi
{
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Diagnostics;
    using Xml.Schema.Linq;
    using System.Collections.Generic;

    /// <summary>
    /// <para>Type for the LukkSvar global element</para>
    /// <para>Namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
    /// </summary>
    public class LukkSvar : XTypedElement, IXMetaData, IEpjApiSvar
    {
        /// <summary>
        /// Shared across instances and filled once by BuildElementDictionary. Its initializer runs
        /// before the static constructor body, so Add never works on a dictionary that has not been
        /// created yet.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();

        /// <summary>
        /// <para>Namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
        /// </summary>
        public System.Nullable<int> Returkode
        {
            // Returns null when no Returkode child exists; otherwise the element text is parsed as
            // xs:int, so a child holding 0 yields 0 and one holding 12 yields 12. The null check
            // lets callers tell a missing code apart from a code of 0.
            get
            {
                XElement xe = GetElement(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                if (null == xe)
                {
                    return null;
                }
                return XTypedServices.ParseValue<int>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            // The value, including null, is handed straight to SetElement along with the xs:int
            // datatype; this setter makes no range or null checks of its own.
            set { this.SetElement(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype); }
        }

        /// <summary>
        /// <para>Namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
        /// </summary>
        public string Feilmelding
        {
            // Unlike Returkode, the getter passes GetElement's result to ParseValue without its
            // own null check, so an absent Feilmelding is handled entirely by ParseValue.
            get { return XTypedServices.ParseValue<string>(GetElement(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { this.SetElement(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        /// <summary>
        /// <para>Namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
        /// </summary>
        public string InternFeilmelding
        {
            get { return XTypedServices.ParseValue<string>(GetElement(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { this.SetElement(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        static LukkSvar()
        {
            BuildElementDictionary();
        }

        /// <summary>
        /// Registers the three children with their CLR types. Returkode is registered as int while
        /// the property is int?; the null case comes only from the getter's check. Add throws on a
        /// duplicate name, so this is called only from the static constructor.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
            localElementDictionary.Add(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
        }

        public LukkSvar()
        {
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get { return localElementDictionary; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get { return XName.Get("LukkSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return LinqToXsdTypeManager.Instance; }
        }

         [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get { return SchemaOrigin.Element; }
        }
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            XTypedServices.Save(tw, Untyped);
        }
        
        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, Untyped);
        }
        /// <summary>
        /// Load and Parse read XML from a file, reader or string and return a new LukkSvar; the
        /// explicit operator below starts instead from an XElement already in memory.
        /// </summary>
        public static LukkSvar Load(string xmlFile)
        {
            return XTypedServices.Load<LukkSvar>(xmlFile);
        }
        public static LukkSvar Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<LukkSvar>(xmlFile);
        }
        public static LukkSvar Parse(string xml)
        {
            return XTypedServices.Parse<LukkSvar>(xml);
        }
        public static explicit operator LukkSvar(XElement xe)
        {
            return XTypedServices.ToXTypedElement<LukkSvar>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<LukkSvar>(this);
            
        }

        /// <summary>
        /// Lists Returkode, Feilmelding and InternFeilmelding as a sequence in that order, the same
        /// order as the dictionary entries and the properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel = 
        new SequenceContentModelEntity
            ( new ContentModelEntity[]
                { new NamedContentModelEntity (XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
                , new NamedContentModelEntity (XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
                , new NamedContentModelEntity (XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
                }
            );

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
