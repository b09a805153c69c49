/*
 * Exposes the base64 text of one XML element as a byte array through TypedValue. The element has
 * no child elements, so no name-to-type map is built and the library's default content model is
 * reported. Instances are made by the constructor, the XElement cast, Load or Parse, and leave
 * through Save or Clone, all delegating to XTypedServices.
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
    
    
    public class ReseptHistorikk : XTypedElement, IXMetaData
    {
        public static explicit operator ReseptHistorikk(XElement xe)
        {
            // Converts through XTypedServices with the type manager reported by
            // IXMetaData.TypeManager.
            return XTypedServices.ToXTypedElement<ReseptHistorikk>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public ReseptHistorikk() : 
                base()
        {
        }
        
        public System.Byte[] TypedValue
        {
            get
            {
                // The getter decodes the element's own text with the built-in xs:base64Binary
                // datatype. For example, the text /w== decodes to the single byte 255.
                return XTypedServices.ParseValue<System.Byte[]>(this.Untyped, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
            set
            {
                // The setter base64-encodes the bytes and stores them as the element's text, so a
                // one-byte array holding 255 becomes /w==.
                this.SetValue(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
        }
        
         [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
         XName IXMetaData.SchemaName
        {
             get
             {
                 return XName.Get("ReseptHistorikk", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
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
        
        public static ReseptHistorikk Load(string xmlFile)
        {
            // Load and Parse build a new typed instance from a file path, a reader or a string of
            // XML.
            return XTypedServices.Load<ReseptHistorikk>(xmlFile);
        }
        
        public static ReseptHistorikk Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<ReseptHistorikk>(xmlFile);
        }
        
        public static ReseptHistorikk Parse(string xml)
        {
            return XTypedServices.Parse<ReseptHistorikk>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Produces a new ReseptHistorikk through XTypedServices, typed as this class.
            return XTypedServices.CloneXTypedElement<ReseptHistorikk>(this);
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // The element has only text content, so the library's default model is returned
            // instead of a sequence of named children.
            return ContentModelEntity.Default;
        }
    }
}
