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
    
    
    public partial class StartPasientFerdig : XTypedElement, IXMetaData {
        
        /// <summary>
        /// One shared dictionary per type, built in the static constructor and only read
        /// afterwards.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="StartPasientFerdig"/> class from an existing XML tree.
        /// </summary>
        /// <param name="xe">The existing XML tree.</param>
        /// <returns>A <see cref="StartPasientFerdig"/> instance wrapping the existing XML tree.</returns>
        public static explicit operator StartPasientFerdig(XElement xe) {
            // The instance wraps xe without copying it, so setters write straight into the
            // caller's tree.
            return XTypedServices.ToXTypedElement<StartPasientFerdig>(xe, FM.Common.DataModel.EpjApi.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The instance must be created first. BuildElementDictionary adds to this field and would
        /// throw on null.
        /// </summary>
        static StartPasientFerdig() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // Brukernavn must come before SessionId. New elements are placed to follow this
            // sequence.
            contentModel = new SequenceContentModelEntity(
                        new NamedContentModelEntity(XName.Get("Brukernavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")));
        }
        
        public StartPasientFerdig() {
        }
        
        /// <summary>
        /// <para>The following schema fragment specifies the expected content of the containing element.</para>
        /// <para>&lt;xs:element xmlns:xs="http://www.w3.org/2001/XMLSchema" name="Brukernavn" type="xs:string" /&gt;</para>
        /// </summary>
        /// <remarks>
        /// <para>The getter of this property returns null if the containing element does not exist, or else the element value.</para>
        /// <para>The setter of this property will create, as needed, the containing element and will set its value to the specified value. To create an empty element, use the setter and pass a null value.</para>
        /// </remarks>
        public string Brukernavn {
            get {
                // Returns null when no Brukernavn element is present. An empty element gives an
                // empty string.
                return XTypedServices.ParseValue<System.String>(this.GetElement(XName.Get("Brukernavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("Brukernavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// <para>The following schema fragment specifies the expected content of the containing element.</para>
        /// <para>&lt;xs:element xmlns:xs="http://www.w3.org/2001/XMLSchema" name="SessionId" type="xs:string" /&gt;</para>
        /// </summary>
        /// <remarks>
        /// <para>The getter of this property returns null if the containing element does not exist, or else the element value.</para>
        /// <para>The setter of this property will create, as needed, the containing element and will set its value to the specified value. To create an empty element, use the setter and pass a null value.</para>
        /// </remarks>
        public string SessionId {
            get {
                // Null means the message carried no SessionId. The value is not parsed or checked
                // beyond xs:string.
                return XTypedServices.ParseValue<System.String>(this.GetElement(XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Keep this namespace identical across getter, setter, dictionary and content
                // model, or the two sides stop seeing the same element.
                this.SetElement(XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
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
                // This root name is what tells this patient-session notice apart from
                // StartCaveFerdig, which has identical children.
                return XName.Get("StartPasientFerdig", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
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
        public static StartPasientFerdig Load(string xmlFile) {
            // The loaded root must be StartPasientFerdig in this namespace for this type to match
            // it.
            return XTypedServices.Load<StartPasientFerdig>(xmlFile);
        }
        
        /// <summary>
        /// Loads an instance of the class from the supplied TextReader.
        /// </summary>
        /// <param name="xmlFile"></param>
        /// <returns>An instance of the class.</returns>
        public static StartPasientFerdig Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<StartPasientFerdig>(xmlFile);
        }
        
        /// <summary>
        /// Parse an XML string into an instance of the class.
        /// </summary>
        /// <param name="xml">An XML string to parse.</param>
        /// <returns>An instance of the class.</returns>
        public static StartPasientFerdig Parse(string xml) {
            return XTypedServices.Parse<StartPasientFerdig>(xml);
        }
        
        public override XTypedElement Clone() {
            // Deep copy, so changes to the clone and to this instance do not affect each other.
            return XTypedServices.CloneXTypedElement<StartPasientFerdig>(this);
        }
        
        private static void BuildElementDictionary() {
            // A duplicate name here makes Add throw, and the type then fails to initialize.
            localElementDictionary.Add(XName.Get("Brukernavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.String));
            localElementDictionary.Add(XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.String));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
