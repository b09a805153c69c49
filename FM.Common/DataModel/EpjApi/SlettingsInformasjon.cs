/*
 * Gives an XML element typed access to three child elements, Tidspunkt, SlettetAv and Begrunnelse,
 * which are read and written by qualified name through the XTypedElement base. A static
 * constructor builds a name-to-type map and a sequence content model once per type. The IXMetaData
 * members hand these to the LINQ to XSD type manager. Instances come from the explicit XElement
 * cast, the constructor, Load or Parse, and the Save overloads write out the underlying untyped
 * element.
 */
namespace FM.Common.DataModel.EpjApi {
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System;
    
    
    public class SlettingsInformasjon : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// The conversion is handed to XTypedServices along with the shared type manager, so the
        /// result is wrapped as this class.
        /// </summary>
        public static explicit operator SlettingsInformasjon(XElement xe) {
            return XTypedServices.ToXTypedElement<SlettingsInformasjon>(xe, LinqToXsdTypeManager.Instance as ILinqToXsdTypeManager);
        }
        
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary adds to it, because an
        /// unassigned static field would make the first Add throw. The sequence model records the
        /// expected child order Tidspunkt, SlettetAv, Begrunnelse, and GetContentModel returns that
        /// model.
        /// </summary>
        static SlettingsInformasjon() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("SlettetAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        /// <summary>
        /// Creates an instance with no children, so the typed properties start unset until they are
        /// assigned.
        /// </summary>
        public SlettingsInformasjon() {
        }
        
        /// <summary>
        /// Both accessors convert through the built-in XSD dateTime datatype, so the child's text
        /// follows the xs:dateTime lexical form rather than a culture-specific format.
        /// </summary>
        public System.DateTime Tidspunkt {
            get {
                return XTypedServices.ParseValue<System.DateTime>(base.GetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set {
                base.SetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
        
        /// <summary>
        /// Converts through the built-in xs:string datatype, so the text is stored and returned as
        /// it is.
        /// </summary>
        public string SlettetAv {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("SlettetAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("SlettetAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Begrunnelse is a typed child rather than a simple value, so the getter casts the element
        /// that GetElement returns, and the setter passes the object without any datatype.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Begrunnelse {
            get {
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                base.SetElement(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// Exposes the map filled once in the static constructor, which pairs each local child name
        /// with its CLR type for the type manager.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Reports the qualified name this class is bound to, in the same namespace as its child
        /// elements.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("SlettingsInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        /// <summary>
        /// SchemaOrigin.Element marks the class as bound to an element declaration rather than to a
        /// named schema type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Every Save overload writes this.Untyped, the XElement behind the typed properties, so
        /// values set through those properties appear in the output.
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
        /// Load and Parse pass this class as the target type to XTypedServices, so the root is
        /// returned already typed.
        /// </summary>
        public static SlettingsInformasjon Load(string xmlFile) {
            return XTypedServices.Load<SlettingsInformasjon>(xmlFile);
        }
        
        public static SlettingsInformasjon Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<SlettingsInformasjon>(xmlFile);
        }
        
        public static SlettingsInformasjon Parse(string xml) {
            return XTypedServices.Parse<SlettingsInformasjon>(xml);
        }
        
        /// <summary>
        /// The copy is made with this class as the type argument, so the clone is again a
        /// SlettingsInformasjon and not just the base type.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<SlettingsInformasjon>(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this method may run only once, and the
        /// static constructor calls it exactly once. Its three entries match the three names in the
        /// content model.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("SlettetAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(FM.Common.DataModel.Stds.CS));
        }
        
        /// <summary>
        /// Returns the single sequence model built in the static constructor, which all instances
        /// share.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
