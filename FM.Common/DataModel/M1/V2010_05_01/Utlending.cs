namespace FM.Common.DataModel.M1.V2010_05_01 {
    using VALMEBEX = global::FM;
    
    
    /// <summary>
    ///     Utenlandsk forskrivning
    /// </summary>
    public class Utlending : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Maps each child element name to its CLR type. It is filled once by
        /// BuildElementDictionary in the static constructor and shared by every instance, so a name
        /// may only be added once or Add throws.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();

        /// <summary>
        /// Expected child sequence for the element, built once in the static constructor and handed
        /// out through IXMetaData.GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        ///Cast that can be used to get the content of the xml element <c>Utlending</c> as typed data.
        ///</summary>
        ///<param name="xe">The xml data to create the typed element from</param>
        ///<returns>An object representing the xml element <c>Utlending</c> as the type <see cref="Utlending"/>.</returns>
        public static explicit operator Utlending(global::System.Xml.Linq.XElement xe) {
            // Wraps the given XElement instead of building a new tree, using the MsgHead type
            // manager so nested elements resolve to their typed wrappers.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Utlending>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary has to be built before any instance asks for it. The order of the three
        /// names here must follow the schema sequence, since SetElement uses this model to place
        /// new children.
        /// </summary>
        static Utlending() {
            BuildElementDictionary();
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ArbeidstakerNorge", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Konvensjonsland", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("EEA", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))});
        }

        /// <summary>
        ///Default constructor to create an instance of element <see cref="Utlending"/>Utlending.
        ///</summary>
        public Utlending() {
        }

        /// <summary>
        /// Optional flag. A missing element reads as null rather than false, so callers can tell
        /// "not stated" from "no".
        /// </summary>
        public global::System.Nullable<bool> ArbeidstakerNorge
        {
            get
            {
                global::System.Xml.Linq.XElement e = this.GetElement(global::System.Xml.Linq.XName.Get("ArbeidstakerNorge", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                if ((e == null)) {
                    return default(global::System.Nullable<bool>);
                }
                // Parsed as xs:boolean, so the text "1" reads as true and "0" as false, just like
                // "true" and "false".
                return new global::System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
            }
            set
            {
                // Assigning null removes the element rather than writing an empty one.
                this.SetElement(global::System.Xml.Linq.XName.Get("ArbeidstakerNorge", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }

        public global::FM.Common.DataModel.Stds.CS Konvensjonsland
        {
            get
            {
                global::System.Xml.Linq.XElement e = this.GetElement(global::System.Xml.Linq.XName.Get("Konvensjonsland", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                // An absent element casts to null, so check for null before reading the code
                // value.
                return ((global::FM.Common.DataModel.Stds.CS)e);
            }
            set
            {
                this.SetElement(global::System.Xml.Linq.XName.Get("Konvensjonsland", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }

        public global::FM.Common.DataModel.M1.V2010_05_01.EEA EEA
        {
            get
            {
                global::System.Xml.Linq.XElement e = this.GetElement(global::System.Xml.Linq.XName.Get("EEA", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                // Returns null when there is no EEA child, which is why
                // RemoveEmptyElementsAndElementsNotUsedInM1 checks it before recursing.
                return ((global::FM.Common.DataModel.M1.V2010_05_01.EEA)e);
            }
            set
            {
                this.SetElement(global::System.Xml.Linq.XName.Get("EEA", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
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
                return global::System.Xml.Linq.XName.Get("Utlending", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01");
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // Utlending answers to the MsgHead type manager, the same one the explicit cast
                // uses, so type lookup stays consistent across the message.
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        ///Saves <c>Utlending</c> to a local xml file.
        ///</summary>
        ///<param name="xmlFile">Path to the xml file to save the content into. If the file exists, it will be overwritten.</param>
        public void Save(global::System.String xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }

        /// <summary>
        ///Saves <c>Utlending</c> to a TextWriter.
        ///</summary>
        ///<param name="tw">Writer to write the xml content into.</param>
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }

        /// <summary>
        ///Saves <c>Utlending</c> to an XmlWriter.
        ///</summary>
        ///<param name="xmlWriter">XmlWriter to write the xml content into.</param>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        ///Method used to load <c>Utlending</c> from a local xml file.
        ///</summary>
        ///<param name="xmlFile">Path to the xml file containing the serialized state of the object.</param>
        ///<returns>An instance of <see cref="Utlending"/> populated with the data from the xml file.</returns>
        public static global::FM.Common.DataModel.M1.V2010_05_01.Utlending Load(global::System.String xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Utlending>(xmlFile);
        }

        /// <summary>
        ///Method used to load <c>Utlending</c> from a TextReader.
        ///</summary>
        ///<param name="xmlFile">TextReader used to read the serialized state of the object.</param>
        ///<returns>An instance of <see cref="Utlending"/> populated with the data from the reader.</returns>
        public static global::FM.Common.DataModel.M1.V2010_05_01.Utlending Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Utlending>(xmlFile);
        }

        /// <summary>
        ///Method used to create an <c>Utlending</c> object from an xml literal.
        ///</summary>
        ///<param name="xml">xml literal.</param>
        ///<returns>An instance of <see cref="Utlending"/> populated with the data from the object deserialized from the string.</returns>
        public static global::FM.Common.DataModel.M1.V2010_05_01.Utlending Parse(global::System.String xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<Utlending>(xml);
        }

        /// <summary>
        ///Method used to clone <c>Utlending</c>.
        ///</summary>
        ///<returns>An instance of <see cref="Utlending"/> with content that is equals to the current instance.</returns>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // Deep copy. Changes to the clone do not touch this instance.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Utlending>(this);
        }

        /// <summary>
        /// Keys must match the names in the content model and the property accessors exactly,
        /// namespace included, or typed lookup of that child fails.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ArbeidstakerNorge", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(bool));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Konvensjonsland", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("EEA", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(global::FM.Common.DataModel.M1.V2010_05_01.EEA));
        }

        /// <summary>
        ///Temporary method to get the content model of <c>Utlending</c>.
        ///</summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Replaces Konvensjonsland with its stripped form, then lets EEA strip its own children.
        /// ArbeidstakerNorge is left as is, because a bool value cannot be empty.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1() {
            this.Konvensjonsland = this.GetStrippedValue(this.Konvensjonsland);
            // EEA is read twice here. Each read wraps the current child element, so the call edits
            // the live tree.
            if ((this.EEA != null)) {
                this.EEA.RemoveEmptyElementsAndElementsNotUsedInM1();
            }
        }
    }
}
