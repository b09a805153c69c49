/*
 * Wraps one XML element as a typed object whose properties read and write its named child
 * elements. The base class's GetElement and SetElement do the reading and writing, and text is
 * converted with the built-in XML Schema datatypes. The two list properties expose repeated
 * children as XTypedList views bound to this element. A static constructor builds a name-to-type
 * map and a fixed child sequence once per type, and the IXMetaData members hand both to the LINQ
 * to XSD runtime. Load, Parse, Save and Clone delegate to FmTypedServices, and three implicit
 * operators build a new instance by copying properties from same-named classes in sibling
 * namespaces.
 */
namespace FM.Common.DataModel.M251.V2013_10_08
{
    using System.Linq;
    using System.Xml.Linq;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// Implementing IXMetaData lets the LINQ to XSD runtime ask this class for its child element
    /// types, schema name, origin, type manager and content model without reflection on the
    /// properties.
    /// </summary>
    public class EnkeltoppforingLIB : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Caches the Rolle list view. It stays null until the Rolle getter first runs or a
        /// non-null list is assigned, and it goes back to null when null is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<Rolle> RolleField;
        
        /// <summary>
        /// Caches the Sporsmal list view and follows the same lazy rules as RolleField.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<Sporsmal> SporsmalField;
        
        /// <summary>
        /// Shared by every instance and filled once by BuildElementDictionary. It maps each of the
        /// eleven child element names to the CLR type that child holds, for example Rolle to the
        /// Rolle class and MedEndring to Boolean.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared sequence model listing the eleven children in schema order. GetContentModel
        /// returns it so the runtime knows the expected order of child elements.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Turns an existing XElement into this typed class through FmTypedServices, passing the
        /// same type manager the rest of the class uses.
        /// </summary>
        public static explicit operator EnkeltoppforingLIB(System.Xml.Linq.XElement xe)
        {
            return DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<EnkeltoppforingLIB>(xe, Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs, because that method only
        /// calls Add on it. The sequence below names the same eleven children as the dictionary, in
        /// the same order as the properties.
        /// </summary>
        static EnkeltoppforingLIB()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Type", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ReseptId", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("UtlopsdatoResept", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("SistEndret", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DatoOppstart", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("MedEndring", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Rolle", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ReseptDokLegemiddelB64", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Seponering", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Sporsmal", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08"))});
        }

        /// <summary>
        /// Creates an element with no children; the properties add children as they are set.
        /// </summary>
        public EnkeltoppforingLIB()
        {
        }

        /// <summary>
        /// Reads the Id child's text as xs:string; the setter writes the value back with the same
        /// datatype.
        /// </summary>
        public string Id
        {
            get
            {
                return DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Returns the Type child cast to the CS class rather than parsed from text, so the whole
        /// child element is read and written as one typed object.
        /// </summary>
        public DataModel.Stds.CS Type
        {
            get
            {
                return ((DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"))));
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value);
            }
        }

        /// <summary>
        /// Same string handling as Id, applied to the ReseptId child.
        /// </summary>
        public string ReseptId
        {
            get
            {
                return DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// A missing child gives an empty Nullable instead of being passed to ParseValue. A present
        /// child is parsed as xs:date, so a value such as 2014-01-31 becomes a DateTime at midnight
        /// of that day.
        /// </summary>
        public System.Nullable<System.DateTime> UtlopsdatoResept
        {
            get
            {
                // The element is fetched once and reused, so the null check and the parse see the
                // same child.
                System.Xml.Linq.XElement xElement = base.GetElement(System.Xml.Linq.XName.Get("UtlopsdatoResept", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"));
                if ((xElement == null))
                {
                    return new System.Nullable<System.DateTime>();
                }
                return new System.Nullable<System.DateTime>(DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(xElement, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            // Passes the Nullable value straight to SetElement with the xs:date datatype.
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("UtlopsdatoResept", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }

        /// <summary>
        /// Non-nullable and parsed as xs:dateTime, so the time of day is kept. Unlike the date
        /// properties, no absence check comes before ParseValue.
        /// </summary>
        public System.DateTime SistEndret
        {
            get
            {
                return DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(base.GetElement(System.Xml.Linq.XName.Get("SistEndret", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("SistEndret", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }

        /// <summary>
        /// Same absent-to-null and xs:date handling as UtlopsdatoResept, applied to the
        /// DatoOppstart child.
        /// </summary>
        public System.Nullable<System.DateTime> DatoOppstart
        {
            get
            {
                System.Xml.Linq.XElement xElement = base.GetElement(System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"));
                if ((xElement == null))
                {
                    return new System.Nullable<System.DateTime>();
                }
                return new System.Nullable<System.DateTime>(DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(xElement, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }

        /// <summary>
        /// A missing child gives null. A present child is parsed as xs:boolean, so text such as
        /// true or 1 yields true.
        /// </summary>
        public System.Nullable<bool> MedEndring
        {
            get
            {
                System.Xml.Linq.XElement xElement = base.GetElement(System.Xml.Linq.XName.Get("MedEndring", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"));
                if ((xElement == null))
                {
                    return new System.Nullable<bool>();
                }
                return new System.Nullable<bool>(DataModel.FmTypedParsing.FmTypedServices.ParseValue<bool>(xElement, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("MedEndring", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Exposes the repeated Rolle children as a list bound to this element and the Rolle name.
        /// Adding to or removing from the returned list therefore goes through the XTypedList view
        /// rather than a detached copy.
        /// </summary>
        public System.Collections.Generic.IList<Rolle> Rolle
        {
            get
            {
                // The view is made on first read only, so repeated reads return the same list
                // object.
                if ((RolleField == null))
                {
                    RolleField = new XTypedList<Rolle>(this, Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"));
                }
                return RolleField;
            }
            set
            {
                // Assigning null resets only the cached field here, and the next read builds a new
                // view.
                if ((value == null))
                {
                    this.RolleField = null;
                }
                else
                {
                    // On the first non-null assignment, Initialize builds the view from the given
                    // items. Later assignments pass the items to SetList, which reuses the
                    // existing view.
                    if ((this.RolleField == null))
                    {
                        this.RolleField = XTypedList<Rolle>.Initialize(this, Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"));
                    }
                    else
                    {
                        DataModel.FmTypedParsing.FmTypedServices.SetList(this.RolleField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the child's text as xs:base64Binary and returns the decoded bytes; the setter
        /// encodes a byte array with the same datatype.
        /// </summary>
        public byte[] ReseptDokLegemiddelB64
        {
            get
            {
                return DataModel.FmTypedParsing.FmTypedServices.ParseValue<byte[]>(base.GetElement(System.Xml.Linq.XName.Get("ReseptDokLegemiddelB64", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("ReseptDokLegemiddelB64", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
        }

        /// <summary>
        /// Like Type, returns the child cast to its typed class instead of parsing text.
        /// </summary>
        public Seponering Seponering
        {
            get
            {
                return ((Seponering)(base.GetElement(System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"))));
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value);
            }
        }

        /// <summary>
        /// Exposes the repeated Sporsmal children and follows the same lazy-create, reset-on-null
        /// and reuse-on-assign rules as Rolle.
        /// </summary>
        public System.Collections.Generic.IList<Sporsmal> Sporsmal
        {
            get
            {
                if ((SporsmalField == null))
                {
                    SporsmalField = new XTypedList<Sporsmal>(this, Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Sporsmal", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"));
                }
                return SporsmalField;
            }
            set
            {
                if ((value == null))
                {
                    this.SporsmalField = null;
                }
                else
                {
                    if ((this.SporsmalField == null))
                    {
                        this.SporsmalField = XTypedList<Sporsmal>.Initialize(this, Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Sporsmal", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"));
                    }
                    else
                    {
                        DataModel.FmTypedParsing.FmTypedServices.SetList(this.SporsmalField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Gives the runtime the static map built in the static constructor, so each instance
        /// shares one dictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// The qualified schema name of this element, in the same namespace as all its children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("EnkeltoppforingLIB", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08");
            }
        }

        /// <summary>
        /// Marks the class as standing for a schema element rather than a named type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        /// <summary>
        /// The same manager instance is passed to the explicit operator and both list views, so
        /// type lookups stay consistent.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Each Save overload writes Untyped, the underlying XElement, through FmTypedServices to a
        /// file path, a TextWriter or an XmlWriter.
        /// </summary>
        public void Save(string xmlFile)
        {
            DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
            DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Reads XML from a file path and returns it typed as this class.
        /// </summary>
        public static EnkeltoppforingLIB Load(string xmlFile)
        {
            return DataModel.FmTypedParsing.FmTypedServices.Load<EnkeltoppforingLIB>(xmlFile);
        }

        /// <summary>
        /// Same as the path overload, but reads from an open TextReader.
        /// </summary>
        public static EnkeltoppforingLIB Load(System.IO.TextReader xmlFile)
        {
            return DataModel.FmTypedParsing.FmTypedServices.Load<EnkeltoppforingLIB>(xmlFile);
        }

        /// <summary>
        /// Builds an instance from an XML string held in memory.
        /// </summary>
        public static EnkeltoppforingLIB Parse(string xml)
        {
            return DataModel.FmTypedParsing.FmTypedServices.Parse<EnkeltoppforingLIB>(xml);
        }

        /// <summary>
        /// Returns a new instance of this class built by FmTypedServices from the current one.
        /// </summary>
        public override XTypedElement Clone()
        {
            return DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<EnkeltoppforingLIB>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor. Dictionary.Add throws on a repeated key, so
        /// each name appears once. Nullable properties are mapped to DateTime and Boolean, not to
        /// their Nullable forms.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(System.String));
            localElementDictionary.Add(XName.Get("Type", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("ReseptId", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(System.String));
            localElementDictionary.Add(XName.Get("UtlopsdatoResept", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("SistEndret", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("DatoOppstart", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("MedEndring", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(System.Boolean));
            localElementDictionary.Add(XName.Get("Rolle", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(Rolle));
            localElementDictionary.Add(XName.Get("ReseptDokLegemiddelB64", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(System.Byte[]));
            localElementDictionary.Add(XName.Get("Seponering", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(Seponering));
            localElementDictionary.Add(XName.Get("Sporsmal", @"http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(Sporsmal));
        }

        /// <summary>
        /// Returns the shared sequence built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    
        /// <summary>
        /// A null source gives null. Otherwise a new instance is filled through the property
        /// setters, so each value is written as a child element. Each Rolle and Sporsmal item goes
        /// through that type's own conversion, and a null source list stays null because of the ?.
        /// operator. For example, a source with two Rolle items produces a two-item list, which
        /// reaches the Rolle setter's Initialize branch because the new object's field is still
        /// null. Seponering is assigned null rather than copied.
        /// </summary>
        public static implicit operator EnkeltoppforingLIB(FM.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB  eLib)
        {
            if (eLib == null){
                return null;
            }
            return new EnkeltoppforingLIB(){
                Id = eLib.Id,
                Type = eLib.Type,
                ReseptId = eLib.ReseptId,
                UtlopsdatoResept = eLib.UtlopsdatoResept,
                SistEndret = eLib.SistEndret,
                DatoOppstart = eLib.DatoOppstart,
                MedEndring = eLib.MedEndring,
                Rolle = eLib.Rolle?.Select(x => (Rolle)x).ToList(),
                ReseptDokLegemiddelB64 = eLib.ReseptDokLegemiddelB64,
                Seponering = null,
                Sporsmal = eLib.Sporsmal?.Select(x => (Sporsmal)x).ToList()
            };
            }
    
        /// <summary>
        /// Same rules as the M25 conversion, applied to the M252 class: a null source gives null,
        /// scalars are copied, list items are converted one by one and Seponering is assigned null.
        /// </summary>
        public static implicit operator EnkeltoppforingLIB(FM.Common.DataModel.M252.V2013_10_08.EnkeltoppforingLIB  eLib)
        {
            if (eLib == null){
                return null;
            }
            return new EnkeltoppforingLIB(){
                Id = eLib.Id,
                Type = eLib.Type,
                ReseptId = eLib.ReseptId,
                UtlopsdatoResept = eLib.UtlopsdatoResept,
                SistEndret = eLib.SistEndret,
                DatoOppstart = eLib.DatoOppstart,
                MedEndring = eLib.MedEndring,
                Rolle = eLib.Rolle?.Select(x => (Rolle)x).ToList(),
                ReseptDokLegemiddelB64 = eLib.ReseptDokLegemiddelB64,
                Seponering = null,
                Sporsmal = eLib.Sporsmal?.Select(x => (Sporsmal)x).ToList()
            };
        }
    
        /// <summary>
        /// A null source gives null. Scalars and Rolle items are copied as in the other
        /// conversions, but Sporsmal is assigned null and Seponering is not assigned at all.
        /// </summary>
        public static implicit operator EnkeltoppforingLIB(FM.Common.DataModel.M253.V2013_10_08.EnkeltoppforingLIB  eLib)
        {
            if (eLib == null){
                return null;
            }
            return new EnkeltoppforingLIB(){
                Id = eLib.Id,
                Type = eLib.Type,
                ReseptId = eLib.ReseptId,
                UtlopsdatoResept = eLib.UtlopsdatoResept,
                SistEndret = eLib.SistEndret,
                DatoOppstart = eLib.DatoOppstart,
                MedEndring = eLib.MedEndring,
                Rolle = eLib.Rolle?.Select(x => (Rolle)x).ToList(),
                ReseptDokLegemiddelB64 = eLib.ReseptDokLegemiddelB64,
                Sporsmal = null
            };
        }
    }
}
