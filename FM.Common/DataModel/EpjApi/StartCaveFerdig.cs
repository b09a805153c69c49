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
    
    
    public partial class StartCaveFerdig : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Static and shared by all instances. It is filled only once, in the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="StartCaveFerdig"/> class from an existing XML tree.
        /// </summary>
        /// <param name="xe">The existing XML tree.</param>
        /// <returns>A <see cref="StartCaveFerdig"/> instance wrapping the existing XML tree.</returns>
        public static explicit operator StartCaveFerdig(XElement xe) {
            // The instance wraps xe itself, so edits through properties show up in that tree.
            return XTypedServices.ToXTypedElement<StartCaveFerdig>(xe, FM.Common.DataModel.EpjApi.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary is created before it is filled, because BuildElementDictionary calls Add
        /// on it and would fail on null.
        /// </summary>
        static StartCaveFerdig() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // Sequence order Brukernavn then SessionId. Child elements are placed in this order,
            // so keep it in step with the schema.
            contentModel = new SequenceContentModelEntity(
                        new NamedContentModelEntity(XName.Get("Brukernavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")));
        }
        
        public StartCaveFerdig() {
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
                // Null when Brukernavn is absent. Callers must handle a notice that arrives
                // without a user name.
                return XTypedServices.ParseValue<System.String>(this.GetElement(XName.Get("Brukernavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // The namespace string here must stay identical to the one in the content model
                // and dictionary. Otherwise reads and writes address different elements.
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
                // SessionId is kept as a plain string. Any format rule for it is not checked here.
                return XTypedServices.ParseValue<System.String>(this.GetElement(XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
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
                // Root name checked when a document is loaded or cast to this type. It is the same
                // element pair as StartPasientFerdig but under a different root.
                return XName.Get("StartCaveFerdig", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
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
        public static StartCaveFerdig Load(string xmlFile) {
            // A file whose root is StartPasientFerdig has the same children, but it does not match
            // this root name.
            return XTypedServices.Load<StartCaveFerdig>(xmlFile);
        }
        
        /// <summary>
        /// Loads an instance of the class from the supplied TextReader.
        /// </summary>
        /// <param name="xmlFile"></param>
        /// <returns>An instance of the class.</returns>
        public static StartCaveFerdig Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<StartCaveFerdig>(xmlFile);
        }
        
        /// <summary>
        /// Parse an XML string into an instance of the class.
        /// </summary>
        /// <param name="xml">An XML string to parse.</param>
        /// <returns>An instance of the class.</returns>
        public static StartCaveFerdig Parse(string xml) {
            return XTypedServices.Parse<StartCaveFerdig>(xml);
        }
        
        public override XTypedElement Clone() {
            // Gives an independent deep copy. Setting properties on it leaves this instance
            // unchanged.
            return XTypedServices.CloneXTypedElement<StartCaveFerdig>(this);
        }
        
        private static void BuildElementDictionary() {
            // Add throws on a repeated name, which would break every use of this type at
            // initialization.
            localElementDictionary.Add(XName.Get("Brukernavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.String));
            localElementDictionary.Add(XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.String));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
