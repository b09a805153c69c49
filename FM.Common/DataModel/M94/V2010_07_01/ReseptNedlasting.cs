/*
 * Wraps one XML element as a typed object with six kinds of child element: two dates, a yes/no
 * flag, two status codes of type CS, and a repeating list of Egenandel entries. The single-valued
 * properties read and write their children directly through GetElement and SetElement, using XML
 * Schema built-in datatypes to convert between text and .NET values. The Egenandel property
 * instead caches a list wrapper that stays bound to this element. The static constructor fills one
 * shared name-to-type dictionary, which the IXMetaData members expose together with the shared
 * type manager. Loading, parsing, saving, cloning and the explicit conversion all hand off to
 * FmTypedServices.
 */
namespace FM.Common.DataModel.M94.V2010_07_01 {
    
    
    /// <summary>
    /// Meldingstype for registrering av egenandel for fritaksordning versjon 01
    ///FM.Common XTypedObject.
    /// </summary>
    public class ReseptNedlasting : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached wrapper for the Egenandel children; it stays null until the Egenandel getter
        /// first runs or a non-null list is assigned.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.M94.V2010_07_01.Egenandel> EgenandelField;

        /// <summary>
        /// Shared by every instance and filled exactly once by the static constructor, so it must
        /// never be modified per instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

        /// <summary>
        /// Views an existing XElement as a ReseptNedlasting, resolving child types through the same
        /// type manager instance the rest of the class uses.
        /// </summary>
        public static explicit operator ReseptNedlasting(global::System.Xml.Linq.XElement xe) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<ReseptNedlasting>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary runs, because that method
        /// only calls Add on it and would fail on a null field.
        /// </summary>
        static ReseptNedlasting() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
        }
        
        /// <summary>
        /// Radhode på ReseptNedlasting
        ///FM.Common XTypedElement constructor.
        /// </summary>
        public ReseptNedlasting() {
        }
        
        /// <summary>
        /// Radhode på ReseptNedlasting
        ///FM.Common Element.
        ///Namespace: http://www.kith.no/xmlstds/eresept/m94/2010-07-01
        ///Component Type: LocalComplexElement
        /// </summary>
        /// <summary>
        /// Radhode på ReseptNedlasting
        ///FM.Common Typed Element.
        ///Namespace: http://www.kith.no/xmlstds/eresept/m94/2010-07-01
        ///Local Element Name: DatoSoknadSendtSLV
        /// </summary>
        public System.Nullable<global::System.DateTime> DatoSoknadSendtSLV {
            get {
                // The lookup matches both local name and namespace, so a DatoSoknadSendtSLV
                // element in any other namespace is not found and reads as absent.
                global::System.Xml.Linq.XElement x = this.GetElement(global::System.Xml.Linq.XName.Get("DatoSoknadSendtSLV", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"));
                // A missing element yields null rather than DateTime.MinValue, so callers can tell
                // "not present" from a real date.
                if ((x == null)) {
                    return default(System.Nullable<global::System.DateTime>);
                }
                // The element text is parsed with the xs:date datatype, so a value such as
                // 2010-07-01 becomes a DateTime with no time part.
                return new System.Nullable<System.DateTime>(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set {
                // The same xs:date datatype the getter uses governs how the value is written,
                // keeping reads and writes symmetric.
                this.SetElement(global::System.Xml.Linq.XName.Get("DatoSoknadSendtSLV", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Radhode på ReseptNedlasting
        ///FM.Common Typed Element.
        ///Namespace: http://www.kith.no/xmlstds/eresept/m94/2010-07-01
        ///Local Element Name: SvarSLVDato
        /// </summary>
        public System.Nullable<global::System.DateTime> SvarSLVDato {
            get {
                // Same pattern as DatoSoknadSendtSLV: fully qualified lookup, null when the
                // element is absent, xs:date parsing otherwise.
                global::System.Xml.Linq.XElement x = this.GetElement(global::System.Xml.Linq.XName.Get("SvarSLVDato", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"));
                if ((x == null)) {
                    return default(System.Nullable<global::System.DateTime>);
                }
                return new System.Nullable<System.DateTime>(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("SvarSLVDato", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Radhode på ReseptNedlasting
        ///FM.Common Typed Element.
        ///Namespace: http://www.kith.no/xmlstds/eresept/m94/2010-07-01
        ///Local Element Name: InnvligetGodkjFritak
        /// </summary>
        public System.Nullable<global::System.Boolean> InnvligetGodkjFritak {
            get {
                // Uses the same lookup as the dates, but the value is converted with the
                // xs:boolean datatype instead of xs:date.
                global::System.Xml.Linq.XElement x = this.GetElement(global::System.Xml.Linq.XName.Get("InnvligetGodkjFritak", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"));
                if ((x == null)) {
                    return default(System.Nullable<global::System.Boolean>);
                }
                // Under xs:boolean rules the texts true and 1 give true, and false and 0 give
                // false.
                return new System.Nullable<bool>(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<bool>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("InnvligetGodkjFritak", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Radhode på ReseptNedlasting
        ///FM.Common Typed Element.
        ///Namespace: http://www.kith.no/xmlstds/eresept/m94/2010-07-01
        ///Local Element Name: Status
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS Status {
            get {
                // No datatype is passed here because CS is itself a typed element; the raw child
                // is turned into a CS through that type's explicit conversion.
                return (global::FM.Common.DataModel.Stds.CS)this.GetElement(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"), value);
            }
        }
        
        /// <summary>
        /// Radhode på ReseptNedlasting
        ///FM.Common Typed Element.
        ///Namespace: http://www.kith.no/xmlstds/eresept/m94/2010-07-01
        ///Local Element Name: StatusSoknadSlv
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS StatusSoknadSlv {
            get {
                // Same as Status, but for the StatusSoknadSlv child.
                return (global::FM.Common.DataModel.Stds.CS)this.GetElement(global::System.Xml.Linq.XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"), value);
            }
        }
        
        /// <summary>
        /// Innmelding av egenandel for fritaksordning
        ///FM.Common Typed Element.
        ///Namespace: http://www.kith.no/xmlstds/eresept/m94/2010-07-01
        ///Local Element Name: Egenandel
        /// </summary>
        public global::System.Collections.Generic.IList<global::FM.Common.DataModel.M94.V2010_07_01.Egenandel> Egenandel {
            get {
                // The wrapper is built lazily and bound to this element and the Egenandel name, so
                // Add or Remove on the returned list acts on this element's Egenandel children.
                if ((this.EgenandelField==null)) {
                    this.EgenandelField = new global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.M94.V2010_07_01.Egenandel>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"));
                }
                return this.EgenandelField;
            }
            set {
                // Assigning null only drops the cached wrapper; the next get builds a fresh one.
                if ((value == null)) {
                    this.EgenandelField = null;
                    return;
                }
                if ((this.EgenandelField == null)) {
                    // With no wrapper yet, Initialize creates one already holding the items of
                    // value.
                    this.EgenandelField = global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.M94.V2010_07_01.Egenandel>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"));
                }
                else {
                    // With a wrapper already cached, SetList replaces its contents with value, so
                    // references to the old list see the new items.
                    global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.EgenandelField, value);
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The qualified name this type stands for; it must match the namespace used by
                // every child lookup above.
                return global::System.Xml.Linq.XName.Get("ReseptNedlasting", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01");
            }
        }
        
        /// <summary>
        /// Meldingstype for registrering av egenandel for fritaksordning versjon 01
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Marks the type as coming from an element declaration.
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // Returns the same manager instance passed to the explicit conversion and to the
                // Egenandel list, so all typing decisions go through one place.
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Save a xml Representation of object to a file.
        /// </summary>
        /// <param name="xmlFile">File name where to save the object.
        ///</param>
        public void Save(string xmlFile) {
            // Writes the underlying untyped element, so the output holds exactly the current child
            // elements.
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Save a xml Representation of object to a TextWriter.
        /// </summary>
        /// <param name="tw">TextWriter.
        ///</param>
        public void Save(global::System.IO.TextWriter tw) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Save a xml Representation of object to a XmlWriter
        /// </summary>
        /// <param name="xmlWriter">XmlWriter.
        ///</param>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Creates an instance of the object reading xml Representation from a file
        ///Throws exception if element in the file is not a 
        /// </summary>
        /// <param name="xmlFile">File for loading object from.
        ///<returns>Returns the loaded object.
        ///</returns>
        ///</param>
        public static ReseptNedlasting Load(string xmlFile) {
            // Load is generic in ReseptNedlasting, so the result is typed as this class.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<ReseptNedlasting>(xmlFile);
        }
        
        /// <summary>
        ///Creates an instance of the object reading xml Representation from a TextReader.
        /// </summary>
        /// <param name="xmlFile">TextReader.
        ///<returns>Returns the loaded object.
        ///</returns>
        ///</param>
        public static ReseptNedlasting Load(global::System.IO.TextReader xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<ReseptNedlasting>(xmlFile);
        }
        
        /// <summary>
        ///Parse xml Representation from string into 
        /// </summary>
        /// <param name="xml">String to parse the object from.
        ///<returns>Returns the loaded object.
        ///</returns>
        ///</param>
        public static ReseptNedlasting Parse(string xml) {
            // Works like Load but takes the XML as a string.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<ReseptNedlasting>(xml);
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // Cloning goes through FmTypedServices and returns the base type, so callers must cast
            // the result back to ReseptNedlasting.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Each entry pairs a child name with the .NET type of its value; the nullable properties
        /// are registered under their underlying types DateTime and Boolean. Add throws on a
        /// duplicate key, which is why this runs only from the static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DatoSoknadSendtSLV", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"), typeof(System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SvarSLVDato", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"), typeof(System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("InnvligetGodkjFritak", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"), typeof(System.Boolean));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"), typeof(global::FM.Common.DataModel.M94.V2010_07_01.Egenandel));
        }

        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the default content model, so this class declares no child order, unlike
            // M9NA1, which declares IdKunde followed by RefNr.
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
