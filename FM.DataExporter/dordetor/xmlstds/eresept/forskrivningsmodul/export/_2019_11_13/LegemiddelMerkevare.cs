/*
 * Typed wrapper for the LegemiddelMerkevare element of the 2019-11-13 prescription-module export
 * schema, giving get and set access to its seven child elements over an underlying XElement. A
 * static constructor builds two pieces of shared schema metadata, a name-to-type dictionary and a
 * sequence content model, which the Xml.Schema.Linq library reads through the IXMetaData members.
 * Each property reads or writes a child element by its namespaced XName, while Virkestoff is
 * exposed as a live list. FromLegemiddelMerkevare builds a new instance from the internal data
 * model so it can be saved or serialized with the Save overloads.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    
    
    /// <summary>
    ///http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13schema diagram</summary>
    public class LegemiddelMerkevare : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list view over the Virkestoff children; created lazily by the Virkestoff getter
        /// and reset to null by its setter when given null.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<Virkestoff> VirkestoffField;
        
        /// <summary>
        /// Shared by all instances and filled once in the static constructor; maps each child
        /// element name to the CLR type its content is read as.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence describing the schema order of the seven children, returned to the library
        /// through GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        ///Defines the explicit type cast conversion for the message type</summary>
        /// <param name="xe">XML element to be converted to the message type</param>
        public static explicit operator LegemiddelMerkevare(global::System.Xml.Linq.XElement xe) {
            // Binds the given XElement to this typed class using the project's type manager, so an
            // untyped element from a loaded document can be used through the properties below.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<LegemiddelMerkevare>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once per type before first use; the dictionary must be created before
        /// BuildElementDictionary adds to it, or the Add calls would hit a null reference.
        /// </summary>
        static LegemiddelMerkevare() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // The entries follow the schema sequence order Atc, NavnFormStyrke, Reseptgruppe,
            // LegemiddelformKort, LegemiddelId, LegemiddelNavn, Virkestoff; the names must match
            // those in BuildElementDictionary and in the property accessors.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LegemiddelId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LegemiddelNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the LegemiddelMerkevare class.
        ///</summary>
        public LegemiddelMerkevare() {
        }
        
        /// <summary>
        /// Complex child typed as CV; the getter casts whatever typed element the library returns
        /// for the Atc name.
        /// </summary>
        public CV Atc {
            get {
                return ((CV)(GetElement(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                // Replaces or creates the Atc child element with the given CV value.
                SetElement(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        public string NavnFormStyrke {
            get {
                // Reads the NavnFormStyrke child's text and converts it with the built-in
                // xs:string datatype.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes the value as the NavnFormStyrke child's text, validated against
                // xs:string.
                SetElement(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Complex child typed as CS rather than CV, matching the CS entry in
        /// BuildElementDictionary.
        /// </summary>
        public CS Reseptgruppe {
            get {
                return ((CS)(GetElement(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        public CV LegemiddelformKort {
            get {
                return ((CV)(GetElement(global::System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Plain string child; FromLegemiddelMerkevare fills it from the source object's Id.
        /// </summary>
        public string LegemiddelId {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("LegemiddelId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("LegemiddelId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Plain string child; FromLegemiddelMerkevare fills it from the source object's Varenavn.
        /// </summary>
        public string LegemiddelNavn {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("LegemiddelNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("LegemiddelNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Repeating child; callers get a list whose adds and removes act on the Virkestoff child
        /// elements of this element.
        /// </summary>
        public global::System.Collections.Generic.IList<Virkestoff> Virkestoff {
            get {
                if ((this.VirkestoffField == null)) {
                    // The list is tied to this element and the Virkestoff name, so it reflects the
                    // child elements already present, including ones parsed from input.
                    this.VirkestoffField = new global::Xml.Schema.Linq.XTypedList<Virkestoff>(this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                return this.VirkestoffField;
            }
            set {
                // If the propert value is set to null, we just set the list field to null.
                // We do not clear the list 'this.VirkestoffField' or remove the XML elements that it
                // represents in the underlying XDocument.
                if ((value == null)) {
                    // Only the cached field is dropped; the next get builds a fresh list that
                    // again sees any Virkestoff elements still in the XML.
                    this.VirkestoffField = null;
                }
                else {
                    // If the list field is null, a new XTypedList is constructed.
                    if ((this.VirkestoffField == null)) {
                        // Creates the list and fills it from the given collection in one step.
                        this.VirkestoffField = global::Xml.Schema.Linq.XTypedList<Virkestoff>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    else {
                        // An existing list has its contents replaced by the items of the given
                        // collection.
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.VirkestoffField, value);
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Hands the library the shared static dictionary, so all instances use the same
                // name-to-type map.
                return LegemiddelMerkevare.localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Qualified name of this element in the 2019-11-13 export namespace.
                return global::System.Xml.Linq.XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Marks this type as generated from a schema element, not a named complex type.
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // Same type manager the explicit conversion uses, so nested children resolve to
                // the typed classes of this namespace.
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves the LegemiddelMerkevare to a file.
        ///</summary>
        /// <param name="xmlFile">The file where xml is to be saved</param>
        public void Save(string xmlFile) {
            // Writes the underlying untyped XElement, so the file holds whatever XML the
            // properties have built.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Saves the LegemiddelMerkevare to a file.
        ///</summary>
        /// <param name="tw">TextWriter that holds the content to be written to a file</param>
        public void Save(global::System.IO.TextWriter tw) {
            // Same as the file overload but writes to a caller-supplied TextWriter, which the
            // caller keeps ownership of.
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Saves the LegemiddelMerkevare to an xmlwriter
        ///</summary>
        /// <param name="xmlWriter">XmlWriter that holds the content of the LegemiddelMerkevare</param>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            // Writes through a caller-supplied XmlWriter, so its settings control the output
            // format.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads an instance of the message type from a file
        ///</summary>
        /// <param name="xmlFile">The file that has the content to be used to load the message instance</param>
        public static LegemiddelMerkevare Load(string xmlFile) {
            // Reads the file and returns its root as a typed LegemiddelMerkevare.
            return global::Xml.Schema.Linq.XTypedServices.Load<LegemiddelMerkevare>(xmlFile);
        }
        
        /// <summary>
        /// Loads an instance of the message type from a textreader
        ///</summary>
        /// <param name="xmlFile">A textreader that has the content to be used to load the message instance</param>
        public static LegemiddelMerkevare Load(global::System.IO.TextReader xmlFile) {
            // Same as the file overload but reads from a TextReader.
            return global::Xml.Schema.Linq.XTypedServices.Load<LegemiddelMerkevare>(xmlFile);
        }
        
        /// <summary>
        /// Parses an instance of the message type from a string
        ///</summary>
        /// <param name="xml">String that has the content to be used to load the message instance</param>
        public static LegemiddelMerkevare Parse(string xml) {
            // Parses an XML string whose root is expected to be this element.
            return global::Xml.Schema.Linq.XTypedServices.Parse<LegemiddelMerkevare>(xml);
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // Returns a typed copy, so changes to the clone do not reach this instance's XML.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<LegemiddelMerkevare>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor; Dictionary.Add throws on a repeated key, so
        /// each child name may appear once here.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LegemiddelId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LegemiddelNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            // Virkestoff maps to its own typed class, which the list property uses for each item.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Virkestoff));
        }
        
        /// <summary>
        /// Supplies the sequence built in the static constructor.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Converts a model object of the 2013-10-08 data model into this export type; a null input
        /// returns null so optional parents can pass it straight through.
        /// </summary>
        public static LegemiddelMerkevare FromLegemiddelMerkevare(FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare legemiddelMerkevare)
        {
            if (legemiddelMerkevare == null)
            {
                return null;
            }
            // Six properties are filled through the object initializer: the three coded ones
            // through CV.FromCodedValue and CS.FromCodedString, the other three as strings taken
            // from NavnFormStyrke, Id and Varenavn on the source.
            return new LegemiddelMerkevare
            {
                Atc                  = CV.FromCodedValue(legemiddelMerkevare.Atc),
                NavnFormStyrke       = legemiddelMerkevare.NavnFormStyrke, 
                Reseptgruppe         = CS.FromCodedString(legemiddelMerkevare.Reseptgruppe),
                LegemiddelformKort   = CV.FromCodedValue(legemiddelMerkevare.LegemiddelformKort),
                LegemiddelId         = legemiddelMerkevare.Id,
                LegemiddelNavn       = legemiddelMerkevare.Varenavn
            };
        }
    }
}
