/*
 * Column is a reporting-schema element whose only content is a string kept as the element's own
 * text. An instance is either created empty or obtained by casting an existing XElement. The
 * IXMetaData members give LINQ to XSD its qualified name, origin and the shared type manager.
 * Report exposes a list of these as its Columns.
 */
namespace FM.Common.DataModel.Reporting
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;

    
    public class Column : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Lets callers write (Column)element to view an existing XElement through this typed
        /// class, using the same type manager as every other class here.
        /// </summary>
        public static explicit operator Column (XElement xe)
        {
            return XTypedServices.ToXTypedElement<Column>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="Column"/> class.</para>
        /// </summary>
        public Column()
        {
        }
        
        /// <summary>
        /// Each read parses the element's text as xs:string and each write replaces it; nothing is
        /// cached in the object.
        /// </summary>
        public string TypedValue {
            get {
                return XTypedServices.ParseValue<string>(this.Untyped, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetValue(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Column", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21");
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
        /// Unlike Filter and Report, no sequence of named children is declared, which fits the
        /// absence of a local element dictionary in this class.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
}
