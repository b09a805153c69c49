/*
 * Treats the whole text of one XML element as base64-encoded binary and exposes it as a byte
 * array. The element has no child elements, so the class defines no name-to-type map and reports
 * the library's default content model. Instances are made by the constructor, the XElement cast,
 * Load or Parse, and are written out with Save or copied with Clone, all through XTypedServices.
 */
namespace FM.Common.DataModel.EpjApi
{
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Xml.Linq;
    using Xml.Schema.Linq;
    using SchemaOrigin = Xml.Schema.Linq.SchemaOrigin;
    
    
    public class ReseptDokHandelsvare : XTypedElement, IXMetaData
    {
        public static explicit operator ReseptDokHandelsvare(XElement xe)
        {
            // Converts through XTypedServices with the type manager reported by
            // IXMetaData.TypeManager.
            return XTypedServices.ToXTypedElement<ReseptDokHandelsvare>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public ReseptDokHandelsvare() : 
                base()
        {
        }
        
        public System.Byte[] TypedValue
        {
            get
            {
                // The getter decodes the element's own text with the built-in xs:base64Binary
                // datatype. For example, the text AQID decodes to the three bytes 1, 2 and 3.
                return XTypedServices.ParseValue<System.Byte[]>(this.Untyped, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
            set
            {
                // The setter encodes the bytes as base64 and stores them as the element's text, so
                // the array 1, 2, 3 becomes AQID.
                this.SetValue(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
        }
        
         [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
         XName IXMetaData.SchemaName
        {
             get
             {
                 return XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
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
            // Each Save overload writes the wrapped element with its base64 text.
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
        
        public static ReseptDokHandelsvare Load(string xmlFile)
        {
            // Load and Parse build a new typed instance from a file path, a reader or a string of
            // XML.
            return XTypedServices.Load<ReseptDokHandelsvare>(xmlFile);
        }
        
        public static ReseptDokHandelsvare Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<ReseptDokHandelsvare>(xmlFile);
        }
        
        public static ReseptDokHandelsvare Parse(string xml)
        {
            return XTypedServices.Parse<ReseptDokHandelsvare>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Produces a new ReseptDokHandelsvare through XTypedServices, typed as this class.
            return XTypedServices.CloneXTypedElement<ReseptDokHandelsvare>(this);
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // The element has only text content, so the library's default model is returned
            // instead of a sequence of named children.
            return ContentModelEntity.Default;
        }
    }
}
