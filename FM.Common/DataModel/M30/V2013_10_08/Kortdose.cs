/*
 * Wraps an m30 2013-10-08 element holding, in this order, a CV-typed Kortdose child, a
 * BeskrivelseTerm string and repeated Legemiddelforbruk children. Scalar children are read and
 * written directly on the underlying XElement by name. The repeated Legemiddelforbruk children are
 * exposed through a lazily built XTypedList cached in an instance field. The static constructor
 * prepares the shared name-to-type map and the sequence content model that the IXMetaData members
 * report, together with the MsgHead V2006_05_24 type manager. Save, Load, Parse and Clone all
 * delegate to FmTypedServices.
 */
namespace FM.Common.DataModel.M30.V2013_10_08
{
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "4.0.30319.146")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public partial class Kortdose : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        
        /// <summary>
        /// Cached list view over the Legemiddelforbruk children. It stays null until the property
        /// getter first runs, and returns to null when the setter is given null.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<Legemiddelforbruk> LegemiddelforbrukField;
        
        /// <summary>
        /// Shared map from child name to CLR type with three entries, added once by
        /// BuildElementDictionary from the static constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as a Kortdose via FmTypedServices, with the same type manager
        /// instance that TypeManager returns.
        /// </summary>
        public static explicit operator Kortdose(global::System.Xml.Linq.XElement xe)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Kortdose>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static Kortdose()
        {
            // Created before BuildElementDictionary runs, because that method only adds to it and
            // would fail on a null dictionary.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // The order Kortdose, BeskrivelseTerm, Legemiddelforbruk is the child order this type
            // describes. When a child is added, keep this list, the dictionary and the property's
            // XName in step.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("BeskrivelseTerm", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Legemiddelforbruk", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        /// <summary>
        /// Gives an instance with no typed state of its own; children appear only once properties
        /// are set.
        /// </summary>
        public Kortdose()
        {
        }
        
        /// <summary>
        /// Named Kortdose1 because C# does not allow a member with the same name as its enclosing
        /// class. The XML child it reads and writes is still called Kortdose, in the same namespace
        /// as this element itself.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CV Kortdose1
        {
            get
            {
                return ((global::FM.Common.DataModel.Stds.CV)(this.GetElement(global::System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set
            {
                this.SetElement(global::System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public string BeskrivelseTerm
        {
            get
            {
                // The text of BeskrivelseTerm is converted with the built-in xs:string datatype,
                // the same one the setter uses to write it.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("BeskrivelseTerm", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(global::System.Xml.Linq.XName.Get("BeskrivelseTerm", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public global::System.Collections.Generic.IList<Legemiddelforbruk> Legemiddelforbruk
        {
            get
            {
                // Built on first access and bound to this element and the Legemiddelforbruk name,
                // so later gets return the same list object.
                if ((this.LegemiddelforbrukField == null))
                {
                    this.LegemiddelforbrukField = new global::Xml.Schema.Linq.XTypedList<Legemiddelforbruk>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Legemiddelforbruk", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.LegemiddelforbrukField;
            }
            set
            {
                // A null value only clears the cached field. The next get builds a fresh list for
                // the same element name.
                if ((value == null))
                {
                    this.LegemiddelforbrukField = null;
                }
                else
                {
                    // With no cached list yet, Initialize creates one from the given items.
                    // Otherwise the existing list object is kept and FmTypedServices.SetList
                    // receives the new items, so a reference handed out earlier is still the one
                    // stored here.
                    if ((this.LegemiddelforbrukField == null))
                    {
                        this.LegemiddelforbrukField = global::Xml.Schema.Linq.XTypedList<Legemiddelforbruk>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Legemiddelforbruk", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else
                    {
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.LegemiddelforbrukField, value);
                    }
                }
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
                // The element's own qualified name. It is identical to the name of its first
                // child, which is why the property for that child cannot carry the plain name.
                return global::System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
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
        /// FmTypedServices, to a file path, a TextWriter or an XmlWriter.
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
        /// Load and Parse return a Kortdose read from a file path, a TextReader or an XML string.
        /// </summary>
        public static Kortdose Load(string xmlFile)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Kortdose>(xmlFile);
        }
        
        public static Kortdose Load(global::System.IO.TextReader xmlFile)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Kortdose>(xmlFile);
        }
        
        public static Kortdose Parse(string xml)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Kortdose>(xml);
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone()
        {
            // Produces a copy through FmTypedServices rather than the base class implementation.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Each name may be added only once, since Dictionary.Add throws on a duplicate key. Each
        /// type listed must match what the matching property converts to: CV, string and
        /// Legemiddelforbruk.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("BeskrivelseTerm", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Legemiddelforbruk", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(Legemiddelforbruk));
        }
        
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            // Hands out the shared sequence built in the static constructor; every instance
            // returns the same object.
            return contentModel;
        }
    }
}
