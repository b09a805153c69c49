namespace FM.Common.DataModel.EpjApi {
    using System.Diagnostics;
    using System.Xml.Schema;
    using System;
    using System.Xml;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Linq;
    using System.Xml.Linq;
    using Xml.Schema.Linq;
    
    
    public partial class StartCaveSvar : XTypedElement, IXMetaData, IEpjApiSvar {
        
        /// <summary>
        /// Built once per type by the static constructor and shared by every instance, so it must
        /// never be changed per instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="StartCaveSvar"/> class from an existing XML tree.
        /// </summary>
        /// <param name="xe">The existing XML tree.</param>
        /// <returns>A <see cref="StartCaveSvar"/> instance wrapping the existing XML tree.</returns>
        public static explicit operator StartCaveSvar(XElement xe) {
            // Wraps the given tree without copying it, so property setters on the result change
            // that XElement.
            return XTypedServices.ToXTypedElement<StartCaveSvar>(xe, FM.Common.DataModel.EpjApi.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Order matters: the dictionary must exist before BuildElementDictionary adds to it, or
        /// type initialization fails with a NullReferenceException.
        /// </summary>
        static StartCaveSvar() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The three names are listed in schema sequence order (Returkode, Feilmelding,
            // InternFeilmelding). The typed element follows this order when it places child
            // elements, so reordering here changes the XML it writes.
            contentModel = new SequenceContentModelEntity(
                        new NamedContentModelEntity(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")));
        }
        
        public StartCaveSvar() {
        }
        
        /// <summary>
        /// <para>The following schema fragment specifies the expected content of the containing element.</para>
        /// <para>&lt;xs:element xmlns:xs="http://www.w3.org/2001/XMLSchema" name="Returkode" type="xs:int" /&gt;</para>
        /// </summary>
        /// <remarks>
        /// <para>The getter of this property returns null if the containing element does not exist, 0 if the containing element exists but does not have a value, or else the element value.</para>
        /// <para>The setter of this property will create, as needed, the containing element and will set its value to the specified value. To create an empty element, use the setter and pass a null value.</para>
        /// </remarks>
        public int? Returkode {
            get {
                // The namespace must match the message exactly, including its dated last segment.
                // An element in any other namespace is treated as absent.
                XElement xe = this.GetElement(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // A missing Returkode gives null rather than 0, so callers can tell "not sent"
                // apart from a real code of 0.
                if ((xe == null)) {
                    return null;
                }
                // The text is parsed as xs:int. Text that is not a valid 32-bit integer makes the
                // parse fail instead of giving a default.
                return XTypedServices.ParseValue<System.Int32>(xe, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                // Passing null does not fall back to a number. Only a non-null value writes digits
                // into the element.
                this.SetElement(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// <para>The following schema fragment specifies the expected content of the containing element.</para>
        /// <para>&lt;xs:element xmlns:xs="http://www.w3.org/2001/XMLSchema" name="Feilmelding" type="xs:string" /&gt;</para>
        /// </summary>
        /// <remarks>
        /// <para>The getter of this property returns null if the containing element does not exist, or else the element value.</para>
        /// <para>The setter of this property will create, as needed, the containing element and will set its value to the specified value. To create an empty element, use the setter and pass a null value.</para>
        /// </remarks>
        public string Feilmelding {
            get {
                // Missing element gives null. An empty element gives an empty string.
                return XTypedServices.ParseValue<System.String>(this.GetElement(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// <para>The following schema fragment specifies the expected content of the containing element.</para>
        /// <para>&lt;xs:element xmlns:xs="http://www.w3.org/2001/XMLSchema" name="InternFeilmelding" type="xs:string" /&gt;</para>
        /// </summary>
        /// <remarks>
        /// <para>The getter of this property returns null if the containing element does not exist, or else the element value.</para>
        /// <para>The setter of this property will create, as needed, the containing element and will set its value to the specified value. To create an empty element, use the setter and pass a null value.</para>
        /// </remarks>
        public string InternFeilmelding {
            get {
                // Same rules as Feilmelding: null when the element is missing, otherwise its text
                // as written.
                return XTypedServices.ParseValue<System.String>(this.GetElement(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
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
                // The root element name and namespace that a loaded document must carry to match
                // this type.
                return XName.Get("StartCaveSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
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
                // All four message types share one type manager instance, which maps element names
                // to these classes during load and cast.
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
        public static StartCaveSvar Load(string xmlFile) {
            // The file's root element is wrapped as this type. If the root is a different element,
            // the cast or its later property reads will not find the expected children.
            return XTypedServices.Load<StartCaveSvar>(xmlFile);
        }
        
        /// <summary>
        /// Loads an instance of the class from the supplied TextReader.
        /// </summary>
        /// <param name="xmlFile"></param>
        /// <returns>An instance of the class.</returns>
        public static StartCaveSvar Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<StartCaveSvar>(xmlFile);
        }
        
        /// <summary>
        /// Parse an XML string into an instance of the class.
        /// </summary>
        /// <param name="xml">An XML string to parse.</param>
        /// <returns>An instance of the class.</returns>
        public static StartCaveSvar Parse(string xml) {
            return XTypedServices.Parse<StartCaveSvar>(xml);
        }
        
        public override XTypedElement Clone() {
            // Deep copy of the XML tree, so changes to the clone do not reach this instance.
            return XTypedServices.CloneXTypedElement<StartCaveSvar>(this);
        }
        
        private static void BuildElementDictionary() {
            // Dictionary.Add throws on a duplicate key. Listing an element name twice would make
            // the whole type unusable through TypeInitializationException.
            localElementDictionary.Add(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.Int32));
            localElementDictionary.Add(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.String));
            localElementDictionary.Add(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.String));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
