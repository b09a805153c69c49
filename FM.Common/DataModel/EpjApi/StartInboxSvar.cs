/*
 * Represents the StartInboxSvar XML element as a typed LINQ to XSD object with the same three
 * children as LukkSvar: Returkode as xs:int, and Feilmelding and InternFeilmelding as xs:string.
 * It also implements IEpjApiSvar. Property reads and writes go through GetElement and SetElement
 * on the wrapped XElement. The static dictionary and the three-step sequence content model are
 * built once per type and passed to the library through the explicit IXMetaData members, which
 * report StartInboxSvar as the schema name and a global element as the origin. New instances come
 * from the constructor, Load, Parse or the explicit XElement conversion, and Save writes the
 * wrapped element.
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
    /// <para>Type for the StartInboxSvar global element</para>
    /// <para>Namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
    /// </summary>
    public class StartInboxSvar : XTypedElement, IXMetaData, IEpjApiSvar
    {
        /// <summary>
        /// Static and shared. The initializer runs before the static constructor calls
        /// BuildElementDictionary, so entries are added to a dictionary that already exists.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();

        /// <summary>
        /// <para>Namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
        /// </summary>
        public System.Nullable<int> Returkode
        {
            // Nullable result: a missing Returkode child gives null, and a child holding -1 gives
            // -1 after xs:int parsing. Text that is not numeric or lies outside the 32-bit xs:int
            // range is left to ParseValue.
            get
            {
                XElement xe = GetElement(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                if (null == xe)
                {
                    return null;
                }
                return XTypedServices.ParseValue<int>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set { this.SetElement(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype); }
        }

        /// <summary>
        /// <para>Namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
        /// </summary>
        public string Feilmelding
        {
            // Passes GetElement's result straight to ParseValue with no null check of its own,
            // unlike Returkode above.
            get { return XTypedServices.ParseValue<string>(GetElement(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { this.SetElement(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        /// <summary>
        /// <para>Namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
        /// </summary>
        public string InternFeilmelding
        {
            // Same xs:string handling as Feilmelding, stored under its own InternFeilmelding
            // child.
            get { return XTypedServices.ParseValue<string>(GetElement(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { this.SetElement(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        static StartInboxSvar()
        {
            BuildElementDictionary();
        }

        /// <summary>
        /// Registers the three children with their CLR types, with Returkode as int rather than
        /// int?. Add throws on a duplicate name, so the static constructor is the only caller.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
            localElementDictionary.Add(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
        }

        public StartInboxSvar()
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
            get { return XName.Get("StartInboxSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return LinqToXsdTypeManager.Instance; }
        }

         /// <summary>
         /// SchemaOrigin.Element marks this as a global element rather than a named schema type.
         /// </summary>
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
        /// Load and Parse return a new StartInboxSvar read from a file, a reader or a string.
        /// </summary>
        public static StartInboxSvar Load(string xmlFile)
        {
            return XTypedServices.Load<StartInboxSvar>(xmlFile);
        }
        public static StartInboxSvar Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<StartInboxSvar>(xmlFile);
        }
        public static StartInboxSvar Parse(string xml)
        {
            return XTypedServices.Parse<StartInboxSvar>(xml);
        }
        public static explicit operator StartInboxSvar(XElement xe)
        {
            return XTypedServices.ToXTypedElement<StartInboxSvar>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<StartInboxSvar>(this);
            
        }

        /// <summary>
        /// Sequence of Returkode, Feilmelding and InternFeilmelding, in the same order as the
        /// properties and the dictionary entries.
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
