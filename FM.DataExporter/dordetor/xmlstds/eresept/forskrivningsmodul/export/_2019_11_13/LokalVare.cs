/*
 * Wraps one XML element that has fifteen named children in a fixed order, one of which
 * (Virkestoff) repeats, as a typed C# object, with a nested type that wraps each repeated item and
 * its two children. LokalVare and VirkestoffLocalType each keep two static tables, filled once in
 * their static constructors and exposed through the explicit IXMetaData members. The first table
 * maps each child's qualified name to a CLR type; the second is an ordered sequence of those
 * names. Every property getter finds its child through base.GetElement and every setter writes
 * through base.SetElement, so the only instance state this class adds is a cached list wrapper.
 * Instances come from Load, Parse or the explicit XElement cast; Save and Clone work on the
 * wrapped element.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    
    
    /// <summary>
    ///Lokal vare
    ///</summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LinqToXsd", "4.0.40603.0")]
    public class LokalVare : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Cached wrapper for the repeated Virkestoff children. It stays null until the Virkestoff
        /// getter first builds it, and the setter can reset it to null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<LokalVare.VirkestoffLocalType> VirkestoffField;
        
        /// <summary>
        /// Static map from each child element's qualified name to the CLR type its content is read
        /// as. One dictionary is shared by every LokalVare instance and is filled once by
        /// BuildElementDictionary during static construction.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Ordered sequence of the fifteen child names, built once in the static constructor and
        /// returned by GetContentModel. It is the only one of the two static tables that carries
        /// child order.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// A element can be casted to this class.
        /// </summary>
        public static explicit operator LokalVare(global::System.Xml.Linq.XElement xe) {
            // Converts an existing XElement through LinqToXsdTypeManager.Instance, the same shared
            // manager that the Virkestoff list wrapper and the TypeManager member use.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<LokalVare>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once, before the type is first used. The dictionary must exist before
        /// BuildElementDictionary runs, because that method only calls Add on the field. Swapping
        /// the two lines would throw a NullReferenceException inside the type initializer, and
        /// every later use of LokalVare would then fail with a TypeInitializationException.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        static LokalVare() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            // Dictionary.Add throws on a duplicate key, so listing any child name twice in
            // BuildElementDictionary would make static construction fail.
            BuildElementDictionary();
            // The fifteen names follow the same order as the properties below and the entries in
            // BuildElementDictionary. When a child is added, removed or moved, change this
            // sequence and the dictionary together, since the dictionary records types and this
            // sequence records order.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Form", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Forskrivningsenhet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ATC", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Produsent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Indikasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ForenkletDoseringsveildening", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SistOppdatert", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("PreparatType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Aktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("InstitusjonsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the LokalVare class.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public LokalVare() : 
                base() {
        }
        
        /// <summary>
        ///Gets or sets the string.
        ///</summary>
        public string Navn {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // Finds the Navn child by qualified name and converts its content with
                // ParseValue<string> against the built-in XSD string datatype. Produsent,
                // Indikasjon, Bruksomrade, ForenkletDoseringsveildening, BrukerId and
                // InstitusjonsId repeat this pattern with only the name changed.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set {
                // Passes the same XSD string datatype that the getter parses with, so a value's
                // write and its read go through one schema type.
                base.SetElement(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Gets or sets the CV.
        ///</summary>
        public CV Form {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // Complex children such as Form are returned as the object base.GetElement yields,
                // cast to CV. No parsing happens here; the child type exposes its own members.
                return ((CV)(base.GetElement(global::System.Xml.Linq.XName.Get("Form", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set {
                // Unlike the text properties, complex setters pass only the element object and no
                // XSD datatype.
                base.SetElement(global::System.Xml.Linq.XName.Get("Form", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        ///Gets or sets the CV.
        ///</summary>
        public CV Forskrivningsenhet {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // Uses the same CV type as Form; the two properties differ only in the qualified
                // name they look up.
                return ((CV)(base.GetElement(global::System.Xml.Linq.XName.Get("Forskrivningsenhet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Forskrivningsenhet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        ///Gets or sets the ATC.
        ///</summary>
        public ATC ATC {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // Follows the same lookup-and-cast pattern as Form, keyed on the ATC child name
                // and cast to the ATC type.
                return ((ATC)(base.GetElement(global::System.Xml.Linq.XName.Get("ATC", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("ATC", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        ///Gets or sets the string.
        ///</summary>
        public string Produsent {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // Produsent is a plain string child, parsed and written with the string datatype
                // in the same way as Navn.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Produsent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Produsent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Gets or sets the CS.
        ///</summary>
        public CS Reseptgruppe {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // Reseptgruppe and PreparatType both map to CS. Changing a child's type means
                // changing both its property and its entry in BuildElementDictionary, because the
                // two must agree.
                return ((CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        ///Gets the VirkestoffLocalType.
        ///</summary>
        public global::System.Collections.Generic.IList<LokalVare.VirkestoffLocalType> Virkestoff {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // The wrapper is created lazily on first access and then reused, so repeated reads
                // return the same list object for as long as the field stays set.
                if ((this.VirkestoffField == null)) {
                    // The list is bound to this element, the shared type manager and the
                    // Virkestoff child name, so its items correspond to this element's Virkestoff
                    // children.
                    this.VirkestoffField = new global::Xml.Schema.Linq.XTypedList<LokalVare.VirkestoffLocalType>(this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                return this.VirkestoffField;
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set {
                // Assigning null only clears the cached wrapper; this branch makes no call on the
                // XML. The next get then builds a fresh wrapper over the Virkestoff children the
                // element holds at that time.
                if ((value == null)) {
                    this.VirkestoffField = null;
                }
                else {
                    if ((this.VirkestoffField == null)) {
                        // With no wrapper cached yet, Initialize builds one from the supplied
                        // items, bound to the same element, manager and name that the getter uses.
                        this.VirkestoffField = global::Xml.Schema.Linq.XTypedList<LokalVare.VirkestoffLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    else {
                        // With a wrapper already cached, SetList loads the new items into it. The
                        // field keeps the same wrapper object, so earlier references to the list
                        // still point at the one in use.
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.VirkestoffField, value);
                    }
                }
            }
        }
        
        /// <summary>
        ///Gets or sets the string.
        ///</summary>
        public string Indikasjon {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // Indikasjon is a string child handled exactly like Navn.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Indikasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Indikasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Gets or sets the string.
        ///</summary>
        public string Bruksomrade {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // Bruksomrade is a string child handled exactly like Navn.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Gets or sets the string.
        ///</summary>
        public string ForenkletDoseringsveildening {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // ForenkletDoseringsveildening is a string child handled exactly like Navn; the
                // name must stay spelled as it appears in the sequence and the dictionary.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("ForenkletDoseringsveildening", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("ForenkletDoseringsveildening", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Gets or sets the DateTime.
        ///</summary>
        public System.DateTime SistOppdatert {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // Parses the SistOppdatert child with the XSD dateTime datatype into
                // System.DateTime. Because DateTime is a value type, this getter can never return
                // null.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(base.GetElement(global::System.Xml.Linq.XName.Get("SistOppdatert", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set {
                // Writes with the dateTime datatype, so the stored value uses the same XSD type
                // that the getter parses.
                base.SetElement(global::System.Xml.Linq.XName.Get("SistOppdatert", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
        
        /// <summary>
        ///Gets or sets the CS.
        ///</summary>
        public CS PreparatType {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // PreparatType shares the CS type with Reseptgruppe and uses the same
                // lookup-and-cast pattern.
                return ((CS)(base.GetElement(global::System.Xml.Linq.XName.Get("PreparatType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("PreparatType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        ///Gets or sets the bool.
        ///</summary>
        public bool Aktiv {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // Parses the Aktiv child with the XSD boolean datatype, whose lexical forms are
                // true, false, 1 and 0. Because bool is a value type, this getter can never return
                // null.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(base.GetElement(global::System.Xml.Linq.XName.Get("Aktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set {
                // Writes with the XSD boolean datatype that the getter parses with.
                base.SetElement(global::System.Xml.Linq.XName.Get("Aktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        ///Gets or sets the string.
        ///</summary>
        public string BrukerId {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // BrukerId is a string child handled exactly like Navn.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Gets or sets the string.
        ///</summary>
        public string InstitusjonsId {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // InstitusjonsId is the last name in the sequence and is handled exactly like
                // Navn.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("InstitusjonsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("InstitusjonsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets the local element dictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            // This is an explicit interface member, so it can be reached only through IXMetaData.
            // It returns the static map itself, which every instance shares, so a change to the
            // returned dictionary affects all LokalVare objects.
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Gets the name of the schema.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // Reports LokalVare, in the same namespace as its children, as this type's schema
                // name.
                return global::System.Xml.Linq.XName.Get("LokalVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        /// <summary>
        /// Gets the type origin.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // Reports Fragment, whereas the nested VirkestoffLocalType reports LocalElement.
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        ///Gets the type manager instance.
        ///</summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                // Returns the same shared manager that the cast operator and the Virkestoff list
                // wrapper are given.
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Serializes the current object to a file.
        ///</summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void Save(string xmlFile) {
            // Each Save overload hands Untyped, the XElement this object wraps, to
            // XTypedServices.Save. The overloads differ only in the destination: a file path here,
            // then a TextWriter, then an XmlWriter.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        ///Serializes the current object to a file.
        ///</summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void Save(global::System.IO.TextWriter tw) {
            // Writes the wrapped element to a caller-supplied TextWriter instead of a path.
            global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        ///Serializes the current object to a file.
        ///</summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            // Writes the wrapped element to a caller-supplied XmlWriter instead of a path.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        ///Deserializes an XML file.
        ///</summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public static LokalVare Load(string xmlFile) {
            // Reads a whole file and returns it typed as LokalVare. This method and the other Load
            // overload and Parse are the static ways to obtain an instance from external XML.
            return global::Xml.Schema.Linq.XTypedServices.Load<LokalVare>(xmlFile);
        }
        
        /// <summary>
        ///Deserializes an XML file.
        ///</summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public static LokalVare Load(global::System.IO.TextReader xmlFile) {
            // Does the same as the path overload but reads from an already open TextReader.
            return global::Xml.Schema.Linq.XTypedServices.Load<LokalVare>(xmlFile);
        }
        
        /// <summary>
        ///Deserializes an XML string.
        ///</summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public static LokalVare Parse(string xml) {
            // Reads XML held in a string instead of a file or reader.
            return global::Xml.Schema.Linq.XTypedServices.Parse<LokalVare>(xml);
        }
        
        /// <summary>
        /// Makes a copy of the current element.
        /// </summary>
        /// <returns>A copy of the current element.</returns>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // Copies through XTypedServices.CloneXTypedElement. The result is typed as the base
            // XTypedElement, so callers cast it back to LokalVare.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Called only from the static constructor, after the dictionary field has been created.
        /// Five complex children map to CV, ATC or CS, Virkestoff maps to the nested item type,
        /// SistOppdatert maps to DateTime, Aktiv maps to bool, and the other seven map to string,
        /// for fifteen entries in all.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Form", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Forskrivningsenhet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ATC", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(ATC));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Produsent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            // Maps Virkestoff to the nested item type rather than a list type; the Virkestoff
            // property's XTypedList handles the repetition.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LokalVare.VirkestoffLocalType));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Indikasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ForenkletDoseringsveildening", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            // Each type here must match its property's type; SistOppdatert is DateTime both here
            // and in its getter.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SistOppdatert", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("PreparatType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            // Aktiv is the only boolean child, matching the bool property and its XSD boolean
            // datatype.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Aktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("InstitusjonsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
        }
        
        /// <summary>
        /// Gets the <see cref="global::Xml.Schema.Linq.ContentModelEntity"/> instance that models the content of this element.
        /// </summary>
        /// <returns>The content model of this element.</returns>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
         // LokalVare supplies the explicit sequence built in the static constructor, which
         // fixes its child order.
         return contentModel;
        }

        /// <summary>
        ///Lokal vare - virkestoff med styrke.
        ///</summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LinqToXsd", "4.0.40603.0")]
        public class VirkestoffLocalType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
            /// <summary>
            /// Static name-to-type map for the two children of one Virkestoff item. It is shared by
            /// every item and is separate from the outer LokalVare map of the same field name.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
            
            /// <summary>
            /// Two-entry sequence, Virkestoff then Styrke, built once in the static constructor and
            /// returned by this type's GetContentModel.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
            
            /// <summary>
            /// A element can be casted to this class.
            /// </summary>
            public static explicit operator VirkestoffLocalType(global::System.Xml.Linq.XElement xe) {
                // Converts an XElement through the same shared type manager as the outer class's
                // cast.
                return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<VirkestoffLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
            /// <summary>
            /// As in LokalVare, the dictionary must be created before BuildElementDictionary adds
            /// to it. A null field or a duplicate name would make this type's initializer fail.
            /// </summary>
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            static VirkestoffLocalType() {
                localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
                BuildElementDictionary();
                // Sets the item's child order to Virkestoff first and Styrke second; keep it in
                // step with the two dictionary entries.
                contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                                new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
            }
            
            /// <summary>
            /// Initializes a new instance of the VirkestoffLocalType class.
            /// </summary>
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            public VirkestoffLocalType() : 
                    base() {
            }
            
            /// <summary>
            ///Gets or sets the Virkestoff.
            ///</summary>
            public Virkestoff Virkestoff {
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                get {
                    // Reads this item's own Virkestoff child as the separate Virkestoff type. This
                    // is not the outer LokalVare.Virkestoff list, whose items are
                    // VirkestoffLocalType objects.
                    return ((Virkestoff)(base.GetElement(global::System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                }
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                set {
                    // Complex setter: passes only the object, with no XSD datatype, like the outer
                    // CV, ATC and CS properties.
                    base.SetElement(global::System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                }
            }
            
            /// <summary>
            ///Gets or sets the Styrke.
            ///</summary>
            public Styrke Styrke {
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                get {
                    // Reads the Styrke child with the same lookup-and-cast pattern, cast to the
                    // Styrke type.
                    return ((Styrke)(base.GetElement(global::System.Xml.Linq.XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                }
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                set {
                    base.SetElement(global::System.Xml.Linq.XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                }
            }
            
            /// <summary>
            /// Gets the local element dictionary.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                get {
                    // Returns the nested type's own static map, shared by every item.
                    return localElementDictionary;
                }
            }
            
            /// <summary>
            /// Gets the name of the schema.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                get {
                    // Reports Virkestoff as its name, the same qualified name the outer XTypedList
                    // is bound to.
                    return global::System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }
            
            /// <summary>
            /// Gets the type origin.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                get {
                    // Reports LocalElement, unlike the outer type's Fragment.
                    return global::Xml.Schema.Linq.SchemaOrigin.LocalElement;
                }
            }
            
            /// <summary>
            ///Gets the type manager instance.
            ///</summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
                [System.Diagnostics.DebuggerStepThroughAttribute()]
                get {
                    // Returns the same shared manager that the outer class uses.
                    return LinqToXsdTypeManager.Instance;
                }
            }
            
            /// <summary>
            /// Makes a copy of the current element.
            /// </summary>
            /// <returns>A copy of the current element.</returns>
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            public override global::Xml.Schema.Linq.XTypedElement Clone() {
                // Copies one item through CloneXTypedElement; the result is typed as the base
                // class and must be cast back to VirkestoffLocalType.
                return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
            }
            
            /// <summary>
            /// Called only from the nested static constructor. It adds exactly the two names that
            /// appear in the content sequence.
            /// </summary>
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            private static void BuildElementDictionary() {
                // typeof takes only a type, so Virkestoff here names the Virkestoff type and not
                // the property with the same name in this class.
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Virkestoff));
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Styrke));
            }
            
            /// <summary>
            /// Gets the <see cref="global::Xml.Schema.Linq.ContentModelEntity"/> instance that models the content of this element.
            /// </summary>
            /// <returns>The content model of this element.</returns>
            [global::System.Diagnostics.DebuggerStepThroughAttribute()]
            global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
             // Like the outer LokalVare, this type returns the explicit sequence built in the
             // static constructor rather than the default content model.
             return contentModel;
            }
        }
    }
}
