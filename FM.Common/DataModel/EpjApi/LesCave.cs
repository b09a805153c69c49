#pragma warning disable 1591

namespace FM.Common.DataModel.EpjApi {
    
    
    /// <summary>
    ///Les cave for brukeren/personalet/helsepersonell
    ///</summary>
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute(null, IsAny=true)]
    [global::System.Xml.Serialization.XmlRootAttribute("LesCave", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12", IsNullable=false)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xml.Schema.Linq.CodeGenerator", "4.0.620.0")]
    public partial class LesCave : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared map from each child element name to its CLR type, filled once by the static
        /// constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

        /// <summary>
        /// Ordered content model: LoginInfo comes first, then Pasient.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        ///Creates a type-safe instance based on the passed in element.
        ///</summary>
        public static explicit operator LesCave(global::System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement as a LesCave through the shared type manager.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<LesCave>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary is built before the content model, and each key is added once because Add
        /// throws on a duplicate.
        /// </summary>
        static LesCave() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // Compile the content model into an ContentModelEntity
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity
              (
                new global::Xml.Schema.Linq.ContentModelEntity[]
                   {
                       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
                   }
              );
        }
        
        /// <summary>
        ///Default constructor.
        ///</summary>
        public LesCave() {
        }
        
        /// <summary>
        ///Elementtypen: LoginInfo
        ///</summary>
        ///<remarks>
        ///Element declaration for LoginInfo.<br />
        ///schema location: eResept-forskrivningsmodul-api.xsd<br />
        ///line number: 1979<br />
        ///</remarks>
        public LoginInfo LoginInfo {
            // The credentials are carried inside the request as a full LoginInfo element, cast to
            // its typed wrapper.
            get {
                return ((LoginInfo)(GetElement(global::System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")) ));
            }
            set {
                // Replaces the LoginInfo child element. The content model keeps it in first place.
                SetElement(global::System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        ///Pasient
        ///</summary>
        ///<remarks>
        ///Element declaration for Pasient.<br />
        ///schema location: eResept-forskrivningsmodul-api.xsd<br />
        ///line number: 1981<br />
        ///</remarks>
        public Pasient Pasient {
            // Returns the Pasient child element through its generated typed wrapper.
            get {
                return ((Pasient)(GetElement(global::System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")) ));
            }
            set {
                // Sets the Pasient child element. The content model places it after LoginInfo.
                SetElement(global::System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        /// <summary>
        /// The element map is exposed only through the IXMetaData interface.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.
        Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Must match the XmlRoot declaration on the class for lookups to resolve.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("LesCave", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        /// <summary>
        /// LesCave comes from a global schema declaration.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Returns the same type manager singleton used throughout these classes.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        ///Saves the current element to an XML file.
        ///</summary>
        public void Save(string xmlFile) {
            // Saves the untyped tree, which includes the embedded LoginInfo credentials.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Saves an XTypedElement to a TextWriter.
        ///</summary>
        public void Save(global::System.IO.TextWriter tw) {
            // The caller owns the writer and keeps it open.
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Saves an XTypedElement to a XmlWriter.
        ///</summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            // The caller's XmlWriter settings control the output.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Returns a LesCave instance based on the passed in XML file.
        ///</summary>
        public static LesCave Load(string xmlFile) {
            // Loads an XML file and wraps its root element as a LesCave.
            return global::Xml.Schema.Linq.XTypedServices.Load<LesCave>(xmlFile);
        }
        
        /// <summary>
        ///Returns a LesCave instance based on the passed in TextReader.
        ///</summary>
        public static LesCave Load(global::System.IO.TextReader xmlFile) {
            // Loads from a reader, whatever the parameter name says.
            return global::Xml.Schema.Linq.XTypedServices.Load<LesCave>(xmlFile);
        }
        
        /// <summary>
        ///Returns a <see cref='LesCave'/> instance based on the passed in XML string.
        ///</summary>
        public static LesCave Parse(string xml) {
            // Throws if the string is not well-formed XML.
            return global::Xml.Schema.Linq.XTypedServices.Parse<LesCave>(xml);
        }

        ///<summary>
        ///A Clone() method that returns an <see cref='global::Xml.Schema.Linq.XTypedElement'/> node.
        ///</summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // Deep copy, which includes the nested LoginInfo element.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<LesCave>(this);
        }
        
        /// <summary>
        ///Builds a dictionary of XName to Type mappings for the current XTypedElement
        ///</summary>
        private static void BuildElementDictionary() {
            // These keys must match the names in the content model exactly.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::FM.Common.DataModel.EpjApi.LoginInfo));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::FM.Common.DataModel.EpjApi.Pasient));
        }
        
        /// <summary>
        ///Extend Content Model to handle XSD based Types
        ///</summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Shared by all LesCave instances.
            return contentModel;
        }
    }
}
#pragma warning restore 1591
