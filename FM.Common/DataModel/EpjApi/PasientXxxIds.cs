namespace FM.Common.DataModel.EpjApi {
    using System.Diagnostics;
    using System.Xml.Schema;
    using System;
    using System.Xml;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Linq;
    using System.Xml.Linq;
    using System.Collections;
    using Xml.Schema.Linq;
    
    
    public partial class PasientXxxIds : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached wrapper over the repeated PasientXxxId elements. It is created on first get and
        /// holds no data of its own apart from the XML.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<string> PasientXxxIdField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PasientXxxIds"/> class from an existing XML tree.
        /// </summary>
        /// <param name="xe">The existing XML tree.</param>
        /// <returns>A <see cref="PasientXxxIds"/> instance wrapping the existing XML tree.</returns>
        public static explicit operator PasientXxxIds(XElement xe) {
            return XTypedServices.ToXTypedElement<PasientXxxIds>(xe, FM.Common.DataModel.EpjApi.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary fills it.
        /// </summary>
        static PasientXxxIds() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // Only one named entry. The element may repeat without limit, giving one child per id
            // in list order.
            contentModel = new SequenceContentModelEntity(
                        new NamedContentModelEntity(XName.Get("PasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")));
        }
        
        public PasientXxxIds() {
        }
        
        /// <summary>
        /// <para>The following schema fragment specifies the expected content of the containing element.</para>
        /// <para>&lt;xs:element xmlns:xs="http://www.w3.org/2001/XMLSchema" name="PasientXxxId" type="xs:string" maxOccurs="unbounded" /&gt;</para>
        /// </summary>
        /// <remarks>
        /// <para>When getting the value of this property, the first time that the property getter is called, a new list is created and returned.
        /// The list is list of length zero if there are no elements in the XML.</para>
        /// <para>When setting the value of this property, the property setter clears any existing content in the containing XML and
        /// sets the content from the collection assigned. If the collection is null, the containing element is deleted.</para>
        /// </remarks>
        public IList<string> PasientXxxId {
            get {
                // Lazy creation: the list is bound to this element on first access. An instance
                // with no ids yields an empty list, never null.
                if ((PasientXxxIdField == null)) {
                    PasientXxxIdField = new XSimpleList<string>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, XName.Get("PasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return PasientXxxIdField;
            }
            set {
                if ((value == null)) {
                    // Null only drops the cached wrapper. The next get builds a new one over
                    // whatever PasientXxxId elements the XML holds.
                    PasientXxxIdField = null;
                }
                else {
                    // Duplicate ids are kept as given. Nothing here removes them.
                    if ((PasientXxxIdField == null)) {
                        // The first non-null assignment builds the wrapper and fills it from
                        // value, so value's order becomes the element order.
                        PasientXxxIdField = XSimpleList<string>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, value, XName.Get("PasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else {
                        // Later assignments replace the contents of the existing list object. A
                        // list reference obtained earlier stays the same object and sees the new
                        // ids.
                        XTypedServices.SetList(PasientXxxIdField, value);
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
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Root element name and namespace that a loaded id list must carry.
                return XName.Get("PasientXxxIds", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.XmlSchema;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.EpjApi.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save this instance to the specified XML file.
        /// </summary>
        /// <param name="xmlFile"></param>
        /// <remarks>
        /// This method is rendered only if your project enabled XML serialization support.
        /// </remarks>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save this instance to the supplied TextWriter.
        /// </summary>
        /// <param name="tw"></param>
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save this instance to the supplied XmlWriter.
        /// </summary>
        /// <param name="xmlWriter"></param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads an instance of the class from the specified XML file.
        /// </summary>
        /// <param name="xmlFile"></param>
        /// <returns>An instance of the class.</returns>
        /// <remarks>
        /// This method is rendered only if your project enabled XML serialization support.
        /// </remarks>
        public static PasientXxxIds Load(string xmlFile) {
            return XTypedServices.Load<PasientXxxIds>(xmlFile);
        }
        
        /// <summary>
        /// Loads an instance of the class from the supplied TextReader.
        /// </summary>
        /// <param name="xmlFile"></param>
        /// <returns>An instance of the class.</returns>
        public static PasientXxxIds Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<PasientXxxIds>(xmlFile);
        }
        
        /// <summary>
        /// Parse an XML string into an instance of the class.
        /// </summary>
        /// <param name="xml">An XML string to parse.</param>
        /// <returns>An instance of the class.</returns>
        public static PasientXxxIds Parse(string xml) {
            return XTypedServices.Parse<PasientXxxIds>(xml);
        }
        
        public override XTypedElement Clone() {
            // Deep copy. The clone builds its own cached list on first access.
            return XTypedServices.CloneXTypedElement<PasientXxxIds>(this);
        }
        
        private static void BuildElementDictionary() {
            // Registered as string, matching the xs:string item type used by the list wrapper.
            localElementDictionary.Add(XName.Get("PasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.String));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
