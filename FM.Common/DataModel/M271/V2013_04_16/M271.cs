namespace FM.Common.DataModel.M271.V2013_04_16 {
    
    
    /// <summary>
    /// Legemiddelrespons
    /// </summary>
    public class M271 : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Holds the child element names and their CLR types; it is shared by all instances and
        /// filled once in the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        /// <summary>
        /// Returns the typed wrapper for an existing XElement, resolved through the shared MsgHead
        /// type manager.
        /// </summary>
        public static explicit operator M271(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<M271>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        /// <summary>
        /// Static constructor for the class representing the "M271" element.
        /// </summary>
        static M271() {
            // The dictionary must exist before BuildElementDictionary adds to it, so these two
            // lines must stay in this order.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Expected child order is Status and then GjelderFra; it should match the order in
            // BuildElementDictionary and the schema.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m271/2013-04-16")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GjelderFra", "http://www.kith.no/xmlstds/eresept/m271/2013-04-16"))});
        }
        /// <summary>
        /// Default constructor for the class representing the "M271" element.
        /// </summary>
        public M271() {
        }
        /// <summary>
        /// This property gets or sets the value of the "Status" element.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Status {
            get {
                // Status lives in the m271 namespace, so an element with the same local name in
                // another namespace will not be found here.
                return (FM.Common.DataModel.Stds.CS)base.GetElement(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m271/2013-04-16"));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m271/2013-04-16"), value);
            }
        }
        /// <summary>
        /// This property gets or sets the value of the "GjelderFra" element.
        /// </summary>
        public System.DateTime GjelderFra {
            get {
                // Read as an xs:date; the resulting DateTime carries no time of day from the XML.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(base.GetElement(System.Xml.Linq.XName.Get("GjelderFra", "http://www.kith.no/xmlstds/eresept/m271/2013-04-16")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                // Written as an xs:date, so any time part of the DateTime given here is not kept
                // in the XML.
                base.SetElement(System.Xml.Linq.XName.Get("GjelderFra", "http://www.kith.no/xmlstds/eresept/m271/2013-04-16"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The root must match this name and namespace exactly to be recognised as M271.
                return System.Xml.Linq.XName.Get("M271", "http://www.kith.no/xmlstds/eresept/m271/2013-04-16");
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // Uses the MsgHead type manager for resolution, so M271 depends on that manager
                // having its types registered.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        /// Saves to file
        /// </summary>
        /// <param name="xmlFile">File path</param>
        public void Save(string xmlFile) {
            // Saves only this element's XML, not any document that contains it.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }
        /// <summary>
        /// Saves to TextWriter
        /// </summary>
        /// <param name="tw">Xml writer</param>
        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }
        /// <summary>
        /// Saves to Xml Writer
        /// </summary>
        /// <param name="xmlWriter">Xml writer</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }
        /// <summary>
        /// Loads the instance from path to xml
        /// </summary>
        /// <param name="xmlFile">Path to a xml document</param>
        /// <returns>New element</returns>
        public static M271 Load(string xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M271>(xmlFile);
        }
        /// <summary>
        /// Loads the instance from a text reader
        /// </summary>
        /// <param name="xmlFile">Text reader</param>
        /// <returns>New element</returns>
        public static M271 Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M271>(xmlFile);
        }
        /// <summary>
        /// Parses the string and returns a new instance
        /// </summary>
        /// <param name="xml">Xml data to be parsed</param>
        /// <returns>New element</returns>
        public static M271 Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<M271>(xml);
        }
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Cloning goes through the shared helper so the copy comes back as a typed M271.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<M271>(this);
        }
        /// <summary>
        /// Each name may be added only once; adding a duplicate makes Dictionary.Add throw and the
        /// type fail to initialise.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m271/2013-04-16"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("GjelderFra", "http://www.kith.no/xmlstds/eresept/m271/2013-04-16"), typeof(System.DateTime));
        }
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
