/*
 * Wraps one address element of a message header as a typed object on top of an XML element. Each
 * property reads or writes one named child element: Type, County and Country as CS objects, and
 * the others as text parsed with the built-in XML string type. The static constructor builds two
 * shared tables, a map from child name to .NET type and the ordered sequence of the seven child
 * names, and the IXMetaData members hand these to the typing library. Instances are made with the
 * public constructor, by casting an XElement, or through Clone.
 */
namespace FM.Common.DataModel.MsgHead.V2006_05_24
{
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    
    /// <summary>
    ///An XTypedElement representing the element &apos;Address&apos; of anonymous complexType.
    ///</summary>
    /// <remarks>
    ///<para id="xsdDoc">
    ///<para>Adresse</para>
    ///</para>
    ///</remarks>
    public partial class Address : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Static and shared by every Address. It maps each child element name to the .NET type its
        /// property uses, and the static constructor fills it once through BuildElementDictionary.
        /// IXMetaData.LocalElementsDictionary returns this same instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Ordered sequence of the seven child element names, built once in the static constructor
        /// and returned unchanged by IXMetaData.GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts an untyped XElement into an Address by handing it and the shared type manager
        /// to FmTypedServices.ToXTypedElement.
        /// </summary>
        public static explicit operator Address(System.Xml.Linq.XElement xe)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Address>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must be allocated before BuildElementDictionary runs, because that method
        /// only calls Add on the field. Reversing these two lines would throw a
        /// NullReferenceException while the type initializes.
        /// </summary>
        static Address()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The names are listed in the same order as the properties below: Type, StreetAdr,
            // PostalCode, City, Postbox, County, Country. This sequence gives the library the
            // schema order of the children.
            contentModel = new SequenceContentModelEntity(
                        new ContentModelEntity[] {
                                new NamedContentModelEntity(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                                new NamedContentModelEntity(System.Xml.Linq.XName.Get("StreetAdr", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                                new NamedContentModelEntity(System.Xml.Linq.XName.Get("PostalCode", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                                new NamedContentModelEntity(System.Xml.Linq.XName.Get("City", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                                new NamedContentModelEntity(System.Xml.Linq.XName.Get("Postbox", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                                new NamedContentModelEntity(System.Xml.Linq.XName.Get("County", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                                new NamedContentModelEntity(System.Xml.Linq.XName.Get("Country", "http://www.kith.no/xmlstds/msghead/2006-05-24"))});
        }

        public Address()
        { }
        
        /// <summary>
        /// Reads the Type child and casts it to CS. The setter stores the given CS under the same
        /// qualified name.
        /// </summary>
        public CS Type {
            get {
                return ((CS)(GetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        /// <summary>
        /// The getter parses the child's text with FmTypedServices.ParseValue&lt;string&gt; against
        /// the built-in xs:string datatype. The setter passes that same datatype to SetElement, so
        /// a value that is written reads back the same way. PostalCode, City and Postbox follow
        /// this pattern.
        /// </summary>
        public string StreetAdr {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("StreetAdr", "http://www.kith.no/xmlstds/msghead/2006-05-24")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("StreetAdr", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string PostalCode {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("PostalCode", "http://www.kith.no/xmlstds/msghead/2006-05-24")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("PostalCode", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string City {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("City", "http://www.kith.no/xmlstds/msghead/2006-05-24")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("City", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string Postbox {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Postbox", "http://www.kith.no/xmlstds/msghead/2006-05-24")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Postbox", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Coded like Type: a CS child read by cast and written whole.
        /// </summary>
        public CS County {
            get {
                return ((CS)(GetElement(System.Xml.Linq.XName.Get("County", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("County", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        public CS Country {
            get {
                return ((CS)(GetElement(System.Xml.Linq.XName.Get("Country", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Country", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        /// <summary>
        /// Returns the shared static map itself rather than a copy, so every instance exposes the
        /// same dictionary object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of the element, made of the local name Address in the same namespace as
        /// its children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Address", "http://www.kith.no/xmlstds/msghead/2006-05-24");
            }
        }
        
        /// <summary>
        /// Address is reported as a local element, declared inside another element's type. Unlike
        /// HealthcareProfessional, it therefore has no Load, Parse or Save members.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.LocalElement;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Produces a new Address of the same type through FmTypedServices.CloneXTypedElement.
        /// </summary>
        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement<Address>(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each name may appear only once, and a
        /// second call would throw. The static constructor is its only caller. Each type registered
        /// here must match the type the matching property reads and writes.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("StreetAdr", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PostalCode", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("City", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Postbox", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("County", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Country", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CS));
        }
        
        /// <summary>
        /// Returns the shared sequence built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
