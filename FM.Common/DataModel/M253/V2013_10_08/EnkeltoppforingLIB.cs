/*
 * Wraps one XML element and exposes its eleven child elements as typed properties. Scalar getters
 * look the child up by qualified name with GetElement and either run it through
 * FmTypedParsing.FmTypedServices.ParseValue with an XML Schema built-in datatype or cast it to a
 * typed element class, and setters write back through SetElement with the same name. The two
 * repeating children, Rolle and SisteUtlevering, are held in lazily built XTypedList wrappers
 * bound to this element. A static constructor fills a name-to-type map and a sequence content
 * model once per type, and the IXMetaData members hand both out together with the MsgHead
 * V2006_05_24 type manager. Load, Parse and the XElement conversion turn XML into an instance, and
 * Save writes the underlying Untyped element back out.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.M253.V2013_10_08
{
    using VALMEBEX = global::FM;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// The data lives in the XElement held by the XTypedElement base. IXMetaData is implemented
    /// explicitly, so its members are reachable only through the interface and stay off the public
    /// surface next to the data properties.
    /// </summary>
    public class EnkeltoppforingLIB : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Cached list wrapper for the repeating Rolle children. It is null until the Rolle getter
        /// or setter first builds it, and it goes back to null when null is assigned to Rolle.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<Rolle> RolleField;
        
        /// <summary>
        /// Cached wrapper for the SisteUtlevering children, following the same lifecycle as
        /// RolleField.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<SisteUtlevering> SisteUtleveringField;
        
        /// <summary>
        /// One map per type, shared by all instances, from child element name to the CLR type its
        /// value is read as. BuildElementDictionary fills it once from the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared sequence model of the children, built once in the static constructor and returned
        /// by GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Lets callers write (EnkeltoppforingLIB)element to wrap an existing XElement. The
        /// conversion uses the same type manager as the list wrappers and the TypeManager member.
        /// </summary>
        public static explicit operator EnkeltoppforingLIB(System.Xml.Linq.XElement xe)
        {
            return FmTypedParsing.FmTypedServices.ToXTypedElement<EnkeltoppforingLIB>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Order matters here: the dictionary must exist before BuildElementDictionary adds to it,
        /// or the first Add would throw a NullReferenceException. The sequence below lists the
        /// eleven child names, Id first and SisteUtlevering last. Reordering the entries changes
        /// the model that GetContentModel reports.
        /// </summary>
        static EnkeltoppforingLIB()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("UtlopsdatoResept", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("SistEndret", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("InngarMultidose", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("MedEndring", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("ReseptDokLegemiddelB64", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"))});
        }
        
        public EnkeltoppforingLIB()
        {
        }
        
        /// <summary>
        /// String child read and written with the xs:string built-in datatype. There is no null
        /// check before ParseValue, so when the Id element is missing its null lookup result is
        /// passed on as it is.
        /// </summary>
        public string Id
        {
            get
            {
                return FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Not parsed from text: the child is cast to DataModel.Stds.CS, and the setter passes the
        /// value without a datatype argument, unlike the string and date properties.
        /// </summary>
        public DataModel.Stds.CS Type
        {
            get
            {
                return ((DataModel.Stds.CS)(GetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"))));
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Same string pattern as Id, for the ReseptId child.
        /// </summary>
        public string ReseptId
        {
            get
            {
                return FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Optional date-only child. When GetElement finds no element, the getter returns an empty
        /// Nullable instead of parsing, so HasValue is false. A present value is parsed with the
        /// xs:date datatype, which carries no time of day, unlike SistEndret.
        /// </summary>
        public System.Nullable<System.DateTime> UtlopsdatoResept
        {
            get
            {
                System.Xml.Linq.XElement e = GetElement(System.Xml.Linq.XName.Get("UtlopsdatoResept", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"));
                if ((e == null))
                {
                    return new System.Nullable<System.DateTime>();
                }
                return new System.Nullable<System.DateTime>(FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("UtlopsdatoResept", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Unlike the two nullable dates, this is a plain DateTime with no null check before
        /// ParseValue. It is parsed with the xs:dateTime datatype, so the time of day is kept.
        /// </summary>
        public System.DateTime SistEndret
        {
            get
            {
                return FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(GetElement(System.Xml.Linq.XName.Get("SistEndret", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("SistEndret", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
        
        /// <summary>
        /// Same pattern as UtlopsdatoResept: an absent element gives a Nullable with no value, and
        /// a present element is parsed as xs:date.
        /// </summary>
        public System.Nullable<System.DateTime> DatoOppstart
        {
            get
            {
                System.Xml.Linq.XElement e = GetElement(System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"));
                if ((e == null))
                {
                    return new System.Nullable<System.DateTime>();
                }
                return new System.Nullable<System.DateTime>(FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Cast to DataModel.Stds.CS in the same way as Type, with no datatype argument in the
        /// setter.
        /// </summary>
        public DataModel.Stds.CS InngarMultidose
        {
            get
            {
                return ((DataModel.Stds.CS)(GetElement(System.Xml.Linq.XName.Get("InngarMultidose", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"))));
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("InngarMultidose", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Optional xs:boolean child. That schema type accepts the literals true, false, 1 and 0,
        /// so an element with text 1 reads back as true, and an absent element gives a
        /// Nullable&lt;bool&gt; with no value.
        /// </summary>
        public System.Nullable<bool> MedEndring
        {
            get
            {
                System.Xml.Linq.XElement e = GetElement(System.Xml.Linq.XName.Get("MedEndring", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"));
                if ((e == null))
                {
                    return new System.Nullable<bool>();
                }
                return new System.Nullable<bool>(FmTypedParsing.FmTypedServices.ParseValue<bool>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("MedEndring", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Returns a live list bound to this element and the Rolle name. It is built on first
        /// access and cached in RolleField, so later gets return the same instance.
        /// </summary>
        public System.Collections.Generic.IList<Rolle> Rolle
        {
            get
            {
                if ((this.RolleField == null))
                {
                    this.RolleField = new XTypedList<Rolle>(this, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"));
                }
                return this.RolleField;
            }
            set
            {
                // Assigning null only drops the cached wrapper. This code does not touch the child
                // elements, and the next get builds a fresh wrapper for the same name.
                if ((value == null))
                {
                    this.RolleField = null;
                }
                else if ((this.RolleField == null))
                {
                    // No wrapper exists yet, so Initialize builds one for this element from the
                    // supplied items.
                    this.RolleField = XTypedList<Rolle>.Initialize(this, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"));
                }
                else
                {
                    // A wrapper already exists, so its contents are replaced through SetList and
                    // the same list instance stays cached.
                    FmTypedParsing.FmTypedServices.SetList(this.RolleField, value);
                }
            }
        }
        
        /// <summary>
        /// Binary child carried as xs:base64Binary text and returned as decoded bytes. For example,
        /// the text AQID reads back as the three bytes 1, 2 and 3.
        /// </summary>
        public byte[] ReseptDokLegemiddelB64
        {
            get
            {
                return FmTypedParsing.FmTypedServices.ParseValue<byte[]>(GetElement(System.Xml.Linq.XName.Get("ReseptDokLegemiddelB64", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("ReseptDokLegemiddelB64", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
        }
        
        /// <summary>
        /// Same lazy wrapper and three-way setter as Rolle, applied to the SisteUtlevering
        /// children.
        /// </summary>
        public System.Collections.Generic.IList<SisteUtlevering> SisteUtlevering
        {
            get
            {
                if ((this.SisteUtleveringField == null))
                {
                    this.SisteUtleveringField = new XTypedList<SisteUtlevering>(this, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"));
                }
                return this.SisteUtleveringField;
            }
            set
            {
                if ((value == null))
                {
                    this.SisteUtleveringField = null;
                }
                else if ((this.SisteUtleveringField == null))
                {
                    this.SisteUtleveringField = XTypedList<SisteUtlevering>.Initialize(this, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"));
                }
                else
                {
                    FmTypedParsing.FmTypedServices.SetList(this.SisteUtleveringField, value);
                }
            }
        }
        
        /// <summary>
        /// Returns the shared static map, so every instance hands out the same dictionary object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of this type in the schema namespace; the local part matches the class
        /// name.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08");
            }
        }
        
        /// <summary>
        /// Reports this type as coming from an element declaration.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// The same manager instance is used by the explicit conversion and by both list wrappers.
        /// It is taken from the MsgHead V2006_05_24 namespace, not from M253.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the underlying Untyped element, so anything set through the properties is
        /// included in the output.
        /// </summary>
        public void Save(string xmlFile)
        {
            FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Static entry points that read XML from a file path, a reader or a string and return it
        /// as this type.
        /// </summary>
        public static EnkeltoppforingLIB Load(string xmlFile)
        {
            return FmTypedParsing.FmTypedServices.Load<EnkeltoppforingLIB>(xmlFile);
        }
        
        public static EnkeltoppforingLIB Load(System.IO.TextReader xmlFile)
        {
            return FmTypedParsing.FmTypedServices.Load<EnkeltoppforingLIB>(xmlFile);
        }
        
        public static EnkeltoppforingLIB Parse(string xml)
        {
            return FmTypedParsing.FmTypedServices.Parse<EnkeltoppforingLIB>(xml);
        }
        
        /// <summary>
        /// Returns a new EnkeltoppforingLIB from CloneXTypedElement, typed as the base class
        /// because of the override signature.
        /// </summary>
        public override XTypedElement Clone()
        {
            return FmTypedParsing.FmTypedServices.CloneXTypedElement<EnkeltoppforingLIB>(this);
        }
        
        /// <summary>
        /// Adds one entry per child, eleven in all, matching the names in the content model. Each
        /// name may appear only once, since Dictionary.Add throws on a duplicate key. The repeating
        /// children map to their element types, Rolle and SisteUtlevering, rather than to list
        /// types, and both nullable dates map to DateTime.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("UtlopsdatoResept", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SistEndret", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("InngarMultidose", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("MedEndring", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(Rolle));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ReseptDokLegemiddelB64", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(byte[]));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(SisteUtlevering));
        }
        
        /// <summary>
        /// Returns the sequence model built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}

#pragma warning restore 1591
