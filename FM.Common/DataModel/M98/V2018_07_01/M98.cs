/*
 * Typed wrapper for the M98 element, whose content model is a choice among three children: an
 * IngenResept flag, an AntallUtleveringer count and a Pasientreservasjon flag. Each property
 * returns null when its child is absent and otherwise parses the child's text with the matching
 * XSD datatype. Callers can therefore tell which branch a message uses by checking which property
 * has a value. A static constructor builds the shared element dictionary and the choice model, and
 * the explicit IXMetaData members expose them along with the MsgHead type manager. Conversion,
 * loading, saving and cloning call Xml.Schema.Linq.XTypedServices directly.
 */
namespace FM.Common.DataModel.M98.V2018_07_01 {
    
    
    /// <summary>
    /// A class representing the &lt;M98&gt; global element.
    /// </summary>
    public class M98 : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Maps each child name to bool or int, the underlying value types of the nullable
        /// properties.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Choice model: the schema expects one of the three children rather than a sequence of all
        /// three.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Explicit conversion from a System.Xml.Linq.XElement to FM.Common.DataModel.M98.V2018_07_01.M98;
        /// it creates a new wrapper instance over the same XML element.
        /// </summary>
        /// <param name="xe">an XML element</param>
        public static explicit operator M98(System.Xml.Linq.XElement xe) {
            // Wraps xe with the MsgHead type manager, the same instance the TypeManager member
            // returns.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<M98>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Allocation must come before BuildElementDictionary, which adds to this static field and
        /// would otherwise dereference null.
        /// </summary>
        static M98() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.ChoiceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("IngenResept", @"http://www.ehelse.no/xmlstds/eresept/m98/2018-07-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("AntallUtleveringer", @"http://www.ehelse.no/xmlstds/eresept/m98/2018-07-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Pasientreservasjon", @"http://www.ehelse.no/xmlstds/eresept/m98/2018-07-01"))});
        }
        
        public M98() {
        }
        
        /// <summary>
        /// IngenResept, Element, http://www.ehelse.no/xmlstds/eresept/m98/2018-07-01
        /// </summary>
        public bool? IngenResept {
            get {
                // Looks up the IngenResept child first; a missing child returns null without
                // parsing, which is how an unused branch of the choice shows up to callers.
                System.Xml.Linq.XElement xe = this.GetElement(System.Xml.Linq.XName.Get("IngenResept", @"http://www.ehelse.no/xmlstds/eresept/m98/2018-07-01"));
                if ((xe == null)) {
                    return default(bool?);
                }
                // Parses with the XSD boolean datatype, whose lexical forms are true, false, 1 and
                // 0; for example, element text 1 yields true.
                return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(xe, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                // Passes the nullable value to SetElement, using the boolean datatype for
                // formatting.
                this.SetElement(System.Xml.Linq.XName.Get("IngenResept", @"http://www.ehelse.no/xmlstds/eresept/m98/2018-07-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// AntallUtleveringer, Element, http://www.ehelse.no/xmlstds/eresept/m98/2018-07-01
        /// </summary>
        public int? AntallUtleveringer {
            get {
                // Same pattern for the count: absence gives null, so a missing element and a count
                // of 0 stay distinct.
                System.Xml.Linq.XElement xe = this.GetElement(System.Xml.Linq.XName.Get("AntallUtleveringer", @"http://www.ehelse.no/xmlstds/eresept/m98/2018-07-01"));
                if ((xe == null)) {
                    return default(int?);
                }
                // xs:int parsing; element text 3 gives 3, and the datatype is bounded to the C#
                // int range.
                return Xml.Schema.Linq.XTypedServices.ParseValue<int>(xe, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("AntallUtleveringer", @"http://www.ehelse.no/xmlstds/eresept/m98/2018-07-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// Pasientreservasjon, Element, http://www.ehelse.no/xmlstds/eresept/m98/2018-07-01
        /// </summary>
        public bool? Pasientreservasjon {
            get {
                // Third branch of the choice, read the same way as IngenResept.
                System.Xml.Linq.XElement xe = this.GetElement(System.Xml.Linq.XName.Get("Pasientreservasjon", @"http://www.ehelse.no/xmlstds/eresept/m98/2018-07-01"));
                if ((xe == null)) {
                    return default(bool?);
                }
                // A present element is parsed as xs:boolean, so text false gives false rather than
                // null.
                return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(xe, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Pasientreservasjon", @"http://www.ehelse.no/xmlstds/eresept/m98/2018-07-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Exposes the shared dictionary from the static constructor to the typing machinery.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Must use the same namespace string as the properties, the dictionary and the
                // choice model, or the lookups no longer match.
                return System.Xml.Linq.XName.Get("M98", @"http://www.ehelse.no/xmlstds/eresept/m98/2018-07-01");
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
            // Serializes the untyped element behind this wrapper through XTypedServices.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static M98 Load(string xmlFile) {
            // Reads a file and returns it typed as M98 through the generic XTypedServices helper.
            return Xml.Schema.Linq.XTypedServices.Load<M98>(xmlFile);
        }
        
        public static M98 Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<M98>(xmlFile);
        }
        
        public static M98 Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<M98>(xml);
        }

        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Returns a copy built by XTypedServices, typed as the base XTypedElement for the
            // override.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<M98>(this);
        }
        
        /// <summary>
        /// The three names are distinct; a duplicate would make Dictionary.Add throw
        /// ArgumentException and fail type initialization.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("IngenResept", @"http://www.ehelse.no/xmlstds/eresept/m98/2018-07-01"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("AntallUtleveringer", @"http://www.ehelse.no/xmlstds/eresept/m98/2018-07-01"), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Pasientreservasjon", @"http://www.ehelse.no/xmlstds/eresept/m98/2018-07-01"), typeof(bool));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the shared choice model built in the static constructor.
            return contentModel;
        }
    }
}
