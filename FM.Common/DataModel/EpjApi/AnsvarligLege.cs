/*
 * Gives typed read and write access to an XML element with five children in a fixed namespace:
 * three strings parsed through the XSD string datatype, plus children exposed as the CV and CS
 * types. A static constructor builds a name-to-type dictionary and a sequence content model once,
 * and the IXMetaData members hand these, the element's schema name and the shared
 * LinqToXsdTypeManager instance to the Xml.Schema.Linq library. Properties read or replace child
 * elements of the underlying element, while Load, Parse, the XElement cast and Save move between
 * that element and files, readers, writers and strings. A second partial part adds Hpr, a
 * zero-padded view of HprId.
 */
namespace FM.Common.DataModel.EpjApi {
    
    
    /// <remarks/>
    public partial class AnsvarligLege : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Maps each child element name to the CLR type of its value. It is shared by all
        /// instances, filled once in the static constructor, and reached only through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <remarks/>
        public static explicit operator AnsvarligLege(System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement through ToXTypedElement and hands over the shared type
            // manager. Because the operator is explicit, callers write (AnsvarligLege)element.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<AnsvarligLege>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once, before the type is first used. The dictionary must exist before
        /// BuildElementDictionary runs, because that method calls Add on the field and would throw
        /// on null.
        /// </summary>
        static AnsvarligLege() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The sequence lists the children in the order HprId, Fornavn, Etternavn, Spesialitet,
            // Rolle. The same names appear in the dictionary and in the properties, so adding or
            // renaming a child means changing all three.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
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
                return System.Xml.Linq.XName.Get("AnsvarligLege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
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
        public AnsvarligLege() {
        }
        
        /// <remarks/>
        public string HprId {
            get {
                // GetElement finds the HprId child, and ParseValue converts its text with the
                // built-in XSD string datatype. Fornavn and Etternavn follow the same get and set
                // pattern.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
        }
        
        /// <remarks/>
        public string Fornavn {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
        }
        
        /// <remarks/>
        public string Etternavn {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
        }
        
        /// <remarks/>
        public FM.Common.DataModel.Stds.CV Spesialitet {
            get {
                // Unlike the string properties, the child XElement is cast straight to the
                // property type with no ParseValue step, and the setter passes no datatype. Rolle
                // does the same with CS.
                return ((FM.Common.DataModel.Stds.CV)(this.GetElement(System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <remarks/>
        public FM.Common.DataModel.Stds.CS Rolle {
            get {
                return ((FM.Common.DataModel.Stds.CS)(this.GetElement(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <remarks/>
        public void Save(string xmlFile) {
            // Writes Untyped, the XElement under this wrapper, so the output holds whatever
            // children it currently has. The other Save overloads target a TextWriter or an
            // XmlWriter instead.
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
        public static AnsvarligLege Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<AnsvarligLege>(xmlFile);
        }
        
        /// <remarks/>
        public static AnsvarligLege Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<AnsvarligLege>(xmlFile);
        }
        
        /// <remarks/>
        public static AnsvarligLege Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<AnsvarligLege>(xml);
        }
        
        /// <remarks/>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The result is typed as the base XTypedElement, so callers cast it back to
            // AnsvarligLege.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<AnsvarligLege>(this);
        }
        
        private static void BuildElementDictionary() {
            // Dictionary.Add throws on a duplicate key. A repeated name here would make the static
            // constructor fail, and the type would then be unusable.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(FM.Common.DataModel.Stds.CS));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
namespace FM.Common.DataModel.EpjApi {
    using FM.Common.DataModel.EpjApi;
    
    // Extended helper properties
    public partial class AnsvarligLege {
        /// <summary>
        /// Left-pads HprId with zeros to nine characters: a stored "12345" reads as "000012345",
        /// and values of nine or more characters are unchanged. The setter pads before storing, so
        /// the XML holds the padded form. The getter pads only the string it returns and leaves the
        /// element as it is. Null stays null through both null-conditional calls.
        /// </summary>
        public string Hpr { get => this.HprId?.PadLeft(9, '0'); set => this.HprId = value?.PadLeft(9, '0'); }
    }
}
