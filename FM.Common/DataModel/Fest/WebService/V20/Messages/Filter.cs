/*
 * Wraps an XML element that holds a Navn child and an M30Versjon child, and gives typed get and
 * set access to them over the underlying XElement. The static constructor runs once per type,
 * before any member is used. It fills a shared name-to-type dictionary and builds a sequence
 * content model. The explicit IXMetaData members hand both to the Xml.Schema.Linq runtime,
 * together with the MsgHead type manager. Each property reads or writes the child element
 * directly, so the XElement remains the only store of values.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.Fest.WebService.V20.Messages {
    using VALMEBEX = global::FM;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// Filter
    /// </summary>
    public class Filter : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by all instances; maps each child element name to the CLR type the runtime wraps
        /// that child in, and is filled once by BuildElementDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared sequence model stating that Navn comes before M30Versjon; the runtime consults it
        /// to place a child that is added through a setter.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Creates a new Filter instance.
        /// </summary>
        /// <param name="xe">The underlying Xml.Linq.XElement object.</param>
        public static explicit operator Filter(global::System.Xml.Linq.XElement xe) {
            // Conversion goes through FmTypedServices.ToXTypedElement with the same type manager
            // that TypeManager reports, so this path and the runtime resolve child types alike.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Filter>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static Filter() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only adds to it; reversing these two lines would throw a NullReferenceException.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The array order is the expected child order, Navn first and M30Versjon second.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Navn", "http://slv.no/fest/2.0/messages")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("M30Versjon", "http://slv.no/fest/2.0/messages"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the Filter class.
        /// </summary>
        public Filter() {
        }
        
        /// <summary>
        /// Gets or sets the Navn element.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS Navn {
            get {
                // GetElement looks up the Navn child by its namespace-qualified name, and the cast
                // turns that XElement into the typed wrapper.
                return ((global::FM.Common.DataModel.Stds.CS)(this.GetElement(System.Xml.Linq.XName.Get("Navn", "http://slv.no/fest/2.0/messages"))));
            }
            set {
                // The typed value is handed over as an XTypedElement, and its placement among the
                // siblings follows the content model.
                this.SetElement(System.Xml.Linq.XName.Get("Navn", "http://slv.no/fest/2.0/messages"), ((Xml.Schema.Linq.XTypedElement)(value)));
            }
        }
        
        /// <summary>
        /// Gets or sets the M30Versjon element.
        /// </summary>
        public string M30Versjon {
            get {
                // Reads the M30Versjon child's text through the built-in xs:string datatype.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("M30Versjon", "http://slv.no/fest/2.0/messages")), ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
            set {
                // Writes with the same xs:string datatype the getter uses, so a value that is set
                // reads back unchanged.
                this.SetElement(System.Xml.Linq.XName.Get("M30Versjon", "http://slv.no/fest/2.0/messages"), value, ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Filter", "http://slv.no/fest/2.0/messages");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Reports Fragment origin, whereas GetAvailableFiltersResponse reports Element.
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Creates a new Filter instance and assigns its inner content.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Filter>(this);
        }
        
        private static void BuildElementDictionary() {
            // Keys must be unique; a second Add with the same name would make the static
            // constructor throw.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Navn", "http://slv.no/fest/2.0/messages"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("M30Versjon", "http://slv.no/fest/2.0/messages"), typeof(string));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the model that the static constructor built, not a fresh copy, so every
            // instance shares it.
            return contentModel;
        }
    }
}
#pragma warning restore 1591
