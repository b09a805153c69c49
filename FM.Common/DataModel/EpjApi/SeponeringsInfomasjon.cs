/*
 * Gives typed access to an XML element with five children: the strings SeponertAv and
 * Seponeringsgrunn, Seponeringstidspunkt as an xs:dateTime, Seponeringsdato as an xs:date, and an
 * optional boolean Kladd. A static constructor builds the name-to-type dictionary and a sequence
 * content model once, and the IXMetaData members pass them, the schema name and the shared type
 * manager to the Xml.Schema.Linq library. Getters parse child text with built-in XSD datatypes,
 * and setters write it back through SetElement with the same datatype. Unlike the two classes
 * above, this one is not declared partial, so no helper members can be added to it in a separate
 * part without changing the declaration.
 */
namespace FM.Common.DataModel.EpjApi {
    
    
    /// <remarks/>
    public class SeponeringsInfomasjon : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Child name to CLR type, filled once in the static constructor. Both date children map to
        /// System.DateTime, and Kladd maps to bool.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <remarks/>
        public static explicit operator SeponeringsInfomasjon(System.Xml.Linq.XElement xe) {
            // Turns an existing XElement into this typed wrapper through ToXTypedElement with the
            // shared type manager. It is explicit, so it needs a cast.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<SeponeringsInfomasjon>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Must create the dictionary before calling BuildElementDictionary, whose Add calls would
        /// otherwise run against a null field.
        /// </summary>
        static SeponeringsInfomasjon() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Lists the five children in sequence: SeponertAv, Seponeringstidspunkt,
            // Seponeringsdato, Seponeringsgrunn, Kladd. It names the same elements as the
            // dictionary and the properties.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("SeponertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Seponeringstidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Seponeringsdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Seponeringsgrunn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Kladd", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("SeponeringsInfomasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.XsdGeneratedSource;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <remarks/>
        public SeponeringsInfomasjon() {
        }
        
        /// <remarks/>
        public string SeponertAv {
            get {
                // Parses the SeponertAv child as xs:string. Seponeringsgrunn below reads and
                // writes the same way.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("SeponertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("SeponertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
        }
        
        /// <remarks/>
        public System.DateTime Seponeringstidspunkt {
            get {
                // Parses the text with the xs:dateTime datatype, so both date and time of day are
                // read. The setter writes with the same datatype.
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(this.GetElement(System.Xml.Linq.XName.Get("Seponeringstidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime))).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Seponeringstidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime))).Datatype);
            }
        }
        
        /// <remarks/>
        public System.DateTime Seponeringsdato {
            get {
                // Uses the xs:date datatype although the property is a System.DateTime, as for
                // Seponeringstidspunkt. Only the calendar date is meaningful here, and writing
                // goes through the same date datatype.
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(this.GetElement(System.Xml.Linq.XName.Get("Seponeringsdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date))).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Seponeringsdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date))).Datatype);
            }
        }
        
        /// <remarks/>
        public string Seponeringsgrunn {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Seponeringsgrunn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Seponeringsgrunn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
        }
        
        /// <remarks/>
        public System.Nullable<bool> Kladd {
            get {
                // Kladd is the only property here that checks for an absent child first. A missing
                // element yields null instead of reaching ParseValue.
                System.Xml.Linq.XElement value = this.GetElement(System.Xml.Linq.XName.Get("Kladd", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                if ((value == null)) {
                    return default(System.Nullable<bool>);
                }
                else {
                    // When the child exists, its text is parsed with the xs:boolean datatype and
                    // the bool is lifted into the nullable result.
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(value, ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean))).Datatype);
                }
            }
            set {
                // Passes the nullable value itself to SetElement with the boolean datatype.
                this.SetElement(System.Xml.Linq.XName.Get("Kladd", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean))).Datatype);
            }
        }
        
        /// <remarks/>
        public void Save(string xmlFile) {
            // Writes Untyped, the underlying XElement, to a file. The TextWriter and XmlWriter
            // overloads do the same for other targets.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <remarks/>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <remarks/>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <remarks/>
        public static SeponeringsInfomasjon Load(string xmlFile) {
            // Reads the root from a path, a TextReader or, through Parse, a string, returned as
            // this type by the XTypedServices generic helpers.
            return Xml.Schema.Linq.XTypedServices.Load<SeponeringsInfomasjon>(xmlFile);
        }
        
        /// <remarks/>
        public static SeponeringsInfomasjon Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<SeponeringsInfomasjon>(xmlFile);
        }
        
        /// <remarks/>
        public static SeponeringsInfomasjon Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<SeponeringsInfomasjon>(xml);
        }
        
        /// <remarks/>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The clone comes back typed as the base XTypedElement and must be cast to
            // SeponeringsInfomasjon.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<SeponeringsInfomasjon>(this);
        }
        
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SeponertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            // Seponeringstidspunkt and Seponeringsdato both register System.DateTime. Their
            // different XSD datatypes live only in the property accessors.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Seponeringstidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Seponeringsdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Seponeringsgrunn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            // Registers Kladd as bool rather than Nullable<bool>. Its absence is handled in the
            // getter instead.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Kladd", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the single static content model built in the static constructor to the
            // library.
            return contentModel;
        }
    }
}
