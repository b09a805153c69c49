/*
 * Represents the SoknadNaringsmiddel schema element as a typed LINQ to XSD object with six
 * children. Varenavn and Beskrivelse are plain text converted through the XSD built-in string
 * datatype. Produktgruppe, Begrunnelse and Yrkesskade are typed child elements read by cast.
 * TidligereBeh is a repeated child exposed as a lazily created list. Static setup fills the
 * name-to-type map and the sequence model once, the runtime reads them through IXMetaData, and
 * Load, Parse, Save and Clone move instances in and out of XML.
 */
namespace FM.Common.DataModel.M2.DEPRECATED.V2013_05_30 {
    #pragma warning disable 1591
    
    /// <summary>
    /// The child names used by the properties, BuildElementDictionary and the content model all
    /// share one schema namespace and must match exactly across the three places.
    /// </summary>
    public class SoknadNaringsmiddel : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<TidligereBehType> TidligereBehField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Allows (SoknadNaringsmiddel)xe on an XElement. It wraps the element through
        /// ToXTypedElement and the shared type manager.
        /// </summary>
        public static explicit operator SoknadNaringsmiddel(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<SoknadNaringsmiddel>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary is assigned before BuildElementDictionary runs because that method only
        /// calls Add on the existing field. If any step throws, the type cannot be initialized.
        /// </summary>
        static SoknadNaringsmiddel() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Produktgruppe", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Yrkesskade", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))});
        }
        
        public SoknadNaringsmiddel() {
        }
        
        /// <summary>
        /// Text child. The getter parses the element's content with the XSD string datatype, and
        /// the setter writes the value under the same name with the same datatype, so both
        /// directions use one conversion.
        /// </summary>
        public string Varenavn {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Uses the same string handling as Varenavn, for the Beskrivelse child.
        /// </summary>
        public string Beskrivelse {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Child typed as CV, cast directly from GetElement. Begrunnelse below works the same way
        /// with its own name.
        /// </summary>
        public FM.Common.DataModel.Stds.CV Produktgruppe {
            get {
                return ((FM.Common.DataModel.Stds.CV)(base.GetElement(System.Xml.Linq.XName.Get("Produktgruppe", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Produktgruppe", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        public FM.Common.DataModel.Stds.CV Begrunnelse {
            get {
                return ((FM.Common.DataModel.Stds.CV)(base.GetElement(System.Xml.Linq.XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// Repeated TidligereBeh children. The first read creates an XTypedList tied to this
        /// element and name, so callers always get a list object, never null.
        /// </summary>
        public System.Collections.Generic.IList<TidligereBehType> TidligereBeh {
            get {
                if ((TidligereBehField == null)) {
                    TidligereBehField = new Xml.Schema.Linq.XTypedList<TidligereBehType>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                }
                return TidligereBehField;
            }
            // The setter has three cases. Null clears only the cached field, and the next read
            // rebuilds the wrapper. With no cached wrapper, Initialize builds one from the
            // supplied items. Otherwise SetList replaces the contents of the existing wrapper,
            // which keeps the same list object.
            set {
                if ((value == null)) {
                    TidligereBehField = null;
                }
                else {
                    if ((TidligereBehField == null)) {
                        TidligereBehField = Xml.Schema.Linq.XTypedList<TidligereBehType>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(TidligereBehField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Single child typed as YrkesskadeType, which is a different CLR type from the Yrkesskade
        /// class. The getter casts to YrkesskadeType, matching its dictionary entry.
        /// </summary>
        public YrkesskadeType Yrkesskade {
            get {
                return ((YrkesskadeType)(base.GetElement(System.Xml.Linq.XName.Get("Yrkesskade", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Yrkesskade", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// The runtime uses these interface-only members to resolve child types, identify this
        /// element by name and find the type manager.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // This type's own qualified name, in the same namespace as its children.
                return System.Xml.Linq.XName.Get("SoknadNaringsmiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.InputSchema;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload delegates to XTypedServices.Save with Untyped, the XElement behind
        /// this object. They differ only in the destination: path, TextWriter or XmlWriter.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// These static factories are the entry points for existing XML. Two Load overloads take a
        /// path or a reader, and Parse takes a string. Each returns SoknadNaringsmiddel.
        /// </summary>
        public static SoknadNaringsmiddel Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<SoknadNaringsmiddel>(xmlFile);
        }
        
        public static SoknadNaringsmiddel Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<SoknadNaringsmiddel>(xmlFile);
        }
        
        public static SoknadNaringsmiddel Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<SoknadNaringsmiddel>(xml);
        }
        
        /// <summary>
        /// Copies the element with CloneXTypedElement and returns it as XTypedElement, as the base
        /// method requires.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<SoknadNaringsmiddel>(this);
        }
        
        /// <summary>
        /// Invoked only from the static constructor. Each name may appear once, since Add rejects
        /// duplicates. The type given for each name must match what its property expects, for
        /// example Yrkesskade maps to YrkesskadeType.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Produktgruppe", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(TidligereBehType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Yrkesskade", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(YrkesskadeType));
        }
        
        /// <summary>
        /// Hands the runtime the single sequence object created at type initialization.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    #pragma warning restore 1591
}
