/*
 * Value is a single filter value: its text content is a string, and an unqualified Id attribute
 * labels it. Filter keeps these as its repeating child list, registered under the child name
 * Values. This class supplies the typed view LINQ to XSD creates for each such child. Like Column
 * and Order, it caches nothing and declares no child elements.
 */
namespace FM.Common.DataModel.Reporting
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;

    
    public class Value : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Lets callers write (Value)element to view an existing XElement as a Value.
        /// </summary>
        public static explicit operator Value (XElement xe)
        {
            return XTypedServices.ToXTypedElement<Value>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="Value"/> class.</para>
        /// </summary>
        public Value()
        {
        }
        
        /// <summary>
        /// Reads and writes the element's text as xs:string on every access; the Id attribute is
        /// stored separately and does not affect it.
        /// </summary>
        public string TypedValue {
            get {
                return XTypedServices.ParseValue<string>(this.Untyped, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetValue(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Unqualified string attribute with no default, parsed from the attribute on each read.
        /// </summary>
        public string Id {
            get {
                return XTypedServices.ParseValue<string>(base.Attribute(XName.Get("Id", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("Id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Value", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Value is the only class here that reports Fragment origin.
                return SchemaOrigin.Fragment;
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
        /// The default model declares no named children, so only the text content and the Id
        /// attribute carry data.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
}
