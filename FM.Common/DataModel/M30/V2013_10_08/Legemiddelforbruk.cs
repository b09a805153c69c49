/*
 * Wraps an m30 2013-10-08 element with five ordered children: Lopenr as int, Mengde as decimal,
 * Periode as a TimeSpan read from xs:duration, an optional Iterasjoner int, and a Dosering element
 * from the forskrivning 2013-10-08 namespace. Each value property converts between the child's
 * text and its CLR type with a built-in XML Schema datatype, so the getter and setter must use the
 * same datatype. The static constructor fills the shared name-to-type map and the sequence content
 * model reported through IXMetaData. The serialization members delegate to FmTypedServices with
 * the MsgHead V2006_05_24 type manager.
 */
namespace FM.Common.DataModel.M30.V2013_10_08
{
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "4.0.30319.146")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public partial class Legemiddelforbruk : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        
        /// <summary>
        /// Shared map of the five child names to CLR types. Iterasjoner is listed as int rather
        /// than nullable int, because its absence is handled inside the property.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Ordered sequence of the five children, built once and returned by GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as a Legemiddelforbruk via FmTypedServices, with the same
        /// type manager instance that TypeManager returns.
        /// </summary>
        public static explicit operator Legemiddelforbruk(global::System.Xml.Linq.XElement xe)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Legemiddelforbruk>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static Legemiddelforbruk()
        {
            // Must come before BuildElementDictionary, which only calls Add on this dictionary.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // Four children sit in the m30 namespace and Dosering sits in the forskrivning
            // namespace. A name put under the wrong namespace here would no longer match the
            // element that the property reads.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Lopenr", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Periode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Iterasjoner", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Dosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
        }
        
        /// <summary>
        /// Gives an instance with no typed state of its own; children appear only once properties
        /// are set.
        /// </summary>
        public Legemiddelforbruk()
        {
        }
        
        public int Lopenr
        {
            get
            {
                // Non-nullable, so the getter hands the child straight to ParseValue without
                // checking whether it exists, unlike Iterasjoner below. The value is read and
                // written as xs:int.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<int>(this.GetElement(global::System.Xml.Linq.XName.Get("Lopenr", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set
            {
                this.SetElement(global::System.Xml.Linq.XName.Get("Lopenr", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        public decimal Mengde
        {
            get
            {
                // Uses xs:decimal, so a value such as 2.5 is kept as an exact decimal rather than
                // a binary floating-point number.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<decimal>(this.GetElement(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype);
            }
            set
            {
                this.SetElement(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype);
            }
        }
        
        public global::System.TimeSpan Periode
        {
            get
            {
                // xs:duration text maps to a TimeSpan: for example, PT8H reads as eight hours and
                // PT30M as thirty minutes. The setter writes with the same Duration datatype.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.TimeSpan>(this.GetElement(global::System.Xml.Linq.XName.Get("Periode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Duration).Datatype);
            }
            set
            {
                this.SetElement(global::System.Xml.Linq.XName.Get("Periode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Duration).Datatype);
            }
        }
        
        public global::System.Nullable<int> Iterasjoner
        {
            get
            {
                // The child is fetched first so that an absent Iterasjoner can be told apart from
                // a present one before any parsing.
                global::System.Xml.Linq.XElement element = this.GetElement(global::System.Xml.Linq.XName.Get("Iterasjoner", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                // An absent child gives an empty Nullable<int> and never reaches ParseValue. A
                // present one is parsed as xs:int, so the text 3 gives 3.
                if ((element == null))
                {
                    return new global::System.Nullable<int>();
                }
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<int>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set
            {
                // Passes the Nullable<int> as it is to SetElement, together with the xs:int
                // datatype.
                this.SetElement(global::System.Xml.Linq.XName.Get("Iterasjoner", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        public global::FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering Dosering
        {
            get
            {
                // Looks Dosering up under the forskrivning namespace. The XElement is turned into
                // the Forskrivning V2013_10_08 Dosering type through that class's explicit
                // conversion.
                return ((global::FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering)(this.GetElement(global::System.Xml.Linq.XName.Get("Dosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set
            {
                // Writes under the forskrivning namespace, the same XName that the getter, the
                // content model and the dictionary use.
                this.SetElement(global::System.Xml.Linq.XName.Get("Dosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // The element's own qualified name in the m30 namespace, even though one of its
                // children belongs to a different namespace.
                return global::System.Xml.Linq.XName.Get("Legemiddelforbruk", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                // Reports Xsd as the schema origin of this type.
                return global::Xml.Schema.Linq.SchemaOrigin.Xsd;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the untyped XElement behind this object through
        /// FmTypedServices.
        /// </summary>
        public void Save(string xmlFile)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse return a Legemiddelforbruk read from a file path, a TextReader or an XML
        /// string.
        /// </summary>
        public static Legemiddelforbruk Load(string xmlFile)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Legemiddelforbruk>(xmlFile);
        }
        
        public static Legemiddelforbruk Load(global::System.IO.TextReader xmlFile)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Legemiddelforbruk>(xmlFile);
        }
        
        public static Legemiddelforbruk Parse(string xml)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Legemiddelforbruk>(xml);
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone()
        {
            // Produces a copy through FmTypedServices rather than the base class implementation.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Entries follow the content-model order. Each value type listed must match the type
        /// ParseValue is called with in the matching property: int, decimal, TimeSpan, int and
        /// Dosering.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Lopenr", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(int));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(decimal));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Periode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::System.TimeSpan));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Iterasjoner", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(int));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Dosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering));
        }
        
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            // Hands out the shared sequence built in the static constructor; every instance
            // returns the same object.
            return contentModel;
        }
    }
}
