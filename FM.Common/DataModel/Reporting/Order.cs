/*
 * Order describes one sort entry of a report: an Id string attribute and a Descending flag. Both
 * are unqualified attributes on the element. Each property parses or writes its attribute on every
 * access, and nothing is cached. Report holds a list of these under its Ordering children.
 */
namespace FM.Common.DataModel.Reporting
{
    using System;
    using System.Xml;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;

    
    public class Order : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Parsed once from the XML boolean literal "false", so a missing Descending attribute
        /// reads as false.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static bool DescendingDefaultValue = System.Xml.XmlConvert.ToBoolean("false");
        
        /// <summary>
        /// Lets callers write (Order)element to view an existing XElement as an Order.
        /// </summary>
        public static explicit operator Order (XElement xe)
        {
            return XTypedServices.ToXTypedElement<Order>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="Order"/> class.</para>
        /// </summary>
        public Order()
        {
        }
        
        /// <summary>
        /// Plain xs:string attribute with no default; it is read directly from the attribute each
        /// time.
        /// </summary>
        public string Id {
            get {
                return XTypedServices.ParseValue<string>(base.Attribute(XName.Get("Id", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("Id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The third ParseValue argument is the fallback for an absent attribute. Example:
        /// &lt;Order Id="x"/&gt; gives Descending == false, while Descending="1" gives true, since
        /// xs:boolean accepts 1 and 0 as well as true and false.
        /// </summary>
        public bool Descending {
            get {
                return XTypedServices.ParseValue<bool>(base.Attribute(XName.Get("Descending", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype, DescendingDefaultValue);
            }
            set {
                base.SetAttribute(XName.Get("Descending", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Order", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Text;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// No child elements are declared; all of the data is in attributes.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
}
