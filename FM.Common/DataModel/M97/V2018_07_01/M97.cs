/*
 * Typed wrapper for the M97 element, whose content is a ReseptId string followed by a Komprimering
 * integer; the two properties read and write those child elements of the underlying XML. A static
 * constructor fills the shared element-to-type dictionary and the content model once for the type.
 * The explicit IXMetaData members hand these, the schema name and the MsgHead type manager to the
 * typing machinery. Conversion, loading, parsing, saving and cloning all go through the project's
 * FmTypedServices helper rather than calling XTypedServices directly.
 */
namespace FM.Common.DataModel.M97.V2018_07_01 {
    
    
    /// <summary>
    /// A class representing the &lt;M97&gt; global element.
    /// </summary>
    public class M97 : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Maps each child element name to the CLR type of its value; shared by all instances and
        /// filled only from the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence model naming ReseptId before Komprimering, which describes the child order the
        /// schema expects.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Explicit conversion from a System.Xml.Linq.XElement to FM.Common.DataModel.M97.V2018_07_01.M97;
        /// it creates a new wrapper instance over the same XML element.
        /// </summary>
        /// <param name="xe">an XML element</param>
        public static explicit operator M97(System.Xml.Linq.XElement xe) {
            // Wraps xe with the same MsgHead type manager that the TypeManager member returns, so
            // both lookups agree on the mapping.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<M97>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs, because that method calls
        /// Add on this static field, which would otherwise still be null.
        /// </summary>
        static M97() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ReseptId", @"http://www.ehelse.no/xmlstds/eresept/m97/2018-07-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Komprimering", @"http://www.ehelse.no/xmlstds/eresept/m97/2018-07-01"))});
        }
        
        public M97() {
        }
        
        /// <summary>
        /// ReseptId, Element, http://www.ehelse.no/xmlstds/eresept/m97/2018-07-01
        /// </summary>
        public string ReseptId {
            // Reads the ReseptId child and converts it with the XSD string datatype; there is no
            // null check here, so how a missing element is treated rests entirely with
            // FmTypedServices.ParseValue.
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("ReseptId", @"http://www.ehelse.no/xmlstds/eresept/m97/2018-07-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes value as the ReseptId child, formatted by the XSD string datatype.
                this.SetElement(System.Xml.Linq.XName.Get("ReseptId", @"http://www.ehelse.no/xmlstds/eresept/m97/2018-07-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Komprimering, Element, http://www.ehelse.no/xmlstds/eresept/m97/2018-07-01
        /// </summary>
        public int Komprimering {
            // Komprimering is a non-nullable int, unlike the optional values in M98, so this
            // getter can never report absence as null; xs:int spans -2147483648 to 2147483647, the
            // same range as C# int.
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<int>(this.GetElement(System.Xml.Linq.XName.Get("Komprimering", @"http://www.ehelse.no/xmlstds/eresept/m97/2018-07-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Komprimering", @"http://www.ehelse.no/xmlstds/eresept/m97/2018-07-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// These explicit interface members stay hidden from ordinary callers and serve the typing
        /// machinery: the child dictionary, the schema name, the origin as a global element and the
        /// type manager.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            // This namespace string must match the one used by the properties, the dictionary and
            // the content model; changing one without the others breaks the name lookups.
            get {
                return System.Xml.Linq.XName.Get("M97", @"http://www.ehelse.no/xmlstds/eresept/m97/2018-07-01");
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
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            // Saves the untyped element behind this wrapper, not a separate document, through
            // FmTypedServices.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static M97 Load(string xmlFile) {
            // Reads a file and returns the result typed as M97 through the generic FmTypedServices
            // helper.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M97>(xmlFile);
        }
        
        public static M97 Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M97>(xmlFile);
        }
        
        public static M97 Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<M97>(xml);
        }

        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Returns a new M97 built by FmTypedServices from this instance, typed as the base
            // XTypedElement for the override.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<M97>(this);
        }
        
        /// <summary>
        /// Each name is added exactly once; Dictionary.Add throws ArgumentException on a duplicate
        /// key, which would fail the static constructor and leave the type unusable.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ReseptId", @"http://www.ehelse.no/xmlstds/eresept/m97/2018-07-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Komprimering", @"http://www.ehelse.no/xmlstds/eresept/m97/2018-07-01"), typeof(int));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the shared sequence model built in the static constructor.
            return contentModel;
        }
    }
}
