/*
 * Represents the Lukk XML element as a typed LINQ to XSD object whose single child is a LoginInfo
 * element. A caller can build one in code and set its property, or read one back with Load, Parse
 * or an explicit conversion from XElement. The property goes through GetElement and SetElement on
 * the wrapped element, and Save writes that same element. Static metadata is exposed only through
 * the explicit IXMetaData members for the library to read: a name-to-type dictionary filled by the
 * static constructor, and a one-entry sequence content model.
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
    /// <para>Type for the Lukk global element</para>
    /// <para>Namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
    /// </summary>
    public class Lukk : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Maps each child element name to the CLR type used for it and is shared by all instances.
        /// Static field initializers run before the static constructor body, so this dictionary
        /// already exists when BuildElementDictionary adds to it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();

        /// <summary>
        /// <para>Namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
        /// </summary>
        public LoginInfo LoginInfo
        {
            // The child found by qualified name is cast to LoginInfo, the type registered for this
            // name in BuildElementDictionary.
            get { return (LoginInfo)GetElement(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")); }
            set { SetElement(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value); }
        }

        static Lukk()
        {
            BuildElementDictionary();
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this may run only once; its only caller is
        /// the static constructor, which runs once per type.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LoginInfo));
        }

        public Lukk()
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
            get { return XName.Get("Lukk", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"); }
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
        /// Every Save overload writes Untyped, the XElement this object wraps, so whatever the
        /// property setter stored is what gets written.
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
        public static Lukk Load(string xmlFile)
        {
            return XTypedServices.Load<Lukk>(xmlFile);
        }
        public static Lukk Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<Lukk>(xmlFile);
        }
        public static Lukk Parse(string xml)
        {
            return XTypedServices.Parse<Lukk>(xml);
        }
        /// <summary>
        /// Load and Parse read XML text; this instead takes an XElement already in memory and gets
        /// a Lukk over it through the shared type manager.
        /// </summary>
        public static explicit operator Lukk(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Lukk>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<Lukk>(this);
            
        }

        /// <summary>
        /// One-item sequence holding only LoginInfo, matching the single dictionary entry.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel = 
        new SequenceContentModelEntity
            ( new ContentModelEntity[]
                { new NamedContentModelEntity (XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
                }
            );

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
