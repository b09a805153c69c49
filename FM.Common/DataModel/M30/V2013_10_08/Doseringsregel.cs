/*
 * Wraps a Doseringsregel XML element in the m30 2013-10-08 namespace as a typed object with four
 * single-valued children. DoseresEtter is a CS element, Enhet is a CV element, and OvreGrense and
 * NedreGrense are nullable decimals read and written with the xs:decimal datatype. A static
 * constructor fills a shared name-to-type dictionary and a sequence content model, which the
 * IXMetaData members hand to the LinqToXsd runtime along with the shared type manager. Loading,
 * parsing, saving and cloning delegate to FmTypedServices. A conversion constructor and an
 * implicit operator map a deprecated 2011-01-01 Doseringsregel into this version; Doseringsforslag
 * uses the constructor for each list item it converts.
 */
namespace FM.Common.DataModel.M30.V2013_10_08 {
    #pragma warning disable 1591
    
    /// <summary>
    /// The class representing the Doseringsregel.eresept.kith.no element.
    ///</summary>
    public class Doseringsregel : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by all instances. The initializer creates it before the static constructor adds
        /// its four entries.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
        
        /// <summary>
        /// Set once in the static constructor and returned unchanged by GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts an XElement to a typed object.
        ///</summary>
        public static explicit operator Doseringsregel(global::System.Xml.Linq.XElement xe) {
            // Entry point for turning a raw XElement into a Doseringsregel, using the same type
            // manager as the rest of the model.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Doseringsregel>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static Doseringsregel() {
            // Runs once per type. The four names are distinct, so no Add call meets a duplicate
            // key.
            BuildElementDictionary();
            // The sequence order is DoseresEtter, OvreGrense, NedreGrense, Enhet. Keep this order
            // and BuildElementDictionary in step when changing the children.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(
				new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(
                            global::System.Xml.Linq.XName.Get("DoseresEtter", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(
                            global::System.Xml.Linq.XName.Get("OvreGrense", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(
                            global::System.Xml.Linq.XName.Get("NedreGrense", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(
                            global::System.Xml.Linq.XName.Get("Enhet", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Doseringsregel"/> class from scratch.
        ///</summary>
        public Doseringsregel() {
        }
        
        /// <summary>
        /// Element-valued CS child. No datatype is passed to SetElement because the value is itself
        /// a typed element.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS DoseresEtter {
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("DoseresEtter", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("DoseresEtter", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Nullable so an absent OvreGrense child reads as null rather than as zero.
        /// </summary>
        public System.Nullable<decimal> OvreGrense {
            get {
                global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("OvreGrense", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                if (e == null) {
                    return null;
                }
                // Present text is parsed with the built-in xs:decimal datatype, so text 2.5 yields
                // the decimal 2.5.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<decimal>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype);
            }
            set {
                // Writes with the same xs:decimal datatype the getter reads with.
                base.SetElement(global::System.Xml.Linq.XName.Get("OvreGrense", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype);
            }
        }
        
        /// <summary>
        /// NedreGrense follows the OvreGrense pattern: null when the child is missing, otherwise
        /// xs:decimal text.
        /// </summary>
        public System.Nullable<decimal> NedreGrense {
            get {
                global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("NedreGrense", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                if (e == null) {
                    return null;
                }
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<decimal>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("NedreGrense", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype);
            }
        }
        
        /// <summary>
        /// Enhet is typed as CV, while DoseresEtter is CS. This property and its dictionary entry
        /// must name the same type.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CV Enhet {
            get {
                return ((global::FM.Common.DataModel.Stds.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Returns the shared static dictionary, not a per-instance copy.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of the represented element, in the same namespace as its four children.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// The same type manager instance used by the explicit cast and by Doseringsforslag.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves instance of <see cref="Doseringsregel"/> to an XML file.
        ///</summary>
        /// <param name="xmlFile">XML file path.</param>
        public void Save(string xmlFile) {
            // Saves the untyped underlying element together with its current children.
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Saves instance of <see cref="Doseringsregel"/> to text writer.
        ///</summary>
        /// <param name="tw">Text writer.</param>
        public void Save(global::System.IO.TextWriter tw) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Saves instance of <see cref="Doseringsregel"/> to XML writer.
        ///</summary>
        /// <param name="xmlWriter">XML writer.</param>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Creates new instance of <see cref="Doseringsregel"/> from XML file.
        ///</summary>
        /// <param name="xmlFile">XML file path.</param>
        public static Doseringsregel Load(string xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Doseringsregel>(xmlFile);
        }
        
        /// <summary>
        /// Creates new instance of <see cref="Doseringsregel"/> from text reader.
        ///</summary>
        /// <param name="xmlFile">Text reader.</param>
        public static Doseringsregel Load(global::System.IO.TextReader xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Doseringsregel>(xmlFile);
        }

		/// <summary>
        /// Creates new instance of <see cref="Doseringsregel"/> from a string.
        ///</summary>
        /// <param name="xml">XML string.</param>
        public static Doseringsregel Parse(string xml) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Doseringsregel>(xml);
        }
        
        /// <summary>
        /// Creates deep copy of current Doseringsregel object.
        ///</summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Maps the two decimal-valued children to decimal, and the other two children to CS and CV
        /// respectively.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DoseresEtter", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("OvreGrense", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(decimal));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("NedreGrense", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(decimal));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
        }
        
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
        
        /// <summary>
        /// Copies the four values from a deprecated Doseringsregel through the setters. The
        /// argument is read directly, so null must be filtered out first, as the implicit operator
        /// does. Doseringsforslag's conversion constructor calls this once per list item.
        /// </summary>
        public Doseringsregel(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Doseringsregel doseringsregel)
        {
            this.DoseresEtter = doseringsregel.DoseresEtter;
            this.OvreGrense   = doseringsregel.OvreGrense;
            this.NedreGrense  = doseringsregel.NedreGrense;
            this.Enhet        = doseringsregel.Enhet;
        }

		/// <summary>
		/// A null source gives null; any other value goes through the conversion constructor.
		/// </summary>
		public static implicit operator Doseringsregel(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Doseringsregel doseringsregel)
        {
            return doseringsregel == null ? null : new Doseringsregel(doseringsregel);
        }
    }
    #pragma warning restore 1591
}
