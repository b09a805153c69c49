/*
 * Typed LINQ to XSD wrapper for an OmsoktLegemiddel element whose children are, in order, a Uuid
 * string, a ForskrivningB64 byte payload and a ReseptklasseAB element. The static constructor sets
 * up the shared element-to-type map and content model once per type, and the plain properties read
 * and write child elements through the XTypedElement base. LegemiddelMerkevare and
 * Legemiddelblanding sit on top of ForskrivningB64. Their setters validate the given element, wrap
 * it in a new Forskrivning and store its XML text as UTF-8 bytes. Their getters decode, convert
 * and validate those bytes on every read. Save, Load, Parse and Clone hand the untyped element to
 * XTypedServices.
 */
using FM.Common.DataModel.Xsd;

namespace FM.Common.DataModel.M2.DEPRECATED.V2013_05_30 {
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OmsoktLegemiddel : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Maps each child element name to its CLR type; shared by all instances and exposed
        /// through IXMetaData.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Declares that the three children appear as a sequence in schema order; returned by
        /// GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement as this typed class through the shared type manager.
        /// </summary>
        public static explicit operator OmsoktLegemiddel(System.Xml.Linq.XElement xe)
        {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<OmsoktLegemiddel>(xe, LinqToXsdTypeManager.Instance);
        }

        static OmsoktLegemiddel()
        {
            // Must run before BuildElementDictionary, whose Add calls need a non-null dictionary.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(
                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Uuid", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ForskrivningB64", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ReseptklasseAB", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")));
        }

        public OmsoktLegemiddel() : 
                base()
        {
        }
        
        public string Uuid {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Uuid", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Uuid", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public byte[] ForskrivningB64 {
            get {
                // Uses the xs:base64Binary datatype, so the element text is base64 decoded into
                // bytes here and encoded back in the setter.
                return Xml.Schema.Linq.XTypedServices.ParseValue<byte[]>(base.GetElement(System.Xml.Linq.XName.Get("ForskrivningB64", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("ForskrivningB64", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
        }
        
        public ReseptklasseAB ReseptklasseAB {
            get {
                return ((ReseptklasseAB)(base.GetElement(System.Xml.Linq.XName.Get("ReseptklasseAB", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("ReseptklasseAB", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }


        /// <summary>
        /// Each instance creates its own converter; only GetForskrivning uses it, to turn the
        /// decoded payload into a typed Forskrivning.
        /// </summary>
        private readonly FM.Common.DataModel.DocumentConverter.IRootDocumentConverter documentConverter =
            new FM.Common.DataModel.DocumentConverter.RootConverter(new FM.Common.Framework.StructureMapServiceLocator());
        
        public FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare LegemiddelMerkevare {
            get {
                // The payload is parsed again on every read, so changes made to the returned
                // object are not written back to ForskrivningB64; assign the property to store
                // them.
                var forskrivning = GetForskrivning();
                return forskrivning != null ? forskrivning.LegemiddelMerkevare : null;
            }
            set {
                // Throws before anything is stored if the root name is not LegemiddelMerkevare or
                // schema validation fails, so ForskrivningB64 keeps its old bytes.
                ValidateXml(value, "LegemiddelMerkevare");
                var forskrivning = new FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning() { LegemiddelMerkevare = value };
                // Replaces the whole payload with a Forskrivning holding only this child. Setting
                // Legemiddelblanding afterwards therefore discards it, and the reverse is also
                // true.
                ForskrivningB64 = System.Text.Encoding.UTF8.GetBytes(forskrivning.Untyped.ToStringWithDeclaration());
            }
        }
        
        public FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelblanding Legemiddelblanding {
            get {
                var forskrivning = GetForskrivning();
                return forskrivning != null ? forskrivning.Legemiddelblanding : null;
            }
            set {
                ValidateXml(value, "Legemiddelblanding");
                var forskrivning = new FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning() { Legemiddelblanding = value };
                // The bytes are the XML text with its declaration in UTF-8, which GetForskrivning
                // decodes with the same encoding.
                ForskrivningB64 = System.Text.Encoding.UTF8.GetBytes(forskrivning.Untyped.ToStringWithDeclaration());
            }
        }

        private FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning GetForskrivning()
        {
            // An absent or zero-length payload yields null instead of a parse error.
            if (ForskrivningB64 != null && ForskrivningB64.Length != 0)
            {
                var xml = System.Xml.Linq.XElement.Parse(System.Text.Encoding.UTF8.GetString(ForskrivningB64));
                // If the converter returns a non-null object of another type, this cast throws
                // InvalidCastException.
                var forskrivning = (FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning)documentConverter.ConvertDocument(xml);
                if (forskrivning != null)
                {
                    // A payload whose root is not Forskrivning, or that fails the schema, throws
                    // instead of returning a partial result.
                    ValidateXml(forskrivning, "Forskrivning");
                    return forskrivning;
                }
            }

            return null;

        }

        /// <summary>
        /// Checks the root local name first and then validates against the schema. Either failure
        /// throws System.Exception with a message naming the problem.
        /// </summary>
        private static void ValidateXml(Xml.Schema.Linq.XTypedElement forskrivning, string elementName)
        {
            if (forskrivning.Untyped.Name.LocalName != elementName)
                throw new System.Exception($"Invalid ForskrivningB64 element. It should be a {elementName} message but is {forskrivning.Untyped.Name}");
            // Validates a copy of the element placed in a new XDocument, leaving the original tree
            // untouched. Item1 is the pass flag and Item2 the message.
            var validationResult = new FM.Common.Framework.XDocumentValidator().IsValid(new System.Xml.Linq.XDocument(new System.Xml.Linq.XElement(forskrivning.Untyped)));
            if (!validationResult.Item1)
                throw new System.Exception($"ForskrivningB64 is not valid: {validationResult.Item2}");
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The qualified name this class maps to, used by LINQ to XSD when typing elements.
                return System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30");
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// These overloads write only the underlying untyped element, to a file path, a TextWriter
        /// or an XmlWriter.
        /// </summary>
        public void Save(string xmlFile)
        {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Load and Parse read the XML and return it typed as OmsoktLegemiddel.
        /// </summary>
        public static OmsoktLegemiddel Load(string xmlFile)
        {
            return Xml.Schema.Linq.XTypedServices.Load<OmsoktLegemiddel>(xmlFile);
        }

        public static OmsoktLegemiddel Load(System.IO.TextReader xmlFile)
        {
            return Xml.Schema.Linq.XTypedServices.Load<OmsoktLegemiddel>(xmlFile);
        }

        public static OmsoktLegemiddel Parse(string xml)
        {
            return Xml.Schema.Linq.XTypedServices.Parse<OmsoktLegemiddel>(xml);
        }

        /// <summary>
        /// Returns a typed deep copy through XTypedServices.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<OmsoktLegemiddel>(this);
        }

        /// <summary>
        /// Called only from the static constructor; a second call would throw on the duplicate
        /// keys.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Uuid", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ForskrivningB64", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(byte[]));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ReseptklasseAB", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(ReseptklasseAB));
        }
        
        /// <summary>
        /// Gives LINQ to XSD the sequence built in the static constructor, so children set in any
        /// order are placed in schema order.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

}
