/*
 * Typed wrappers over XML elements in one schema namespace, built on the LINQ to XSD runtime: each
 * class wraps an element and exposes its children as properties that read and write the underlying
 * tree through GetElement and SetElement. Each class's static constructor fills a name-to-type
 * dictionary of its child elements before any instance is used, and the IXMetaData members hand
 * that dictionary, the schema name and a content model to the runtime. Forskrivning is the larger
 * container; it nests a local type for Forholdsregelvedinntak and keeps a lazily built list
 * wrapper for repeated Dosering children. Every class can be saved to a file, TextWriter or
 * XmlWriter, loaded or parsed back, and cloned.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13
{
    /// <summary>
    /// Wraps an element with three children, Begrunnelse, Produsent and DirektesoknadSlv, all in
    /// the same namespace; each property reads its value from, or writes it into, the wrapped XML
    /// rather than storing it in a field.
    /// </summary>
    public class LegemiddelUtenMt : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Turns an existing XElement into this wrapper through the shared type manager, so getters
        /// and setters then work on that element's own children.
        /// </summary>
        public static explicit operator LegemiddelUtenMt(global::System.Xml.Linq.XElement xe) { return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<LegemiddelUtenMt>(xe, LinqToXsdTypeManager.Instance); }
        
        /// <summary>
        /// Shared by all instances, this maps each child element name to the CLR type of its value;
        /// it is filled once in the static constructor and returned through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Runs once before first use of the type; if any step here throws, C# makes the type
        /// unusable for the rest of the process.
        /// </summary>
        static LegemiddelUtenMt()
        {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // calls Add on it and would hit a null reference otherwise.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            
            BuildElementDictionary();
            // A sequence model giving the child order Begrunnelse, then Produsent, then
            // DirektesoknadSlv; the names must match the ones used by the properties and the
            // dictionary, or the runtime sees them as different elements.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(
                new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Produsent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("DirektesoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")));
        }
        
        /// <summary>
        /// Starts with no XML content; properties set later add children to the wrapped element.
        /// </summary>
        public LegemiddelUtenMt()
        {
        }
        
        /// <summary>
        /// Reads the Begrunnelse child's text as an xs:string and writes it back the same way; the
        /// namespace string must stay identical across this property, the dictionary and the
        /// content model.
        /// </summary>
        public string Begrunnelse
        {
            get
            {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string Produsent
        {
            get
            {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Produsent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("Produsent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The getter parses the child as an xs:boolean without checking first whether it exists,
        /// so the value is expected to be present; compare Forskrivning.IngenKombinasjon, which
        /// turns a missing element into null.
        /// </summary>
        public bool DirektesoknadSlv
        {
            get
            {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(base.GetElement(global::System.Xml.Linq.XName.Get("DirektesoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("DirektesoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Hands the runtime the static name-to-type map, so it can tell which CLR type to create
        /// for each child.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The qualified name of the element this class stands for; it has to equal the element
        /// name in the XML for the type to match.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return global::System.Xml.Linq.XName.Get("LegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        /// <summary>
        /// Element marks this as a top-level element type, unlike the nested local type further
        /// down, which reports LocalElement.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Every class here returns the same type manager instance, the one the explicit
        /// conversions and typed lists also use.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Serialize schema object to an xml file.
        /// </summary>
        /// <param name="xmlFile">The xml document to be serialized.</param>
        public void Save(string xmlFile)
        {
            // Writes the wrapped XElement (Untyped), not a separate copy, so all changes made
            // through the properties so far are included.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Serialize schema object to a TextWriter.
        /// </summary>
        /// <param name="tw">The TextWriter to serialize to.</param>
        public void Save(global::System.IO.TextWriter tw)
        {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save schema object to an XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to be serialized to.</param>
        public void Save(global::System.Xml.XmlWriter xmlWriter)
        {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Create an instance from an xml file.
        /// </summary>
        /// <param name="xmlFile">The xml file.</param>
        /// <returns>New LegemiddelUtenMt instance or null if default(LegemiddelUtenMt).</returns>
        public static LegemiddelUtenMt Load(string xmlFile)
        {
            // Builds a new instance from a file path through the runtime; the string overload
            // reads a path, the TextReader overload reads from an open reader.
            return global::Xml.Schema.Linq.XTypedServices.Load<LegemiddelUtenMt>(xmlFile);
        }
        
        /// <summary>
        /// Create an instance from an TextReader.
        /// </summary>
        /// <param name="xmlFile">The TextReader.</param>
        /// <returns>New LegemiddelUtenMt instance or null if default(LegemiddelUtenMt).</returns>
        public static LegemiddelUtenMt Load(global::System.IO.TextReader xmlFile)
        {
            return global::Xml.Schema.Linq.XTypedServices.Load<LegemiddelUtenMt>(xmlFile);
        }
        
        /// <summary>
        /// Create an instance of the schema type from an xml string.
        /// </summary>
        /// <param name="xml">The string containing the xml.</param>
        /// <returns>An instance of LegemiddelUtenMt.</returns>
        public static LegemiddelUtenMt Parse(string xml)
        {
            // Unlike Load, takes the XML text itself rather than a path.
            return global::Xml.Schema.Linq.XTypedServices.Parse<LegemiddelUtenMt>(xml);
        }
        
        /// <summary>
        /// Returns a copy typed as LegemiddelUtenMt through the runtime, so edits to the clone do
        /// not reach this instance.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone()
        {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<LegemiddelUtenMt>(this);
        }
        
        /// <summary>
        /// Registers one entry per child; keys are unique, because Dictionary.Add throws on a
        /// duplicate name, which would break the static constructor.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Produsent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            // DirektesoknadSlv maps to bool, which matches the xs:boolean parsing in its property.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DirektesoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
        }
        
        /// <summary>
        /// Set in the static constructor and only read after that, through GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Returns the sequence model built in the static constructor, the same object for every
        /// instance.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Wraps the main element of this namespace, with text and flag children, typed sub-elements, a
    /// repeatable Dosering list and a nested Forholdsregelvedinntak type; its dictionary lists all
    /// twelve child names.
    /// </summary>
    public class Forskrivning : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        public static explicit operator Forskrivning(global::System.Xml.Linq.XElement xe) { return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Forskrivning>(xe, LinqToXsdTypeManager.Instance); }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Unlike LegemiddelUtenMt, it builds no content model here; GetContentModel returns the
        /// library default instead.
        /// </summary>
        static Forskrivning()
        {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            
            BuildElementDictionary();
        }
        
        public Forskrivning()
        {
        }
        
        /// <summary>
        /// Both string children are read and written as xs:string through the same GetElement and
        /// SetElement pair.
        /// </summary>
        public string Bruksomrade
        {
            get
            {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string DosVeiledEnkel
        {
            get
            {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("DosVeiledEnkel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("DosVeiledEnkel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Optional flag: null means the child element is missing, and anything else is the parsed
        /// xs:boolean, so callers can tell "absent" apart from false.
        /// </summary>
        public System.Nullable<bool> IngenKombinasjon
        {
            get
            {
                global::System.Xml.Linq.XElement c = base.GetElement(global::System.Xml.Linq.XName.Get("IngenKombinasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                // The check comes before parsing, so a missing element gives null rather than
                // reaching ParseValue.
                if ((c == null))
                {
                    return default(System.Nullable<bool>);
                }
                else
                {
                    return new System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(c, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
                }
            }
            set
            {
                // Passes the nullable value as it is, so null and a true or false value all go
                // through SetElement with the boolean datatype.
                base.SetElement(global::System.Xml.Linq.XName.Get("IngenKombinasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Complex children are read by casting the found XElement to the wrapper type and written
        /// by passing the typed object, with no datatype argument, since no simple value needs
        /// converting.
        /// </summary>
        public CS Bruk
        {
            get
            {
                return ((CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Bruk", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("Bruk", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        public CV Kortdose
        {
            get
            {
                return ((CV)(base.GetElement(global::System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Same pattern as Bruk and Kortdose, but with a class-typed child; the dictionary entry
        /// for AdministreringForskrivning has to name this same type.
        /// </summary>
        public AdministreringForskrivning AdministreringForskrivning
        {
            get
            {
                return ((AdministreringForskrivning)(base.GetElement(global::System.Xml.Linq.XName.Get("AdministreringForskrivning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("AdministreringForskrivning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Cache for the Dosering list wrapper; it is null until first read or assignment, and null
        /// again after null is assigned.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<Dosering> DoseringField;
        
        /// <summary>
        /// Exposes every Dosering child as one IList, so there can be several, unlike the
        /// single-valued properties.
        /// </summary>
        public global::System.Collections.Generic.IList<Dosering> Dosering
        {
            get
            {
                // Built lazily on first read and bound to this element and the Dosering name, so
                // later reads get the same list object.
                if ((this.DoseringField == null))
                {
                    this.DoseringField = new global::Xml.Schema.Linq.XTypedList<Dosering>(this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Dosering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                return this.DoseringField;
            }
            set
            {
                // Assigning null only clears the cached wrapper; no XML is removed here, and the
                // next get builds a fresh list over the same parent and name.
                if ((value == null))
                {
                    this.DoseringField = null;
                    return;
                }
                if ((this.DoseringField == null))
                {
                    // With no cached wrapper yet, Initialize creates the list from the given items
                    // and caches it.
                    this.DoseringField = global::Xml.Schema.Linq.XTypedList<Dosering>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Dosering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    return;
                }
                // With a wrapper already cached, SetList replaces its contents with the given
                // items, so references held by earlier readers stay the same object.
                global::Xml.Schema.Linq.XTypedServices.SetList<Dosering>(this.DoseringField, value);
            }
        }
        
        /// <summary>
        /// The next four properties follow the same cast-and-set pattern, each tied to its own
        /// child name and wrapper type as listed in BuildElementDictionary.
        /// </summary>
        public LegemiddelMerkevare LegemiddelMerkevare
        {
            get
            {
                return ((LegemiddelMerkevare)(base.GetElement(global::System.Xml.Linq.XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        public Legemiddelpakning Legemiddelpakning
        {
            get
            {
                return ((Legemiddelpakning)(base.GetElement(global::System.Xml.Linq.XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        public LegemiddelVirkestoff LegemiddelVirkestoff
        {
            get
            {
                return ((LegemiddelVirkestoff)(base.GetElement(global::System.Xml.Linq.XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        public Legemiddelblanding Legemiddelblanding
        {
            get
            {
                return ((Legemiddelblanding)(base.GetElement(global::System.Xml.Linq.XName.Get("Legemiddelblanding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("Legemiddelblanding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Uses the nested local type below, so the child can carry either free text or a CV value.
        /// </summary>
        public ForholdsregelvedinntakLocalType Forholdsregelvedinntak
        {
            get
            {
                return ((ForholdsregelvedinntakLocalType)(base.GetElement(global::System.Xml.Linq.XName.Get("Forholdsregelvedinntak", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("Forholdsregelvedinntak", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Wraps the Forholdsregelvedinntak child, which holds one of two forms, Tekst or Kodet;
        /// the constructors taking one argument each fill one of them.
        /// </summary>
        public class ForholdsregelvedinntakLocalType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
        {
            public static explicit operator ForholdsregelvedinntakLocalType(global::System.Xml.Linq.XElement xe) { return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<ForholdsregelvedinntakLocalType>(xe, LinqToXsdTypeManager.Instance); }
            
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
            
            static ForholdsregelvedinntakLocalType()
            {
                localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
                
                BuildElementDictionary();
                // A choice model with two names, Tekst and Kodet, so the element is described as
                // holding one alternative, not a sequence of both.
                contentModel = new global::Xml.Schema.Linq.ChoiceContentModelEntity(
                    new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Tekst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Kodet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")));
            }
            
            public ForholdsregelvedinntakLocalType()
            {
            }
            
            /// <summary>
            /// Sets only Tekst, so the new instance starts in the text alternative.
            /// </summary>
            public ForholdsregelvedinntakLocalType(string Tekst)
            {
                this.Tekst = Tekst;
            }
            
            /// <summary>
            /// Sets only Kodet, so the new instance starts in the coded alternative with the given
            /// CV.
            /// </summary>
            public ForholdsregelvedinntakLocalType(CV Kodet)
            {
                this.Kodet = Kodet;
            }
            
            public string Tekst
            {
                get
                {
                    return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Tekst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set
                {
                    base.SetElement(global::System.Xml.Linq.XName.Get("Tekst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            
            /// <summary>
            /// Read by casting the Kodet child to CV and written by passing the CV object to
            /// SetElement.
            /// </summary>
            public CV Kodet
            {
                get
                {
                    return ((CV)(base.GetElement(global::System.Xml.Linq.XName.Get("Kodet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                }
                set
                {
                    base.SetElement(global::System.Xml.Linq.XName.Get("Kodet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                }
            }
            
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
            {
                get
                {
                    return localElementDictionary;
                }
            }
            
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
            {
                get
                {
                    return global::System.Xml.Linq.XName.Get("Forholdsregelvedinntak", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }
            
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
            {
                get
                {
                    // LocalElement, not Element, because this type is declared inside Forskrivning
                    // and describes a child element there.
                    return global::Xml.Schema.Linq.SchemaOrigin.LocalElement;
                }
            }
            
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
            {
                get
                {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            
            /// <summary>
            /// Copies just this nested element through the runtime and keeps its type.
            /// </summary>
            public override global::Xml.Schema.Linq.XTypedElement Clone()
            {
                return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ForholdsregelvedinntakLocalType>(this);
            }
            
            /// <summary>
            /// Two entries, one per alternative of the choice: Tekst as string and Kodet as CV.
            /// </summary>
            private static void BuildElementDictionary()
            {
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Tekst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Kodet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            }
            
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
            
            global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
            {
                return contentModel;
            }
        }
        
        /// <summary>
        /// Gives the runtime Forskrivning's own map, not the one in the nested type, since each
        /// class keeps a separate static dictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return global::System.Xml.Linq.XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                // Element, the same origin as LegemiddelUtenMt.
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Serialize schema object to an xml file.
        /// </summary>
        /// <param name="xmlFile">The xml document to be serialized.</param>
        public void Save(string xmlFile)
        {
            // Like the other Save overloads, this writes the underlying Untyped element, including
            // any Dosering items added through the list.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Serialize schema object to a TextWriter.
        /// </summary>
        /// <param name="tw">The TextWriter to serialize to.</param>
        public void Save(global::System.IO.TextWriter tw)
        {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save schema object to an XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to be serialized to.</param>
        public void Save(global::System.Xml.XmlWriter xmlWriter)
        {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Create an instance from an xml file.
        /// </summary>
        /// <param name="xmlFile">The xml file.</param>
        /// <returns>New Forskrivning instance or null if default(Forskrivning).</returns>
        public static Forskrivning Load(string xmlFile)
        {
            // Loads from a file path and returns the typed root; the TextReader overload below
            // reads from an open reader instead.
            return global::Xml.Schema.Linq.XTypedServices.Load<Forskrivning>(xmlFile);
        }
        
        /// <summary>
        /// Create an instance from an TextReader.
        /// </summary>
        /// <param name="xmlFile">The TextReader.</param>
        /// <returns>New Forskrivning instance or null if default(Forskrivning).</returns>
        public static Forskrivning Load(global::System.IO.TextReader xmlFile)
        {
            return global::Xml.Schema.Linq.XTypedServices.Load<Forskrivning>(xmlFile);
        }
        
        /// <summary>
        /// Create an instance of the schema type from an xml string.
        /// </summary>
        /// <param name="xml">The string containing the xml.</param>
        /// <returns>An instance of Forskrivning.</returns>
        public static Forskrivning Parse(string xml)
        {
            // Parses XML text held in a string, not a path, into a Forskrivning.
            return global::Xml.Schema.Linq.XTypedServices.Parse<Forskrivning>(xml);
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone()
        {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Forskrivning>(this);
        }
        
        /// <summary>
        /// Every property's child name appears here exactly once with the CLR type that property
        /// uses, so adding a child means adding both a property and an entry in the same namespace.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DosVeiledEnkel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            // Registered as bool although the property is bool?; the entry gives the value type,
            // and the property getter handles absence itself.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("IngenKombinasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Bruk", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("AdministreringForskrivning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(AdministreringForskrivning));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Dosering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Dosering));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LegemiddelMerkevare));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Legemiddelpakning));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LegemiddelVirkestoff));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Legemiddelblanding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Legemiddelblanding));
            // Points to the nested ForholdsregelvedinntakLocalType, so the runtime creates that
            // wrapper for this child.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Forholdsregelvedinntak", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(ForholdsregelvedinntakLocalType));
        }
        
        /// <summary>
        /// No content model is kept for this class; the library default is returned on every call.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
