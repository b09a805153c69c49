/*
 * Maps the SoknadNav element of the M2 namespace to a typed C# class on top of the LINQ to XSD
 * library (Xml.Schema.Linq). Each property reads or writes one child by its qualified name through
 * the base class's GetElement and SetElement, or through a list wrapper for the two repeated
 * children. A static element dictionary (child name to CLR type) and a static sequence content
 * model tell the library how to type and order those children. Each child name therefore appears
 * in three places that must agree: the property, BuildElementDictionary and contentModel. Load,
 * Parse and the explicit cast turn XML into an instance through the MsgHead type manager, and the
 * Save overloads write the underlying element back out.
 */
namespace FM.Common.DataModel.M2.V2010_07_01 {
    using System.Xml.Schema;
    using System.Xml.Linq;
    using Xml.Schema.Linq;
    using System.Collections.Generic;
    using System.Diagnostics;
    
    
    /// <summary>
    /// Typed wrapper over the SoknadNav element of the M2 namespace. Every property reads and
    /// writes child elements of the underlying XElement directly, so changes show up in the XML at
    /// once and no separate state is kept apart from the two list wrappers.
    /// </summary>
    public class SoknadNav : XTypedElement, IXMetaData, IMessage {
        
        /// <summary>
        /// Per-instance cache for the Bidiagnose list wrapper; it stays null until the Bidiagnose
        /// getter runs or a non-null list is assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<FM.Common.DataModel.Stds.CV> BidiagnoseField;
        
        /// <summary>
        /// Per-instance cache for the Vedlegg string list wrapper; it is null until first use, like
        /// BidiagnoseField.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<string> VedleggField;
        
        /// <summary>
        /// Shared by every SoknadNav instance; it is filled once by BuildElementDictionary and
        /// handed to the library through IXMetaData.LocalElementsDictionary without being copied.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        
        /// <summary>Typed access to the LINQ to XSD object model.</summary>
        public static explicit operator SoknadNav(XElement xe) {
            // Conversion goes through the MsgHead type manager, so SoknadNav must stay registered
            // there; an element of another name or namespace is not turned into this type by the
            // cast.
            return XTypedServices.ToXTypedElement<SoknadNav>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// C# runs the static field initializers, including the new Dictionary and contentModel,
        /// before this body, so BuildElementDictionary never sees a null dictionary.
        /// </summary>
        static SoknadNav() {
            // The static constructor fills the shared element dictionary once per AppDomain;
            // calling BuildElementDictionary again would throw on the duplicate keys passed to
            // Dictionary.Add.
            BuildElementDictionary();
        }
        
        /// <summary>
        /// Nothing is set here, so both list caches start null and every child property stays
        /// absent until its setter or list wrapper writes it.
        /// </summary>
        public SoknadNav() {
        }
        
        /// <summary>
        /// This XName must match the KroniskSykdom entries in BuildElementDictionary and
        /// contentModel exactly; a mismatch still compiles but makes this property and the metadata
        /// describe different elements.
        /// </summary>
        public FM.Common.DataModel.Stds.CS KroniskSykdom {
            get {
                // Returns null when the element is absent, and the cast of null yields null, so
                // callers must treat every optional child as possibly missing.
                XElement e = GetElement(XName.Get("KroniskSykdom", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                return ((FM.Common.DataModel.Stds.CS)(e));
            }
            set {
                // The getter and setter each build the name as a separate literal, so renaming the
                // element means changing both, plus the two metadata tables.
                SetElement(XName.Get("KroniskSykdom", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), value);
            }
        }
        
        /// <summary>
        /// Same single CS child pattern as KroniskSykdom, under its own element name.
        /// </summary>
        public FM.Common.DataModel.Stds.CS LangvarigBeh {
            get {
                XElement e = GetElement(XName.Get("LangvarigBeh", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                return ((FM.Common.DataModel.Stds.CS)(e));
            }
            set {
                SetElement(XName.Get("LangvarigBeh", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), value);
            }
        }
        
        /// <summary>
        /// Single optional CS child, read and written the same way as KroniskSykdom.
        /// </summary>
        public FM.Common.DataModel.Stds.CS SamPasient {
            get {
                XElement e = GetElement(XName.Get("SamPasient", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                return ((FM.Common.DataModel.Stds.CS)(e));
            }
            set {
                SetElement(XName.Get("SamPasient", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), value);
            }
        }
        
        /// <summary>
        /// Single optional CS child, read and written the same way as KroniskSykdom.
        /// </summary>
        public FM.Common.DataModel.Stds.CS SamVedtak {
            get {
                XElement e = GetElement(XName.Get("SamVedtak", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                return ((FM.Common.DataModel.Stds.CS)(e));
            }
            set {
                SetElement(XName.Get("SamVedtak", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), value);
            }
        }
        
        /// <summary>
        /// One CV child, unlike Bidiagnose below, which holds any number of CV children under
        /// another element name.
        /// </summary>
        public FM.Common.DataModel.Stds.CV Diagnose {
            get {
                XElement e = GetElement(XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                return ((FM.Common.DataModel.Stds.CV)(e));
            }
            set {
                SetElement(XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), value);
            }
        }
        
        /// <summary>
        /// A repeated child, so it is exposed as an IList instead of a single value; each item
        /// becomes its own Bidiagnose element.
        /// </summary>
        public IList<FM.Common.DataModel.Stds.CV> Bidiagnose {
            get {
                // The list wrapper is created lazily and stays bound to this element, so items
                // added through it become Bidiagnose children of this element.
                if ((this.BidiagnoseField == null)) {
                    // The wrapper gets the same type manager as the cast operator, so items read
                    // back through it are typed as CV.
                    this.BidiagnoseField = new XTypedList<FM.Common.DataModel.Stds.CV>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Bidiagnose", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                }
                return this.BidiagnoseField;
            }
            set {
                // Setting null only drops the cached wrapper; the shown code does not remove any
                // Bidiagnose elements already in the XML.
                if ((value == null)) {
                    this.BidiagnoseField = null;
                }
                else {
                    // A first non-null assignment builds the wrapper from the given list through
                    // Initialize; later assignments go to SetList on the cached wrapper.
                    if ((this.BidiagnoseField == null)) {
                        this.BidiagnoseField = XTypedList<FM.Common.DataModel.Stds.CV>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Bidiagnose", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                    }
                    else {
                        // An existing wrapper is refilled in place so that references handed out
                        // earlier keep pointing at the live list.
                        XTypedServices.SetList<FM.Common.DataModel.Stds.CV>(this.BidiagnoseField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Plain text child; the getter and setter pass the built-in xs:string datatype so the
        /// library converts between the element text and a CLR string.
        /// </summary>
        public string Begrunnelse {
            get {
                XElement e = GetElement(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                // xs:string has the whitespace facet preserve, so the text comes back as written,
                // with no collapsing or trimming.
                return XTypedServices.ParseValue<string>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same plain string pattern as Begrunnelse, under its own element name.
        /// </summary>
        public string Merknad {
            get {
                XElement e = GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                return XTypedServices.ParseValue<string>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Single optional CS child, same pattern as KroniskSykdom.
        /// </summary>
        public FM.Common.DataModel.Stds.CS BrukUtenforSykehus {
            get {
                XElement e = GetElement(XName.Get("BrukUtenforSykehus", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                return ((FM.Common.DataModel.Stds.CS)(e));
            }
            set {
                SetElement(XName.Get("BrukUtenforSykehus", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), value);
            }
        }
        
        /// <summary>
        /// Single optional CS child, same pattern as KroniskSykdom.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Forstegangs {
            get {
                XElement e = GetElement(XName.Get("Forstegangs", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                return ((FM.Common.DataModel.Stds.CS)(e));
            }
            set {
                SetElement(XName.Get("Forstegangs", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), value);
            }
        }

        /// <summary>
        /// A non-nullable bool cannot signal absence with null; code that must know whether
        /// Oppdatert is present should look at the untyped element instead.
        /// </summary>
        public bool Oppdatert {
            get {
                XElement e = GetElement(XName.Get("Oppdatert", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                // Parsed as xs:boolean, so both "true"/"false" and "1"/"0" are read; parsing a
                // missing element depends on the library and may not give false.
                return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            // A bool is never null, so every assignment passes a value to SetElement; this
            // property cannot be used to remove the element once it is written.
            set {
                SetElement(XName.Get("Oppdatert", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Repeated text child; each string in the list is one Vedlegg element.
        /// </summary>
        public IList<string> Vedlegg {
            get {
                // Same lazy pattern as Bidiagnose, but each item is a plain string element checked
                // against the built-in xs:string type.
                if ((this.VedleggField == null)) {
                    // The wrapper is bound to this element and the Vedlegg name, so adding or
                    // removing strings changes the XML directly.
                    this.VedleggField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, XName.Get("Vedlegg", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                }
                return this.VedleggField;
            }
            set {
                // As with Bidiagnose, null only clears the cached wrapper here.
                if ((value == null)) {
                    this.VedleggField = null;
                }
                else {
                    // A first assignment builds the wrapper from the given list; later ones refill
                    // the cached wrapper through SetList so earlier references stay live.
                    if ((this.VedleggField == null)) {
                        this.VedleggField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, value, XName.Get("Vedlegg", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                    }
                    else {
                        XTypedServices.SetList<string>(this.VedleggField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// SoknadNaringsmiddel, Soknad3a, Soknad3b and Instituert are typed by classes of this same
        /// namespace, so each getter's cast uses that class's own explicit conversion and the child
        /// carries its own nested properties.
        /// </summary>
        public SoknadNaringsmiddel SoknadNaringsmiddel {
            get {
                XElement e = GetElement(XName.Get("SoknadNaringsmiddel", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                return ((SoknadNaringsmiddel)(e));
            }
            set {
                SetElement(XName.Get("SoknadNaringsmiddel", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), value);
            }
        }
        
        /// <summary>
        /// Single optional child typed by the Soknad3a class, read and written like
        /// SoknadNaringsmiddel.
        /// </summary>
        public Soknad3a Soknad3a {
            get {
                XElement e = GetElement(XName.Get("Soknad3a", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                return ((Soknad3a)(e));
            }
            set {
                SetElement(XName.Get("Soknad3a", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), value);
            }
        }
        
        /// <summary>
        /// Single optional child typed by the Soknad3b class, read and written like
        /// SoknadNaringsmiddel.
        /// </summary>
        public Soknad3b Soknad3b {
            get {
                XElement e = GetElement(XName.Get("Soknad3b", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                return ((Soknad3b)(e));
            }
            set {
                SetElement(XName.Get("Soknad3b", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), value);
            }
        }
        
        /// <summary>
        /// Single optional child typed by the Instituert class; Institueringstidspunkt at the end
        /// of the sequence is a separate string child.
        /// </summary>
        public Instituert Instituert {
            get {
                XElement e = GetElement(XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                return ((Instituert)(e));
            }
            set {
                SetElement(XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), value);
            }
        }
        
        /// <summary>
        /// Single optional CV child, read and written the same way as Diagnose.
        /// </summary>
        public FM.Common.DataModel.Stds.CV RefHjemmel {
            get {
                XElement e = GetElement(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                return ((FM.Common.DataModel.Stds.CV)(e));
            }
            set {
                SetElement(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), value);
            }
        }

        /// <summary>
        /// Held as a plain string, not a date type, so no date format is enforced on read or write.
        /// </summary>
        public string Institueringstidspunkt {
            // Read through xs:string, so any text the element holds is returned unchanged.
            get {
                XElement e = GetElement(XName.Get("Institueringstidspunkt", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"));
                return XTypedServices.ParseValue<string>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Institueringstidspunkt", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Explicit interface members keep the metadata off the public surface of SoknadNav; the
        /// library reaches them only through IXMetaData. The shared static dictionary is returned
        /// as is, so any change a caller makes to it affects every instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The qualified name of this element itself, not of a child; it has to match the name
        /// under which the type manager maps elements to SoknadNav.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("SoknadNav", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01");
            }
        }
        
        /// <summary>
        /// Marks the type as coming from a global element declaration and not from a named complex
        /// type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// The same manager instance used by the cast operator and the Bidiagnose wrapper, so every
        /// path types children against one mapping.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>Save the instance to a file</summary>
        public void Save(string xmlFile) {
            // Untyped is the underlying XElement, so what is saved is the live XML, including
            // everything written through the properties.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>Save the instance through a TextWriter</summary>
        public void Save(System.IO.TextWriter tw) {
            // Same as the file overload, but writes to a caller-owned TextWriter.
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>Save the instance through an XmlWriter</summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            // Same as the file overload, but writes to a caller-owned XmlWriter.
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>Load an instance from an Xml file.</summary>
        public static SoknadNav Load(string xmlFile) {
            // The library reads the XML and wraps its root in a SoknadNav; the cast only fits the
            // result to this method's return type.
            return (SoknadNav)(XTypedServices.Load<SoknadNav>(xmlFile));
        }
        
        /// <summary>Load an instance through a TextReader.</summary>
        public static SoknadNav Load(System.IO.TextReader xmlFile) {
            // Same as the file overload, but reads from a caller-supplied TextReader.
            return (SoknadNav)(XTypedServices.Load<SoknadNav>(xmlFile));
        }
        
        /// <summary>Parse an Xml string to an instance.</summary>
        public static SoknadNav Parse(string xml) {
            // Takes the XML as a string instead of a file or reader, with the same typing path as
            // Load.
            return (SoknadNav)(XTypedServices.Parse<SoknadNav>(xml));
        }
        
        /// <summary>Clone the current instance.</summary>
        public override XTypedElement Clone() {
            // The override must return XTypedElement, so callers get a SoknadNav back only after
            // casting; the library makes the copy from this instance.
            return ((SoknadNav)(XTypedServices.CloneXTypedElement<SoknadNav>(this)));
        }
        
        /// <summary>
        /// Maps each child element name to its CLR type for the library; every property added above
        /// needs an entry here with the same name and namespace, or typed access to that child
        /// fails.
        /// </summary>
        private static void BuildElementDictionary() {
            // Dictionary.Add throws ArgumentException on a duplicate name, so each child may
            // appear only once; the entries follow the same order as contentModel.
            localElementDictionary.Add(XName.Get("KroniskSykdom", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("LangvarigBeh", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("SamPasient", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("SamVedtak", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(FM.Common.DataModel.Stds.CV));
            // Bidiagnose is repeated, yet its entry gives the per-item type CV, the same type its
            // list wrapper uses.
            localElementDictionary.Add(XName.Get("Bidiagnose", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(string));
            localElementDictionary.Add(XName.Get("BrukUtenforSykehus", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Forstegangs", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(FM.Common.DataModel.Stds.CS));
            // Maps to bool, the CLR type the Oppdatert property parses through xs:boolean.
            localElementDictionary.Add(XName.Get("Oppdatert", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(bool));
            // Like Bidiagnose, Vedlegg's entry gives the per-item type string, matching the item
            // type of its XSimpleList.
            localElementDictionary.Add(XName.Get("Vedlegg", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(string));
            localElementDictionary.Add(XName.Get("SoknadNaringsmiddel", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(SoknadNaringsmiddel));
            localElementDictionary.Add(XName.Get("Soknad3a", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(Soknad3a));
            localElementDictionary.Add(XName.Get("Soknad3b", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(Soknad3b));
            localElementDictionary.Add(XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(Instituert));
            localElementDictionary.Add(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(FM.Common.DataModel.Stds.CV));
            // Last entry; a child added to the class must get its own Add line here as well as a
            // place in contentModel.
            localElementDictionary.Add(XName.Get("Institueringstidspunkt", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01"), typeof(string));
        }
        
        #region RootElement implementation
        /// <summary>
        /// New children are placed in the schema sequence given here, whatever the order of setting.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly ContentModelEntity contentModel = new SequenceContentModelEntity(
            new NamedContentModelEntity(XName.Get("KroniskSykdom", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
            new NamedContentModelEntity(XName.Get("LangvarigBeh", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
            new NamedContentModelEntity(XName.Get("SamPasient", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
            new NamedContentModelEntity(XName.Get("SamVedtak", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
            new NamedContentModelEntity(XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
            new NamedContentModelEntity(XName.Get("Bidiagnose", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
            new NamedContentModelEntity(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
            new NamedContentModelEntity(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
            new NamedContentModelEntity(XName.Get("BrukUtenforSykehus", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
            new NamedContentModelEntity(XName.Get("Forstegangs", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
            new NamedContentModelEntity(XName.Get("Oppdatert", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
            new NamedContentModelEntity(XName.Get("Vedlegg", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
            new NamedContentModelEntity(XName.Get("SoknadNaringsmiddel", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
            new NamedContentModelEntity(XName.Get("Soknad3a", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
            new NamedContentModelEntity(XName.Get("Soknad3b", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
            new NamedContentModelEntity(XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
            new NamedContentModelEntity(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")),
            new NamedContentModelEntity(XName.Get("Institueringstidspunkt", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")));
        
        /// <summary>
        /// Returns the one static sequence shared by all instances, so the library orders children
        /// the same way for every SoknadNav.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
        #endregion
    }
}
