/*
 * Maps one XML element about how a medicine is to be administered onto a typed object, so callers
 * read and write its child elements through properties instead of walking the XML. Each property
 * finds its child by a fixed local name in one namespace and goes through the base XTypedElement,
 * either as a single value (a nullable boolean or a CS element) or as a list wrapper (IDREF
 * strings or CV elements) cached in a private field. A static constructor builds, once per type, a
 * name-to-type dictionary and an ordered sequence content model. The IXMetaData members hand
 * these, the schema name and the type manager to the LINQ to XSD runtime. Loading, parsing,
 * conversion, saving and cloning all go through XTypedServices.
 */
namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01 {
    
    
    /// <summary>
    ///General informasjon om administrering av legemiddelet
    ///ERM Attributter: ss=0</summary>
    public class AdministreringLegemiddel : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached wrapper behind RefBlandingsveske; it stays null until the getter first runs or
        /// the setter is given a non-null list, and the setter sets it back to null when given
        /// null.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> RefBlandingsveskeField;
        
        /// <summary>
        /// Cached CV list wrapper for Administrasjonsvei, created lazily by its getter; one wrapper
        /// is reused per instance so repeated gets return the same list object.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV> AdministrasjonsveiField;
        
        /// <summary>
        /// Cached CV list wrapper for EnhetDosering; same lazy create, reuse and reset-on-null
        /// pattern as the other list fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV> EnhetDoseringField;
        
        /// <summary>
        /// Cached CV list wrapper for Kortdose; filled by the getter on first access or by the
        /// setter through Initialize.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV> KortdoseField;
        
        /// <summary>
        /// Cached CV list wrapper for ForhandsregelInntak; it is per instance, unlike the two
        /// static fields below, which all instances share.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV> ForhandsregelInntakField;
        
        /// <summary>
        /// Shared by every instance and filled once in the static constructor; it maps each child
        /// element name to the CLR type its content is read as, and is exposed only through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Ordered sequence of the eleven child element names, built once in the static constructor
        /// and returned by GetContentModel; its order is the order the children are expected in.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        ///Explicit conversion from XElement
        ///Throws XTypedException</summary>
        /// <param name="xe">XTyped element</param>
        public static explicit operator AdministreringLegemiddel(global::System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement as this type, using the same type manager that the list
            // wrappers and the TypeManager property use; per the summary above, a mismatching
            // element makes it throw XTypedException.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<AdministreringLegemiddel>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once, before first use of the type, so the static dictionary and content model are
        /// ready before any instance or IXMetaData member reads them.
        /// </summary>
        static AdministreringLegemiddel() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // calls Add on it directly and would fail on a null field.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // The entries follow the same order as the properties and the dictionary:
            // Blandingsveske first, ForhandsregelInntak last, eleven names in one namespace; a new
            // child element needs an entry here, in the dictionary and as a property.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Blandingsveske", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefBlandingsveske", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Administrasjonsvei", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KanKnuses", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KanApnes", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Bolus", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("InjeksjonshastighetBolus", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Deling", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("EnhetDosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ForhandsregelInntak", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        /// <summary>
        /// Creates an instance with no child elements; every single-value property then reads as
        /// null and every list property as an empty wrapper.
        /// </summary>
        public AdministreringLegemiddel() {
        }

        /// <summary>
        ///Varsel om blandingsveske er i bruk
        ///ERM Attributter: ss=0</summary>
        public global::System.Nullable<bool> Blandingsveske {
            // Absence of the child element maps to null rather than false, so callers can tell
            // "not stated" apart from an explicit false.
            get {
                global::System.Xml.Linq.XElement xe = base.GetElement(global::System.Xml.Linq.XName.Get("Blandingsveske", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                if (xe == null) {
                    return default(global::System.Nullable<bool>);
                }
                // Parses the text with the XSD boolean datatype, so for example a child whose text
                // is "1" reads as true and one with "false" reads as false.
                return new global::System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
            }
            set {
                // Writes the nullable value using the same XSD boolean datatype the getter parses
                // with, keeping reads and writes symmetric.
                base.SetElement(global::System.Xml.Linq.XName.Get("Blandingsveske", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        ///xml:id på Blandingsveske dosering
        ///ERM Attributter: ss=0</summary>
        public global::System.Collections.Generic.IList<string> RefBlandingsveske {
            // The list returned here is tied to this element through the wrapper, so adding or
            // removing strings acts on the RefBlandingsveske children rather than on a detached
            // copy.
            get {
                if ((this.RefBlandingsveskeField == null)) {
                    // Items are typed as XSD IDREF, so each string is expected to name an xml:id
                    // elsewhere in the same document.
                    this.RefBlandingsveskeField = new global::Xml.Schema.Linq.XSimpleList<string>(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Idref).Datatype, global::System.Xml.Linq.XName.Get("RefBlandingsveske", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return this.RefBlandingsveskeField;
            }
            set {
                // A null assignment only drops the cached wrapper; the next get builds a fresh
                // wrapper over this element.
                if ((value == null)) {
                    this.RefBlandingsveskeField = null;
                }
                else {
                    // With no wrapper yet, Initialize creates one and fills it from the given
                    // values in a single step.
                    if ((this.RefBlandingsveskeField == null)) {
                        this.RefBlandingsveskeField = global::Xml.Schema.Linq.XSimpleList<string>.Initialize(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Idref).Datatype, value, global::System.Xml.Linq.XName.Get("RefBlandingsveske", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                    }
                    else {
                        // With a wrapper already cached, SetList replaces its contents with the
                        // given values and keeps the same wrapper object.
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.RefBlandingsveskeField, value);
                    }
                }
            }
        }
        
        /// <summary>
        ///Administrasjonsvei, dvs. anvendt kode for administrasjonsmåte
        ///ERM Attributter: ss=0</summary>
        public global::System.Collections.Generic.IList<global::FM.Common.DataModel.Stds.CV> Administrasjonsvei {
            // Lazily creates the CV list on first read, so this getter does not return null even
            // when no Administrasjonsvei child exists.
            get {
                if ((this.AdministrasjonsveiField == null)) {
                    this.AdministrasjonsveiField = new global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Administrasjonsvei", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return this.AdministrasjonsveiField;
            }
            set {
                // Same rule as RefBlandingsveske: null resets the cache, a non-null list either
                // initializes a new wrapper or replaces the contents of the cached one.
                if ((value == null)) {
                    this.AdministrasjonsveiField = null;
                }
                else {
                    if ((this.AdministrasjonsveiField == null)) {
                        this.AdministrasjonsveiField = global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>.Initialize(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Administrasjonsvei", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.AdministrasjonsveiField, value);
                    }
                }
            }
        }
        
        /// <summary>
        ///Angir om det er tillatt å knuse legemiddelet
        ///ERM Attributter: ss=1</summary>
        public global::FM.Common.DataModel.Stds.CS KanKnuses {
            // Returns the KanKnuses child cast to CS; a missing child yields null, since nothing
            // here creates one.
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("KanKnuses", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                // Passing a CS value here writes it to the KanKnuses child through the base
                // SetElement.
                base.SetElement(global::System.Xml.Linq.XName.Get("KanKnuses", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        ///Angir om det er tillatt å åpne et legemiddel
        ///ERM Attributter: ss=1</summary>
        public global::FM.Common.DataModel.Stds.CS KanApnes {
            // Same single-element CS accessor pattern as KanKnuses, for the KanApnes child.
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("KanApnes", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("KanApnes", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        ///Angir om et legemiddel bør administreres som intravenøst bolus
        ///ERM Attributter: ss=1</summary>
        public global::FM.Common.DataModel.Stds.CS Bolus {
            // Same CS accessor pattern, for the Bolus child; it is read and written independently
            // of InjeksjonshastighetBolus.
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Bolus", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Bolus", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        ///Angir anbefalt injeksjonshastighet for bolus
        ///ERM Attributter: ss=1</summary>
        public global::FM.Common.DataModel.Stds.CS InjeksjonshastighetBolus {
            // Same CS accessor pattern, for the InjeksjonshastighetBolus child; nothing here
            // checks it against Bolus.
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("InjeksjonshastighetBolus", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("InjeksjonshastighetBolus", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        ///Egnet for deling med bruddspor (skåring)
        ///ERM Attributter: ss=1</summary>
        public global::FM.Common.DataModel.Stds.CS Deling {
            // Same CS accessor pattern, for the Deling child.
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Deling", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Deling", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        ///Angir kode for enhet som doseringen er angitt i
        ///ERM Attributter: ss=0</summary>
        public global::System.Collections.Generic.IList<global::FM.Common.DataModel.Stds.CV> EnhetDosering {
            // Lazily creates the CV list wrapper for EnhetDosering, following the same get and set
            // rules as Administrasjonsvei.
            get {
                if ((this.EnhetDoseringField == null)) {
                    this.EnhetDoseringField = new global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("EnhetDosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return this.EnhetDoseringField;
            }
            set {
                if ((value == null)) {
                    this.EnhetDoseringField = null;
                }
                else {
                    if ((this.EnhetDoseringField == null)) {
                        this.EnhetDoseringField = global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>.Initialize(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("EnhetDosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.EnhetDoseringField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// List of CV elements named Kortdose, lazily wrapped on get and replaced or reset on set
        /// like the other CV lists.
        /// </summary>
        public global::System.Collections.Generic.IList<global::FM.Common.DataModel.Stds.CV> Kortdose {
            get {
                if ((this.KortdoseField == null)) {
                    this.KortdoseField = new global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return this.KortdoseField;
            }
            // A null value clears only the cached wrapper; a non-null value initializes or
            // overwrites the Kortdose list.
            set {
                if ((value == null)) {
                    this.KortdoseField = null;
                }
                else {
                    if ((this.KortdoseField == null)) {
                        this.KortdoseField = global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>.Initialize(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.KortdoseField, value);
                    }
                }
            }
        }
        
        /// <summary>
        ///Forhåndsregler under inntak
        ///ERM Attributter: ss=0</summary>
        public global::System.Collections.Generic.IList<global::FM.Common.DataModel.Stds.CV> ForhandsregelInntak {
            // Lazily creates the CV list wrapper for ForhandsregelInntak, the last child in the
            // content model sequence.
            get {
                if ((this.ForhandsregelInntakField == null)) {
                    this.ForhandsregelInntakField = new global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("ForhandsregelInntak", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return this.ForhandsregelInntakField;
            }
            set {
                if ((value == null)) {
                    this.ForhandsregelInntakField = null;
                }
                else {
                    if ((this.ForhandsregelInntakField == null)) {
                        this.ForhandsregelInntakField = global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>.Initialize(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("ForhandsregelInntak", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.ForhandsregelInntakField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Explicit interface member for the LINQ to XSD runtime; it returns the shared static
        /// dictionary, so every instance reports the same name-to-type map.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Names the schema type this class stands for, in the same namespace as all of its
        /// children.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        /// <summary>
        /// Reports the type's schema origin to the runtime as Fragment.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Returns the same type manager instance used by the explicit conversion and by all four
        /// CV list wrappers.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Save to file</summary>
        public void Save(string xmlFile) {
            // Each Save overload writes the underlying untyped XElement, so the output is exactly
            // the XML the properties have read and written.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        ///Save to TextWriter</summary>
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        ///Save to XmlWriter</summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        ///Load from file</summary>
        public static AdministreringLegemiddel Load(string xmlFile) {
            // Loads a file and types its root element as this class; the file's root has to be an
            // element this type matches.
            return global::Xml.Schema.Linq.XTypedServices.Load<AdministreringLegemiddel>(xmlFile);
        }
        
        /// <summary>
        ///Load from TextReader</summary>
        public static AdministreringLegemiddel Load(global::System.IO.TextReader xmlFile) {
            // Same as the file overload, reading from an already open TextReader.
            return global::Xml.Schema.Linq.XTypedServices.Load<AdministreringLegemiddel>(xmlFile);
        }
        
        /// <summary>
        ///Parse from string</summary>
        public static AdministreringLegemiddel Parse(string xml) {
            // Parses an XML string into this type, the in-memory counterpart of Load.
            return global::Xml.Schema.Linq.XTypedServices.Parse<AdministreringLegemiddel>(xml);
        }
        
        /// <summary>
        ///Deep clone</summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // Builds a deep copy through XTypedServices, typed as this class and returned as the
            // base XTypedElement.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<AdministreringLegemiddel>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor, after the dictionary has been created;
        /// Dictionary.Add throws on a duplicate key, so every name listed here must be unique.
        /// </summary>
        private static void BuildElementDictionary() {
            // Blandingsveske maps to bool, matching the boolean datatype its property parses with,
            // while RefBlandingsveske below maps to string for its IDREF items.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Blandingsveske", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(bool));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefBlandingsveske", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Administrasjonsvei", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KanKnuses", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KanApnes", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Bolus", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("InjeksjonshastighetBolus", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Deling", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("EnhetDosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ForhandsregelInntak", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Stds.CV));
        }
        
        /// <summary>
        /// Hands the shared sequence model built in the static constructor to the runtime; every
        /// instance returns the same object.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
