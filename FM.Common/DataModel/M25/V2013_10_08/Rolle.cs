namespace FM.Common.DataModel.M25.V2013_10_08 {
    #pragma warning disable 1591
    
    /// <summary>
    ///Typed representation of a Rolle.
    ///</summary>
    public class Rolle : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Filled once by the static constructor and shared by every instance; the LinqToXsd
        /// runtime reads it through LocalElementsDictionary to map each child element name to the
        /// CLR type it is typed as.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        /// <summary>
        /// Wraps an existing XElement instead of copying it, so edits through the typed object
        /// change that element. The type manager passed here has to be the same one TypeManager
        /// returns, or child elements will be typed differently.
        /// </summary>
        public static explicit operator Rolle(global::System.Xml.Linq.XElement xe) { return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Rolle>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance); }
        /// <summary>
        ///Static constructor. Builds local element information.
        ///</summary>
        static Rolle() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only adds to it and does not create it.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            // Add throws on a duplicate key, so each element name may be registered only once.
            BuildElementDictionary();
        }
        /// <summary>
        ///Default constructor. Initializes a new instance.
        ///</summary>
        public Rolle() {
        }
        
        /// <summary>
        ///Gets or sets the "Rolle" element.
        ///</summary>
        public FM.Common.DataModel.Stds.CS Rolle1 {
            // Returns null when no Rolle child is present. The property is named Rolle1 because a
            // member cannot share its enclosing class name.
            get { return ((FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")))); }
            set { base.SetElement(global::System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value); }
        }
        
        /// <summary>
        ///Gets or sets the "Helseperson" element.
        ///</summary>
        public Helseperson Helseperson {
            // Returns null when no Helseperson child is present. Nothing here stops Helseperson
            // and Organisasjon from both being set.
            get { return ((Helseperson)(base.GetElement(global::System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")))); }
            set { base.SetElement(global::System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value); }
        }
        
        /// <summary>
        ///Gets or sets the "Organisasjon" element.
        ///</summary>
        public Organisasjon Organisasjon {
            get { return ((Organisasjon)(base.GetElement(global::System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")))); }
            set { base.SetElement(global::System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value); }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            // This is the same shared static dictionary for every instance, so changing it changes
            // how all Rolle objects are typed.
            get { return localElementDictionary; }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            // Must match the element name and namespace used in the message, or loading and
            // converting will not recognise the node.
            get { return global::System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"); }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get { return Xml.Schema.Linq.SchemaOrigin.XmlSchema; }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            // The manager comes from the MsgHead namespace rather than from M25, so types in this
            // file resolve through that shared registry.
            get { return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
        }
        
        /// <summary>
        ///Saves XML data to the file specified.
        ///</summary>
        /// <param name='xmlFile'>
        ///String containing the file path for the save operation.
        ///</param>
        public void Save(string xmlFile) {
            // Writes the underlying untyped XElement, so whatever children are present are saved
            // as they are.
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, base.Untyped);
            return;
        }
        
        /// <summary>
        ///Saves XML data to the TextWriter specified.
        ///</summary>
        /// <param name='tw'>
        ///A TextWriter object containing the save information.
        ///</param>
        public void Save(global::System.IO.TextWriter tw) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, base.Untyped);
            return;
        }
        
        /// <summary>
        ///Saves XML data to the XmlWriter specified.
        ///</summary>
        /// <param name='xmlWriter'>
        ///An XmlWriter object containing the save information.
        ///</param>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, base.Untyped);
            return;
        }
        
        /// <summary>
        ///Loads the XML data from the file specified.
        ///</summary>
        /// <param name='xmlFile'>
        ///A string containing the path to the load file.
        ///</param>
        public static Rolle Load(string xmlFile) {
            // The call is generic on Rolle, so the root element is expected to be a Rolle element.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Rolle>(xmlFile);
        }
        
        /// <summary>
        ///Loads the XML data from the file specified.
        ///</summary>
        /// <param name='xmlFile'>
        ///A string containing the path to the load file.
        ///</param>
        public static Rolle Load(global::System.IO.TextReader xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Rolle>(xmlFile);
        }
        
        /// <summary>
        ///Parses the XML content specified.
        ///</summary>
        /// <param name='xml'>
        ///The string containing the XML content to parse.
        ///</param>
        public static Rolle Parse(string xml) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Rolle>(xml);
        }
        
        /// <summary>
        ///Retrieves a deep-copy clone of this instance.
        ///</summary>
        /// <returns>
        ///A clone of this typed node.
        ///</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Copies through the typed services and gives a new tree that does not share nodes
            // with this instance.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Rolle>(this);
        }
        
        private static void BuildElementDictionary() {
            // The three names match the three typed properties, and a child is typed only if it
            // appears here.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(Helseperson));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(Organisasjon));
        }
        
        /// <summary>
        ///Gets the structural content model of this node.
        ///</summary>
        /// <returns>
        ///An object representing the element's structural content model.
        ///</returns>
        global::Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // There is no sequence model, so child order is not enforced for Rolle, unlike
            // SisteUtlevering and Pakkeinfo.
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    
        /// <summary>
        /// Converts from the M251 variant of the same schema date. Each child is handed to
        /// SetElement as it is, so these children cross over from the source tree.
        /// </summary>
        public static implicit operator Rolle(FM.Common.DataModel.M251.V2013_10_08.Rolle rolle)
        {
            // A null source gives null, not an empty Rolle.
            if (rolle is null) return default;

            return new Rolle
            {
                Rolle1 = rolle.Rolle1,
                Helseperson = rolle.Helseperson,
                Organisasjon = rolle.Organisasjon
            };
        }

        /// <summary>
        /// Same mapping as the M251 conversion. Keep the three operators in step when fields are
        /// added.
        /// </summary>
        public static implicit operator Rolle(FM.Common.DataModel.M252.V2013_10_08.Rolle rolle)
        {
            if (rolle is null) return default;

            return new Rolle
            {
                Rolle1 = rolle.Rolle1,
                Helseperson = rolle.Helseperson,
                Organisasjon = rolle.Organisasjon
            };
        }

        /// <summary>
        /// Same mapping as the M251 and M252 conversions.
        /// </summary>
        public static implicit operator Rolle(FM.Common.DataModel.M253.V2013_10_08.Rolle rolle)
        {
            if (rolle is null) return default;

            return new Rolle
            {
                Rolle1 = rolle.Rolle1,
                Helseperson = rolle.Helseperson,
                Organisasjon = rolle.Organisasjon
            };
        }
    }
    #pragma warning restore 1591
}
