/*
 * Gives typed read and write access to an application receipt XML element, built on the LINQ to
 * XSD base class XTypedElement. Simple-valued properties go through FmTypedServices.ParseValue and
 * SetElement with a built-in XML Schema datatype. Element-valued properties cast the result of
 * GetElement to generated classes such as CS, Sender and Receiver. The static constructor builds a
 * name-to-type dictionary and a sequence content model once, and the explicit IXMetaData members
 * hand both, plus the shared type manager, to the library. Load, Parse, Save and Clone all
 * delegate to FmTypedServices with this class as the type argument.
 */
namespace FM.Common.DataModel.AppRec.V2004_11_20 {
    /// <summary>
    /// Besides the LINQ to XSD interfaces, the class implements IMessage, so a receipt can be
    /// passed wherever that interface is expected. IXMetaData is implemented explicitly, so its
    /// members are reachable only through an IXMetaData reference.
    /// </summary>
    public class AppRec : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData, IMessage {
        /// <summary>
        /// Cache for the Error list wrapper. It stays null until the Error getter first runs or the
        /// setter assigns a list, and the setter can reset it to null again.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<CV>  ErrorField;
        /// <summary>
        /// Maps each child element name to the CLR type it holds. The field is static, so every
        /// instance shares the one table built by the static constructor and returned through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, System.Type> localElementDictionary;
        /// <summary>
        /// The eleven child element names in sequence order. The sequence is shared by all
        /// instances and returned from IXMetaData.GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        /// <summary>
        /// Hands the untyped XElement and the shared type manager to
        /// FmTypedServices.ToXTypedElement and returns the result as AppRec. How the element is
        /// mapped depends on that type manager.
        /// </summary>
        public static explicit operator FM.Common.DataModel.AppRec.V2004_11_20.AppRec(global::System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<FM.Common.DataModel.AppRec.V2004_11_20.AppRec>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        /// <summary>
        /// Runs once, before the type is first used, and fills both static fields.
        /// </summary>
        static AppRec() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only calls Add on it and would otherwise hit a null field.
            localElementDictionary = new System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The entries follow the same order as the properties and the dictionary. A new child
            // element has to be added in all three places, at its schema position in this
            // sequence.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("MsgType", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("MIGversion", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SoftwareName", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SoftwareVersion", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("GenDate", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Sender", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Receiver", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Error", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("OriginalMsgId", "http://www.kith.no/xmlstds/apprec/2004-11-21"))});
        }
        public AppRec() {
        }
        public FM.Common.DataModel.AppRec.V2004_11_20.CS MsgType {
            get {
                // GetElement's result is cast straight to CS, so a child mapped to any other class
                // would throw InvalidCastException here.
                return ((FM.Common.DataModel.AppRec.V2004_11_20.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("MsgType", "http://www.kith.no/xmlstds/apprec/2004-11-21"))));
            }
            set {
                // Unlike the string properties, the setter passes the typed object without a
                // datatype, because the value is itself an element rather than simple text.
                base.SetElement(global::System.Xml.Linq.XName.Get("MsgType", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value);
            }
        }
        public string MIGversion {
            get {
                // Reads the child's text as xs:string through FmTypedServices.ParseValue. The
                // setter uses the same name and datatype, so a value written there reads back
                // unchanged.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("MIGversion", "http://www.kith.no/xmlstds/apprec/2004-11-21")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("MIGversion", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        public string SoftwareName {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("SoftwareName", "http://www.kith.no/xmlstds/apprec/2004-11-21")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("SoftwareName", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        public string SoftwareVersion {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("SoftwareVersion", "http://www.kith.no/xmlstds/apprec/2004-11-21")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("SoftwareVersion", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        /// <summary>
        /// Uses the xs:dateTime datatype in both directions. Because DateTime is a value type, this
        /// getter cannot hand back null the way the string properties can.
        /// </summary>
        public System.DateTime GenDate {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(base.GetElement(global::System.Xml.Linq.XName.Get("GenDate", "http://www.kith.no/xmlstds/apprec/2004-11-21")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("GenDate", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
        /// <summary>
        /// Id is kept as a plain xs:string; this class applies no format check to it.
        /// </summary>
        public string Id {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        /// <summary>
        /// Sender and Receiver follow the same cast-and-set pattern as MsgType, each with its own
        /// generated class.
        /// </summary>
        public FM.Common.DataModel.AppRec.V2004_11_20.Sender Sender {
            get {
                return ((FM.Common.DataModel.AppRec.V2004_11_20.Sender)(base.GetElement(global::System.Xml.Linq.XName.Get("Sender", "http://www.kith.no/xmlstds/apprec/2004-11-21"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Sender", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value);
            }
        }
        public FM.Common.DataModel.AppRec.V2004_11_20.Receiver Receiver {
            get {
                return ((FM.Common.DataModel.AppRec.V2004_11_20.Receiver)(base.GetElement(global::System.Xml.Linq.XName.Get("Receiver", "http://www.kith.no/xmlstds/apprec/2004-11-21"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Receiver", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value);
            }
        }
        /// <summary>
        /// Status reuses the CS class that MsgType also uses, so the two are told apart only by
        /// their element names.
        /// </summary>
        public FM.Common.DataModel.AppRec.V2004_11_20.CS Status {
            get {
                return ((FM.Common.DataModel.AppRec.V2004_11_20.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/apprec/2004-11-21"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value);
            }
        }
        /// <summary>
        /// Error is the only repeating child of this element, so it is exposed as a list rather
        /// than as a single value.
        /// </summary>
        public System.Collections.Generic.IList<FM.Common.DataModel.AppRec.V2004_11_20.CV> Error {
            get {
                // Builds the wrapper lazily on first read and caches it, so later reads return the
                // same list object.
                if ((ErrorField == null)) {
                    ErrorField = new global::Xml.Schema.Linq.XTypedList<FM.Common.DataModel.AppRec.V2004_11_20.CV>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Error", "http://www.kith.no/xmlstds/apprec/2004-11-21"));
                }
                return ErrorField;
            }
            set {
                // Assigning null only drops the cached wrapper. The next read of Error builds a
                // new XTypedList bound to this element and the Error name.
                if ((value == null)) {
                    ErrorField = null;
                }
                else {
                    // With no wrapper cached, XTypedList.Initialize builds one from the supplied
                    // items. Otherwise the existing wrapper and the new items go to
                    // FmTypedServices.SetList, and the cached object is kept.
                    if ((ErrorField == null)) {
                        ErrorField = global::Xml.Schema.Linq.XTypedList<FM.Common.DataModel.AppRec.V2004_11_20.CV>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Error", "http://www.kith.no/xmlstds/apprec/2004-11-21"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<FM.Common.DataModel.AppRec.V2004_11_20.CV>(ErrorField, value);
                    }
                }
            }
        }
        /// <summary>
        /// OriginalMsgId sits last in the content model sequence, after the Error entries.
        /// </summary>
        public FM.Common.DataModel.AppRec.V2004_11_20.OriginalMsgId OriginalMsgId {
            get {
                return ((FM.Common.DataModel.AppRec.V2004_11_20.OriginalMsgId)(base.GetElement(global::System.Xml.Linq.XName.Get("OriginalMsgId", "http://www.kith.no/xmlstds/apprec/2004-11-21"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("OriginalMsgId", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value);
            }
        }
        /// <summary>
        /// These explicit interface members are hidden from debugger views and are used by the
        /// library through IXMetaData.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        /// <summary>
        /// The element name this class maps to: local name AppRec, in the same namespace as its
        /// children.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("AppRec", "http://www.kith.no/xmlstds/apprec/2004-11-21");
            }
        }
        /// <summary>
        /// Marks the class as built from a global element declaration rather than from a named
        /// type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        /// <summary>
        /// Returns the same type manager instance that the explicit operator and the Error list
        /// use, so all conversions follow one set of mappings.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        /// Each Save overload writes base.Untyped, the underlying XElement, through
        /// FmTypedServices.Save. Nothing is cached on this object, so the current tree is what gets
        /// written.
        /// </summary>
        public void Save(string xmlFile) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, base.Untyped);
        }
        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, base.Untyped);
        }
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, base.Untyped);
        }
        /// <summary>
        /// Load and Parse pass AppRec as the type argument so FmTypedServices can return a typed
        /// receipt.
        /// </summary>
        public static FM.Common.DataModel.AppRec.V2004_11_20.AppRec Load(string xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<FM.Common.DataModel.AppRec.V2004_11_20.AppRec>(xmlFile);
        }
        public static FM.Common.DataModel.AppRec.V2004_11_20.AppRec Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<FM.Common.DataModel.AppRec.V2004_11_20.AppRec>(xmlFile);
        }
        public static FM.Common.DataModel.AppRec.V2004_11_20.AppRec Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<FM.Common.DataModel.AppRec.V2004_11_20.AppRec>(xml);
        }
        /// <summary>
        /// Clone is declared with the base XTypedElement return type, so callers cast the result
        /// back to AppRec.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<FM.Common.DataModel.AppRec.V2004_11_20.AppRec>(this);
        }
        /// <summary>
        /// Called only from the static constructor. Dictionary.Add throws on a repeated key, so
        /// each element name may be listed only once.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("MsgType", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("MIGversion", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SoftwareName", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SoftwareVersion", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("GenDate", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Sender", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.Sender));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Receiver", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.Receiver));
            // Status maps to CS just as MsgType does. The two entries share a type but not a name,
            // so the keys do not clash.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.CS));
            // Error is registered under its item type CV, not under the list type that the
            // property exposes.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Error", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("OriginalMsgId", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.OriginalMsgId));
        }
        /// <summary>
        /// Returns the one shared sequence built in the static constructor; it is not rebuilt per
        /// call.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
