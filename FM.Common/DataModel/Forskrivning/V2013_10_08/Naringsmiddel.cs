/*
 * Types the Naringsmiddel element of the forskrivning 2013-10-08 schema. Nr and Navn are text
 * children, and ProduktInfoVare, Leverandor, Refusjon and StyrkeFormStoff are optional typed
 * children. PrisVare is a repeated child, exposed as a list that is created on first use. As in
 * the sibling types, a static constructor fills the name-to-type map and the content model, and
 * the IXMetaData members give them to the LINQ to XSD runtime. Two methods prune the element for
 * prescribing. GetStrippedClone removes children from a clone.
 * RemoveEmptyElementsAndElementsNotUsedInM1 prunes this instance in place and also passes Nr and
 * Navn through GetStrippedValue.
 */
namespace FM.Common.DataModel.Forskrivning.V2013_10_08 {
    using System.Diagnostics;
    using FM.Common.DataModel.FmTypedParsing;

    public class Naringsmiddel : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData, IPrescribableObject, IPrescribableHandelsvare {
        /// <summary>
        /// Cached list wrapper over the PrisVare child elements. It stays null until the PrisVare
        /// getter runs, and becomes null again when null is assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Forskrivning.V2013_10_08.PrisVare> PrisVareField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        /// <summary>
        /// The dictionary is created before BuildElementDictionary fills it. That call would fail
        /// if the two lines changed places.
        /// </summary>
        static Naringsmiddel() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            Naringsmiddel.BuildElementDictionary();
            // Sequence order of the seven children, from Nr through StyrkeFormStoff.
            // GetContentModel returns it.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("StyrkeFormStoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
        }

        /// <summary>
        /// Casts an untyped XElement to Naringsmiddel through FmTypedServices with the MsgHead
        /// V2006_05_24 type manager.
        /// </summary>
        public static explicit operator Naringsmiddel(System.Xml.Linq.XElement xe) {
            return FmTypedServices.ToXTypedElement<Naringsmiddel>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        public Naringsmiddel() {
        }

        // Name              : Nr
        // Element type      : System.String
        // Minimum occurs    : 1
        // Maximum occurs    : 1
        public string Nr {
            // Reads the Nr child's text using the xs:string datatype. The setter writes it back
            // under the same name.
            get {
                return (string)FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        // Name              : Navn
        // Element type      : System.String
        // Minimum occurs    : 1
        // Maximum occurs    : 1
        public string Navn {
            get {
                return (string)FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        // Name              : ProduktInfoVare
        // Type name         : ProduktInfoVare
        // Minimum occurs    : 0
        // Maximum occurs    : 1
        public ProduktInfoVare ProduktInfoVare {
            // Minimum occurs: 0 part
            get {
                // The child is optional, so this returns whatever GetElement yields for a missing
                // child, cast to ProduktInfoVare.
                return (ProduktInfoVare)this.GetElement(System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        // Name              : Leverandor
        // Type name         : Leverandor
        // Minimum occurs    : 0
        // Maximum occurs    : 1
        public Leverandor Leverandor {
            // Minimum occurs: 0 part
            get {
                // Written with the full type name because the property has the same name as the
                // Leverandor class.
                return (FM.Common.DataModel.Forskrivning.V2013_10_08.Leverandor)this.GetElement(System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        // Name              : PrisVare
        // Type name         : PrisVare
        public System.Collections.Generic.IList<FM.Common.DataModel.Forskrivning.V2013_10_08.PrisVare> PrisVare {
            get {
                // Creates the wrapper on first read, so the getter never returns null. A new list
                // reads the PrisVare children already in the XML.
                if ((this.PrisVareField == null)) {
                    this.PrisVareField = new Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Forskrivning.V2013_10_08.PrisVare>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.PrisVareField;
            }
            set {
                // Assigning null only drops the cached wrapper and leaves the PrisVare elements in
                // the XML. The next get builds a new wrapper over them, which is why the pruning
                // methods call Clear instead of assigning null.
                if ((value == null)) {
                    this.PrisVareField = null;
                }
                else {
                    // With no wrapper yet, Initialize builds one from the given items.
                    if ((this.PrisVareField == null)) {
                        this.PrisVareField = Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Forskrivning.V2013_10_08.PrisVare>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    }
                    else {
                        // With a wrapper already in place, FmTypedServices.SetList updates that
                        // existing list from the new items.
                        FmTypedServices.SetList<FM.Common.DataModel.Forskrivning.V2013_10_08.PrisVare>(this.PrisVareField, value);
                    }
                }
            }
        }

        // Name              : Refusjon
        // Type name         : Refusjon
        // Minimum occurs    : 0
        // Maximum occurs    : 1
        public Refusjon Refusjon {
            // Minimum occurs: 0 part
            get {
                return (Refusjon)this.GetElement(System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        // Name              : StyrkeFormStoff
        // Type name         : StyrkeFormStoff
        // Minimum occurs    : 0
        // Maximum occurs    : 1
        public StyrkeFormStoff StyrkeFormStoff {
            // Minimum occurs: 0 part
            get {
                return (StyrkeFormStoff)this.GetElement(System.Xml.Linq.XName.Get("StyrkeFormStoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("StyrkeFormStoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Explicit interface member that hands the shared static map to the runtime.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Qualified name of this element, in the same namespace as its children.
                return System.Xml.Linq.XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        /// <summary>
        /// The same type manager the explicit cast uses.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Save XTypedElement to a file
        /// </summary>
        public void Save(string xmlFile) {
            // Writes Untyped, the XElement behind this object. Changes made through the
            // properties, including pruning, are in the output.
            FmTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        /// Save XTypedElement to a file with a text writer along with the encoding in use
        /// </summary>
        public void Save(System.IO.TextWriter tw) {
            FmTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        /// Save XTypedElement to a file with a xmlWriter
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Loads the root element of the file as a Naringsmiddel through FmTypedServices.
        /// </summary>
        public static Naringsmiddel Load(string xmlFile) {
            return FmTypedServices.Load<Naringsmiddel>(xmlFile);
        }

        public static Naringsmiddel Load(System.IO.TextReader xmlFile) {
            return FmTypedServices.Load<Naringsmiddel>(xmlFile);
        }

        public static Naringsmiddel Parse(string xml) {
            return FmTypedServices.Parse<Naringsmiddel>(xml);
        }

        /// <summary>
        /// Returns a Naringsmiddel typed as XTypedElement, so GetStrippedClone casts it back.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<Naringsmiddel>(this);
        }

        /// <summary>
        /// Each child name is added once. A duplicate would make Dictionary.Add throw inside the
        /// static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.ProduktInfoVare));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Leverandor));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.PrisVare));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Refusjon));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("StyrkeFormStoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.StyrkeFormStoff));
        }
        
        /// <summary>
        /// Set in the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Exposes Untyped through IPrescribableObject, so callers of that interface can get at the
        /// raw XElement.
        /// </summary>
        System.Xml.Linq.XElement IPrescribableObject.UnTyped {
            get {
                return Untyped;
            }
        }

        /// <summary>
        /// Returns a copy that keeps only Nr, Navn and StyrkeFormStoff. Unlike
        /// RemoveEmptyElementsAndElementsNotUsedInM1, it does not pass Nr or Navn through
        /// GetStrippedValue.
        /// </summary>
        public Naringsmiddel GetStrippedClone() {
            // The cast is safe because the Clone override above returns a Naringsmiddel.
            var clone = (Naringsmiddel)this.Clone();
            // These assignments and the Clear below act only on the object that Clone returned.
            clone.ProduktInfoVare = null;
            clone.Leverandor = null;
            // Clear goes through the lazy getter and removes the PrisVare elements from the
            // clone's XML, as in RemoveEmptyElementsAndElementsNotUsedInM1.
            clone.PrisVare.Clear();
            clone.Refusjon = null;

            // StyrkeFormStoff, Nr and Navn stay as they were cloned.
            return clone;
        }

        /// <summary>
        /// Prunes this instance in place rather than a copy. It keeps StyrkeFormStoff, and Nr and
        /// Navn only after passing them through GetStrippedValue.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            Leverandor = null;
            // Each of Navn and Nr is read, passed through GetStrippedValue, and written back
            // through its own setter.
            Navn = this.GetStrippedValue(Navn);
            Nr = this.GetStrippedValue(Nr);
            // Uses Clear, not null, because assigning null to PrisVare only drops the cached
            // wrapper.
            PrisVare.Clear();
            ProduktInfoVare = null;
            Refusjon = null;
        }
    }
}
