#pragma warning disable 1591

namespace FM.Common.DataModel.EpjApi {
    
    
    /// <summary>
    ///Innlogging o.l.
    ///</summary>
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute(null, IsAny=true)]
    [global::System.Xml.Serialization.XmlRootAttribute("LoginInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12", IsNullable=false)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xml.Schema.Linq.CodeGenerator", "4.0.620.0")]
    public partial class LoginInfo : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Backing list for SystemInfo, created lazily on first get or set. It stays null until
        /// then, and setting the property to null resets it to null.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.EpjApi.SystemInfo> SystemInfoField;

        /// <summary>
        /// Shared by every LoginInfo instance. It maps each child element name to the CLR type used
        /// to read it, and the static constructor fills it once.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

        /// <summary>
        /// Ordered sequence of the child elements of LoginInfo, built once in the static
        /// constructor and returned through IXMetaData.GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        ///Creates a type-safe instance based on the passed in element.
        ///</summary>
        public static explicit operator LoginInfo(global::System.Xml.Linq.XElement xe) {
            // The LinqToXsdTypeManager instance is passed so that child elements get wrapped in
            // their generated types rather than left untyped.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<LoginInfo>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Builds the dictionary before the content model, so both statics are ready before any
        /// instance or IXMetaData call can use them. Each name is added only once, because
        /// Dictionary.Add would throw on a duplicate key.
        /// </summary>
        static LoginInfo() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // Compile the content model into an ContentModelEntity
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity
              (
                new global::Xml.Schema.Linq.ContentModelEntity[]
                   {
                       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("BrukerNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Passord", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("AdditionalId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SystemInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Driftsleverandor", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
                   }
              );
        }
        
        /// <summary>
        ///Default constructor.
        ///</summary>
        public LoginInfo() {
        }
        
        /// <summary>
        ///Innlogging- brukernavn
        ///</summary>
        ///<remarks>
        ///Element declaration for BrukerNavn.<br />
        ///schema location: eResept-forskrivningsmodul-api.xsd<br />
        ///line number: 5672<br />
        ///</remarks>
        public string BrukerNavn {
            // When BrukerNavn is absent, the getter hands the element lookup straight to
            // ParseValue as an xs:string.
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("BrukerNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // The value is written as an xs:string child named BrukerNavn. Where a new element
                // lands among its siblings follows the content model order.
                SetElement(global::System.Xml.Linq.XName.Get("BrukerNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Passord
        ///</summary>
        ///<remarks>
        ///Element declaration for Passord.<br />
        ///schema location: eResept-forskrivningsmodul-api.xsd<br />
        ///line number: 5674<br />
        ///</remarks>
        public string Passord {
            // Reads Passord as a plain xs:string. The value is stored as element text in the XML
            // tree, so Save and Clone write it out along with the rest.
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Passord", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Stores Passord as an xs:string element in the same namespace as every other
                // child of LoginInfo.
                SetElement(global::System.Xml.Linq.XName.Get("Passord", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///For EPJ-leverandører som har én felles leverandørpålogging mot sine integratorer, h
        ///vor integratoren kun kan ha tilgang til ett orgnr (HER-ID) pr innlogging, 
        ///må EPJ-leverandøren/integratoren kode inn orgnr i elementet HER-ID her (som 
        ///elementet egentlig er tiltenkt).
        ///Epjsystemer som bruker individuelle brukere for dagsbrukere, bør derimot sette 
        ///BrukerNavn på denne måten:
        ///SMD-G-1234567@81739
        ///Dette medfører at Brukerordningen datafilter forenkles.
        ///LreId bør fylles ut med orgnr til avsender institusjon, f.eks. sykehjemmets orgnr.
        ///
        ///NB- maks 15 tegn i bruker-strengen
        ///NB: i skrivende stund skjer det autentisering av systembruker (leverandørkoden) 
        ///via BUL.
        ///</summary>
        ///<remarks>
        ///Element declaration for HerId.<br />
        ///schema location: eResept-forskrivningsmodul-api.xsd<br />
        ///line number: 5678<br />
        ///</remarks>
        public string HerId {
            // HerId is typed as string, not as a number, so any leading zeros or other characters
            // in the identifier are kept as they are.
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // No length or format check is made here, whatever the schema documentation above
                // says about the user string.
                SetElement(global::System.Xml.Linq.XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Er ikke i bruk i epjApi. Må være til stede hvis XSD-en helst skal vøre til stede o
        ///g gyldig i Eresept (for andre tjenester enn epjApi).
        ///</summary>
        ///<remarks>
        ///Element declaration for AdditionalId.<br />
        ///schema location: eResept-forskrivningsmodul-api.xsd<br />
        ///line number: 5691<br />
        ///</remarks>
        public FM.Common.DataModel.Felleskomponent.V1.Ident AdditionalId {
            // The getter casts the raw element to the generated Ident type through its explicit
            // conversion operator.
            get {
                return ((FM.Common.DataModel.Felleskomponent.V1.Ident)(GetElement(global::System.Xml.Linq.XName.Get("AdditionalId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")) ));
            }
            set {
                // AdditionalId is stored as a complex child element, so no simple datatype is
                // passed to SetElement.
                SetElement(global::System.Xml.Linq.XName.Get("AdditionalId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        ///Elektronisk pasientjournalystem ansvarlig for innlogging.
        ///Begge disse feltene er årsaken til at du må logge inn mot epjAPI med orgnr til s
        ///ørhelse/omsorg-aktør og at denne aktøren må ha avtale.
        ///</summary>
        ///<remarks>
        ///Element declaration for SystemInfo.<br />
        ///schema location: eResept-forskrivningsmodul-api.xsd<br />
        ///line number: 5703<br />
        ///</remarks>
        public global::System.Collections.Generic.IList<global::FM.Common.DataModel.EpjApi.SystemInfo> SystemInfo {
            // An empty list is returned rather than null even when no SystemInfo elements exist,
            // so callers can enumerate without a null check.
            get {
                if ((SystemInfoField == null)) {
                    // The list wraps the SystemInfo child elements of this element, so Add and
                    // Remove on it change the XML itself.
                    SystemInfoField = new global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.EpjApi.SystemInfo>(this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("SystemInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return SystemInfoField;
            }
            set {
                // Assigning null only drops the cached wrapper. Any SystemInfo elements already in
                // the XML are left untouched by this branch.
                if ((value == null)) {
                    SystemInfoField = null;
                    return;
                }
                if ((SystemInfoField == null)) {
                    // With no wrapper yet, Initialize builds one over this element and loads it
                    // from the given items.
                    SystemInfoField = global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.EpjApi.SystemInfo>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("SystemInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    return;
                }
                // With a wrapper already in place, SetList replaces its contents with the given
                // items and keeps the same list instance.
                global::Xml.Schema.Linq.XTypedServices.SetList<global::FM.Common.DataModel.EpjApi.SystemInfo>(SystemInfoField, value);
            }
        }

        /// <summary>
        /// Driftsleverandor has no schema documentation. Like AdditionalId, it is read by casting
        /// the element to its generated type.
        /// </summary>
        public Driftsleverandor Driftsleverandor {
            get {
                return ((Driftsleverandor)(GetElement(global::System.Xml.Linq.XName.Get("Driftsleverandor", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")) ));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("Driftsleverandor", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        /// <summary>
        /// Explicit interface implementation, so the element-to-type map is reached only through
        /// IXMetaData and not through the public API.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.
        Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Must stay equal to the XmlRoot name and namespace above, or typed lookups of LoginInfo
        /// will not match the root element.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        /// <summary>
        /// Marks LoginInfo as coming from a global schema declaration.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// The same singleton type manager that is used in the conversion operator and the
        /// SystemInfo list.
        /// </summary>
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
            // Writes the underlying untyped XElement, so whatever the tree holds is what gets
            // saved, including any Passord value.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Saves an XTypedElement to a TextWriter.
        ///</summary>
        public void Save(global::System.IO.TextWriter tw) {
            // Same as the file overload, but the caller owns the TextWriter and keeps it open.
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Saves an XTypedElement to a XmlWriter.
        ///</summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            // The caller's XmlWriter settings, such as indentation and encoding, apply to the
            // output.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Returns a LoginInfo instance based on the passed in XML file.
        ///</summary>
        public static LoginInfo Load(string xmlFile) {
            // Loads the file and wraps its root element as a LoginInfo.
            return global::Xml.Schema.Linq.XTypedServices.Load<LoginInfo>(xmlFile);
        }
        
        /// <summary>
        ///Returns a LoginInfo instance based on the passed in TextReader.
        ///</summary>
        public static LoginInfo Load(global::System.IO.TextReader xmlFile) {
            // The caller owns the TextReader. The parameter name is xmlFile, but any reader can be
            // passed in.
            return global::Xml.Schema.Linq.XTypedServices.Load<LoginInfo>(xmlFile);
        }
        
        /// <summary>
        ///Returns a <see cref='LoginInfo'/> instance based on the passed in XML string.
        ///</summary>
        public static LoginInfo Parse(string xml) {
            // Parses an XML string, so malformed XML makes this throw rather than return null.
            return global::Xml.Schema.Linq.XTypedServices.Parse<LoginInfo>(xml);
        }

        ///<summary>
        ///A Clone() method that returns an <see cref='global::Xml.Schema.Linq.XTypedElement'/> node.
        ///</summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // Deep copy of the XML, so changes to the clone do not affect this instance.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<LoginInfo>(this);
        }
        
        /// <summary>
        ///Builds a dictionary of XName to Type mappings for the current XTypedElement
        ///</summary>
        private static void BuildElementDictionary() {
            // Every child declared in the content model must have an entry here with the same
            // XName, or typed reads of that child will not resolve.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("BrukerNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Passord", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            // AdditionalId and the two following entries map to generated complex types. Only the
            // first three children are simple strings.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("AdditionalId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(FM.Common.DataModel.Felleskomponent.V1.Ident));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SystemInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::FM.Common.DataModel.EpjApi.SystemInfo));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Driftsleverandor", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::FM.Common.DataModel.EpjApi.Driftsleverandor));
        }
        
        /// <summary>
        ///Extend Content Model to handle XSD based Types
        ///</summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the shared static model, so all instances report the same child order.
            return contentModel;
        }
    }
}
#pragma warning restore 1591
