/*
 * Represents the StartCave XML element as a typed LINQ to XSD object with seven children:
 * LoginInfo, Pasient, CAVEId, Organisasjon, Innleggelse, Callback and SessionId. Complex children
 * are stored as their own typed wrappers and returned by casting what GetElement finds. CAVEId,
 * SessionId and Callback are converted to and from text with the xs:string and xs:boolean built-in
 * types. The static dictionary maps each of the seven names to its CLR type, and the static
 * content model lists them as a sequence in the same order; both are built once per type and read
 * by the library through the explicit IXMetaData members. A caller fills the properties and then
 * uses a Save overload to write the wrapped XElement, or reads one back with Load, Parse or the
 * explicit conversion.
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
    /// <para>Type for the StartCave global element</para>
    /// <para>Namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
    /// </summary>
    public class StartCave : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Holds the seven name-to-type entries added by BuildElementDictionary. The initializer
        /// runs before the static constructor body, so the dictionary exists by the time entries
        /// are added.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();

        /// <summary>
        /// <para>Namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
        /// </summary>
        public LoginInfo LoginInfo
        {
            // The LoginInfo child, cast to the same LoginInfo wrapper type that Lukk uses for its
            // single child.
            get { return (LoginInfo)GetElement(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")); }
            set { SetElement(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value); }
        }

        /// <summary>
        /// <para>Namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
        /// </summary>
        public Pasient Pasient
        {
            // Cast to the Pasient type registered for this name; assigning a Pasient stores it as
            // the Pasient child of this element.
            get { return (Pasient)GetElement(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")); }
            set { SetElement(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value); }
        }

        /// <summary>
        /// <para>Namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
        /// </summary>
        public string CAVEId
        {
            // CAVEId is plain text: the getter parses it with xs:string, and the setter writes the
            // value back with the same datatype.
            get { return XTypedServices.ParseValue<string>(GetElement(XName.Get("CAVEId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { this.SetElement(XName.Get("CAVEId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        /// <summary>
        /// <para>Namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
        /// </summary>
        public Organisasjon Organisasjon
        {
            // Organisasjon and Innleggelse follow the same pattern as Pasient: the child found by
            // name is cast to its registered wrapper type.
            get { return (Organisasjon)GetElement(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")); }
            set { SetElement(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value); }
        }

        /// <summary>
        /// <para>Namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
        /// </summary>
        public Innleggelse Innleggelse
        {
            get { return (Innleggelse)GetElement(XName.Get("Innleggelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")); }
            set { SetElement(XName.Get("Innleggelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value); }
        }

        /// <summary>
        /// <para>Namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
        /// </summary>
        public bool Callback
        {
            // Callback is a non-nullable bool, so unlike the int? return codes in the response
            // types, this getter cannot report a missing element as null. The text is parsed with
            // xs:boolean, so a child holding true or 1 gives true, and false or 0 gives false.
            get { return XTypedServices.ParseValue<bool>(GetElement(XName.Get("Callback", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype); }
            set { this.SetElement(XName.Get("Callback", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype); }
        }

        /// <summary>
        /// <para>Namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
        /// </summary>
        public string SessionId
        {
            // Read and written as xs:string, the same way as CAVEId.
            get { return XTypedServices.ParseValue<string>(GetElement(XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { this.SetElement(XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        static StartCave()
        {
            BuildElementDictionary();
        }

        /// <summary>
        /// Adds one entry per child, in content-model order. The four complex children map to their
        /// wrapper classes and the three simple ones to string or bool. Dictionary.Add throws on a
        /// repeated name, so this is called only from the static constructor.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LoginInfo));
            localElementDictionary.Add(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Pasient));
            localElementDictionary.Add(XName.Get("CAVEId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Organisasjon));
            localElementDictionary.Add(XName.Get("Innleggelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Innleggelse));
            localElementDictionary.Add(XName.Get("Callback", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
            localElementDictionary.Add(XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
        }

        public StartCave()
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
            get { return XName.Get("StartCave", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"); }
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
        /// <summary>
        /// Each overload writes Untyped, the XElement behind this object, to a file path, a
        /// TextWriter or an XmlWriter.
        /// </summary>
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
        /// Both Load overloads and Parse return a new StartCave built from XML text; the explicit
        /// operator below works from an XElement already in memory.
        /// </summary>
        public static StartCave Load(string xmlFile)
        {
            return XTypedServices.Load<StartCave>(xmlFile);
        }
        public static StartCave Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<StartCave>(xmlFile);
        }
        public static StartCave Parse(string xml)
        {
            return XTypedServices.Parse<StartCave>(xml);
        }
        public static explicit operator StartCave(XElement xe)
        {
            return XTypedServices.ToXTypedElement<StartCave>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Returns the StartCave produced by XTypedServices.CloneXTypedElement, typed as the base
        /// XTypedElement to match the override.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<StartCave>(this);
            
        }

        /// <summary>
        /// Seven-entry sequence in the same order as the dictionary and the properties: LoginInfo,
        /// Pasient, CAVEId, Organisasjon, Innleggelse, Callback, SessionId.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel = 
        new SequenceContentModelEntity
            ( new ContentModelEntity[]
                { new NamedContentModelEntity (XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
                , new NamedContentModelEntity (XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
                , new NamedContentModelEntity (XName.Get("CAVEId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
                , new NamedContentModelEntity (XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
                , new NamedContentModelEntity (XName.Get("Innleggelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
                , new NamedContentModelEntity (XName.Get("Callback", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
                , new NamedContentModelEntity (XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
                }
            );

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
