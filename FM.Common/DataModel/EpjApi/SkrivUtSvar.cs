/*
 * Models a reply element with an optional integer Returkode and the string children Feilmelding
 * and InternFeilmelding, as a typed view over an XElement in the shared target namespace. Values
 * are parsed from and written as element text using the built-in xs:int and xs:string datatypes.
 * The static constructor fills the name-to-type dictionary, then builds the three-part sequence
 * content model, and the explicit IXMetaData members expose both to the LINQ to XSD runtime.
 * Replies are obtained by Parse, Load or the XElement cast, and Save writes the underlying tree
 * back out.
 */
namespace FM.Common.DataModel.EpjApi {
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    
    
    public class SkrivUtSvar : XTypedElement, IXMetaData, IEpjApiSvar {
        
        /// <summary>
        /// Child name to content type map: Returkode to int, and both text children to string.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Ordered sequence Returkode, Feilmelding, InternFeilmelding, returned by GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement, such as a received reply, so its children can be read
        /// through the typed properties.
        /// </summary>
        public static explicit operator SkrivUtSvar(XElement xe) {
            return XTypedServices.ToXTypedElement<SkrivUtSvar>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static SkrivUtSvar() {
            // Must exist before BuildElementDictionary runs, because that method adds to it
            // directly.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        public SkrivUtSvar() {
        }
        
        /// <summary>
        /// Null stands for an absent Returkode element.
        /// </summary>
        public int? Returkode {
            get {
                XElement xe = GetElement(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // A missing Returkode gives null instead of 0, so an absent code is not mistaken
                // for the value 0.
                if ((xe == null)) {
                    return default(int?);
                }
                // Parses the text as xs:int. For example, the text 0 gives 0 and the text -1 gives
                // -1.
                return XTypedServices.ParseValue<int>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set {
                // Passes value and the xs:int datatype to SetElement, which converts it to element
                // text.
                SetElement(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// Reads or writes the Feilmelding text as xs:string.
        /// </summary>
        public string Feilmelding {
            get {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Reads or writes the InternFeilmelding text as xs:string, with the same handling as
        /// Feilmelding.
        /// </summary>
        public string InternFeilmelding {
            get {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// These explicit IXMetaData members expose the static dictionary, the qualified name
        /// SkrivUtSvar, the global-element origin and the shared type manager.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("SkrivUtSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the underlying untyped XElement.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse read a path, a reader or a string and return the root typed as
        /// SkrivUtSvar.
        /// </summary>
        public static SkrivUtSvar Load(string xmlFile) {
            return XTypedServices.Load<SkrivUtSvar>(xmlFile);
        }
        
        public static SkrivUtSvar Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<SkrivUtSvar>(xmlFile);
        }
        
        public static SkrivUtSvar Parse(string xml) {
            return XTypedServices.Parse<SkrivUtSvar>(xml);
        }
        
        /// <summary>
        /// Returns the base type, so callers cast the copy back to SkrivUtSvar.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Dictionary.Add rejects duplicate keys, so each child name is listed exactly once.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
            localElementDictionary.Add(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
        }
        
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
