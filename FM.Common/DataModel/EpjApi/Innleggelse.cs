/*
 * Wraps one XML element with two children, a string Id and a DateTime admission time, as a typed
 * object on top of the LINQ to XSD base class. The static constructor builds two per-type
 * structures once: a map from child name to CLR type, and a sequence content model. The explicit
 * IXMetaData members hand both to the library, which uses them to read, convert and order the
 * children. Objects are created by the constructor, the XElement cast, Load or Parse, and leave
 * through Save or Clone, each delegating to XTypedServices.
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
    
    
    public class Innleggelse : XTypedElement, IXMetaData
    {
        
         /// <summary>
         /// Static and shared by every instance: it maps each child element name to the CLR type
         /// its text converts to, and is exposed unchanged as IXMetaData.LocalElementsDictionary.
         /// </summary>
         [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
        
         [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts through XTypedServices with the same type manager that IXMetaData.TypeManager
        /// reports, so a cast object and a loaded object carry the same metadata.
        /// </summary>
        public static explicit operator Innleggelse(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Innleggelse>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static Innleggelse()
        {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // calls Add on it; swapping these two lines would fail type initialization with a null
            // reference.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The children are ordered Id, then InnleggelsesTidspunkt. A new child has to be added
            // here, in BuildElementDictionary and as a property, with the same name in all three
            // places.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("InnleggelsesTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        public Innleggelse() : 
                base()
        {
        }
        
        public System.String Id
        {
            get
            {
                // The Id child's text is converted with the built-in xs:string datatype; the
                // setter writes the value back through SetElement using that same datatype.
                return XTypedServices.ParseValue<System.String>(this.GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public System.DateTime InnleggelsesTidspunkt
        {
            get
            {
                // The child's text is parsed with the built-in xs:dateTime datatype into a
                // DateTime, and the setter serialises the value with the same datatype, so reading
                // and writing use one format.
                return XTypedServices.ParseValue<System.DateTime>(this.GetElement(XName.Get("InnleggelsesTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("InnleggelsesTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
        }
        
         [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
         Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
             get
             {
                 // Returns the shared static map itself, so a change made through this property
                 // would affect every Innleggelse.
                 return localElementDictionary;
             }
        }
        
         [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
         XName IXMetaData.SchemaName
        {
             get
             {
                 return XName.Get("Innleggelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
             }
        }
        
         [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
         SchemaOrigin IXMetaData.TypeOrigin
        {
             get
             {
                 return SchemaOrigin.TypedLinq;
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
            // Each Save overload writes the wrapped untyped element, so the output holds whatever
            // children are currently set.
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
        
        public static Innleggelse Load(string xmlFile)
        {
            // Load and Parse build a new typed instance from a file path, a reader or a string of
            // XML.
            return XTypedServices.Load<Innleggelse>(xmlFile);
        }
        
        public static Innleggelse Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<Innleggelse>(xmlFile);
        }
        
        public static Innleggelse Parse(string xml)
        {
            return XTypedServices.Parse<Innleggelse>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Produces a new Innleggelse through XTypedServices, typed as this class.
            return XTypedServices.CloneXTypedElement<Innleggelse>(this);
        }
        
        private static void BuildElementDictionary()
        {
            // The keys must match the names in the content model. Dictionary.Add throws on a
            // duplicate key, so each child name is listed once.
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.String));
            localElementDictionary.Add(XName.Get("InnleggelsesTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the one sequence model built in the static constructor; it is shared by all
            // instances.
            return contentModel;
        }
    }
}
