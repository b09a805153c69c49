/*
 * Wraps one XML element that holds three children: a boolean RegistrertEndring in the element's
 * own namespace, then Multidoselege and Multidoseapotek, which belong to a second namespace. The
 * static constructor builds a name-to-type dictionary and a sequence content model once, and all
 * instances share them. The explicit IXMetaData members return this metadata to the LinqToXsd base
 * class. Properties read and write children through base GetElement and SetElement. Casting,
 * loading, parsing, saving and cloning all go through FmTypedServices with the MsgHead type
 * manager instance.
 */
namespace FM.Common.DataModel.M272.V2013_04_16 {
    using Xml.Schema.Linq;


    #pragma warning disable 1591

    public class M272 : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator M272(System.Xml.Linq.XElement xe) {
            // Uses the same type manager that TypeManager returns, so a cast element and a loaded
            // one resolve child types alike.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<M272>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static M272() {
            // The dictionary must exist before BuildElementDictionary runs, since that method only
            // calls Add on it; reversing these two lines would throw a NullReferenceException.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The entries give the child order the schema defines: RegistrertEndring first, then
            // Multidoselege, then Multidoseapotek. Each name must match a key added in
            // BuildElementDictionary.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RegistrertEndring", "http://www.kith.no/xmlstds/eresept/m272/2013-04-16")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"))});
        }
        
        public M272() {
        }
        
        public bool RegistrertEndring {
            get {
                // Parses the element text against the built-in xs:boolean datatype, so both
                // "true"/"1" and "false"/"0" are accepted.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<bool>(base.GetElement(System.Xml.Linq.XName.Get("RegistrertEndring", "http://www.kith.no/xmlstds/eresept/m272/2013-04-16")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                // Passes the xs:boolean datatype so the value is written in schema form rather
                // than by plain ToString.
                base.SetElement(System.Xml.Linq.XName.Get("RegistrertEndring", "http://www.kith.no/xmlstds/eresept/m272/2013-04-16"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public FM.Common.DataModel.M274.V2012_06_11.Multidoselege Multidoselege {
            get {
                // A plain cast: the base class hands back the typed child as it stands, and no
                // text is parsed.
                return ((FM.Common.DataModel.M274.V2012_06_11.Multidoselege)(base.GetElement(System.Xml.Linq.XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"))));
            }
            set {
                // The child's namespace differs from the parent's, so its name must be given in
                // full here.
                base.SetElement(System.Xml.Linq.XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value);
            }
        }
        
        public FM.Common.DataModel.M274.V2012_06_11.Multidoseapotek Multidoseapotek {
            get {
                return ((FM.Common.DataModel.M274.V2012_06_11.Multidoseapotek)(base.GetElement(System.Xml.Linq.XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Lets the library find the CLR type for each child name when it builds typed
                // wrappers.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The root name sits in the first namespace, while two of its children sit in the
                // second.
                return System.Xml.Linq.XName.Get("M272", "http://www.kith.no/xmlstds/eresept/m272/2013-04-16");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Element origin marks M272 as a root element type, so it can be the document root
                // when loaded or parsed.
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
            // Writes the underlying untyped XElement, so edits made through the properties are
            // already in the output.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static M272 Load(string xmlFile) {
            // Returns an instance of this type directly; a document whose root is another element
            // type is left to FmTypedServices to handle.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M272>(xmlFile);
        }
        
        public static M272 Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M272>(xmlFile);
        }
        
        public static M272 Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<M272>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Copies through FmTypedServices instead of the base implementation.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            // Dictionary.Add throws on a duplicate key, so each child name may appear only once.
            // The two names in the shared namespace differ only in their local part.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RegistrertEndring", "http://www.kith.no/xmlstds/eresept/m272/2013-04-16"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(FM.Common.DataModel.M274.V2012_06_11.Multidoselege));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(FM.Common.DataModel.M274.V2012_06_11.Multidoseapotek));
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the same shared object on every call; changing it would affect every M272.
            return contentModel;
        }
    }
    
    #pragma warning restore 1591
    
}
