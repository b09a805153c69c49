namespace FM.Common.DataModel.Forskrivning.V2013_10_08 {
    /// <summary>
    /// Utblanding
    /// </summary>
    public class Utblanding : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Explicit conversion from XElement to Utblanding.
        /// </summary>
        /// <param name="xe">
        /// XElement whose value will be cast.
        /// </param>
        /// <returns>
        /// A strongly-typed Utblanding object.
        /// </returns>
        public static explicit operator Utblanding(global::System.Xml.Linq.XElement xe) {
            // The project type manager maps child elements to their typed classes during
            // conversion.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Utblanding>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Static constructor for Utblanding.
        /// </summary>
        static Utblanding() {
            // The dictionary must exist before BuildElementDictionary fills it; swapping these
            // lines would throw on the first Add.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // Adqs is the only child in the sequence, so any other child element is outside this
            // type's content model.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Adqs", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
        }
        
        /// <summary>
        /// Default constructor of Utblanding.
        /// </summary>
        public Utblanding() {
        }
        
        /// <summary>
        /// Adqs
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS Adqs {
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(this.GetElement(global::System.Xml.Linq.XName.Get("Adqs", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Adqs", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Utblanding", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Method to save instance to a file.
        /// </summary>
        /// <param name="xmlFile">
        /// The name of the file to save to.
        /// </param>
        public void Save(string xmlFile) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        /// Method to save instance to a TextWriter.
        /// </summary>
        /// <param name="tw">
        /// The TextWriter to save to.
        /// </param>
        public void Save(global::System.IO.TextWriter tw) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        /// Method to save instance to an XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">
        /// The XmlWriter instance to save to.
        /// </param>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Static method to load instance from file.
        /// </summary>
        /// <param name="xmlFile">
        /// The name of the file that contains the serialized document.
        /// </param>
        /// <returns>
        /// Instance of the Utblanding class.
        /// </returns>
        public static Utblanding Load(string xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Utblanding>(xmlFile);
        }

        /// <summary>
        /// Static method to load class instance from a TextReader.
        /// </summary>
        /// <param name="xmlFile">
        /// A TextReader instance that contains the serialized document.
        /// </param>
        /// <returns>
        /// An instance of the Utblanding class.
        /// </returns>
        public static Utblanding Load(global::System.IO.TextReader xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Utblanding>(xmlFile);
        }

        /// <summary>
        /// Static method to parse the class from a string.
        /// </summary>
        /// <param name="xml">
        /// Serialize xml document as a string.
        /// </param>
        /// <returns>
        /// An instance of the Utblanding class.
        /// </returns>
        public static Utblanding Parse(string xml) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Utblanding>(xml);
        }
        
        /// <summary>
        /// Clone method.
        /// </summary>
        /// <returns>
        /// Returns deep copy clone of this Utblanding object.
        /// </returns>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Update dictionaries of local elements.
        /// </summary>
        private static void BuildElementDictionary() {
            // Dictionary.Add throws on a duplicate key, which would break the static constructor.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Adqs", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
        }
        
        /// <summary>
        /// Provides content model of this class to base classes.
        /// </summary>
        /// <returns>
        /// Returns ContentModelEntity for this class.
        /// </returns>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Tidies the single coded value so an empty Adqs can drop out of the XML.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            Adqs = this.GetStrippedValue(Adqs);
        }
    }
}
