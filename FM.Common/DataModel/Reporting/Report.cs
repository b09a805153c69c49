/*
 * Report is the root element of the reporting schema and the only type here that can be loaded
 * from or saved to files, readers, writers and strings. Its children follow a fixed sequence:
 * Grouping, then the Ordering, Filters and Columns lists, then Data. Scalar settings such as Name,
 * Created, paging and display flags are unqualified attributes. The static constructor sets the
 * attribute defaults, the child-name-to-type table and the sequence model once per type. The list
 * properties lazily wrap the matching children as Order, Filter and Column objects, and every
 * property reads or writes the underlying XElement directly.
 */
namespace FM.Common.DataModel.Reporting
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;

    
    public class Report : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Lazily built list wrappers, one for each repeating child; each stays null until its
        /// property is first read or assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Order> OrderingField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Filter> FiltersField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Column> ColumnsField;
        
        /// <summary>
        /// Fallbacks returned by the flag getters when their attribute is absent; all three are
        /// assigned in the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static bool ShowIndividualReseptDefaultValue;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static bool ShowDeliveriesDefaultValue;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static bool ShowPatientCounterDefaultValue;
        
        /// <summary>
        /// Maps each child element name to the CLR type used to read it; filled once by
        /// BuildElementDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator Report (XElement xe)
        {
            return XTypedServices.ToXTypedElement<Report>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The order of steps matters: the defaults and the dictionary must be set before anything
        /// reads them, and the dictionary must be created before BuildElementDictionary adds to it.
        /// </summary>
        static Report()
        {
            ShowIndividualReseptDefaultValue = System.Xml.XmlConvert.ToBoolean("false");
            ShowDeliveriesDefaultValue = System.Xml.XmlConvert.ToBoolean("false");
            ShowPatientCounterDefaultValue = System.Xml.XmlConvert.ToBoolean("false");
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The sequence declares the allowed child order as Grouping, Ordering, Filters,
            // Columns and then Data, matching the names registered in the dictionary.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Grouping", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21")),
                        new NamedContentModelEntity(XName.Get("Ordering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21")),
                        new NamedContentModelEntity(XName.Get("Filters", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21")),
                        new NamedContentModelEntity(XName.Get("Columns", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21")),
                        new NamedContentModelEntity(XName.Get("Data", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"))});
        }
        
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="Report"/> class.</para>
        /// </summary>
        public Report()
        {
        }
        
        /// <summary>
        /// Grouping is a single child element holding a string, not an attribute; the getter parses
        /// that child's text.
        /// </summary>
        public string Grouping {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Grouping", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("Grouping", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Follows the same lazy pattern as Filter.Values. The first read creates a wrapper over
        /// the children named Ordering, each seen as an Order, so an empty report returns an empty
        /// list.
        /// </summary>
        public IList<Order> Ordering {
            get {
                if ((OrderingField == null)) {
                    OrderingField = new XTypedList<Order>(this, LinqToXsdTypeManager.Instance, XName.Get("Ordering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"));
                }
                return OrderingField;
            }
            // Assigning null only clears the cached wrapper. A non-null list goes through
            // Initialize when no wrapper exists, and otherwise through SetList, which keeps the
            // same list object alive for earlier readers.
            set {
                if ((value == null)) {
                    this.OrderingField = null;
                }
                else {
                    if ((this.OrderingField == null)) {
                        this.OrderingField = XTypedList<Order>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Ordering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"));
                    }
                    else {
                        XTypedServices.SetList<Order>(this.OrderingField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Wraps the children named Filters as Filter objects, with the same caching and assignment
        /// rules as Ordering.
        /// </summary>
        public IList<Filter> Filters {
            get {
                if ((FiltersField == null)) {
                    FiltersField = new XTypedList<Filter>(this, LinqToXsdTypeManager.Instance, XName.Get("Filters", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"));
                }
                return FiltersField;
            }
            set {
                if ((value == null)) {
                    this.FiltersField = null;
                }
                else {
                    if ((this.FiltersField == null)) {
                        this.FiltersField = XTypedList<Filter>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Filters", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"));
                    }
                    else {
                        XTypedServices.SetList<Filter>(this.FiltersField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Wraps the children named Columns as Column objects, with the same caching and assignment
        /// rules as Ordering.
        /// </summary>
        public IList<Column> Columns {
            get {
                if ((ColumnsField == null)) {
                    ColumnsField = new XTypedList<Column>(this, LinqToXsdTypeManager.Instance, XName.Get("Columns", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"));
                }
                return ColumnsField;
            }
            set {
                if ((value == null)) {
                    this.ColumnsField = null;
                }
                else {
                    if ((this.ColumnsField == null)) {
                        this.ColumnsField = XTypedList<Column>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Columns", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"));
                    }
                    else {
                        XTypedServices.SetList<Column>(this.ColumnsField, value);
                    }
                }
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// A single child: the getter casts whatever GetElement returns for the Data name, and the
        /// setter hands the typed object to SetElement under that name.
        /// </summary>
        public Data Data {
            get {
                return ((Data)(base.GetElement(XName.Get("Data", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"))));
            }
            set {
                base.SetElement(XName.Get("Data", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), value);
            }
        }
        
        public string Name {
            get {
                return XTypedServices.ParseValue<string>(base.Attribute(XName.Get("Name", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("Name", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Parsed as xs:dateTime, with no default and no absence check, unlike the flags and
        /// PatientCount.
        /// </summary>
        public DateTime Created {
            get {
                return XTypedServices.ParseValue<System.DateTime>(base.Attribute(XName.Get("Created", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("Created", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
        }
        
        /// <summary>
        /// Example: with no ShowIndividualResept attribute the getter returns the false default;
        /// ShowDeliveries and ShowPatientCounter behave the same way.
        /// </summary>
        public bool ShowIndividualResept {
            get {
                return XTypedServices.ParseValue<bool>(base.Attribute(XName.Get("ShowIndividualResept", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype, ShowIndividualReseptDefaultValue);
            }
            set {
                base.SetAttribute(XName.Get("ShowIndividualResept", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public bool ShowDeliveries {
            get {
                return XTypedServices.ParseValue<bool>(base.Attribute(XName.Get("ShowDeliveries", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype, ShowDeliveriesDefaultValue);
            }
            set {
                base.SetAttribute(XName.Get("ShowDeliveries", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public bool ShowPatientCounter {
            get {
                return XTypedServices.ParseValue<bool>(base.Attribute(XName.Get("ShowPatientCounter", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype, ShowPatientCounterDefaultValue);
            }
            set {
                base.SetAttribute(XName.Get("ShowPatientCounter", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Unlike the flags, no fallback is passed, and unlike PatientCount there is no null check,
        /// so reading relies on the attribute being present as an xs:int.
        /// </summary>
        public int MaxRowsPerPage {
            get {
                return XTypedServices.ParseValue<int>(base.Attribute(XName.Get("MaxRowsPerPage", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("MaxRowsPerPage", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }
        
        public int? PatientCount {
            get {
                // The attribute is checked first so that its absence maps to null instead of being
                // parsed. Example: no PatientCount attribute gives null, and PatientCount="12"
                // gives 12.
                XAttribute attribute = base.Attribute(XName.Get("PatientCount", ""));
                if ((attribute == null)) {
                    return null;
                }
                return XTypedServices.ParseValue<int>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("PatientCount", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// A plain string attribute, stored apart from the Filters child list.
        /// </summary>
        public string FilterInfo {
            get {
                return XTypedServices.ParseValue<string>(base.Attribute(XName.Get("FilterInfo", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("FilterInfo", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Report", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21");
            }
        }
        
        /// <summary>
        /// Report returns Element, while Column, Filter and Order return Text and Value returns
        /// Fragment; it is also the one class here that has Load, Parse and Save.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves the content of this instance as XML in a file.
        /// </summary>
        /// <param name="xmlFile">The name of the file where to save this instance.</param>
        public void Save(string xmlFile)
        {
            // Every Save overload writes the untyped XElement this instance wraps. Because the
            // typed properties write straight into that element, all edits made through them are
            // included.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Saves the content of this instance as XML by using a TextWriter instance.
        /// </summary>
        /// <param name="tw">The TextWriter instance to be used for saving XML.</param>
        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Saves the content of this instance as XML by using a XmlWriter instance.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter instance to be used for saving XML.</param>
        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads the content of the specified XML file into a new Report instance.
        /// </summary>
        /// <param name="xmlFile">The path to the XML file to load from.</param>
        /// <returns>An instance of the <see cref="Report"/> class containing the data loaded from the file.</returns>
        public static Report Load(string xmlFile)
        {
            // Each Load overload and Parse returns a Report typed over the root element read from
            // its source.
            return XTypedServices.Load<Report>(xmlFile);
        }
        
        /// <summary>
        /// Loads the content of the specified TextReader into a new Report instance.
        /// </summary>
        /// <param name="xmlFile">A reader for the XML file.</param>
        /// <returns>An instance of the <see cref="Report"/> class containing the data loaded from the reader.</returns>
        public static Report Load(TextReader xmlFile)
        {
            return XTypedServices.Load<Report>(xmlFile);
        }
        
        /// <summary>
        /// Creates a new instance of the Report class by using the content passed in as an XML fragment.
        /// </summary>
        /// <param name="xml">The XML fragment to use to create a new instance of the <see cref="Report"/> class.</param>
        /// <returns>An instance of the <see cref="Report"/> class containing the data from the specified XML fragment.</returns>
        public static Report Parse(string xml)
        {
            return XTypedServices.Parse<Report>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Returns a Report as the base XTypedElement type; callers cast it back to Report.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Grouping maps to string because it is a simple-valued child, and the other four map to
        /// their wrapper classes. Dictionary.Add throws on a repeated name, so each name can appear
        /// only once.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Grouping", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof(string));
            localElementDictionary.Add(XName.Get("Ordering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof(Order));
            localElementDictionary.Add(XName.Get("Filters", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof(Filter));
            localElementDictionary.Add(XName.Get("Columns", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof(Column));
            localElementDictionary.Add(XName.Get("Data", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof(Data));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the shared static sequence, so every Report instance sees the same child
            // order.
            return contentModel;
        }
    }
}
