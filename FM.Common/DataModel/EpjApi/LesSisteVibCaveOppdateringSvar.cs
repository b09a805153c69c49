/*
 * Maps a response element that holds a return code, two error texts and four update timestamps
 * onto typed properties over an underlying XML element. Each property reads or writes one named
 * child in the shared namespace through GetElement and SetElement, so the object keeps no copies
 * of the values and the XML tree is the only store. The static constructor fills two static tables
 * that are exposed through IXMetaData: a name-to-type dictionary and an ordered sequence of the
 * seven child names. Instances come from the explicit XElement conversion, Load or Parse, and go
 * back out through the Save overloads, which write the underlying Untyped element. Warning 1591,
 * missing XML doc comments, is switched off for the span of the file.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.EpjApi {
    
    
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute(null, IsAny=true)]
    [global::System.Xml.Serialization.XmlRootAttribute("LesSisteVibCaveOppdateringSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12", IsNullable=false)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xml.Schema.Linq.CodeGenerator", "4.0.620.0")]
    public partial class LesSisteVibCaveOppdateringSvar : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData, IEpjApiSvar {
        
        /// <summary>
        /// Shared by every instance and filled once in the static constructor; it maps each child
        /// element name to the CLR type its value is read as, for example Returkode to int.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

        /// <summary>
        /// Ordered sequence of the seven child names, built once in the static constructor and
        /// handed out by GetContentModel; its order is the element order this type describes.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        ///Creates a type-safe instance based on the passed in element.
        ///</summary>
        public static explicit operator LesSisteVibCaveOppdateringSvar(global::System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement rather than building a new one, using the same type
            // manager singleton that the TypeManager property returns.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<LesSisteVibCaveOppdateringSvar>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static LesSisteVibCaveOppdateringSvar() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only calls Add on this field; swapping the two lines would make the type initializer
            // fail with an exception and leave the type unusable.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // Compile the content model into an ContentModelEntity
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity
              (
                new global::Xml.Schema.Linq.ContentModelEntity[]
                   {
                       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SisteVibOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SisteCaveOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SisteTakstOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SisteOppdateringMax", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
                   }
              );
        }
        
        /// <summary>
        ///Default constructor.
        ///</summary>
        public LesSisteVibCaveOppdateringSvar() {
        }
        
        /// <summary>
        ///< 0 Det feilet
        ///Retur kodene defineres nærmere i skriv
        ///> 0 Det gikk OK
        ///= 0 Ingen treff eller informasjon
        ///</summary>
        ///<remarks>
        ///Element declaration for Returkode.<br />
        ///schema location: eResept-forskrivningsmodul-api.xsd<br />
        ///line number: 1588<br />
        ///</remarks>
        public System.Nullable<int> Returkode {
            get {
                // Looks the child up by its full name, local name plus namespace, so an element
                // with the same local name in another namespace is not found.
                global::System.Xml.Linq.XElement e = GetElement(global::System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // An absent Returkode yields null, which callers can tell apart from an explicit
                // 0.
                if ((e == null)) {
                    return ((global::System.Nullable<int>)(default(global::System.Nullable<int>)));
                }
                // The text is parsed as xs:int; for example, a Returkode element holding -2 gives
                // -2, a negative code, so by the rule in the summary the call failed.
                return ((global::System.Nullable<int>)(global::Xml.Schema.Linq.XTypedServices.ParseValue<int>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype)));
            }
            set {
                // Stores the value under the same qualified name the getter reads, so a value set
                // here is what the getter parses back.
                SetElement(global::System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        ///Eventuell feilmelding som kunden/brukeren/legen ikke har sjanse til å gå videre m
        ///ed. Overstyrer eventuelle interne feilmeldinger (som har kommet lengre ned i svar
        ///et).
        ///</summary>
        ///<remarks>
        ///Element declaration for Feilmelding.<br />
        ///schema location: eResept-forskrivningsmodul-api.xsd<br />
        ///line number: 1596<br />
        ///</remarks>
        public string Feilmelding {
            get {
                // Unlike the nullable properties, this getter does no null check of its own;
                // whatever GetElement returns goes straight to ParseValue with the xs:string
                // datatype.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Feilmelding and InternFeilmelding are separate children, so setting one leaves
                // the other untouched.
                SetElement(global::System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Feilmelding som egenlig er en intern feilmelding som er nødvendig for å forstå og
        /// avhjelpe et eventuelt problem.
        ///</summary>
        ///<remarks>
        ///Element declaration for InternFeilmelding.<br />
        ///schema location: eResept-forskrivningsmodul-api.xsd<br />
        ///line number: 1599<br />
        ///</remarks>
        public string InternFeilmelding {
            get {
                // Same read path as Feilmelding, differing only in the child name; lookup is by
                // name, so the two messages are never mixed up by their order in the sequence.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Dato og tid for siste oppdatering av veiledninger i eResept.no
        ///</summary>
        ///<remarks>
        ///Element declaration for SisteVibOppdatering.<br />
        ///schema location: eResept-forskrivningsmodul-api.xsd<br />
        ///line number: 1601<br />
        ///</remarks>
        public System.Nullable<System.DateTime> SisteVibOppdatering {
            get {
                // Same null-check pattern as Returkode: a missing child returns null instead of
                // reaching the parser, so callers must handle an unknown update time.
                global::System.Xml.Linq.XElement e = GetElement(global::System.Xml.Linq.XName.Get("SisteVibOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                if ((e == null)) {
                    return ((global::System.Nullable<System.DateTime>)(default(global::System.Nullable<System.DateTime>)));
                }
                // Parsed with the xs:dateTime datatype, so the child text has to be in the XSD
                // dateTime lexical form for the parse to succeed.
                return ((global::System.Nullable<System.DateTime>)(global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype)));
            }
            set {
                // Written with the same xs:dateTime datatype used for reading, which keeps the
                // round trip through the XML text consistent.
                SetElement(global::System.Xml.Linq.XName.Get("SisteVibOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
        
        /// <summary>
        ///Dato og tid for siste oppdatering af cave-oversikten i eResept.no
        ///</summary>
        ///<remarks>
        ///Element declaration for SisteCaveOppdatering.<br />
        ///schema location: eResept-forskrivningsmodul-api.xsd<br />
        ///line number: 1603<br />
        ///</remarks>
        public System.Nullable<System.DateTime> SisteCaveOppdatering {
            get {
                // Identical to SisteVibOppdatering apart from the child name; a change to the date
                // handling there has to be repeated here and in the two timestamp properties
                // below.
                global::System.Xml.Linq.XElement e = GetElement(global::System.Xml.Linq.XName.Get("SisteCaveOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                if ((e == null)) {
                    return ((global::System.Nullable<System.DateTime>)(default(global::System.Nullable<System.DateTime>)));
                }
                return ((global::System.Nullable<System.DateTime>)(global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype)));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("SisteCaveOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
        
        /// <summary>
        ///Dato og tid for siste oppdatering av takster i eResept.no
        ///</summary>
        ///<remarks>
        ///Element declaration for SisteTakstOppdatering.<br />
        ///schema location: eResept-forskrivningsmodul-api.xsd<br />
        ///line number: 1605<br />
        ///</remarks>
        public System.Nullable<System.DateTime> SisteTakstOppdatering {
            get {
                global::System.Xml.Linq.XElement e = GetElement(global::System.Xml.Linq.XName.Get("SisteTakstOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                if ((e == null)) {
                    return ((global::System.Nullable<System.DateTime>)(default(global::System.Nullable<System.DateTime>)));
                }
                return ((global::System.Nullable<System.DateTime>)(global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype)));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("SisteTakstOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }

        /// <summary>
        /// Follows the same read and write pattern as the three timestamps above; nothing in this
        /// class derives it from them, so its value is whatever the XML holds.
        /// </summary>
        public System.Nullable<System.DateTime> SisteOppdateringMax {
            get {
                global::System.Xml.Linq.XElement e = GetElement(global::System.Xml.Linq.XName.Get("SisteOppdateringMax", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                if ((e == null)) {
                    return ((global::System.Nullable<System.DateTime>)(default(global::System.Nullable<System.DateTime>)));
                }
                return ((global::System.Nullable<System.DateTime>)(global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype)));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("SisteOppdateringMax", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.
        Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Returns the one static dictionary itself, so every instance and any caller going
                // through IXMetaData sees the same object, and a change to it affects all
                // instances.
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Matches the XmlRoot name and namespace declared on the class.
                return global::System.Xml.Linq.XName.Get("LesSisteVibCaveOppdateringSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Marks the type as coming from a top-level schema element, consistent with the
                // XmlRoot attribute on the class.
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        ///Saves the current element to an XML file.
        ///</summary>
        public void Save(string xmlFile) {
            // All three Save overloads write Untyped, the underlying XElement, so anything set
            // through the properties is already in the tree being saved.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Saves an XTypedElement to a TextWriter.
        ///</summary>
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Saves an XTypedElement to a XmlWriter.
        ///</summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Returns a LesSisteVibCaveOppdateringSvar instance based on the passed in XML file.
        ///</summary>
        public static LesSisteVibCaveOppdateringSvar Load(string xmlFile) {
            // Load and Parse build the instance through the library's generic entry points with
            // this type as the target, reading from a file path, a TextReader or a string.
            return global::Xml.Schema.Linq.XTypedServices.Load<LesSisteVibCaveOppdateringSvar>(xmlFile);
        }
        
        /// <summary>
        ///Returns a LesSisteVibCaveOppdateringSvar instance based on the passed in TextReader.
        ///</summary>
        public static LesSisteVibCaveOppdateringSvar Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<LesSisteVibCaveOppdateringSvar>(xmlFile);
        }
        
        /// <summary>
        ///Returns a <see cref='LesSisteVibCaveOppdateringSvar'/> instance based on the passed in XML string.
        ///</summary>
        public static LesSisteVibCaveOppdateringSvar Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<LesSisteVibCaveOppdateringSvar>(xml);
        }

        ///<summary>
        ///A Clone() method that returns an <see cref='global::Xml.Schema.Linq.XTypedElement'/> node.
        ///</summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // The copy is made by CloneXTypedElement for this type but returned as the base
            // XTypedElement, so it needs a cast back to use the typed properties.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<LesSisteVibCaveOppdateringSvar>(this);
        }
        
        /// <summary>
        ///Builds a dictionary of XName to Type mappings for the current XTypedElement
        ///</summary>
        private static void BuildElementDictionary() {
            // Dictionary.Add throws on a repeated key, so each of these seven names may appear
            // only once; the types given here, int, string and DateTime, match the datatypes the
            // property getters parse with.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SisteVibOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SisteCaveOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SisteTakstOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::System.DateTime));
            // A new child element needs an entry here, a name in the content model sequence and a
            // property, all using the same qualified name.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SisteOppdateringMax", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::System.DateTime));
        }
        
        /// <summary>
        ///Extend Content Model to handle XSD based Types
        ///</summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the sequence built once in the static constructor, which, like the element
            // dictionary, is shared by all instances.
            return contentModel;
        }
    }
}
#pragma warning restore 1591
