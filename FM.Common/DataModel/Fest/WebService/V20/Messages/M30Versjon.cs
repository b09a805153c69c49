/*
 * Wraps an element that has a Namespace string child and an optional GyldigTil date-time child.
 * The static constructor fills a shared dictionary that maps these two names to string and
 * DateTime. It also builds a two-entry sequence content model once per type. The IXMetaData
 * members expose both to the runtime, with Fragment origin and the MsgHead type manager.
 * Properties read and write the children of the underlying XElement directly. A missing GyldigTil
 * reads as an empty nullable, while Namespace is always handed to ParseValue.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.Fest.WebService.V20.Messages {
    using VALMEBEX = global::FM;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// M30Versjon
    /// </summary>
    public class M30Versjon : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Static dictionary shared by all instances; BuildElementDictionary fills it once inside
        /// the static constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared model that orders Namespace before GyldigTil.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Creates a new M30Versjon instance.
        /// </summary>
        /// <param name="xe">The underlying Xml.Linq.XElement object.</param>
        public static explicit operator M30Versjon(global::System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement through FmTypedServices rather than building a new
            // element.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<M30Versjon>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static M30Versjon() {
            // Creation must come before BuildElementDictionary, which only calls Add.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Array order sets the child order. For example, if only GyldigTil is present and
            // Namespace is then set, the model calls for Namespace to be placed before GyldigTil.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Namespace", "http://slv.no/fest/2.0/messages")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GyldigTil", "http://slv.no/fest/2.0/messages"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the M30Versjon class.
        /// </summary>
        public M30Versjon() {
        }
        
        /// <summary>
        /// Gets or sets the Namespace element.
        /// </summary>
        public string Namespace {
            get {
                // Reads the Namespace child's text through the xs:string datatype. Unlike
                // GyldigTil, it has no null check before ParseValue.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Namespace", "http://slv.no/fest/2.0/messages")), ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
            set {
                // Writes with the same xs:string datatype the getter uses.
                this.SetElement(System.Xml.Linq.XName.Get("Namespace", "http://slv.no/fest/2.0/messages"), value, ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
        }
        
        /// <summary>
        /// Gets or sets the GyldigTil element.
        /// </summary>
        public System.Nullable<System.DateTime> GyldigTil {
            get {
                // Fetches the child once, so the null test and the parse use the same element.
                System.Xml.Linq.XElement element = this.GetElement(System.Xml.Linq.XName.Get("GyldigTil", "http://slv.no/fest/2.0/messages"));
                // A missing GyldigTil returns a Nullable whose HasValue is false, without reaching
                // ParseValue.
                if ((element == null)) {
                    return new System.Nullable<System.DateTime>();
                }
                // Parses the element text as xs:dateTime into a DateTime, which then converts
                // implicitly to the nullable return type.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(element, ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime))).Datatype);
            }
            set {
                // The nullable value goes to SetElement with the xs:dateTime datatype, matching
                // the getter.
                this.SetElement(System.Xml.Linq.XName.Get("GyldigTil", "http://slv.no/fest/2.0/messages"), value, ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime))).Datatype);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Hands the runtime the shared static dictionary.
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The qualified name the runtime uses for this type.
                return System.Xml.Linq.XName.Get("M30Versjon", "http://slv.no/fest/2.0/messages");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Fragment origin, the same as Filter.
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // The same type-manager instance the explicit operator passes to ToXTypedElement.
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Creates a new M30Versjon instance and assigns its inner content.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Cloning is delegated to FmTypedServices.CloneXTypedElement, typed to this class.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<M30Versjon>(this);
        }
        
        private static void BuildElementDictionary() {
            // Namespace maps to string.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Namespace", "http://slv.no/fest/2.0/messages"), typeof(string));
            // GyldigTil maps to DateTime, not the nullable form that the property exposes.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("GyldigTil", "http://slv.no/fest/2.0/messages"), typeof(System.DateTime));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the model built once in the static constructor.
            return contentModel;
        }
    }
}
#pragma warning restore 1591
