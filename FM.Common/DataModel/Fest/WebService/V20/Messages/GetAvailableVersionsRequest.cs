/*
 * Represents the GetAvailableVersionsRequest element of the messages namespace, a message with no
 * child elements or attributes. Since there is nothing to type, it has no element dictionary or
 * static constructor and reports the library's default content model. Instances come from new,
 * from explicit conversion of an XElement, or from Load and Parse, and are written with Save. All
 * of these go through FmTypedServices and the MsgHead type manager.
 */
namespace FM.Common.DataModel.Fest.WebService.V20.Messages
{
    
    
    /// <summary>
    /// There are no comments for GetAvailableVersionsRequest element in schema.
    /// </summary>
    public class GetAvailableVersionsRequest : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        
        /// <summary>
        /// Adopts an existing XElement as this message through FmTypedServices.ToXTypedElement; any
        /// children it holds are reached by no property here.
        /// </summary>
        public static explicit operator GetAvailableVersionsRequest(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<GetAvailableVersionsRequest>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public GetAvailableVersionsRequest()
        {
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // Root name in the messages namespace; the element is matched by this exact name.
                return System.Xml.Linq.XName.Get("GetAvailableVersionsRequest", "http://slv.no/fest/2.0/messages");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile)
        {
            // Writes Untyped, the XElement the base class wraps, to the given file name.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        public static GetAvailableVersionsRequest Load(string xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<GetAvailableVersionsRequest>(xmlFile);
        }
        
        public static GetAvailableVersionsRequest Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<GetAvailableVersionsRequest>(xmlFile);
        }
        
        public static GetAvailableVersionsRequest Parse(string xml)
        {
            // Parses XML text into the typed wrapper; the Load overloads take a file name or a
            // TextReader instead.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<GetAvailableVersionsRequest>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<GetAvailableVersionsRequest>(this);
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            // With no children there is no sequence to describe, so the library's shared default
            // model is returned rather than a static field.
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
