/*
 * Maps the Reseptinfo XML element to a typed .NET object on top of the LINQ to XSD runtime. Each
 * of the twenty properties reads or writes one child element in the eresept m9na2 namespace,
 * converting its text either through a built-in XML Schema datatype or through another typed
 * element class. A static constructor fills two shared tables once: a name-to-type dictionary and
 * a sequence content model that lists the children in schema order. The explicit IXMetaData
 * members hand these tables to the runtime. Instances come from the public constructor, the
 * explicit cast from XElement, Load or Parse, and leave through Save, which writes the wrapped
 * untyped element.
 */
namespace dordetor.xmlstds.eresept.m9na2._2016_06_06 {
    using VALMEBEX = global::FM;
    
    
    /// <xs:element xmlns:xs="http://www.w3.org/2001/XMLSchema" name="Reseptinfo" type="Reseptinfo" />
    /// <summary>
    /// Defines the Reseptinfo element
    /// </summary>
    public class Reseptinfo : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by all instances. It maps each child element name to the .NET type its property
        /// works with. BuildElementDictionary fills it once from the static constructor, and
        /// afterwards it is only handed out through LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        
        /// <summary>
        /// Holds the sequence of the twenty child names in schema order. It is built once in the
        /// static constructor and returned by GetContentModel. It stays null until that constructor
        /// runs, and the runtime runs the constructor before any member of the class is used.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Lets code treat an XElement it already holds as a Reseptinfo, without loading or parsing
        /// again.
        /// </summary>
        public static explicit operator Reseptinfo(System.Xml.Linq.XElement xe) {
            // Resolves types through LinqToXsdTypeManager.Instance under global::FM. TypeManager
            // reaches the same instance through the alias declared at the top of the namespace.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Reseptinfo>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once, before first use of the class. The dictionary is filled first; then each
        /// child name becomes a named entity, and the entities are gathered into one sequence.
        /// Every name here must match, namespace included, the name used by the matching property
        /// and dictionary entry. Each place rebuilds its XName from the same literal strings, and
        /// because XName is atomized, equal strings give the same name object.
        /// </summary>
        static Reseptinfo() {
            // Dictionary.Add throws on a duplicate key, so this must stay the only caller. A
            // second call would fail on the first name it tries to add.
            BuildElementDictionary();
            // Each pair of lines builds one XName from a local name and the namespace URI, then
            // wraps it as a leaf of the content model.
            global::System.Xml.Linq.XName forskrivningsdatoName = global::System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            Xml.Schema.Linq.ContentModelEntity forskrivningsdatoEntity = new Xml.Schema.Linq.NamedContentModelEntity(forskrivningsdatoName);
            global::System.Xml.Linq.XName reseptIdName = global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            Xml.Schema.Linq.ContentModelEntity reseptIdEntity = new Xml.Schema.Linq.NamedContentModelEntity(reseptIdName);
            // The local variable names drop the IdLegemiddel prefix, but the XName keeps the full
            // element name that the property and the dictionary look up.
            global::System.Xml.Linq.XName merkevareName = global::System.Xml.Linq.XName.Get("IdLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            Xml.Schema.Linq.ContentModelEntity merkevareEntity = new Xml.Schema.Linq.NamedContentModelEntity(merkevareName);
            global::System.Xml.Linq.XName virkestoffName = global::System.Xml.Linq.XName.Get("IdLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            Xml.Schema.Linq.ContentModelEntity virkestoffEntity = new Xml.Schema.Linq.NamedContentModelEntity(virkestoffName);
            global::System.Xml.Linq.XName nrName = global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            Xml.Schema.Linq.ContentModelEntity nrEntity = new Xml.Schema.Linq.NamedContentModelEntity(nrName);
            global::System.Xml.Linq.XName navnFormStyrkeName = global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            Xml.Schema.Linq.ContentModelEntity navnFormStyrkeEntity = new Xml.Schema.Linq.NamedContentModelEntity(navnFormStyrkeName);
            // blandingNavnName stands for the LegemiddelblandingNavn element; only the variable
            // name is shortened.
            global::System.Xml.Linq.XName blandingNavnName = global::System.Xml.Linq.XName.Get("LegemiddelblandingNavn", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            Xml.Schema.Linq.ContentModelEntity blandingNavnEntity = new Xml.Schema.Linq.NamedContentModelEntity(blandingNavnName);
            global::System.Xml.Linq.XName prodGruppeName = global::System.Xml.Linq.XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            Xml.Schema.Linq.ContentModelEntity prodGruppeEntity = new Xml.Schema.Linq.NamedContentModelEntity(prodGruppeName);
            global::System.Xml.Linq.XName bruksomradeName = global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            Xml.Schema.Linq.ContentModelEntity bruksomradeEntity = new Xml.Schema.Linq.NamedContentModelEntity(bruksomradeName);
            global::System.Xml.Linq.XName antallName = global::System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            Xml.Schema.Linq.ContentModelEntity antallEntity = new Xml.Schema.Linq.NamedContentModelEntity(antallName);
            global::System.Xml.Linq.XName mengdeName = global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            Xml.Schema.Linq.ContentModelEntity mengdeEntity = new Xml.Schema.Linq.NamedContentModelEntity(mengdeName);
            global::System.Xml.Linq.XName reiterasjonName = global::System.Xml.Linq.XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            Xml.Schema.Linq.ContentModelEntity reiterasjonEntity = new Xml.Schema.Linq.NamedContentModelEntity(reiterasjonName);
            global::System.Xml.Linq.XName tidligsteUtleveringName = global::System.Xml.Linq.XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            Xml.Schema.Linq.ContentModelEntity tidligsteUtleveringEntity = new Xml.Schema.Linq.NamedContentModelEntity(tidligsteUtleveringName);
            global::System.Xml.Linq.XName rekvirentIdName = global::System.Xml.Linq.XName.Get("RekvirentId", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            Xml.Schema.Linq.ContentModelEntity rekvirentIdEntity = new Xml.Schema.Linq.NamedContentModelEntity(rekvirentIdName);
            global::System.Xml.Linq.XName navnRekvirentName = global::System.Xml.Linq.XName.Get("NavnRekvirent", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            Xml.Schema.Linq.ContentModelEntity navnRekvirentEntity = new Xml.Schema.Linq.NamedContentModelEntity(navnRekvirentName);
            global::System.Xml.Linq.XName statusName = global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            Xml.Schema.Linq.ContentModelEntity statusEntity = new Xml.Schema.Linq.NamedContentModelEntity(statusName);
            global::System.Xml.Linq.XName statusSoknadSlvName = global::System.Xml.Linq.XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            Xml.Schema.Linq.ContentModelEntity statusSoknadSlvEntity = new Xml.Schema.Linq.NamedContentModelEntity(statusSoknadSlvName);
            global::System.Xml.Linq.XName sisteUtleveringName = global::System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            Xml.Schema.Linq.ContentModelEntity sisteUtleveringEntity = new Xml.Schema.Linq.NamedContentModelEntity(sisteUtleveringName);
            global::System.Xml.Linq.XName metodeEkspederingName = global::System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            Xml.Schema.Linq.ContentModelEntity metodeEkspederingEntity = new Xml.Schema.Linq.NamedContentModelEntity(metodeEkspederingName);
            global::System.Xml.Linq.XName refHjemmelName = global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            Xml.Schema.Linq.ContentModelEntity refHjemmelEntity = new Xml.Schema.Linq.NamedContentModelEntity(refHjemmelName);
            // The array order is the schema sequence: Forskrivningsdato first and RefHjemmel last,
            // with twenty entries matching the twenty properties and dictionary keys. Moving an
            // entity here changes only the order the content model reports, not the properties or
            // the dictionary. The three lists can therefore drift apart without any compile error.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        forskrivningsdatoEntity,
                        reseptIdEntity,
                        merkevareEntity,
                        virkestoffEntity,
                        nrEntity,
                        navnFormStyrkeEntity,
                        blandingNavnEntity,
                        prodGruppeEntity,
                        bruksomradeEntity,
                        antallEntity,
                        mengdeEntity,
                        reiterasjonEntity,
                        tidligsteUtleveringEntity,
                        rekvirentIdEntity,
                        navnRekvirentEntity,
                        statusEntity,
                        statusSoknadSlvEntity,
                        sisteUtleveringEntity,
                        metodeEkspederingEntity,
                        refHjemmelEntity});
        }
        
        /// <summary>
        /// Adds no children itself. Each child element is written by its own property setter.
        /// </summary>
        public Reseptinfo() {
        }
        
        /// <summary>
        /// Defines the Forskrivningsdato element content property
        /// </summary>
        public global::System.DateTime Forskrivningsdato {
            // Looks up the child by its full XName and parses its text with the xs:date datatype.
            // Unlike the nullable properties further down, there is no null check, so a missing
            // element is passed straight to ParseValue.
            get {
                global::System.Xml.Linq.XElement el = base.GetElement(global::System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                // The DateTime return type cannot express absence; compare TidligsteUtlevering,
                // which wraps the same xs:date parse in a nullable.
                return Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(el, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                // Passes the same xs:date datatype the getter parses with, so reading and writing
                // go through one datatype.
                this.SetElement(global::System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Defines the ReseptId element content property
        /// </summary>
        public string ReseptId {
            // Reads the child as plain xs:string. As with Forskrivningsdato, no null check is made
            // before ParseValue.
            get {
                global::System.Xml.Linq.XElement el = base.GetElement(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(el, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes the string through the xs:string datatype, the same one the getter uses.
                this.SetElement(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Defines the IdLegemiddelMerkevare element content property
        /// </summary>
        public string IdLegemiddelMerkevare {
            get {
                // Parses with the xs:ID datatype rather than xs:string. Its lexical form is an
                // NCName, with no colon and not starting with a digit. ReseptId and Nr use plain
                // xs:string instead.
                global::System.Xml.Linq.XElement el = base.GetElement(global::System.Xml.Linq.XName.Get("IdLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(el, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                // Writes through the same xs:ID datatype the getter uses.
                this.SetElement(global::System.Xml.Linq.XName.Get("IdLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        /// Defines the IdLegemiddelVirkestoff element content property
        /// </summary>
        public string IdLegemiddelVirkestoff {
            get {
                // Same xs:ID handling as IdLegemiddelMerkevare. The two are separate children,
                // each with its own dictionary entry and content-model entry.
                global::System.Xml.Linq.XElement el = base.GetElement(global::System.Xml.Linq.XName.Get("IdLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(el, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("IdLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        /// Defines the Nr element content property
        /// </summary>
        public string Nr {
            get {
                // Nr, NavnFormStyrke, LegemiddelblandingNavn, Bruksomrade, RekvirentId and
                // NavnRekvirent all follow this xs:string get/set pattern and differ only in the
                // local name.
                global::System.Xml.Linq.XElement el = base.GetElement(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(el, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Defines the NavnFormStyrke element content property
        /// </summary>
        public string NavnFormStyrke {
            get {
                // Same xs:string pattern as Nr.
                global::System.Xml.Linq.XElement el = base.GetElement(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(el, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Defines the LegemiddelblandingNavn element content property
        /// </summary>
        public string LegemiddelblandingNavn {
            get {
                // Same xs:string pattern; the local name is LegemiddelblandingNavn in full.
                global::System.Xml.Linq.XElement el = base.GetElement(global::System.Xml.Linq.XName.Get("LegemiddelblandingNavn", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(el, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("LegemiddelblandingNavn", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Defines the ProdGruppe element content property
        /// </summary>
        public global::FM.Common.DataModel.Stds.CV ProdGruppe {
            get {
                // Converts the found XElement by casting it to the CV class through that class's
                // explicit conversion. No built-in schema datatype is involved here.
                global::System.Xml.Linq.XElement el = base.GetElement(global::System.Xml.Linq.XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                return ((global::FM.Common.DataModel.Stds.CV)(el));
            }
            set {
                // Uses the two-argument SetElement that takes the typed value with no datatype.
                // The simple-valued setters instead call this.SetElement and pass one.
                base.SetElement(global::System.Xml.Linq.XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value);
            }
        }
        
        /// <summary>
        /// Defines the Bruksomrade element content property
        /// </summary>
        public string Bruksomrade {
            get {
                global::System.Xml.Linq.XElement el = base.GetElement(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                // Same xs:string pattern as Nr.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(el, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Defines the Antall element content property
        /// </summary>
        public System.Nullable<decimal> Antall {
            get {
                // Returns an empty decimal? when the child is absent, so callers can tell a
                // missing Antall from a zero. For example, a child with text 2.5 gives 2.5m, and
                // no child gives null rather than 0.
                global::System.Xml.Linq.XElement el = base.GetElement(global::System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                if ((el == null)) {
                    return default(System.Nullable<decimal>);
                }
                // Only reached when the element exists. The text is parsed as xs:decimal and then
                // wrapped in a nullable.
                return new System.Nullable<decimal>(Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(el, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype));
            }
            set {
                // Passes the nullable value with the xs:decimal datatype. The dictionary records
                // this child as plain decimal.
                this.SetElement(global::System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype);
            }
        }
        
        /// <summary>
        /// Defines the Mengde element content property
        /// </summary>
        public global::FM.Common.DataModel.Stds.PQ Mengde {
            get {
                // Casts the found element to PQ through that class's explicit conversion, like
                // ProdGruppe does with CV.
                global::System.Xml.Linq.XElement el = base.GetElement(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                return ((global::FM.Common.DataModel.Stds.PQ)(el));
            }
            set {
                // Typed-element overload of SetElement, with no datatype argument.
                base.SetElement(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value);
            }
        }
        
        /// <summary>
        /// Defines the Reiterasjon element content property
        /// </summary>
        public System.Nullable<int> Reiterasjon {
            get {
                // Same absent-means-null pattern as Antall. For example, a child with text 3 gives
                // 3, and no child gives null.
                global::System.Xml.Linq.XElement el = base.GetElement(global::System.Xml.Linq.XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                if ((el == null)) {
                    return default(System.Nullable<int>);
                }
                // Parses as xs:int, whose range is the signed 32-bit range of the int property
                // type.
                return new System.Nullable<int>(Xml.Schema.Linq.XTypedServices.ParseValue<int>(el, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype));
            }
            set {
                // Writes through xs:int, matching the getter.
                this.SetElement(global::System.Xml.Linq.XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// Defines the TidligsteUtlevering element content property
        /// </summary>
        public System.Nullable<System.DateTime> TidligsteUtlevering {
            get {
                // Nullable counterpart of Forskrivningsdato: an absent child gives null, and a
                // present one is parsed as xs:date.
                global::System.Xml.Linq.XElement el = base.GetElement(global::System.Xml.Linq.XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                if ((el == null)) {
                    return default(System.Nullable<System.DateTime>);
                }
                return new System.Nullable<System.DateTime>(Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(el, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set {
                // Writes through xs:date, the datatype the getter parses with.
                this.SetElement(global::System.Xml.Linq.XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Defines the RekvirentId element content property
        /// </summary>
        public string RekvirentId {
            get {
                global::System.Xml.Linq.XElement el = base.GetElement(global::System.Xml.Linq.XName.Get("RekvirentId", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                // Same xs:string pattern as Nr.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(el, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("RekvirentId", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Defines the NavnRekvirent element content property
        /// </summary>
        public string NavnRekvirent {
            get {
                global::System.Xml.Linq.XElement el = base.GetElement(global::System.Xml.Linq.XName.Get("NavnRekvirent", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                // Same xs:string pattern as Nr.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(el, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("NavnRekvirent", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Defines the Status element content property
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS Status {
            get {
                // Casts the found element to CS through that class's explicit conversion.
                global::System.Xml.Linq.XElement el = base.GetElement(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                return ((global::FM.Common.DataModel.Stds.CS)(el));
            }
            set {
                // Typed-element overload of SetElement, with no datatype argument.
                base.SetElement(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value);
            }
        }
        
        /// <summary>
        /// Defines the StatusSoknadSlv element content property
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS StatusSoknadSlv {
            get {
                // Same CS type as Status, but a separate child with its own name, dictionary entry
                // and content-model position.
                global::System.Xml.Linq.XElement el = base.GetElement(global::System.Xml.Linq.XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                return ((global::FM.Common.DataModel.Stds.CS)(el));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value);
            }
        }
        
        /// <summary>
        /// Defines the SisteUtlevering element content property
        /// </summary>
        public System.Nullable<System.DateTime> SisteUtlevering {
            get {
                // Same absent-means-null xs:date handling as TidligsteUtlevering.
                global::System.Xml.Linq.XElement el = base.GetElement(global::System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                if ((el == null)) {
                    return default(System.Nullable<System.DateTime>);
                }
                return new System.Nullable<System.DateTime>(Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(el, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set {
                // Writes through xs:date, matching the getter.
                this.SetElement(global::System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Defines the MetodeEkspedering element content property
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS MetodeEkspedering {
            get {
                // Third CS-typed child, after Status and StatusSoknadSlv, handled the same way.
                global::System.Xml.Linq.XElement el = base.GetElement(global::System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                return ((global::FM.Common.DataModel.Stds.CS)(el));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value);
            }
        }
        
        /// <summary>
        /// Defines the RefHjemmel element content property
        /// </summary>
        public global::FM.Common.DataModel.Stds.CV RefHjemmel {
            get {
                // Same CV cast as ProdGruppe. It is the last child in the content-model sequence.
                global::System.Xml.Linq.XElement el = base.GetElement(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                return ((global::FM.Common.DataModel.Stds.CV)(el));
            }
            set {
                // Typed-element overload of SetElement, with no datatype argument.
                base.SetElement(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value);
            }
        }
        
        /// <summary>
        /// Explicit interface member, visible only through IXMetaData. It returns the shared static
        /// dictionary itself, so anything done through this reference is seen by every instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Explicit IXMetaData member naming the element itself.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Uses the same namespace URI as all the children.
                return global::System.Xml.Linq.XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            }
        }
        
        /// <summary>
        /// Explicit IXMetaData member.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Marks this class as coming from an element declaration.
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Explicit IXMetaData member.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // Reached through the alias declared at the top of the namespace. It points at the
                // same FM root the explicit cast spells out in full, so both name the same type
                // manager instance.
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes Untyped, the underlying XElement, to a destination: a file
        /// path here, then a TextWriter, then an XmlWriter.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        /// XmlWriter overload of Save; it too writes Untyped.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// Load and Parse build the instance through generic XTypedServices helpers keyed on
        /// Reseptinfo. They read from a file path, a TextReader or an XML string respectively.
        /// </summary>
        public static Reseptinfo Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Reseptinfo>(xmlFile);
        }
        
        public static Reseptinfo Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Reseptinfo>(xmlFile);
        }
        
        /// <summary>
        /// Takes XML text rather than a path or reader.
        /// </summary>
        public static Reseptinfo Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Reseptinfo>(xml);
        }
        
        /// <summary>
        /// Delegates to CloneXTypedElement&lt;Reseptinfo&gt;. The result is declared as the base
        /// XTypedElement, so callers cast it back to Reseptinfo to reach the properties.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Reseptinfo>(this);
        }
        
        /// <summary>
        /// Registers one entry per child, twenty in total, in the same order as the content model.
        /// Simple-typed children are registered by their value type, so the nullable Antall,
        /// Reiterasjon, TidligsteUtlevering and SisteUtlevering appear as decimal, int, DateTime
        /// and DateTime.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(string));
            // IdLegemiddelMerkevare and IdLegemiddelVirkestoff are registered as string even
            // though their properties parse with xs:ID. The dictionary records the .NET type, not
            // the schema datatype.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("IdLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("IdLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LegemiddelblandingNavn", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(string));
            // Complex children register their typed class (CV, PQ or CS), which is the type their
            // property getters cast to.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(decimal));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(global::FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(int));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RekvirentId", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("NavnRekvirent", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(global::FM.Common.DataModel.Stds.CV));
        }
        
        /// <summary>
        /// Explicit IXMetaData member. It returns the static sequence built in the static
        /// constructor, one object shared by every instance.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
