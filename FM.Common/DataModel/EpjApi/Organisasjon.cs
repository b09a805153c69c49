/*
 * Wraps one XML element as a typed object with seven children. Five of them are Organization-typed
 * sub-elements (Institusjon, Enhet, Avdeling, Post, Distrikt) and two are plain strings (Sone,
 * Delsone). Static metadata is built once per type: a name-to-type map filled by the static
 * constructor, and a sequence content model created by a field initializer. The library reaches
 * both through the explicit IXMetaData members when it reads, converts or inserts children.
 * Instances enter through the constructor, the XElement cast, Load or Parse, and leave through
 * Save or Clone, all delegating to XTypedServices.
 */
namespace FM.Common.DataModel.EpjApi
{
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using Xml.Schema.Linq;
    using SchemaOrigin = Xml.Schema.Linq.SchemaOrigin;
    
    
    public class Organisasjon : XTypedElement, IXMetaData
    {
        
         /// <summary>
         /// Shared by every instance; it tells the library which CLR type each child name maps to.
         /// Five names map to Organization and two map to string.
         /// </summary>
         [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// The model lists the children in the order Institusjon, Enhet, Avdeling, Post, Distrikt,
        /// Sone, Delsone. A static field initializer runs before the static constructor body, so
        /// this model exists before the dictionary is built. Adding a child means adding it here,
        /// in BuildElementDictionary and as a property.
        /// </summary>
        private static readonly ContentModelEntity contentModel = new SequenceContentModelEntity(new NamedContentModelEntity(XName.Get("Institusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), new NamedContentModelEntity(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), new NamedContentModelEntity(XName.Get("Avdeling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), new NamedContentModelEntity(XName.Get("Post", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), new NamedContentModelEntity(XName.Get("Distrikt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), new NamedContentModelEntity(XName.Get("Sone", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), new NamedContentModelEntity(XName.Get("Delsone", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")));
        
        public static explicit operator Organisasjon(XElement xe)
        {
            // Converts through XTypedServices with the same type manager that
            // IXMetaData.TypeManager reports.
            return XTypedServices.ToXTypedElement<Organisasjon>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static Organisasjon()
        {
            // The dictionary is created before BuildElementDictionary runs, because that method
            // only calls Add on it; in the reverse order the Add calls would hit a null reference.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
        }
        
        public Organisasjon() : 
                base()
        {
        }
        
        public Organization Institusjon
        {
            get
            {
                // GetElement returns the child as a typed element, and the cast expects it to be
                // an Organization, which matches the type registered for this name in
                // BuildElementDictionary. The setter stores the given object under the Institusjon
                // name.
                return ((Organization)(GetElement(XName.Get("Institusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set
            {
                SetElement(XName.Get("Institusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        public Organization Enhet
        {
            get
            {
                // Enhet works the same way as Institusjon: the getter casts the child to
                // Organization, and the setter stores the object under the Enhet name.
                return ((Organization)(GetElement(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set
            {
                SetElement(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        public Organization Avdeling
        {
            get
            {
                // Avdeling works the same way as Institusjon; only the element name differs.
                return ((Organization)(GetElement(XName.Get("Avdeling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set
            {
                SetElement(XName.Get("Avdeling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        public Organization Post
        {
            get
            {
                // Post works the same way as Institusjon; only the element name differs.
                return ((Organization)(GetElement(XName.Get("Post", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set
            {
                SetElement(XName.Get("Post", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        public Organization Distrikt
        {
            get
            {
                // Distrikt works the same way as Institusjon; only the element name differs.
                return ((Organization)(GetElement(XName.Get("Distrikt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set
            {
                SetElement(XName.Get("Distrikt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        public System.String Sone
        {
            get
            {
                // Unlike the five properties above, Sone is plain text. The getter converts it
                // with the built-in xs:string datatype, and the setter writes it back with that
                // same datatype.
                return XTypedServices.ParseValue<System.String>(this.GetElement(XName.Get("Sone", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("Sone", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public System.String Delsone
        {
            get
            {
                // Delsone is plain text handled the same way as Sone, under its own element name.
                return XTypedServices.ParseValue<System.String>(this.GetElement(XName.Get("Delsone", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("Delsone", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
         [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
         Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
             get
             {
                 // Returns the shared static map itself, so a change made through this property
                 // would affect every Organisasjon.
                 return localElementDictionary;
             }
        }
        
         [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
         XName IXMetaData.SchemaName
        {
             get
             {
                 return XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
             }
        }
        
         [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
         SchemaOrigin IXMetaData.TypeOrigin
        {
             get
             {
                 // This class reports SchemaOrigin.Element, while the other types in this
                 // namespace report SchemaOrigin.TypedLinq. The value is passed to the library as
                 // it stands.
                 return SchemaOrigin.Element;
             }
        }
        
         [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
         ILinqToXsdTypeManager IXMetaData.TypeManager
        {
             get
             {
                 return LinqToXsdTypeManager.Instance;
             }
        }
        
        public void Save(string xmlFile)
        {
            // Each Save overload writes the wrapped untyped element, including any Organization
            // children that are set.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Organisasjon Load(string xmlFile)
        {
            // Load and Parse build a new typed instance from a file path, a reader or a string of
            // XML.
            return XTypedServices.Load<Organisasjon>(xmlFile);
        }
        
        public static Organisasjon Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<Organisasjon>(xmlFile);
        }
        
        public static Organisasjon Parse(string xml)
        {
            return XTypedServices.Parse<Organisasjon>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Produces a new Organisasjon through XTypedServices, typed as this class.
            return XTypedServices.CloneXTypedElement<Organisasjon>(this);
        }
        
        private static void BuildElementDictionary()
        {
            // There is one entry per child in the content model. Dictionary.Add throws on a
            // duplicate key, so each name must appear exactly once.
            localElementDictionary.Add(XName.Get("Institusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Organization));
            localElementDictionary.Add(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Organization));
            localElementDictionary.Add(XName.Get("Avdeling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Organization));
            localElementDictionary.Add(XName.Get("Post", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Organization));
            localElementDictionary.Add(XName.Get("Distrikt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Organization));
            localElementDictionary.Add(XName.Get("Sone", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.String));
            localElementDictionary.Add(XName.Get("Delsone", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.String));
        }
        
        /// <summary>
        /// The sequence content model keeps children in schema order when setting elements.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
