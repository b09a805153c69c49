namespace FM.Common.DataModel.M25.V2013_10_08 {
    #pragma warning disable 1591
    
    /// <summary>
    ///Typed representation of a Pakkeinfo.
    ///</summary>
    public class Pakkeinfo : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Shared by every Pakkeinfo instance and filled once when the type is first used.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        /// <summary>
        /// Defines the child order: Bestillingsfrist, ForsteDoseringsdato, then SisteDoseringsdato.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        /// <summary>
        /// Wraps the element instead of copying it, so changes made through the result show up in
        /// the original XElement.
        /// </summary>
        public static explicit operator Pakkeinfo(global::System.Xml.Linq.XElement xe) { return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Pakkeinfo>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance); }
        /// <summary>
        ///Static constructor. Builds local element information.
        ///</summary>
        static Pakkeinfo() {
            // The dictionary is created first because BuildElementDictionary only adds entries to
            // it.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // SetElement places children using this order, so the XML keeps the schema order
            // whatever order the properties are set in.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Bestillingsfrist", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ForsteDoseringsdato", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SisteDoseringsdato", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"))});
        }
        /// <summary>
        ///Default constructor. Initializes a new instance.
        ///</summary>
        public Pakkeinfo() {
        }
        
        /// <summary>
        ///Gets or sets the "Bestillingsfrist" element.
        ///</summary>
        public global::System.DateTime Bestillingsfrist {
            // Typed as xs:dateTime and not xs:date, so the time of day is kept, unlike the two
            // dosing dates below.
            get { return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.DateTime>(base.GetElement(global::System.Xml.Linq.XName.Get("Bestillingsfrist", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype); }
            set { base.SetElement(global::System.Xml.Linq.XName.Get("Bestillingsfrist", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype); }
        }
        
        /// <summary>
        ///Gets or sets the "ForsteDoseringsdato" element.
        ///</summary>
        public global::System.Nullable<global::System.DateTime> ForsteDoseringsdato {
            get {
                // The element is fetched once and checked for null before parsing.
                global::System.Xml.Linq.XElement value = base.GetElement(global::System.Xml.Linq.XName.Get("ForsteDoseringsdato", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"));
                if ((value == null)) {
                    // A missing element gives null instead of a parse error. This is what makes
                    // the date optional.
                    return default(global::System.Nullable<global::System.DateTime>);
                }
                else {
                    // Parsed as xs:date, so only the date part comes back.
                    return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.DateTime>(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
                }
            }
            // The value is passed as a nullable to SetElement. What null does to the element
            // depends on SetElement.
            set { base.SetElement(global::System.Xml.Linq.XName.Get("ForsteDoseringsdato", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype); }
        }
        
        /// <summary>
        ///Gets or sets the "SisteDoseringsdato" element.
        ///</summary>
        public global::System.Nullable<global::System.DateTime> SisteDoseringsdato {
            get {
                // Same optional-date handling as ForsteDoseringsdato.
                global::System.Xml.Linq.XElement value = base.GetElement(global::System.Xml.Linq.XName.Get("SisteDoseringsdato", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"));
                if ((value == null)) {
                    // Returns null when the SisteDoseringsdato element is missing.
                    return default(global::System.Nullable<global::System.DateTime>);
                }
                else {
                    return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.DateTime>(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
                }
            }
            // Written as xs:date, so a value such as 2014-03-05T08:00 is saved as 2014-03-05.
            set { base.SetElement(global::System.Xml.Linq.XName.Get("SisteDoseringsdato", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype); }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            // This static dictionary is shared by all instances.
            get { return localElementDictionary; }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            // Must match the Pakkeinfo element name and namespace.
            get { return global::System.Xml.Linq.XName.Get("Pakkeinfo", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"); }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get { return Xml.Schema.Linq.SchemaOrigin.XmlSchema; }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            // Shares the MsgHead type manager with the other M25 types.
            get { return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
        }
        
        /// <summary>
        ///Saves XML data to the file specified.
        ///</summary>
        /// <param name='xmlFile'>
        ///String containing the file path for the save operation.
        ///</param>
        public void Save(string xmlFile) {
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
        public static Pakkeinfo Load(string xmlFile) {
            // Generic on Pakkeinfo, so the root is read as a Pakkeinfo element.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Pakkeinfo>(xmlFile);
        }
        
        /// <summary>
        ///Loads the XML data from the file specified.
        ///</summary>
        /// <param name='xmlFile'>
        ///A string containing the path to the load file.
        ///</param>
        public static Pakkeinfo Load(global::System.IO.TextReader xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Pakkeinfo>(xmlFile);
        }
        
        /// <summary>
        ///Parses the XML content specified.
        ///</summary>
        /// <param name='xml'>
        ///The string containing the XML content to parse.
        ///</param>
        public static Pakkeinfo Parse(string xml) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Pakkeinfo>(xml);
        }
        
        /// <summary>
        ///Retrieves a deep-copy clone of this instance.
        ///</summary>
        /// <returns>
        ///A clone of this typed node.
        ///</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Makes a separate copy that does not share nodes with the source.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Pakkeinfo>(this);
        }
        
        private static void BuildElementDictionary() {
            // The entry type is DateTime for all three, even though two of the properties are
            // nullable. Only the schema type each accessor passes decides whether the value is
            // date or dateTime.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Bestillingsfrist", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ForsteDoseringsdato", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SisteDoseringsdato", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(global::System.DateTime));
        }
        
        /// <summary>
        ///Gets the structural content model of this node.
        ///</summary>
        /// <returns>
        ///An object representing the element's structural content model.
        ///</returns>
        global::Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the shared static sequence that fixes child order.
            return contentModel;
        }

        /// <summary>
        /// Converts from the M252 variant. The nullable dates carry over as they are, including
        /// null.
        /// </summary>
        public static implicit operator Pakkeinfo(FM.Common.DataModel.M252.V2013_10_08.Pakkeinfo pakkeInfo)
        {
            // A null source gives null rather than an empty Pakkeinfo.
            if (pakkeInfo is null) return default;

            return new Pakkeinfo
            {
                Bestillingsfrist = pakkeInfo.Bestillingsfrist,
                ForsteDoseringsdato = pakkeInfo.ForsteDoseringsdato,
                SisteDoseringsdato = pakkeInfo.SisteDoseringsdato
            };
        }

        /// <summary>
        /// Same mapping as the M252 conversion. Keep both operators in step when fields change.
        /// </summary>
        public static implicit operator Pakkeinfo(FM.Common.DataModel.M253.V2013_10_08.Pakkeinfo pakkeInfo)
        {
            if (pakkeInfo is null) return default;

            return new Pakkeinfo
            {
                Bestillingsfrist = pakkeInfo.Bestillingsfrist,
                ForsteDoseringsdato = pakkeInfo.ForsteDoseringsdato,
                SisteDoseringsdato = pakkeInfo.SisteDoseringsdato
            };
        }
    }
    #pragma warning restore 1591
}
