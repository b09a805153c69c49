/*
 * Maps a catalogue XML document onto typed C# objects through the LINQ to XSD runtime
 * (Xml.Schema.Linq). FEST stands for the root element and exposes a DateTime plus thirteen typed
 * catalogue children. KatLegemiddelMerkevare and KatHandelsvare each wrap one repeatable list of
 * entry elements. Every class stores its data in the XElement that XTypedElement wraps, so getters
 * and setters work on that tree through GetElement, SetElement and XTypedList. Each static
 * constructor fills a per-class name-to-type dictionary and a sequence content model, which the
 * runtime reads back through the explicit IXMetaData members. Load, Parse and the explicit
 * XElement cast share one type manager instance, and Save writes the wrapped tree back out.
 */
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01 {
    
#pragma warning disable 1591  // disable warning CS1591: missing XML comment
    /// <summary>
    /// Typed wrapper for the FEST element, whose fourteen children are expected in a fixed order:
    /// HentetDato, a DateTime, first, then thirteen catalogue elements, as listed in the static
    /// constructor.
    /// </summary>
    public class FEST : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
#pragma warning restore 1591  // reenable warning CS1591: missing XML comment
        
        /// <summary>
        /// Shared by every FEST instance and filled once by the static constructor; maps each child
        /// element name to the CLR type the runtime should build for it, and is handed out
        /// unchanged through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

#pragma warning disable 1591  // disable warning CS1591: missing XML comment
        /// <summary>
        /// Converts an XElement into a FEST through XTypedServices.ToXTypedElement, passing the
        /// type manager from the M1 namespace; this is the same instance that TypeManager returns
        /// below, so the cast and the runtime resolve child types the same way.
        /// </summary>
        public static explicit operator FEST(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<FEST>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
#pragma warning restore 1591  // reenable warning CS1591: missing XML comment
        
        /// <summary>
        /// Runs once, before the first use of FEST. The order matters: the dictionary must be
        /// created before BuildElementDictionary adds to it, or the first Add would throw a
        /// NullReferenceException on the null field.
        /// </summary>
        static FEST() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // Records the required child order as a sequence of fourteen named entries, from
            // HentetDato through KatInteraksjon; GetContentModel returns this object, so
            // reordering these entries changes the order the runtime is given for FEST's children.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("HentetDato", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatLegemiddelMerkevare", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatLegemiddelpakning", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatVirkestoff", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatLegemiddelVirkestoff", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatHandelsvare", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatDiagnose", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatRefusjon", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatVilkar", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatVarselSlv", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatKodeverk", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatByttegruppe", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatLegemiddeldose", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatInteraksjon", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        /// <summary>
        ///Initializes a new instance of the FEST class.
        /// </summary>
        public FEST() {
        }

#pragma warning disable 1591  // disable warning CS1591: missing XML comment
        /// <summary>
        /// Stored as the text of the HentetDato child element, not in a field of this class, so the
        /// value lives in the XML tree.
        /// </summary>
        public global::System.DateTime HentetDato {
            get {
                // Reads the HentetDato child through the base GetElement and converts its text
                // with the built-in XSD dateTime datatype, so the element text must be in that
                // datatype's lexical form for the parse to succeed.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(base.GetElement(global::System.Xml.Linq.XName.Get("HentetDato", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set {
                // Writes the value through the same built-in dateTime datatype the getter parses
                // with, so a value set here can be read back by the getter.
                base.SetElement(global::System.Xml.Linq.XName.Get("HentetDato", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
#pragma warning restore 1591  // reenable warning CS1591: missing XML comment

#pragma warning disable 1591  // disable warning CS1591: missing XML comment
        /// <summary>
        /// First of thirteen catalogue properties that follow one pattern: the getter looks up the
        /// child by its qualified name and casts the result to the matching typed class, and the
        /// setter passes the typed object to SetElement under that same name.
        /// </summary>
        public FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelMerkevare KatLegemiddelMerkevare {
            get {
                // The cast is a reference cast on what GetElement returns, so it relies on the
                // runtime having built a KatLegemiddelMerkevare for this name, which the entry in
                // localElementDictionary maps it to.
                return ((FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelMerkevare)(base.GetElement(global::System.Xml.Linq.XName.Get("KatLegemiddelMerkevare", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                // Stores the object under the KatLegemiddelMerkevare name; the name here has to
                // match the one used in the getter, the dictionary and the content model, or the
                // child would be written under one name and looked up under another.
                base.SetElement(global::System.Xml.Linq.XName.Get("KatLegemiddelMerkevare", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
#pragma warning restore 1591  // reenable warning CS1591: missing XML comment

#pragma warning disable 1591  // disable warning CS1591: missing XML comment
        /// <summary>
        /// Same getter and setter pattern for the third child in the content model,
        /// KatLegemiddelpakning.
        /// </summary>
        public FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelpakning KatLegemiddelpakning {
            get {
                // The name passed to GetElement must match the entry in BuildElementDictionary so
                // that the runtime builds a KatLegemiddelpakning for this child.
                return ((FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelpakning)(base.GetElement(global::System.Xml.Linq.XName.Get("KatLegemiddelpakning", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("KatLegemiddelpakning", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
#pragma warning restore 1591  // reenable warning CS1591: missing XML comment

#pragma warning disable 1591  // disable warning CS1591: missing XML comment
        /// <summary>
        /// Same pattern for the KatVirkestoff child, fourth in the sequence.
        /// </summary>
        public FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVirkestoff KatVirkestoff {
            get {
                return ((FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVirkestoff)(base.GetElement(global::System.Xml.Linq.XName.Get("KatVirkestoff", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("KatVirkestoff", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
#pragma warning restore 1591  // reenable warning CS1591: missing XML comment

#pragma warning disable 1591  // disable warning CS1591: missing XML comment
        /// <summary>
        /// Same pattern for KatLegemiddelVirkestoff. The name differs from KatVirkestoff above only
        /// in its prefix, so the full qualified name has to be used for lookups.
        /// </summary>
        public FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelVirkestoff KatLegemiddelVirkestoff {
            get {
                return ((FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelVirkestoff)(base.GetElement(global::System.Xml.Linq.XName.Get("KatLegemiddelVirkestoff", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("KatLegemiddelVirkestoff", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
#pragma warning restore 1591  // reenable warning CS1591: missing XML comment

#pragma warning disable 1591  // disable warning CS1591: missing XML comment
        /// <summary>
        /// Same pattern for KatHandelsvare; its class, defined further down, wraps a repeatable
        /// OppfHandelsvare list.
        /// </summary>
        public FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatHandelsvare KatHandelsvare {
            get {
                return ((FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatHandelsvare)(base.GetElement(global::System.Xml.Linq.XName.Get("KatHandelsvare", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("KatHandelsvare", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
#pragma warning restore 1591  // reenable warning CS1591: missing XML comment

#pragma warning disable 1591  // disable warning CS1591: missing XML comment
        /// <summary>
        /// Same pattern for the KatDiagnose child.
        /// </summary>
        public FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatDiagnose KatDiagnose {
            get {
                return ((FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatDiagnose)(base.GetElement(global::System.Xml.Linq.XName.Get("KatDiagnose", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("KatDiagnose", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
#pragma warning restore 1591  // reenable warning CS1591: missing XML comment

#pragma warning disable 1591  // disable warning CS1591: missing XML comment
        /// <summary>
        /// Same pattern for the KatRefusjon child.
        /// </summary>
        public FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatRefusjon KatRefusjon {
            get {
                return ((FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatRefusjon)(base.GetElement(global::System.Xml.Linq.XName.Get("KatRefusjon", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("KatRefusjon", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
#pragma warning restore 1591  // reenable warning CS1591: missing XML comment

#pragma warning disable 1591  // disable warning CS1591: missing XML comment
        /// <summary>
        /// Same pattern for the KatVilkar child.
        /// </summary>
        public FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVilkar KatVilkar {
            get {
                return ((FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVilkar)(base.GetElement(global::System.Xml.Linq.XName.Get("KatVilkar", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("KatVilkar", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
#pragma warning restore 1591  // reenable warning CS1591: missing XML comment

#pragma warning disable 1591  // disable warning CS1591: missing XML comment
        /// <summary>
        /// Same pattern for the KatVarselSlv child.
        /// </summary>
        public FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVarselSlv KatVarselSlv {
            get {
                return ((FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVarselSlv)(base.GetElement(global::System.Xml.Linq.XName.Get("KatVarselSlv", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("KatVarselSlv", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
#pragma warning restore 1591  // reenable warning CS1591: missing XML comment

#pragma warning disable 1591  // disable warning CS1591: missing XML comment
        /// <summary>
        /// Same pattern for the KatKodeverk child.
        /// </summary>
        public FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatKodeverk KatKodeverk {
            get {
                return ((FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatKodeverk)(base.GetElement(global::System.Xml.Linq.XName.Get("KatKodeverk", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("KatKodeverk", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
#pragma warning restore 1591  // reenable warning CS1591: missing XML comment

#pragma warning disable 1591  // disable warning CS1591: missing XML comment
        /// <summary>
        /// Same pattern for the KatByttegruppe child.
        /// </summary>
        public FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatByttegruppe KatByttegruppe {
            get {
                return ((FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatByttegruppe)(base.GetElement(global::System.Xml.Linq.XName.Get("KatByttegruppe", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("KatByttegruppe", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
#pragma warning restore 1591  // reenable warning CS1591: missing XML comment

#pragma warning disable 1591  // disable warning CS1591: missing XML comment
        /// <summary>
        /// Same pattern for the KatLegemiddeldose child.
        /// </summary>
        public FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddeldose KatLegemiddeldose {
            get {
                return ((FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddeldose)(base.GetElement(global::System.Xml.Linq.XName.Get("KatLegemiddeldose", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("KatLegemiddeldose", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
#pragma warning restore 1591  // reenable warning CS1591: missing XML comment

#pragma warning disable 1591  // disable warning CS1591: missing XML comment
        /// <summary>
        /// Same pattern for KatInteraksjon, the last of the fourteen entries in the content model.
        /// </summary>
        public FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatInteraksjon KatInteraksjon {
            get {
                return ((FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatInteraksjon)(base.GetElement(global::System.Xml.Linq.XName.Get("KatInteraksjon", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("KatInteraksjon", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
#pragma warning restore 1591  // reenable warning CS1591: missing XML comment
        /// <summary>
        /// Explicit IXMetaData member, reachable only through the interface; it returns the one
        /// static dictionary, so every FEST instance reports the same name-to-type map.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // For example, a child named KatHandelsvare looks up typeof(KatHandelsvare) here,
                // while HentetDato maps to System.DateTime, a simple value rather than a typed
                // element class.
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of the element this class stands for; it is rebuilt with XName.Get on
        /// each call, and XName.Get returns equal names for the same local name and namespace, so
        /// comparisons against it are stable.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("FEST", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        /// <summary>
        /// Reports SchemaOrigin.GeneratedCode to the runtime for every instance; the value is
        /// constant and does not depend on the wrapped element.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.GeneratedCode;
            }
        }
        
        /// <summary>
        /// Must be the same manager the explicit cast uses; both return
        /// LinqToXsdTypeManager.Instance from the M1 namespace, so a FEST created either way
        /// resolves its children through the same lookups.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Saves the instance to an xml file.
        /// </summary>
        public void Save(string xmlFile) {
            // Writes Untyped, the XElement this instance wraps, so whatever the property setters
            // wrote into that tree is what ends up in the file.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Writes the instance to a TextWriter.
        /// </summary>
        public void Save(global::System.IO.TextWriter tw) {
            // Same as the file overload, but the caller owns the TextWriter and decides when to
            // flush and close it.
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Writes the instance to an XmlWriter.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            // Same as the other Save overloads, writing the wrapped tree to an XmlWriter that the
            // caller supplies and owns.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Loads an instance from an xml file.
        /// </summary>
        public static FEST Load(string xmlFile) {
            // Reads the file and returns its root as a FEST through XTypedServices.Load, the
            // static counterpart of Save(string).
            return global::Xml.Schema.Linq.XTypedServices.Load<FEST>(xmlFile);
        }
        
        /// <summary>
        ///Loads an instance from a TextReader.
        /// </summary>
        public static FEST Load(global::System.IO.TextReader xmlFile) {
            // The parameter is named xmlFile but takes an open TextReader, which is read as XML
            // and returned as a FEST.
            return global::Xml.Schema.Linq.XTypedServices.Load<FEST>(xmlFile);
        }
        
        /// <summary>
        ///Loads an instance from an xml string.
        /// </summary>
        public static FEST Parse(string xml) {
            // Takes the XML markup itself, not a path; use Load(string) when the argument is a
            // file name.
            return global::Xml.Schema.Linq.XTypedServices.Parse<FEST>(xml);
        }
        
        /// <summary>
        ///Deep-Clones this XTypedElement instance.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // Returns the base XTypedElement type, so a caller that needs FEST members has to cast
            // the result back to FEST.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<FEST>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor, after the dictionary has been created.
        /// Dictionary.Add throws on a duplicate key, so each child name may appear once, and
        /// running this a second time would throw on the first entry.
        /// </summary>
        private static void BuildElementDictionary() {
            // HentetDato is the one entry mapped to a framework type, System.DateTime, matching
            // the parsed DateTime property above; the other thirteen map to typed element classes.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("HentetDato", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatLegemiddelMerkevare", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelMerkevare));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatLegemiddelpakning", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelpakning));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatVirkestoff", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVirkestoff));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatLegemiddelVirkestoff", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelVirkestoff));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatHandelsvare", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatHandelsvare));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatDiagnose", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatDiagnose));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatRefusjon", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatRefusjon));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatVilkar", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVilkar));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatVarselSlv", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVarselSlv));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatKodeverk", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatKodeverk));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatByttegruppe", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatByttegruppe));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatLegemiddeldose", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddeldose));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatInteraksjon", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatInteraksjon));
        }
        
        /// <summary>
        /// Assigned last in the static constructor, after the dictionary is built, and shared by
        /// all instances; it is read only through GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Explicit IXMetaData member returning the shared sequence built in the static
        /// constructor, which holds FEST's fourteen child names in order.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }

#pragma warning disable 1591  // disable warning CS1591: missing XML comment
    /// <summary>
    /// Typed wrapper whose only content is a repeatable OppfLegemiddelMerkevare element; it holds
    /// no scalar data and is reached from FEST through the KatLegemiddelMerkevare property.
    /// </summary>
    public class KatLegemiddelMerkevare : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
#pragma warning restore 1591  // reenable warning CS1591: missing XML comment
        
        /// <summary>
        /// Per-instance cache of the list wrapper. It stays null until the getter or setter first
        /// creates it, and assigning null to the property returns it to that state.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfLegemiddelMerkevare> OppfLegemiddelMerkevareField;
        
        /// <summary>
        /// Static and shared by every KatLegemiddelMerkevare; it holds one entry, filled by
        /// BuildElementDictionary during the static constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

#pragma warning disable 1591  // disable warning CS1591: missing XML comment
        /// <summary>
        /// Wraps an XElement as a KatLegemiddelMerkevare using the same type manager instance that
        /// TypeManager returns.
        /// </summary>
        public static explicit operator KatLegemiddelMerkevare(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<KatLegemiddelMerkevare>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
#pragma warning restore 1591  // reenable warning CS1591: missing XML comment
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs; the content model then
        /// records a one-entry sequence holding OppfLegemiddelMerkevare.
        /// </summary>
        static KatLegemiddelMerkevare() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("OppfLegemiddelMerkevare", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        /// <summary>
        ///Initializes a new instance of the KatLegemiddelMerkevare class.
        /// </summary>
        public KatLegemiddelMerkevare() {
        }
        
        /// <summary>
        ///Repeatable element class that wraps up access to repeatable XElement instances named OppfLegemiddelMerkevare.
        /// </summary>
        public System.Collections.Generic.IList<FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfLegemiddelMerkevare> OppfLegemiddelMerkevare {
            // Creates the wrapper on first read and reuses it after that. It is built from this
            // element and the child name, so it works on this element's OppfLegemiddelMerkevare
            // children rather than on a separate copy held in this class.
            get {
                if ((this.OppfLegemiddelMerkevareField == null)) {
                    this.OppfLegemiddelMerkevareField = new global::Xml.Schema.Linq.XTypedList<FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfLegemiddelMerkevare>(
                            this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("OppfLegemiddelMerkevare", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                // Never returns null: even after the property is set to null, the next read builds
                // a new wrapper over the same children.
                return this.OppfLegemiddelMerkevareField;
            }
            // Handles three cases: null clears the cached wrapper; when no wrapper exists yet, one
            // is built from the values; otherwise the existing wrapper's contents are replaced.
            set {
                // Only the cached field is cleared here and no child elements are touched, so any
                // OppfLegemiddelMerkevare children already in the tree remain and are wrapped
                // again on the next get.
                if ((value == null)) {
                    this.OppfLegemiddelMerkevareField = null;
                }
                else {
                    if ((this.OppfLegemiddelMerkevareField == null)) {
                        // No wrapper yet, so XTypedList.Initialize builds one for this element and
                        // the child name and fills it from the given values in a single step.
                        this.OppfLegemiddelMerkevareField = global::Xml.Schema.Linq.XTypedList<FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfLegemiddelMerkevare>.Initialize(
                                this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("OppfLegemiddelMerkevare", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else {
                        // A wrapper already exists, so XTypedServices.SetList replaces its
                        // contents with the given values and the cached wrapper object stays the
                        // same.
                        global::Xml.Schema.Linq.XTypedServices.SetList<FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfLegemiddelMerkevare>(this.OppfLegemiddelMerkevareField, value);
                    }
                }
            }
        }
        /// <summary>
        /// Explicit IXMetaData member returning the shared one-entry dictionary that maps
        /// OppfLegemiddelMerkevare to its typed class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of the KatLegemiddelMerkevare element; it matches the name FEST uses when
        /// it reads and writes this child.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("KatLegemiddelMerkevare", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        /// <summary>
        /// Reports SchemaOrigin.GeneratedCode, the same constant FEST reports.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.GeneratedCode;
            }
        }
        
        /// <summary>
        /// Same LinqToXsdTypeManager.Instance as the explicit cast and the list wrapper, so all
        /// three resolve element types through one manager.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Saves the instance to an xml file.
        /// </summary>
        public void Save(string xmlFile) {
            // Writes only this element's subtree, so the output file has KatLegemiddelMerkevare as
            // its root rather than FEST.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Writes the instance to a TextWriter.
        /// </summary>
        public void Save(global::System.IO.TextWriter tw) {
            // Writes the same subtree to a caller-owned TextWriter.
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Writes the instance to an XmlWriter.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            // Writes the same subtree to a caller-owned XmlWriter.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Loads an instance from an xml file.
        /// </summary>
        public static KatLegemiddelMerkevare Load(string xmlFile) {
            // Expects a file whose root is a KatLegemiddelMerkevare element, such as one written
            // by Save(string) on this class.
            return global::Xml.Schema.Linq.XTypedServices.Load<KatLegemiddelMerkevare>(xmlFile);
        }
        
        /// <summary>
        ///Loads an instance from a TextReader.
        /// </summary>
        public static KatLegemiddelMerkevare Load(global::System.IO.TextReader xmlFile) {
            // Reads XML from an open TextReader despite the xmlFile parameter name.
            return global::Xml.Schema.Linq.XTypedServices.Load<KatLegemiddelMerkevare>(xmlFile);
        }
        
        /// <summary>
        ///Loads an instance from an xml string.
        /// </summary>
        public static KatLegemiddelMerkevare Parse(string xml) {
            // Parses XML markup passed as a string, not a path.
            return global::Xml.Schema.Linq.XTypedServices.Parse<KatLegemiddelMerkevare>(xml);
        }
        
        /// <summary>
        ///Deep-Clones this XTypedElement instance.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // The result is typed as XTypedElement and has to be cast back to
            // KatLegemiddelMerkevare to reach the list property.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<KatLegemiddelMerkevare>(this);
        }
        
        /// <summary>
        /// Adds the one child mapping; because Add rejects duplicate keys, this may run only once,
        /// and the static constructor is its only caller.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("OppfLegemiddelMerkevare", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfLegemiddelMerkevare));
        }
        
        /// <summary>
        /// Holds the one-entry sequence built in the static constructor, shared by every instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Returns the shared content model, the same object for every instance.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }

#pragma warning disable 1591  // disable warning CS1591: missing XML comment
    /// <summary>
    /// Typed wrapper built the same way as KatLegemiddelMerkevare, but its repeatable child is
    /// OppfHandelsvare; FEST reaches it through the KatHandelsvare property.
    /// </summary>
    public class KatHandelsvare : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
#pragma warning restore 1591  // reenable warning CS1591: missing XML comment
        
        /// <summary>
        /// Lazily created list wrapper for the OppfHandelsvare children; null until first use and
        /// again after the property is set to null.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfHandelsvare> OppfHandelsvareField;
        
        /// <summary>
        /// Shared one-entry name-to-type map, filled once by the static constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

#pragma warning disable 1591  // disable warning CS1591: missing XML comment
        /// <summary>
        /// Wraps an XElement as a KatHandelsvare with the shared type manager instance.
        /// </summary>
        public static explicit operator KatHandelsvare(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<KatHandelsvare>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
#pragma warning restore 1591  // reenable warning CS1591: missing XML comment
        
        /// <summary>
        /// Creates the dictionary before filling it, then builds a one-entry sequence holding
        /// OppfHandelsvare.
        /// </summary>
        static KatHandelsvare() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("OppfHandelsvare", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        /// <summary>
        ///Initializes a new instance of the KatHandelsvare class.
        /// </summary>
        public KatHandelsvare() {
        }
        
        /// <summary>
        ///Repeatable element class that wraps up access to repeatable XElement instances named OppfHandelsvare.
        /// </summary>
        public System.Collections.Generic.IList<FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfHandelsvare> OppfHandelsvare {
            // Builds the wrapper over this element's OppfHandelsvare children on first read and
            // returns the cached wrapper afterwards.
            get {
                if ((this.OppfHandelsvareField == null)) {
                    this.OppfHandelsvareField = new global::Xml.Schema.Linq.XTypedList<FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfHandelsvare>(
                            this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("OppfHandelsvare", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                // Always non-null, since a missing wrapper is created just above.
                return this.OppfHandelsvareField;
            }
            // Same three cases as the OppfLegemiddelMerkevare setter: null clears the cache, a
            // first assignment initializes the wrapper, and later ones replace its contents.
            set {
                if ((value == null)) {
                    // Drops only the cached wrapper; the OppfHandelsvare elements in the tree are
                    // not removed here.
                    this.OppfHandelsvareField = null;
                }
                else {
                    if ((this.OppfHandelsvareField == null)) {
                        // First assignment: XTypedList.Initialize creates the wrapper and fills it
                        // from the given values.
                        this.OppfHandelsvareField = global::Xml.Schema.Linq.XTypedList<FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfHandelsvare>.Initialize(
                                this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("OppfHandelsvare", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else {
                        // Later assignments keep the existing wrapper and let
                        // XTypedServices.SetList replace its contents.
                        global::Xml.Schema.Linq.XTypedServices.SetList<FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfHandelsvare>(this.OppfHandelsvareField, value);
                    }
                }
            }
        }
        /// <summary>
        /// Explicit IXMetaData member exposing the shared dictionary that maps OppfHandelsvare to
        /// its typed class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of KatHandelsvare, in the same namespace as FEST and its other children.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("KatHandelsvare", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        /// <summary>
        /// Reports SchemaOrigin.GeneratedCode, as the other two classes do.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.GeneratedCode;
            }
        }
        
        /// <summary>
        /// Returns the same type manager used by the cast and the list wrapper.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Saves the instance to an xml file.
        /// </summary>
        public void Save(string xmlFile) {
            // Writes this element's subtree with KatHandelsvare as the root of the file.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Writes the instance to a TextWriter.
        /// </summary>
        public void Save(global::System.IO.TextWriter tw) {
            // Same subtree, written to a caller-owned TextWriter.
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Writes the instance to an XmlWriter.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            // Same subtree, written to a caller-owned XmlWriter.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Loads an instance from an xml file.
        /// </summary>
        public static KatHandelsvare Load(string xmlFile) {
            // Expects a file whose root element is KatHandelsvare.
            return global::Xml.Schema.Linq.XTypedServices.Load<KatHandelsvare>(xmlFile);
        }
        
        /// <summary>
        ///Loads an instance from a TextReader.
        /// </summary>
        public static KatHandelsvare Load(global::System.IO.TextReader xmlFile) {
            // Reads from an open TextReader despite the parameter name xmlFile.
            return global::Xml.Schema.Linq.XTypedServices.Load<KatHandelsvare>(xmlFile);
        }
        
        /// <summary>
        ///Loads an instance from an xml string.
        /// </summary>
        public static KatHandelsvare Parse(string xml) {
            // Takes XML markup as a string, not a file path.
            return global::Xml.Schema.Linq.XTypedServices.Parse<KatHandelsvare>(xml);
        }
        
        /// <summary>
        ///Deep-Clones this XTypedElement instance.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // Returns XTypedElement, so callers cast back to KatHandelsvare to use
            // OppfHandelsvare.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<KatHandelsvare>(this);
        }
        
        /// <summary>
        /// Adds the single mapping for OppfHandelsvare; a second call would throw on the duplicate
        /// key, so only the static constructor calls it.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("OppfHandelsvare", @"http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfHandelsvare));
        }
        
        /// <summary>
        /// Shared one-entry sequence, assigned after the dictionary in the static constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Hands the runtime the shared sequence describing KatHandelsvare's single repeatable
        /// child.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
