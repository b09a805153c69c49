/*
 * Gives a typed, read-write view over one XML element in the forskrivning 2013-10-08 schema
 * namespace, built on the LinqToXsd base class XTypedElement. Single-valued properties read and
 * write child elements by qualified name through the base GetElement and SetElement calls.
 * Repeating children are exposed as list wrappers that are created on first access and bound to
 * this element. A static constructor builds a name-to-type dictionary and an ordered sequence
 * content model once, and the explicit IXMetaData members hand these to the LinqToXsd runtime.
 * Loading, parsing, saving, cloning and casting from XElement all pass through FmTypedServices
 * with the MsgHead V2006_05_24 type manager.
 */
#pragma warning disable 1591
namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
    
    
    /// <summary>
    ///Legemiddel med definert mengde av virkestoff i spesifikk beholderstørrelse. Inndeling utover denne obligatoriske informasjonen kan gjøres som valgfri informasjon.
    ///</summary>
    public class Legemiddeldose : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Cached wrapper for the repeating RefVilkar IDREF children; it stays null until the
        /// RefVilkar getter or setter first runs, and setting RefVilkar to null clears it again.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> RefVilkarField;
        
        /// <summary>
        /// Cached typed wrapper for the repeating Refusjon children; it is created lazily by the
        /// Refusjon getter and cleared to null when null is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Forskrivning.V2013_10_08.Refusjon> RefusjonField;
        
        /// <summary>
        /// Cached wrapper for the repeating RefPakning IDREF children; it follows the same lazy
        /// create, null-to-reset pattern as RefVilkarField.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> RefPakningField;
        
        /// <summary>
        /// Cached typed wrapper for the repeating Pakningskomponent children; it is created on the
        /// first get or set and cleared when null is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningskomponent> PakningskomponentField;
        
        /// <summary>
        /// Static, so all instances share one table mapping each child element name to the CLR type
        /// of its content; it is filled once in the static constructor and handed out through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Static ordered description of the 18 child elements as one sequence; it is built once in
        /// the static constructor and returned by GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        

        /// <summary>
        ///Specific constructor allowing explicit casting from XElement to this type. 
        ///</summary>
        public static explicit operator Legemiddeldose(System.Xml.Linq.XElement xe)
        {
            // Wraps an existing XElement as a Legemiddeldose using the same type manager instance
            // that TypeManager returns and that the typed lists receive, so element-to-type
            // mapping stays consistent.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Legemiddeldose>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once per AppDomain before first use of the type; the dictionary must be constructed
        /// before BuildElementDictionary adds to it, or that call would hit a null reference.
        /// </summary>
        static Legemiddeldose()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The entries follow the schema's sequence order, from Atc to Pakningskomponent; a
            // child added to the schema needs an entry here in the matching position, plus one in
            // BuildElementDictionary and a property.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LmrLopenr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Pakningstype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Pakningskomponent", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
        }
        
        /// <summary>
        /// Creates an instance with no child elements, so scalar getters such as Opioidsoknad
        /// report no value until a setter writes the element.
        /// </summary>
        public Legemiddeldose()
        {
        }
        
        /// <summary>
        /// ATC code as a CV-typed child; the getter casts whatever GetElement returns for that name
        /// to CV.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CV Atc
        {
            get
            {
                // A cast of a null reference yields null, so a missing Atc child reads back as
                // null rather than throwing.
                return ((global::FM.Common.DataModel.Stds.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        public string NavnFormStyrke
        {
            get
            {
                // Reads the child's text through ParseValue against the built-in xs:string
                // datatype, so no type conversion beyond the string form takes place.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Writes the string with the same xs:string datatype that the getter uses, so a
                // written value reads back unchanged through the getter.
                base.SetElement(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Reseptgruppe is held as a CS-typed child and read by casting GetElement's result, like
        /// Atc.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS Reseptgruppe
        {
            get
            {
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// LegemiddelformKort is a CV-typed child, handled the same way as Atc.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CV LegemiddelformKort
        {
            get
            {
                return ((global::FM.Common.DataModel.Stds.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Exposes every RefVilkar child as a list of IDREF strings; the wrapper is bound to this
        /// element, so list changes act on child elements rather than on a detached copy.
        /// </summary>
        public System.Collections.Generic.IList<string> RefVilkar
        {
            get
            {
                // Lazy creation: the wrapper is built on the first read only, so an instance that
                // never touches RefVilkar allocates nothing for it.
                if ((this.RefVilkarField == null))
                {
                    // The Idref datatype makes each item an XML IDREF, which must match the Id
                    // value of some element in the same document to be valid XML.
                    this.RefVilkarField = new Xml.Schema.Linq.XSimpleList<string>(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Idref).Datatype, global::System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.RefVilkarField;
            }
            set
            {
                // Assigning null only drops the cached wrapper; the next get builds a fresh one
                // bound to this element.
                if ((value == null))
                {
                    this.RefVilkarField = null;
                    return;
                }
                if ((this.RefVilkarField == null))
                {
                    // With no wrapper cached yet, Initialize builds one from the supplied values
                    // in a single step and stores it.
                    this.RefVilkarField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Idref).Datatype, value, global::System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    return;
                }
                // When a wrapper already exists, SetList is handed that same instance and the new
                // values, so a list object returned by an earlier get stays the one this property
                // uses.
                FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<string>(this.RefVilkarField, value);
            }
        }
        
        public global::FM.Common.DataModel.Stds.CS Preparattype
        {
            get
            {
                // Preparattype is a CS-typed child; absent reads as null through the cast.
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        public global::FM.Common.DataModel.Stds.CS TypeSoknadSlv
        {
            get
            {
                // TypeSoknadSlv is a CS-typed child handled like Reseptgruppe and Preparattype.
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        ///Identifiserer at søknaden gjelder et opioidpreparat for å oppnåe en sikrere IKT registrering av dette.
        ///</summary>
        public System.Nullable<bool> Opioidsoknad
        {
            get
            {
                // The element is fetched first so that its absence can be told apart from a stored
                // false.
                global::System.Xml.Linq.XElement xvalue = base.GetElement(global::System.Xml.Linq.XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                if ((xvalue == null))
                {
                    // Missing element gives an empty Nullable, so callers see null, not false; for
                    // example, no Opioidsoknad child reads as null.
                    return new System.Nullable<bool>();
                }
                // A present element is parsed as xs:boolean; for example, a child with text true
                // reads as true.
                return new System.Nullable<bool>(FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<bool>(xvalue, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
            }
            set
            {
                // The Nullable value goes to SetElement together with the xs:boolean datatype, so
                // it is written in the same lexical form that the getter parses.
                base.SetElement(global::System.Xml.Linq.XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Repeating Refusjon children exposed as a typed list; the type manager lets the list turn
        /// each child element into a Refusjon object.
        /// </summary>
        public System.Collections.Generic.IList<FM.Common.DataModel.Forskrivning.V2013_10_08.Refusjon> Refusjon
        {
            get
            {
                if ((this.RefusjonField == null))
                {
                    // Built on first read and kept in RefusjonField, so repeated gets return the
                    // same list instance.
                    this.RefusjonField = new Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Forskrivning.V2013_10_08.Refusjon>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.RefusjonField;
            }
            set
            {
                // Null clears only the cached wrapper, as with RefVilkar; a later get makes a new
                // one.
                if ((value == null))
                {
                    this.RefusjonField = null;
                    return;
                }
                if ((this.RefusjonField == null))
                {
                    // First assignment builds the wrapper from the supplied items with the same
                    // type manager and element name as the getter uses.
                    this.RefusjonField = Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Forskrivning.V2013_10_08.Refusjon>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    return;
                }
                // An existing wrapper is reused and its contents are replaced through SetList.
                FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<FM.Common.DataModel.Forskrivning.V2013_10_08.Refusjon>(this.RefusjonField, value);
            }
        }
        
        /// <summary>
        ///Entydig bestemt gruppe av legemiddelpakninger som kan byttes med hverandre.Det må være gitt merkevaresubstitusjon for at pakningsbytte kan være aktuelt.
        ///</summary>
        public FM.Common.DataModel.Forskrivning.V2013_10_08.PakningByttegruppe PakningByttegruppe
        {
            get
            {
                // Returns the PakningByttegruppe child cast to its generated type, or null when
                // that child is absent.
                return ((FM.Common.DataModel.Forskrivning.V2013_10_08.PakningByttegruppe)(base.GetElement(global::System.Xml.Linq.XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        ///Slag av legemiddel, egenskaper av betydning for håndtering av legemiddelet.
        ///</summary>
        public FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringLegemiddel AdministreringLegemiddel
        {
            get
            {
                // Returns the AdministreringLegemiddel child cast to its generated type, or null
                // when absent.
                return ((FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringLegemiddel)(base.GetElement(global::System.Xml.Linq.XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        public string Id
        {
            get
            {
                // Uses the xs:ID datatype; this value is what IDREF properties such as RefVilkar,
                // RefPakning and RefLegemiddelMerkevare can point to within one document.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set
            {
                // Written with the xs:ID datatype, matching the getter.
                base.SetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        ///Legemiddelverkets LMR-løpenummer.
        ///</summary>
        public string LmrLopenr
        {
            get
            {
                // Stored as plain xs:string, so a numeric-looking run number keeps any leading
                // zeros as written.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("LmrLopenr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("LmrLopenr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Mengde is a PQ-typed child, cast from GetElement like the other structured children.
        /// </summary>
        public global::FM.Common.DataModel.Stds.PQ Mengde
        {
            get
            {
                return ((global::FM.Common.DataModel.Stds.PQ)(base.GetElement(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        public global::FM.Common.DataModel.Stds.CV Pakningstype
        {
            get
            {
                // Pakningstype is a CV-typed child, handled like Atc.
                return ((global::FM.Common.DataModel.Stds.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("Pakningstype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("Pakningstype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        public string RefLegemiddelMerkevare
        {
            get
            {
                // A single IDREF, unlike the list-valued RefVilkar and RefPakning; it uses the
                // same Idref datatype.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("RefLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Idref).Datatype);
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("RefLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Idref).Datatype);
            }
        }
        
        /// <summary>
        /// Repeating RefPakning IDREF children as a live list; its lazy creation and reset-on-null
        /// follow RefVilkar exactly.
        /// </summary>
        public System.Collections.Generic.IList<string> RefPakning
        {
            get
            {
                if ((this.RefPakningField == null))
                {
                    // Bound to the RefPakning name so the wrapper sees only those children among
                    // this element's children.
                    this.RefPakningField = new Xml.Schema.Linq.XSimpleList<string>(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Idref).Datatype, global::System.Xml.Linq.XName.Get("RefPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.RefPakningField;
            }
            set
            {
                if ((value == null))
                {
                    this.RefPakningField = null;
                    return;
                }
                if ((this.RefPakningField == null))
                {
                    // First assignment creates the wrapper from the given values in one Initialize
                    // call.
                    this.RefPakningField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Idref).Datatype, value, global::System.Xml.Linq.XName.Get("RefPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    return;
                }
                // Later assignments keep the existing wrapper and replace its contents through
                // SetList.
                FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<string>(this.RefPakningField, value);
            }
        }
        
        /// <summary>
        /// Repeating Pakningskomponent children as a typed list; the getter and setter follow the
        /// Refusjon pattern.
        /// </summary>
        public System.Collections.Generic.IList<FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningskomponent> Pakningskomponent
        {
            get
            {
                if ((this.PakningskomponentField == null))
                {
                    // The shared type manager maps each Pakningskomponent child to its generated
                    // class when the list is read.
                    this.PakningskomponentField = new Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningskomponent>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Pakningskomponent", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.PakningskomponentField;
            }
            set
            {
                if ((value == null))
                {
                    this.PakningskomponentField = null;
                    return;
                }
                if ((this.PakningskomponentField == null))
                {
                    // First assignment builds the typed wrapper from the supplied items.
                    this.PakningskomponentField = Xml.Schema.Linq.XTypedList<FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningskomponent>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Pakningskomponent", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    return;
                }
                // With a wrapper present, its contents are replaced through SetList instead of
                // storing a new list.
                FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningskomponent>(this.PakningskomponentField, value);
            }
        }

        /// <summary>
        /// Hands the runtime the shared static dictionary; it is the same object for every
        /// instance, so changes to it affect all of them.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of this element itself, in the same namespace as its children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return global::System.Xml.Linq.XName.Get("Legemiddeldose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }
        
        /// <summary>
        /// Reports that this type comes from an element declaration in the schema.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Returns the same type manager instance that the cast operator and the typed lists use.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the underlying untyped XElement to a file path through FmTypedServices.
        /// </summary>
        public void Save(string xmlFile)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Writes the underlying XElement to a TextWriter.
        /// </summary>
        public void Save(System.IO.TextWriter tw)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Writes the underlying XElement to an XmlWriter, leaving writer settings to the caller.
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Static factory that reads a file by path and returns it typed as Legemiddeldose.
        /// </summary>
        public static Legemiddeldose Load(string xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Legemiddeldose>(xmlFile);
        }
        
        /// <summary>
        /// Reads from a TextReader; the parameter is named xmlFile but takes a reader, not a path.
        /// </summary>
        public static Legemiddeldose Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Legemiddeldose>(xmlFile);
        }
        
        /// <summary>
        /// Builds an instance from an XML string held in memory.
        /// </summary>
        public static Legemiddeldose Parse(string xml)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Legemiddeldose>(xml);
        }

        /// <summary>
        /// Returns a new Legemiddeldose made by CloneXTypedElement, typed as the base XTypedElement
        /// as the override requires.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Legemiddeldose>(this);
        }
        
        /// <summary>
        /// Fills the shared dictionary with all 18 children in schema order; list-valued children
        /// such as RefVilkar map to their item type, here string, and Dictionary.Add throws if a
        /// name is added twice, so this must run only once.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            // Opioidsoknad maps to bool, although the property itself is Nullable of bool to
            // represent absence.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(bool));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Refusjon));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.PakningByttegruppe));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringLegemiddel));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LmrLopenr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Pakningstype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Pakningskomponent", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningskomponent));
        }
        
        /// <summary>
        /// Returns the static sequence model built in the static constructor, the same object for
        /// every instance.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
#pragma warning restore 1591
