/*
 * Wraps five element types of the XML Signature schema (a manifest, a signature properties group,
 * a single signature property, and DSA and RSA key values) as typed LINQ to XSD elements that can
 * be built, cast from XElement, loaded, parsed, saved and cloned. Each wrapper holds one content
 * object of the matching ...Type class and forwards its public data properties to it, so the
 * wrapper supplies the element identity and metadata while the content supplies the fields.
 * Construction and Untyped assignment keep wrapper and content bound to the same XElement.
 * Conversion, loading and parsing all go through the FmTypedServices helpers with the single
 * LinqToXsdTypeManager instance from the MsgHead namespace, which the TypeManager metadata also
 * returns.
 */
namespace FM.Common.DataModel.XmlDsig.V2000_09
{
    using VALMEBEX = global::FM;
    /// <summary>
    /// Manifest element wrapper; its content is a ManifestType that carries a list of Reference
    /// wrappers and an Id string.
    /// </summary>
    public class Manifest : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Turns an existing untyped XElement into a Manifest through ToXTypedElement, passing the
        /// same type manager that Load and Parse use; being explicit, the cast must be written out,
        /// as in (Manifest)element.
        /// </summary>
        public static explicit operator Manifest(System.Xml.Linq.XElement xe)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement <Manifest, ManifestType>(
                xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// A new Manifest starts with a freshly created ManifestType, so ContentField is set from
        /// construction on and the forwarding properties have an object to act on.
        /// </summary>
        public Manifest() {
            SetInnerType(new ManifestType());
        }
        
        /// <summary>
        /// Caller-supplied content goes through SetInnerType, so the stored object is whatever
        /// GetCloneIfRooted returns, which need not be the instance passed in; read Content
        /// afterwards rather than keeping the argument.
        /// </summary>
        public Manifest(ManifestType content) {
            SetInnerType(content);
        }
        
        public override System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped; 
            }
            // Both halves are assigned so that the wrapper and its content share one element:
            // Reference and Id read through ContentField, so setting only the base would leave
            // them reading the previous element.
            set {
                base.Untyped = value; 
                ContentField.Untyped = value;
            }
        }
        
        /// <summary>
        /// Hidden from debugger views; the public Content property exposes the same object. It is
        /// assigned only in SetInnerType, and every data property of the wrapper forwards to it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ManifestType ContentField;
        
        public ManifestType Content {
            get {
                return this.ContentField;
            }
        }
        
        /// <summary>
        /// The property has the same name as the Reference type, which C# allows; both the getter
        /// and the setter go straight to the content's list, with no check here for a null
        /// assignment.
        /// </summary>
        public System.Collections.Generic.IList<Reference> Reference {
            get {
                return this.ContentField.Reference;
            }
            set {
                this.ContentField.Reference = value;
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
        
        /// <summary>
        /// The content is cast to IXMetaData before the lookup, so ManifestType must implement that
        /// interface or this getter throws InvalidCastException at run time.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return ((Xml.Schema.Linq.IXMetaData)this.Content).LocalElementsDictionary;
            }
        }
        
        /// <summary>
        /// Reachable only through an IXMetaData reference; it returns the public Content, widened
        /// to XTypedElement.
        /// </summary>
        Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content {
            get {
                return Content;
            }
        }
        
        /// <summary>
        /// Local name Manifest in the XML Signature namespace; XName.Get returns the atomized
        /// instance for that pair, so comparisons against other XName values match by reference.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Manifest", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        /// <summary>
        /// Reports the type as coming from an element declaration (SchemaOrigin.Element) rather
        /// than from a named type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// The same singleton is passed to the cast operator, Load and Parse; keeping all of them
        /// on one instance keeps conversion and metadata on one type mapping.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Every Save overload writes this.Untyped, the element shared with the content, through
        /// FmTypedServices; the overloads differ only in destination: a file name, a TextWriter or
        /// an XmlWriter.
        /// </summary>
        public void Save(string xmlFile)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load reads from a file name or a TextReader, while Parse takes the XML text itself; the
        /// string overloads of Load and Parse share a parameter type, so swapping the two calls
        /// would still compile but treat text as a path or a path as text.
        /// </summary>
        public static Manifest Load(string xmlFile) 
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Manifest, ManifestType>(xmlFile, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public static Manifest Load(System.IO.TextReader xmlFile) 
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Manifest, ManifestType>(xmlFile, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public static Manifest Parse(string xml) 
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Manifest, ManifestType>(xml, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Copies the content rather than the wrapper, then builds a new Manifest around the copy;
        /// that constructor runs SetInnerType again, so the copy also passes through
        /// GetCloneIfRooted and SetName.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return new Manifest((ManifestType)Content.Clone());
        }
        
        /// <summary>
        /// The parameter is named ContentField and hides the field, so the assignment needs this.;
        /// without it the field would stay null and every forwarding property would throw
        /// NullReferenceException. SetName gets the stored field, not the parameter, so it acts on
        /// whatever GetCloneIfRooted returned, which is why it must come after the assignment.
        /// </summary>
        private void SetInnerType(ManifestType ContentField) {
            this.ContentField = (ManifestType)VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.GetCloneIfRooted(ContentField);
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetName(this, this.ContentField);
        }
        
        /// <summary>
        /// The wrapper declares no content model of its own and hands back the library default.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    /// <summary>
    /// SignatureProperties element wrapper, built the same way as Manifest; its content is a
    /// SignaturePropertiesType with a list of SignatureProperty wrappers and an Id string.
    /// </summary>
    public class SignatureProperties : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Explicit cast from an untyped XElement, going through ToXTypedElement with the shared
        /// type manager.
        /// </summary>
        public static explicit operator SignatureProperties(System.Xml.Linq.XElement xe)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement <SignatureProperties, SignaturePropertiesType>(
                xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Starts with an empty SignaturePropertiesType so ContentField is never unset after
        /// construction.
        /// </summary>
        public SignatureProperties() {
            SetInnerType(new SignaturePropertiesType());
        }
        
        /// <summary>
        /// The argument is stored via SetInnerType and may be replaced by the result of
        /// GetCloneIfRooted.
        /// </summary>
        public SignatureProperties(SignaturePropertiesType content) {
            SetInnerType(content);
        }
        
        public override System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped; 
            }
            // Keeps the content on the same element as the wrapper; without the second assignment
            // SignatureProperty and Id would go on reading the old element.
            set {
                base.Untyped = value; 
                ContentField.Untyped = value;
            }
        }
        
        /// <summary>
        /// The only content instance; every forwarding property below reads and writes through it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private SignaturePropertiesType ContentField;
        
        public SignaturePropertiesType Content {
            get {
                return this.ContentField;
            }
        }
        
        /// <summary>
        /// Forwards to the content's list in both directions; the property shares its name with the
        /// SignatureProperty type.
        /// </summary>
        public System.Collections.Generic.IList<SignatureProperty> SignatureProperty {
            get {
                return this.ContentField.SignatureProperty;
            }
            set {
                this.ContentField.SignatureProperty = value;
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
        
        /// <summary>
        /// Relies on SignaturePropertiesType implementing IXMetaData; the cast throws
        /// InvalidCastException otherwise.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return ((Xml.Schema.Linq.IXMetaData)this.Content).LocalElementsDictionary;
            }
        }
        
        Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content {
            get {
                return Content;
            }
        }
        
        /// <summary>
        /// Local name SignatureProperties in the XML Signature namespace.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("SignatureProperties", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Returns the same type manager instance used by the cast, Load and Parse in this class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves the shared Untyped element to the named file through FmTypedServices, as the
        /// writer overloads below do for their destinations.
        /// </summary>
        public void Save(string xmlFile)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load overloads take a file name or a TextReader and pass both wrapper and content types
        /// to the helper, along with the shared type manager.
        /// </summary>
        public static SignatureProperties Load(string xmlFile) 
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<SignatureProperties, SignaturePropertiesType>(xmlFile, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public static SignatureProperties Load(System.IO.TextReader xmlFile) 
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<SignatureProperties, SignaturePropertiesType>(xmlFile, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Takes XML text, not a path; compare Load(string), which takes a file name.
        /// </summary>
        public static SignatureProperties Parse(string xml) 
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<SignatureProperties, SignaturePropertiesType>(xml, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Copies the content, not the wrapper, and wraps the copy in a new SignatureProperties
        /// through the content constructor.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return new SignatureProperties((SignaturePropertiesType)Content.Clone());
        }
        
        /// <summary>
        /// The parameter hides the field of the same name, so this. on the assignment is required;
        /// SetName then receives the stored value.
        /// </summary>
        private void SetInnerType(SignaturePropertiesType ContentField) {
            this.ContentField = (SignaturePropertiesType)VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.GetCloneIfRooted(ContentField);
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetName(this, this.ContentField);
        }
        
        /// <summary>
        /// No content model of its own; the library default is returned.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    /// <summary>
    /// SignatureProperty element wrapper; besides Id, its content carries a Target Uri and a
    /// sequence of arbitrary child elements exposed as Any.
    /// </summary>
    public class SignatureProperty : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Explicit cast from XElement through ToXTypedElement with the shared type manager.
        /// </summary>
        public static explicit operator SignatureProperty(System.Xml.Linq.XElement xe)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement <SignatureProperty, SignaturePropertyType>(
                xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Begins with a new SignaturePropertyType, so Any, Target and Id forward to a live content
        /// object from the start.
        /// </summary>
        public SignatureProperty() {
            SetInnerType(new SignaturePropertyType());
        }
        
        /// <summary>
        /// Stores the argument through SetInnerType, which may swap in the result of
        /// GetCloneIfRooted.
        /// </summary>
        public SignatureProperty(SignaturePropertyType content) {
            SetInnerType(content);
        }
        
        public override System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped; 
            }
            // Points wrapper and content at the same element, so Any, Target and Id reflect the
            // newly assigned XElement.
            set {
                base.Untyped = value; 
                ContentField.Untyped = value;
            }
        }
        
        /// <summary>
        /// Backing content for all forwarding members; assigned only in SetInnerType.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private SignaturePropertyType ContentField;
        
        public SignaturePropertyType Content {
            get {
                return this.ContentField;
            }
        }
        
        /// <summary>
        /// Read-only here: there is no setter, and IEnumerable has no Add, so adding or replacing
        /// child elements has to go through Content or Untyped.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any {
            get {
                return this.ContentField.Any;
            }
        }
        
        /// <summary>
        /// Typed as System.Uri, so callers construct a Uri before assigning; a malformed string
        /// already fails in the Uri constructor and never reaches the content.
        /// </summary>
        public System.Uri Target {
            get {
                return this.ContentField.Target;
            }
            set {
                this.ContentField.Target = value;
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
        
        /// <summary>
        /// Delegates to the content, which must implement IXMetaData for the cast to succeed.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return ((Xml.Schema.Linq.IXMetaData)this.Content).LocalElementsDictionary;
            }
        }
        
        Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content {
            get {
                return Content;
            }
        }
        
        /// <summary>
        /// Local name SignatureProperty in the XML Signature namespace, distinct from the plural
        /// SignatureProperties above.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("SignatureProperty", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Same shared type manager as the conversion and loading calls of this class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// All three Save overloads serialize the shared Untyped element; only the target differs.
        /// </summary>
        public void Save(string xmlFile)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Reads from a named file; the TextReader overload below reads from an already open reader
        /// with the same helper and types.
        /// </summary>
        public static SignatureProperty Load(string xmlFile) 
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<SignatureProperty, SignaturePropertyType>(xmlFile, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public static SignatureProperty Load(System.IO.TextReader xmlFile) 
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<SignatureProperty, SignaturePropertyType>(xmlFile, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Parses XML text into a SignatureProperty with its SignaturePropertyType content.
        /// </summary>
        public static SignatureProperty Parse(string xml) 
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<SignatureProperty, SignaturePropertyType>(xml, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Builds a new wrapper around a copy of the content, so edits to the clone's fields do not
        /// go through this instance's ContentField.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return new SignatureProperty((SignaturePropertyType)Content.Clone());
        }
        
        /// <summary>
        /// this. is required because the parameter hides the field; SetName must follow the
        /// assignment to act on the stored content.
        /// </summary>
        private void SetInnerType(SignaturePropertyType ContentField) {
            this.ContentField = (SignaturePropertyType)VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.GetCloneIfRooted(ContentField);
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetName(this, this.ContentField);
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    /// <summary>
    /// DSAKeyValue element wrapper; its content is a DSAKeyValueType, and the wrapper forwards
    /// seven byte-array properties to it.
    /// </summary>
    public class DSAKeyValue : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Explicit cast from XElement through ToXTypedElement with the shared type manager.
        /// </summary>
        public static explicit operator DSAKeyValue(System.Xml.Linq.XElement xe)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement <DSAKeyValue, DSAKeyValueType>(
                xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Starts from an empty DSAKeyValueType, so each byte-array property forwards to a live
        /// content object.
        /// </summary>
        public DSAKeyValue() {
            SetInnerType(new DSAKeyValueType());
        }
        
        /// <summary>
        /// The argument goes through SetInnerType and may be replaced by what GetCloneIfRooted
        /// returns.
        /// </summary>
        public DSAKeyValue(DSAKeyValueType content) {
            SetInnerType(content);
        }
        
        public override System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped; 
            }
            // Binds the content to the same element as the wrapper, so the byte-array properties
            // read the element just assigned.
            set {
                base.Untyped = value; 
                ContentField.Untyped = value;
            }
        }
        
        /// <summary>
        /// Content that P, Q, G, Y, J, Seed and PgenCounter all forward to.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DSAKeyValueType ContentField;
        
        public DSAKeyValueType Content {
            get {
                return this.ContentField;
            }
        }
        
        /// <summary>
        /// This and each of the following byte-array properties reads and writes the member of the
        /// same name on the content; none checks for null or length here, so any such rule lies in
        /// DSAKeyValueType.
        /// </summary>
        public byte[] P {
            get {
                return this.ContentField.P;
            }
            set {
                this.ContentField.P = value;
            }
        }
        
        public byte[] Q {
            get {
                return this.ContentField.Q;
            }
            set {
                this.ContentField.Q = value;
            }
        }
        
        public byte[] G {
            get {
                return this.ContentField.G;
            }
            set {
                this.ContentField.G = value;
            }
        }
        
        public byte[] Y {
            get {
                return this.ContentField.Y;
            }
            set {
                this.ContentField.Y = value;
            }
        }
        
        public byte[] J {
            get {
                return this.ContentField.J;
            }
            set {
                this.ContentField.J = value;
            }
        }
        
        public byte[] Seed {
            get {
                return this.ContentField.Seed;
            }
            set {
                this.ContentField.Seed = value;
            }
        }
        
        public byte[] PgenCounter {
            get {
                return this.ContentField.PgenCounter;
            }
            set {
                this.ContentField.PgenCounter = value;
            }
        }
        
        /// <summary>
        /// The cast requires DSAKeyValueType to implement IXMetaData, or this getter throws
        /// InvalidCastException.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return ((Xml.Schema.Linq.IXMetaData)this.Content).LocalElementsDictionary;
            }
        }
        
        Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content {
            get {
                return Content;
            }
        }
        
        /// <summary>
        /// Local name DSAKeyValue in the XML Signature namespace.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("DSAKeyValue", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Same type manager instance as the cast, Load and Parse use in this class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the shared Untyped element, which holds whatever the
        /// byte-array setters have stored through the content.
        /// </summary>
        public void Save(string xmlFile)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load takes a file name or a TextReader; Parse below takes XML text, and both pass
        /// DSAKeyValue and DSAKeyValueType as the wrapper and content types.
        /// </summary>
        public static DSAKeyValue Load(string xmlFile) 
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<DSAKeyValue, DSAKeyValueType>(xmlFile, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public static DSAKeyValue Load(System.IO.TextReader xmlFile) 
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<DSAKeyValue, DSAKeyValueType>(xmlFile, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public static DSAKeyValue Parse(string xml) 
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<DSAKeyValue, DSAKeyValueType>(xml, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Copies the content and wraps the copy in a new DSAKeyValue; SetInnerType then runs on
        /// that copy as in every other constructor call.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return new DSAKeyValue((DSAKeyValueType)Content.Clone());
        }
        
        /// <summary>
        /// The parameter hides the field, so this. on the assignment is needed; SetName is given
        /// the stored value afterwards.
        /// </summary>
        private void SetInnerType(DSAKeyValueType ContentField) {
            this.ContentField = (DSAKeyValueType)VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.GetCloneIfRooted(ContentField);
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetName(this, this.ContentField);
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    /// <summary>
    /// RSAKeyValue element wrapper; its content is an RSAKeyValueType, and the wrapper forwards
    /// Modulus and Exponent byte arrays to it.
    /// </summary>
    public class RSAKeyValue : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Explicit cast from XElement through ToXTypedElement, with the same type manager as Load
        /// and Parse.
        /// </summary>
        public static explicit operator RSAKeyValue(System.Xml.Linq.XElement xe)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement <RSAKeyValue, RSAKeyValueType>(
                xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// A new RSAKeyValue starts with a fresh RSAKeyValueType, so Modulus and Exponent have a
        /// content object to read and write.
        /// </summary>
        public RSAKeyValue() {
            SetInnerType(new RSAKeyValueType());
        }
        
        /// <summary>
        /// The argument is stored through SetInnerType, so the kept content may be the
        /// GetCloneIfRooted result rather than the instance passed.
        /// </summary>
        public RSAKeyValue(RSAKeyValueType content) {
            SetInnerType(content);
        }
        
        public override System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped; 
            }
            // Wrapper and content are given the same element, so Modulus and Exponent read from
            // the XElement just assigned.
            set {
                base.Untyped = value; 
                ContentField.Untyped = value;
            }
        }
        
        /// <summary>
        /// The single content object behind Modulus and Exponent, set only inside SetInnerType.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RSAKeyValueType ContentField;
        
        public RSAKeyValueType Content {
            get {
                return this.ContentField;
            }
        }
        
        /// <summary>
        /// Forwards to the content both ways; no null or length check is made here, and the same
        /// holds for Exponent.
        /// </summary>
        public byte[] Modulus {
            get {
                return this.ContentField.Modulus;
            }
            set {
                this.ContentField.Modulus = value;
            }
        }
        
        public byte[] Exponent {
            get {
                return this.ContentField.Exponent;
            }
            set {
                this.ContentField.Exponent = value;
            }
        }
        
        /// <summary>
        /// Needs RSAKeyValueType to implement IXMetaData, or the cast throws InvalidCastException.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return ((Xml.Schema.Linq.IXMetaData)this.Content).LocalElementsDictionary;
            }
        }
        
        Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content {
            get {
                return Content;
            }
        }
        
        /// <summary>
        /// Local name RSAKeyValue in the XML Signature namespace.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("RSAKeyValue", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// The same singleton used for conversion and loading elsewhere in this class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// The Save overloads serialize the shared Untyped element to a file name, a TextWriter or
        /// an XmlWriter.
        /// </summary>
        public void Save(string xmlFile)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// File-name and TextReader overloads of Load, and Parse for XML text, all build an
        /// RSAKeyValue around RSAKeyValueType content with the shared type manager.
        /// </summary>
        public static RSAKeyValue Load(string xmlFile) 
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<RSAKeyValue, RSAKeyValueType>(xmlFile, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public static RSAKeyValue Load(System.IO.TextReader xmlFile) 
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<RSAKeyValue, RSAKeyValueType>(xmlFile, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public static RSAKeyValue Parse(string xml) 
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<RSAKeyValue, RSAKeyValueType>(xml, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Copies the content and builds a new RSAKeyValue around it, so the result has its own
        /// ContentField.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return new RSAKeyValue((RSAKeyValueType)Content.Clone());
        }
        
        /// <summary>
        /// The parameter named ContentField hides the field, so this. is needed on the assignment,
        /// and SetName must come after it to act on the stored content.
        /// </summary>
        private void SetInnerType(RSAKeyValueType ContentField) {
            this.ContentField = (RSAKeyValueType)VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.GetCloneIfRooted(ContentField);
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetName(this, this.ContentField);
        }
        
        /// <summary>
        /// Returns the library's default content model, as every wrapper here does.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
