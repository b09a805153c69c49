namespace FM.Common.DataModel.XmlDsig.V2000_09 {
    using VALMEBEX = global::FM;
    using System.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    
    
    /// <summary>
    /// Typed wrapper for the xmldsig Transform element. Every data member forwards to the
    /// TransformType held in ContentField, which is set only through the constructors and the
    /// Untyped setter.
    /// </summary>
    public class Transform : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TransformType ContentField;
        
        /// <summary>Allows explicit cast from XElement to typed element.</summary>
        public static explicit operator Transform(System.Xml.Linq.XElement xe) {
            // The two-argument form builds both the wrapper and its TransformType content from the
            // element. The simple-value classes below use the one-argument form because they hold
            // no content type.
            return FmTypedServices.ToXTypedElement<Transform, TransformType>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>Initializes a new instance of the Xml.Schema.Linq.XTypedElement class.</summary>
        public Transform() {
            this.SetInnerType(new TransformType());
        }
        
        /// <summary>Initializes a new instance of the Xml.Schema.Linq.XTypedElement class.</summary>
        public Transform(TransformType content) {
            this.SetInnerType(content);
        }
        
        /// <summary>Provides access to the underlying dynamic XML element.</summary>
        public override System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped;
            }
            set {
                base.Untyped = value;
                // Keep this order and keep both assignments. The wrapper and its TransformType
                // content must point at the same XElement; if only the base were updated,
                // Algorithm, XPath and Any would keep reading and writing the old element while
                // Save wrote the new one.
                this.ContentField.Untyped = value;
            }
        }
        
        /// <summary>
        /// There is no setter. Content can be replaced only by constructing a new wrapper or by
        /// assigning Untyped.
        /// </summary>
        public TransformType Content {
            get {
                return this.ContentField;
            }
        }
        
        /// <summary>
        /// Read-only view. Wildcard children cannot be replaced through this property.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any {
            get {
                return this.ContentField.Any;
            }
        }
        
        public System.Collections.Generic.IList<string> XPath {
            get {
                return this.ContentField.XPath;
            }
            set {
                // This replaces the content's whole XPath list rather than appending to it.
                this.ContentField.XPath = value;
            }
        }
        
        public System.Uri Algorithm {
            get {
                return this.ContentField.Algorithm;
            }
            set {
                this.ContentField.Algorithm = value;
            }
        }
        
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // The local element map comes from the content type, since the wrapper itself
                // declares no children.
                return ((Xml.Schema.Linq.IXMetaData)(this.Content)).LocalElementsDictionary;
            }
        }
        
        Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content {
            get {
                return this.Content;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Element matching uses this exact local name and namespace. Any change to either
                // string stops existing signed XML from being recognised as Transform.
                return System.Xml.Linq.XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#");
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
                // The dsig types are resolved through the MsgHead type manager. The explicit cast,
                // Load and Parse pass the same instance, so all four must be changed together.
                return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            // Serializes Untyped, so only what is present in the current underlying element is
            // written.
            FmTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            FmTypedServices.Save(tw, Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>Creates a new instance of the Transform class from the specified file.</summary>
        public static Transform Load(string xmlFile) {
            return FmTypedServices.Load<Transform, TransformType>(xmlFile, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>Creates a new instance of the Transform class from the specified TextReader.</summary>
        public static Transform Load(System.IO.TextReader xmlFile) {
            return FmTypedServices.Load<Transform, TransformType>(xmlFile, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>Loads Transform instance from string..</summary>
        /// <param name="xml">The string, from which the instance of the typed object will be created.</param>
        /// <returns>Instance of Transform.</returns>
        public static Transform Parse(string xml) {
            return FmTypedServices.Parse<Transform, TransformType>(xml, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>Creates deep clone of this element.</summary>
        /// <returns>New instance of the element Transform.</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Only the content is cloned; the constructor then runs SetInnerType on that copy, so
            // the new wrapper gets its name applied in the same way as a freshly built one.
            return new Transform(((TransformType)(this.Content.Clone())));
        }
        
        private void SetInnerType(TransformType ContentField) {
            // The stored content is whatever GetCloneIfRooted returns, not the argument itself.
            // Callers should work through Content after construction rather than keep using the
            // instance they passed in.
            this.ContentField = ((TransformType)(FmTypedServices.GetCloneIfRooted(ContentField)));
            // This must follow the field assignment because it is handed the stored content, not
            // the parameter. Swapping the two lines would apply the name to the object that may
            // not be the one kept.
            FmTypedServices.SetName(this, this.ContentField);
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Typed wrapper for the xmldsig DigestMethod element. Algorithm and Any forward to the
    /// DigestMethodType held in ContentField.
    /// </summary>
    public class DigestMethod : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DigestMethodType ContentField;
        
        /// <summary>Allows explicit cast from XElement to typed element.</summary>
        public static explicit operator DigestMethod(System.Xml.Linq.XElement xe) {
            return FmTypedServices.ToXTypedElement<DigestMethod, DigestMethodType>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>Initializes a new instance of the Xml.Schema.Linq.XTypedElement class.</summary>
        public DigestMethod() {
            this.SetInnerType(new DigestMethodType());
        }
        
        /// <summary>Initializes a new instance of the Xml.Schema.Linq.XTypedElement class.</summary>
        public DigestMethod(DigestMethodType content) {
            this.SetInnerType(content);
        }
        
        /// <summary>Provides access to the underlying dynamic XML element.</summary>
        public override System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped;
            }
            set {
                base.Untyped = value;
                // Same rule as Transform: the base element and the DigestMethodType content must
                // be switched together, so Algorithm and Any keep matching what Save writes.
                this.ContentField.Untyped = value;
            }
        }
        
        public DigestMethodType Content {
            get {
                return this.ContentField;
            }
        }
        
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any {
            get {
                return this.ContentField.Any;
            }
        }
        
        public System.Uri Algorithm {
            get {
                return this.ContentField.Algorithm;
            }
            set {
                this.ContentField.Algorithm = value;
            }
        }
        
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return ((Xml.Schema.Linq.IXMetaData)(this.Content)).LocalElementsDictionary;
            }
        }
        
        Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content {
            get {
                return this.Content;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The name and namespace must match the incoming XML exactly for DigestMethod
                // elements to map to this class.
                return System.Xml.Linq.XName.Get("DigestMethod", "http://www.w3.org/2000/09/xmldsig#");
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
                return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            FmTypedServices.Save(tw, Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>Creates a new instance of the DigestMethod class from the specified file.</summary>
        public static DigestMethod Load(string xmlFile) {
            return FmTypedServices.Load<DigestMethod, DigestMethodType>(xmlFile, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>Creates a new instance of the DigestMethod class from the specified TextReader.</summary>
        public static DigestMethod Load(System.IO.TextReader xmlFile) {
            return FmTypedServices.Load<DigestMethod, DigestMethodType>(xmlFile, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>Loads DigestMethod instance from string..</summary>
        /// <param name="xml">The string, from which the instance of the typed object will be created.</param>
        /// <returns>Instance of DigestMethod.</returns>
        public static DigestMethod Parse(string xml) {
            return FmTypedServices.Parse<DigestMethod, DigestMethodType>(xml, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>Creates deep clone of this element.</summary>
        /// <returns>New instance of the element DigestMethod.</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The content is cloned and rewrapped, so the copy goes through the same SetInnerType
            // path as any other construction.
            return new DigestMethod(((DigestMethodType)(this.Content.Clone())));
        }
        
        private void SetInnerType(DigestMethodType ContentField) {
            this.ContentField = ((DigestMethodType)(FmTypedServices.GetCloneIfRooted(ContentField)));
            FmTypedServices.SetName(this, this.ContentField);
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Simple-content element holding the digest bytes. It has no inner content type, so TypedValue
    /// reads and writes the element text directly.
    /// </summary>
    public class DigestValue : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>Allows explicit cast from XElement to typed element.</summary>
        public static explicit operator DigestValue(System.Xml.Linq.XElement xe) {
            // The one-argument form is used here because DigestValue holds its value directly,
            // with no inner content type to build.
            return FmTypedServices.ToXTypedElement<DigestValue>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>Initializes a new instance of the Xml.Schema.Linq.XTypedElement class.</summary>
        public DigestValue() {
        }
        
        /// <summary>Initializes a new instance of the Xml.Schema.Linq.XTypedElement class.</summary>
        public DigestValue(byte[] content) {
            // This goes through the validating TypedValue setter, so a value the digest type
            // rejects fails here at construction rather than at Save.
            this.TypedValue = content;
        }
        
        /// <summary>Gets or sets the typed value of the typed element.</summary>
        public byte[] TypedValue {
            get {
                // The text content is read back as base64Binary. For example, the text "AQID"
                // yields the three bytes 1, 2 and 3.
                return FmTypedServices.ParseValue<byte[]>(this.Untyped, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                // The setter validates against DigestValueType.TypeDefinition, but the getter
                // parses with the built-in base64Binary datatype. Both must be changed together if
                // the digest type ever changes, or a value could pass one and fail the other.
                base.SetValueWithValidation(value, "TypedValue", DigestValueType.TypeDefinition);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("DigestValue", "http://www.w3.org/2000/09/xmldsig#");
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
                return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            FmTypedServices.Save(tw, Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>Creates a new instance of the DigestValue class from the specified file.</summary>
        public static DigestValue Load(string xmlFile) {
            // Unlike the wrappers with content types, the simple-value classes load without
            // passing the type manager.
            return FmTypedServices.Load<DigestValue>(xmlFile);
        }
        
        /// <summary>Creates a new instance of the DigestValue class from the specified TextReader.</summary>
        public static DigestValue Load(System.IO.TextReader xmlFile) {
            return FmTypedServices.Load<DigestValue>(xmlFile);
        }
        
        /// <summary>Loads DigestValue instance from string..</summary>
        /// <param name="xml">The string, from which the instance of the typed object will be created.</param>
        /// <returns>Instance of DigestValue.</returns>
        public static DigestValue Parse(string xml) {
            return FmTypedServices.Parse<DigestValue>(xml);
        }
        
        /// <summary>Creates deep clone of this element.</summary>
        /// <returns>New instance of the element DigestValue.</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // DigestValue has no separate content object, so the whole element is cloned directly
            // instead of cloning and rewrapping content.
            return FmTypedServices.CloneXTypedElement(this);
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Typed wrapper for the xmldsig KeyInfo element. Each key source list and Id forwards to the
    /// KeyInfoType held in ContentField.
    /// </summary>
    public class KeyInfo : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private KeyInfoType ContentField;
        
        /// <summary>Allows explicit cast from XElement to typed element.</summary>
        public static explicit operator KeyInfo(System.Xml.Linq.XElement xe) {
            return FmTypedServices.ToXTypedElement<KeyInfo, KeyInfoType>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>Initializes a new instance of the Xml.Schema.Linq.XTypedElement class.</summary>
        public KeyInfo() {
            this.SetInnerType(new KeyInfoType());
        }
        
        /// <summary>Initializes a new instance of the Xml.Schema.Linq.XTypedElement class.</summary>
        public KeyInfo(KeyInfoType content) {
            this.SetInnerType(content);
        }
        
        /// <summary>Provides access to the underlying dynamic XML element.</summary>
        public override System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped;
            }
            set {
                base.Untyped = value;
                // All the KeyInfo lists and Id are forwarded to the content. If only the base
                // element were replaced, those members would keep editing the previous element.
                this.ContentField.Untyped = value;
            }
        }
        
        public KeyInfoType Content {
            get {
                return this.ContentField;
            }
        }
        
        public System.Collections.Generic.IList<KeyName> KeyName {
            get {
                return this.ContentField.KeyName;
            }
            set {
                // Assigning replaces the whole KeyName list on the content. The other list setters
                // below behave the same way for their own element kinds.
                this.ContentField.KeyName = value;
            }
        }
        
        public System.Collections.Generic.IList<KeyValue> KeyValue {
            get {
                return this.ContentField.KeyValue;
            }
            set {
                this.ContentField.KeyValue = value;
            }
        }
        
        public System.Collections.Generic.IList<RetrievalMethod> RetrievalMethod {
            get {
                return this.ContentField.RetrievalMethod;
            }
            set {
                this.ContentField.RetrievalMethod = value;
            }
        }
        
        public System.Collections.Generic.IList<X509Data> X509Data {
            get {
                return this.ContentField.X509Data;
            }
            set {
                this.ContentField.X509Data = value;
            }
        }
        
        public System.Collections.Generic.IList<PGPData> PGPData {
            get {
                return this.ContentField.PGPData;
            }
            set {
                this.ContentField.PGPData = value;
            }
        }
        
        public System.Collections.Generic.IList<SPKIData> SPKIData {
            get {
                return this.ContentField.SPKIData;
            }
            set {
                this.ContentField.SPKIData = value;
            }
        }
        
        public System.Collections.Generic.IList<MgmtData> MgmtData {
            get {
                return this.ContentField.MgmtData;
            }
            set {
                this.ContentField.MgmtData = value;
            }
        }
        
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any {
            get {
                return this.ContentField.Any;
            }
        }
        
        public string Id {
            get {
                return this.ContentField.Id;
            }
            set {
                this.ContentField.Id = value;
            }
        }
        
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return ((Xml.Schema.Linq.IXMetaData)(this.Content)).LocalElementsDictionary;
            }
        }
        
        Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content {
            get {
                return this.Content;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // This must match the KeyInfo name and namespace in incoming XML exactly, or those
                // elements are not mapped to this class.
                return System.Xml.Linq.XName.Get("KeyInfo", "http://www.w3.org/2000/09/xmldsig#");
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
                return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            FmTypedServices.Save(tw, Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>Creates a new instance of the KeyInfo class from the specified file.</summary>
        public static KeyInfo Load(string xmlFile) {
            return FmTypedServices.Load<KeyInfo, KeyInfoType>(xmlFile, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>Creates a new instance of the KeyInfo class from the specified TextReader.</summary>
        public static KeyInfo Load(System.IO.TextReader xmlFile) {
            return FmTypedServices.Load<KeyInfo, KeyInfoType>(xmlFile, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>Loads KeyInfo instance from string..</summary>
        /// <param name="xml">The string, from which the instance of the typed object will be created.</param>
        /// <returns>Instance of KeyInfo.</returns>
        public static KeyInfo Parse(string xml) {
            return FmTypedServices.Parse<KeyInfo, KeyInfoType>(xml, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>Creates deep clone of this element.</summary>
        /// <returns>New instance of the element KeyInfo.</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Deep clone of the content, rewrapped so SetInnerType runs on the copy. The lists and
            // Id come across with it because they live in the content.
            return new KeyInfo(((KeyInfoType)(this.Content.Clone())));
        }
        
        private void SetInnerType(KeyInfoType ContentField) {
            // The content passes through GetCloneIfRooted before being stored, so the stored
            // object may differ from the one given. SetName then runs on the stored instance,
            // which is why it must come second.
            this.ContentField = ((KeyInfoType)(FmTypedServices.GetCloneIfRooted(ContentField)));
            FmTypedServices.SetName(this, this.ContentField);
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Simple-content element holding a key name string. It has no inner content type.
    /// </summary>
    public class KeyName : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>Allows explicit cast from XElement to typed element.</summary>
        public static explicit operator KeyName(System.Xml.Linq.XElement xe) {
            return FmTypedServices.ToXTypedElement<KeyName>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>Initializes a new instance of the Xml.Schema.Linq.XTypedElement class.</summary>
        public KeyName() {
        }
        
        /// <summary>Initializes a new instance of the Xml.Schema.Linq.XTypedElement class.</summary>
        public KeyName(string content) {
            this.TypedValue = content;
        }
        
        /// <summary>Gets or sets the typed value of the typed element.</summary>
        public string TypedValue {
            get {
                return FmTypedServices.ParseValue<string>(this.Untyped, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Unlike DigestValue, this uses plain SetValue with the built-in string datatype,
                // so no schema facets are checked on assignment.
                base.SetValue(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("KeyName", "http://www.w3.org/2000/09/xmldsig#");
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
                return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            FmTypedServices.Save(tw, Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>Creates a new instance of the KeyName class from the specified file.</summary>
        public static KeyName Load(string xmlFile) {
            return FmTypedServices.Load<KeyName>(xmlFile);
        }
        
        /// <summary>Creates a new instance of the KeyName class from the specified TextReader.</summary>
        public static KeyName Load(System.IO.TextReader xmlFile) {
            return FmTypedServices.Load<KeyName>(xmlFile);
        }
        
        /// <summary>Loads KeyName instance from string..</summary>
        /// <param name="xml">The string, from which the instance of the typed object will be created.</param>
        /// <returns>Instance of KeyName.</returns>
        public static KeyName Parse(string xml) {
            return FmTypedServices.Parse<KeyName>(xml);
        }
        
        /// <summary>Creates deep clone of this element.</summary>
        /// <returns>New instance of the element KeyName.</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement(this);
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Simple-content element holding management data as a string. It has no inner content type.
    /// </summary>
    public class MgmtData : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>Allows explicit cast from XElement to typed element.</summary>
        public static explicit operator MgmtData(System.Xml.Linq.XElement xe) {
            return FmTypedServices.ToXTypedElement<MgmtData>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>Initializes a new instance of the Xml.Schema.Linq.XTypedElement class.</summary>
        public MgmtData() {
        }
        
        /// <summary>Initializes a new instance of the Xml.Schema.Linq.XTypedElement class.</summary>
        public MgmtData(string content) {
            this.TypedValue = content;
        }
        
        /// <summary>Gets or sets the typed value of the typed element.</summary>
        public string TypedValue {
            get {
                return FmTypedServices.ParseValue<string>(this.Untyped, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Plain SetValue with the built-in string datatype, as in KeyName, so no facet
                // validation runs when this is set.
                base.SetValue(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("MgmtData", "http://www.w3.org/2000/09/xmldsig#");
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
                return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            FmTypedServices.Save(tw, Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>Creates a new instance of the MgmtData class from the specified file.</summary>
        public static MgmtData Load(string xmlFile) {
            return FmTypedServices.Load<MgmtData>(xmlFile);
        }
        
        /// <summary>Creates a new instance of the MgmtData class from the specified TextReader.</summary>
        public static MgmtData Load(System.IO.TextReader xmlFile) {
            return FmTypedServices.Load<MgmtData>(xmlFile);
        }
        
        /// <summary>Loads MgmtData instance from string..</summary>
        /// <param name="xml">The string, from which the instance of the typed object will be created.</param>
        /// <returns>Instance of MgmtData.</returns>
        public static MgmtData Parse(string xml) {
            return FmTypedServices.Parse<MgmtData>(xml);
        }
        
        /// <summary>Creates deep clone of this element.</summary>
        /// <returns>New instance of the element MgmtData.</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement(this);
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
