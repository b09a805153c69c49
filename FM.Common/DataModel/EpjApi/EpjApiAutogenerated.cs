/*
 * Typed wrappers let callers read and write three XML elements and three string codes through LINQ
 * to XSD. Pasient and Organization subclass XTypedElement: each property reads or writes one child
 * element by qualified name through the base GetElement and SetElement. Repeated children are
 * exposed as XTypedList views bound to the owning element. Each element class builds static
 * metadata once in its static constructor: a name-to-type dictionary and a sequence content model.
 * The library reads these through the explicit IXMetaData members. DosettType, ListeType and
 * Sortering are never instantiated and only carry a static validator that limits a string to a
 * fixed list of values.
 */
namespace FM.Common.DataModel.EpjApi {
    #pragma warning disable 1591
    
    using System.Diagnostics;

    /// <summary>
    /// Defines the Pasient element.
    /// </summary>
    public class Pasient : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Backing list for the repeated Id children; it stays null until the Id getter or a
        /// non-null set first creates it, and a null set returns it to null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Felleskomponent.V1.Ident> IdField;
        
        /// <summary>
        /// Backing list for the repeated Telekommunikasjon children, managed by its property
        /// exactly as IdField is by Id.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Felleskomponent.V1.TeleCom> TelekommunikasjonField;
        
        /// <summary>
        /// Backing list for the repeated AnsvarligLege children, managed by its property exactly as
        /// IdField is by Id.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<AnsvarligLege> AnsvarligLegeField;
        
        /// <summary>
        /// Static, so one map from child element name to CLR type serves every Pasient instance;
        /// BuildElementDictionary fills it with all thirteen children, and
        /// IXMetaData.LocalElementsDictionary hands it to the library.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Static sequence of the thirteen child names in the order the static constructor lists
        /// them; IXMetaData.GetContentModel returns it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Defines an explicit conversion of a System.Xml.Linq.XElement to a Pasient.
        /// </summary>
        /// <param name="xe">
        /// The System.Xml.Linq.XElement instance to convert to a Pasient.
        /// </param>
        public static explicit operator Pasient(System.Xml.Linq.XElement xe) {
            // Delegates to XTypedServices.ToXTypedElement with the shared LinqToXsdTypeManager,
            // the same manager the lists and IXMetaData.TypeManager use.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Pasient>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once per type before first use; the dictionary must be allocated before
        /// BuildElementDictionary, whose Add calls would otherwise hit a null field and throw.
        /// </summary>
        static Pasient() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The entries follow the child order of the sequence. Adding or renaming a child means
            // changing this list, BuildElementDictionary and the property together with the same
            // name and namespace. Utlending is the one entry in a different namespace.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Mellomnavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Fodseldato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Kjonn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Nasjonalitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Telekommunikasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Utlending", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("MedisinskInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("AnsvarligLege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the Pasient class.
        /// </summary>
        public Pasient() {
        }
        
        /// <summary>
        /// Defines the accessor for the Etternavn element.
        /// </summary>
        public string Etternavn {
            get {
                // Reads the Etternavn child and parses its text with the built-in xs:string
                // datatype.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes the value as the Etternavn child, converting it with the xs:string
                // datatype; Mellomnavn and Fornavn below follow the same pattern.
                this.SetElement(System.Xml.Linq.XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Defines the accessor for the Mellomnavn element.
        /// </summary>
        public string Mellomnavn {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Mellomnavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Mellomnavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Defines the accessor for the Fornavn element.
        /// </summary>
        public string Fornavn {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Defines the accessor for the Fodseldato element.
        /// </summary>
        public System.Nullable<System.DateTime> Fodseldato {
            get {
                System.Xml.Linq.XElement xe = this.GetElement(System.Xml.Linq.XName.Get("Fodseldato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // A missing Fodseldato child yields null without a parse attempt, so callers can
                // tell an absent date from a present one.
                if ((xe == null)) {
                    return null;
                }
                // The text is parsed with the xs:date datatype, not xs:dateTime, and the result is
                // wrapped in a nullable.
                return new System.Nullable<System.DateTime>(Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(xe, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set {
                // The nullable value is written with the same xs:date datatype the getter uses, so
                // a value written here reads back through the getter.
                this.SetElement(System.Xml.Linq.XName.Get("Fodseldato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Defines the accessor for the Kjonn element.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Kjonn {
            get {
                // The child is cast to its wrapper type; Nasjonalitet below uses the same type
                // under a different element name.
                return ((FM.Common.DataModel.Stds.CS)(this.GetElement(System.Xml.Linq.XName.Get("Kjonn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Kjonn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// Defines the accessor for the Nasjonalitet element.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Nasjonalitet {
            get {
                return ((FM.Common.DataModel.Stds.CS)(this.GetElement(System.Xml.Linq.XName.Get("Nasjonalitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Nasjonalitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// Defines the accessor for the Id element.
        /// </summary>
        public System.Collections.Generic.IList<FM.Common.DataModel.Felleskomponent.V1.Ident> Id {
            get {
                // The list is created lazily and bound to this element and the Id name, so adding
                // to or removing from it acts on the Id children of this element.
                if ((IdField == null)) {
                    IdField = new Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Felleskomponent.V1.Ident>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return IdField;
            }
            set {
                // A null assignment only drops the cached wrapper; the next get builds a new list
                // bound to the same Id children.
                if ((value == null)) {
                    IdField = null;
                }
                else {
                    if ((IdField == null)) {
                        // The first non-null assignment builds the wrapper from the given items
                        // through XTypedList.Initialize.
                        IdField = Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Felleskomponent.V1.Ident>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else {
                        // Later assignments keep the existing wrapper and replace its contents
                        // through XTypedServices.SetList, so references from earlier gets stay
                        // bound to this element.
                        Xml.Schema.Linq.XTypedServices.SetList(IdField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Defines the accessor for the Adresse element.
        /// </summary>
        public FM.Common.DataModel.Felleskomponent.V1.Address Adresse {
            get {
                // The child is cast to Address; the setter below writes an Address back under the
                // same name and namespace.
                return ((FM.Common.DataModel.Felleskomponent.V1.Address)(this.GetElement(System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// Defines the accessor for the Telekommunikasjon element.
        /// </summary>
        public System.Collections.Generic.IList<FM.Common.DataModel.Felleskomponent.V1.TeleCom> Telekommunikasjon {
            get {
                // Lazy creation and binding as in Id, here for the Telekommunikasjon children.
                if ((TelekommunikasjonField == null)) {
                    TelekommunikasjonField = new Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Felleskomponent.V1.TeleCom>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Telekommunikasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return TelekommunikasjonField;
            }
            set {
                // Null clears the cached wrapper only, as in the Id setter.
                if ((value == null)) {
                    TelekommunikasjonField = null;
                }
                else {
                    if ((TelekommunikasjonField == null)) {
                        // The first non-null assignment builds the wrapper through Initialize;
                        // later ones replace contents through SetList, as in Id.
                        TelekommunikasjonField = Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Felleskomponent.V1.TeleCom>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Telekommunikasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(TelekommunikasjonField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Defines the accessor for the Frikort element.
        /// </summary>
        public System.Nullable<bool> Frikort {
            get {
                System.Xml.Linq.XElement xe = this.GetElement(System.Xml.Linq.XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // An absent Frikort child gives null, keeping "not stated" separate from false.
                if ((xe == null)) {
                    return null;
                }
                // Parsed with the xs:boolean datatype, which per XML Schema accepts "true",
                // "false", "1" and "0"; for example "1" reads back as true.
                return new System.Nullable<bool>(Xml.Schema.Linq.XTypedServices.ParseValue<bool>(xe, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
            }
            set {
                // Written with the same xs:boolean datatype, so the getter can read back any value
                // set here.
                this.SetElement(System.Xml.Linq.XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Defines the accessor for the Utlending element.
        /// </summary>
        public FM.Common.DataModel.M1.V2013_10_08.Utlending Utlending {
            get {
                // This child is looked up in a different namespace from its siblings; a document
                // that puts Utlending in the Pasient namespace would not be found here and would
                // return null.
                return ((FM.Common.DataModel.M1.V2013_10_08.Utlending)(this.GetElement(System.Xml.Linq.XName.Get("Utlending", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Utlending", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Defines the accessor for the MedisinskInfo element.
        /// </summary>
        public MedisinskInfo MedisinskInfo {
            get {
                // Same read pattern as Adresse, with the MedisinskInfo type from this namespace.
                return ((MedisinskInfo)(this.GetElement(System.Xml.Linq.XName.Get("MedisinskInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("MedisinskInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// Defines the accessor for the AnsvarligLege element.
        /// </summary>
        public System.Collections.Generic.IList<AnsvarligLege> AnsvarligLege {
            get {
                if ((AnsvarligLegeField == null)) {
                    // Lazy creation and binding as in Id, here for the AnsvarligLege children.
                    AnsvarligLegeField = new Xml.Schema.Linq.XTypedList<AnsvarligLege>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("AnsvarligLege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return AnsvarligLegeField;
            }
            set {
                // Null clears the cached wrapper only, as in the Id setter.
                if ((value == null)) {
                    AnsvarligLegeField = null;
                }
                else {
                    if ((AnsvarligLegeField == null)) {
                        // The first non-null assignment uses Initialize; later ones use SetList to
                        // replace contents, as in Id.
                        AnsvarligLegeField = Xml.Schema.Linq.XTypedList<AnsvarligLege>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("AnsvarligLege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(AnsvarligLegeField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the static dictionary itself, so any change made through this interface affects
        /// every Pasient instance.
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
                // The qualified name the library uses for this element; it shares the namespace of
                // most of its children.
                return System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Marks the type as coming from a global element declaration rather than a named
                // type.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // Same singleton manager used by the explicit conversion and the typed lists.
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Clones existing instance using deep copy.
        /// </summary>
        /// <returns>
        /// Clone of the existing instance.
        /// </returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Deep copy done by the library; the returned clone has base type XTypedElement and
            // needs a cast back to Pasient.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Must run exactly once, from the static constructor: Dictionary.Add throws on a duplicate
        /// key, so a second call or two children with the same qualified name would fail type
        /// initialization.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Mellomnavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            // The DateTime entry is not nullable, although the Fodseldato property exposes a
            // nullable DateTime.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Fodseldato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
            // Kjonn and Nasjonalitet map to the same type under two distinct keys, which is
            // allowed because only keys must be unique.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Kjonn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Nasjonalitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(FM.Common.DataModel.Stds.CS));
            // Repeated children are registered by item type, Ident here rather than a list type,
            // the same as for TeleCom and AnsvarligLege.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(FM.Common.DataModel.Felleskomponent.V1.Ident));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(FM.Common.DataModel.Felleskomponent.V1.Address));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Telekommunikasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(FM.Common.DataModel.Felleskomponent.V1.TeleCom));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
            // The key must use the same namespace as the Utlending property and the content model
            // entry.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Utlending", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(FM.Common.DataModel.M1.V2013_10_08.Utlending));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("MedisinskInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(MedisinskInfo));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("AnsvarligLege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(AnsvarligLege));
        }
        
        /// <summary>
        /// Returns the shared sequence built in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Defines the Organization element.
    /// </summary>
    public class Organization : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Static name-to-type map with a single entry, filled by BuildElementDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Static sequence holding only the Organisation child.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Defines an explicit conversion of a System.Xml.Linq.XElement to a Organization.
        /// </summary>
        /// <param name="xe">
        /// The System.Xml.Linq.XElement instance to convert to a Organization.
        /// </param>
        public static explicit operator Organization(System.Xml.Linq.XElement xe) {
            // Converts through XTypedServices.ToXTypedElement with the shared type manager, as
            // Pasient does.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Organization>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Same order rule as in Pasient: allocate the dictionary, fill it, then build the content
        /// model.
        /// </summary>
        static Organization() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The only child comes from a different namespace from the one in this element's
            // SchemaName.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the Organization class.
        /// </summary>
        public Organization() {
        }
        
        /// <summary>
        /// Defines the accessor for the Organisation element.
        /// </summary>
        public FM.Common.DataModel.MsgHead.V2006_05_24.Organisation Organisation {
            get {
                // Reads the single Organisation child from its own namespace and casts it to that
                // namespace's Organisation type.
                return ((FM.Common.DataModel.MsgHead.V2006_05_24.Organisation)(this.GetElement(System.Xml.Linq.XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                // Writes the child under the same qualified name the getter reads.
                this.SetElement(System.Xml.Linq.XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The element itself is named Organization in the namespace Pasient uses, while
                // its child is Organisation in another namespace; the two names differ by one
                // letter.
                return System.Xml.Linq.XName.Get("Organization", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Marks the type as coming from a global element declaration.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Clones existing instance using deep copy.
        /// </summary>
        /// <returns>
        /// Clone of the existing instance.
        /// </returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Deep copy through the library; cast the result back to Organization.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            // The key must match the content model entry and the property's qualified name
            // exactly.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.Organisation));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the one-entry sequence built in the static constructor.
            return contentModel;
        }
    }
    
    /// <summary>
    /// Defines the DosettType simpleType.
    /// </summary>
    public sealed class DosettType {
        
        /// <summary>
        /// Limits an xs:string to three listed values. Only the Enumeration flag is passed, so the
        /// value list is the facet that applies. XML Schema compares strings exactly, so
        /// "MiniDosett" passes and "minidosett" does not.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String), new Xml.Schema.Linq.RestrictionFacets(Xml.Schema.Linq.RestrictionFlags.Enumeration, new object[] {
                            "NormalDosett",
                            "MiniDosett",
                            "StorMiniDosett"}, 0, 0, null, null, 0, null, null, 0, ((string[])(null)), 0, 0));
        
        /// <summary>
        /// A private constructor with no other members means the class is only a holder for its
        /// static validator.
        /// </summary>
        private DosettType() {
        }
    }
    
    /// <summary>
    /// Defines the ListeType simpleType.
    /// </summary>
    public sealed class ListeType {
        
        /// <summary>
        /// Limits an xs:string to the two listed values, with exact matching as in DosettType.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String), new Xml.Schema.Linq.RestrictionFacets(Xml.Schema.Linq.RestrictionFlags.Enumeration, new object[] {
                            "IkkeSignert",
                            "NesteKontroll"}, 0, 0, null, null, 0, null, null, 0, ((string[])(null)), 0, 0));
        
        /// <summary>
        /// Holder only; no instances are created.
        /// </summary>
        private ListeType() {
        }
    }
    
    /// <summary>
    /// Defines the Sortering simpleType.
    /// </summary>
    public sealed class Sortering {
        
        /// <summary>
        /// Limits an xs:string to the three listed values, with exact matching as in DosettType.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String), new Xml.Schema.Linq.RestrictionFacets(Xml.Schema.Linq.RestrictionFlags.Enumeration, new object[] {
                            "InrDato",
                            "InrKontrolldato",
                            "PasientNavn"}, 0, 0, null, null, 0, null, null, 0, ((string[])(null)), 0, 0));
        
        /// <summary>
        /// Holder only; no instances are created.
        /// </summary>
        private Sortering() {
        }
    }
    #pragma warning restore 1591
}
