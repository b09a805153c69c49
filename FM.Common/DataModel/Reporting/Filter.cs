/*
 * Filter is a named report filter: its Name is an unqualified attribute and its values are a
 * repeating child element. A static constructor runs once per type and builds two things: the
 * table that maps that child name to the Value class, and the sequence model that declares the
 * child. Both reach LINQ to XSD through the IXMetaData members. The Values property lazily creates
 * a typed list bound to this element, so reads and writes through it act on the underlying XML
 * children.
 */
namespace FM.Common.DataModel.Reporting
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;

    
    public class Filter : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Cached list wrapper over the Values children; stays null until Values is first read or
        /// assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Value> ValuesField;
        
        /// <summary>
        /// Shared by all Filter instances; filled once in the static constructor and returned
        /// through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator Filter (XElement xe)
        {
            return XTypedServices.ToXTypedElement<Filter>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary adds to it, or the Add call
        /// fails with a null reference. Because this runs once per type, a duplicate Add here would
        /// throw from the type initializer.
        /// </summary>
        static Filter()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Values", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"))});
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="Filter"/> class.</para>
        /// </summary>
        public Filter()
        {
        }
        
        /// <summary>
        /// The first read creates the wrapper, so an element with no Values children still yields
        /// an empty list rather than null.
        /// </summary>
        public IList<Value> Values {
            get {
                if ((ValuesField == null)) {
                    ValuesField = new XTypedList<Value>(this, LinqToXsdTypeManager.Instance, XName.Get("Values", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"));
                }
                return ValuesField;
            }
            // Assigning null only drops the cached wrapper. A non-null list builds a new wrapper
            // through Initialize when none exists yet. Otherwise SetList replaces the contents, so
            // a reference from an earlier read still points at the live list.
            set {
                if ((value == null)) {
                    this.ValuesField = null;
                }
                else {
                    if ((this.ValuesField == null)) {
                        this.ValuesField = XTypedList<Value>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Values", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"));
                    }
                    else {
                        XTypedServices.SetList<Value>(this.ValuesField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// The attribute name has no namespace, while the child element uses the schema namespace.
        /// </summary>
        public string Name {
            get {
                return XTypedServices.ParseValue<string>(base.Attribute(XName.Get("Name", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("Name", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Filter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21");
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
        /// Child elements named Values are materialized as Value objects when read through the
        /// typed list.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Values", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof(Value));
        }
        
        /// <summary>
        /// Returns the shared static sequence model built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
