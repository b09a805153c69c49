/*
 * Wraps one XML element of the EnkeltoppforingLIB schema type as a typed object, so each child
 * element is read and written through a property that converts between XML text and a .NET value.
 * Static state is built once per type: a map from child name to .NET type and a sequence content
 * model. Both are handed to the Xml.Schema.Linq library through the IXMetaData members. Scalar
 * properties go through GetElement and SetElement on the underlying element, while the three
 * repeating children are exposed as lazily created XTypedList views. Parsing, loading, saving and
 * cloning are passed on to FmTypedServices, and three implicit operators build an instance from
 * the M251, M252 and M253 variants of the same type.
 */
using System.Linq;

namespace FM.Common.DataModel.M25.V2013_10_08
{
    using VALMEBEX = global::FM;
    
    public class EnkeltoppforingLIB : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list view over the Rolle children. It is null until the Rolle getter first runs,
        /// or after the setter is given null, and is then rebuilt on the next get.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<VALMEBEX.Common.DataModel.M25.V2013_10_08.Rolle> RolleField;
        
        /// <summary>
        /// Same lazy list cache as RolleField, for the SisteUtlevering children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<VALMEBEX.Common.DataModel.M25.V2013_10_08.SisteUtlevering> SisteUtleveringField;
        
        /// <summary>
        /// Same lazy list cache as RolleField, for the Sporsmal children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<VALMEBEX.Common.DataModel.M25.V2013_10_08.Sporsmal> SporsmalField;
        
        /// <summary>
        /// Shared by all instances: maps each child element name to the .NET type its value takes.
        /// It is filled once by BuildElementDictionary from the static constructor and returned
        /// through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared sequence model of the 13 child names in schema order, built in the static
        /// constructor and returned by IXMetaData.GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as this type by passing it, with the MsgHead
        /// LinqToXsdTypeManager instance, to FmTypedServices.ToXTypedElement. Because the operator
        /// is explicit, callers must write the cast.
        /// </summary>
        public static explicit operator EnkeltoppforingLIB(System.Xml.Linq.XElement xe) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<EnkeltoppforingLIB>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once before first use of the type. The dictionary must be created before
        /// BuildElementDictionary runs, because that method adds to it and would otherwise hit a
        /// null field.
        /// </summary>
        static EnkeltoppforingLIB()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The sequence order follows the property order Id through Sporsmal. Keep this list,
            // BuildElementDictionary and the properties in step when a child element is added or
            // renamed.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("UtlopsdatoResept", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("SistEndret", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("InngarMultidose", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("MedEndring", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ReseptDokLegemiddelB64", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Sporsmal", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"))});

        }
        
        /// <summary>
        /// Creates an instance with no child elements; properties are filled afterwards, as the
        /// implicit operators do with object initializers.
        /// </summary>
        public EnkeltoppforingLIB()
        {
        }
        
        /// <summary>
        /// Text of the Id child, read through FmTypedServices.ParseValue with the built-in
        /// xs:string datatype and written back with the same datatype.
        /// </summary>
        public string Id {
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Coded value child, converted from the Type child element by the CS cast. The setter
        /// stores the CS object itself, so no datatype is passed.
        /// </summary>
        public VALMEBEX.Common.DataModel.Stds.CS Type {
            get {
                return (VALMEBEX.Common.DataModel.Stds.CS)(GetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Same xs:string mapping as Id, for the ReseptId child.
        /// </summary>
        public string ReseptId {
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Optional xs:date child: returns an empty nullable when GetElement finds no
        /// UtlopsdatoResept element, otherwise the parsed date wrapped in a nullable.
        /// </summary>
        public System.Nullable<System.DateTime> UtlopsdatoResept {
            get {
                global::System.Xml.Linq.XElement p = GetElement(System.Xml.Linq.XName.Get("UtlopsdatoResept", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"));
                // Checking for absence first keeps ParseValue from being called with a missing
                // element.
                if ((p == null)) {
                    return new System.Nullable<System.DateTime>();
                }
                else {
                    return new System.Nullable<System.DateTime>(VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(p, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype));
                }
            }
            set {
                // The nullable is passed straight to SetElement with the xs:date datatype.
                SetElement(System.Xml.Linq.XName.Get("UtlopsdatoResept", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Required xs:dateTime child. Unlike the nullable dates, there is no absence check here,
        /// so whatever GetElement returns goes to ParseValue unchecked.
        /// </summary>
        public System.DateTime SistEndret {
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(GetElement(System.Xml.Linq.XName.Get("SistEndret", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("SistEndret", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
        
        /// <summary>
        /// Optional start date, handled exactly like UtlopsdatoResept. It gives an empty nullable
        /// when the element is absent, otherwise the value parsed as xs:date.
        /// </summary>
        public System.Nullable<System.DateTime> DatoOppstart {
            get {
                global::System.Xml.Linq.XElement p = GetElement(System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"));
                if ((p == null)) {
                    return new System.Nullable<System.DateTime>();
                }
                else {
                    return new System.Nullable<System.DateTime>(VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(p, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype));
                }
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }

        /// <summary>
        /// Coded value like Type. The M251 and M252 conversions assign null here, and only the M253
        /// conversion copies it.
        /// </summary>
        public VALMEBEX.Common.DataModel.Stds.CS InngarMultidose {
            get {
                return (VALMEBEX.Common.DataModel.Stds.CS)(GetElement(System.Xml.Linq.XName.Get("InngarMultidose", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("InngarMultidose", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value);
            }
        }

        /// <summary>
        /// Optional xs:boolean child. Absence gives an empty nullable rather than false, so callers
        /// can tell a missing flag from an explicit false.
        /// </summary>
        public System.Nullable<bool> MedEndring {
            get {
                global::System.Xml.Linq.XElement p = GetElement(System.Xml.Linq.XName.Get("MedEndring", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"));
                if ((p == null)) {
                    return new System.Nullable<bool>();
                }
                else {
                    return new System.Nullable<bool>(VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<bool>(p, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
                }
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("MedEndring", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Repeating Rolle children exposed as a list bound to this element through the type
        /// manager. The getter creates the wrapper on first use and then keeps returning the same
        /// instance.
        /// </summary>
        public global::System.Collections.Generic.IList<VALMEBEX.Common.DataModel.M25.V2013_10_08.Rolle> Rolle {
            get {
                if ((RolleField == null))
                {
                    RolleField = new Xml.Schema.Linq.XTypedList<VALMEBEX.Common.DataModel.M25.V2013_10_08.Rolle>(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"));
                }
                return RolleField;
            }
            set {
                // A null assignment only drops the cached wrapper; the next get builds a new list
                // view bound to this element and the Rolle name.
                if ((value == null))
                {
                    RolleField = null;
                }
                else
                {
                    // With no wrapper yet, Initialize creates one bound to this element and filled
                    // from value. Otherwise the existing wrapper and value go to
                    // FmTypedServices.SetList, so the cached wrapper object is kept rather than
                    // replaced.
                    if ((RolleField == null))
                    {
                        RolleField = Xml.Schema.Linq.XTypedList<VALMEBEX.Common.DataModel.M25.V2013_10_08.Rolle>.Initialize(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"));
                    }
                    else {
                        VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(RolleField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Binary payload held as xs:base64Binary text. ParseValue turns the child's text into
        /// bytes, and SetElement writes the array back with the same datatype.
        /// </summary>
        public byte[] ReseptDokLegemiddelB64 {
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<byte[]>(GetElement(System.Xml.Linq.XName.Get("ReseptDokLegemiddelB64", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("ReseptDokLegemiddelB64", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
        }
        
        /// <summary>
        /// Same lazy list wrapper and setter rules as Rolle, for the SisteUtlevering children.
        /// </summary>
        public global::System.Collections.Generic.IList<VALMEBEX.Common.DataModel.M25.V2013_10_08.SisteUtlevering> SisteUtlevering {
            get {
                if ((SisteUtleveringField == null))
                {
                    SisteUtleveringField = new Xml.Schema.Linq.XTypedList<VALMEBEX.Common.DataModel.M25.V2013_10_08.SisteUtlevering>(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"));
                }
                return SisteUtleveringField;
            }
            set {
                // Null drops the wrapper. A non-null value either initializes a new wrapper or is
                // handed, together with the existing one, to SetList, as for Rolle.
                if ((value == null))
                {
                    SisteUtleveringField = null;
                }
                else
                {
                    if ((SisteUtleveringField == null))
                    {
                        SisteUtleveringField = Xml.Schema.Linq.XTypedList<VALMEBEX.Common.DataModel.M25.V2013_10_08.SisteUtlevering>.Initialize(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"));
                    }
                    else {
                        VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(SisteUtleveringField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Single complex child, converted from its element by the Seponering cast and stored as
        /// that object by SetElement.
        /// </summary>
        public VALMEBEX.Common.DataModel.M25.V2013_10_08.Seponering Seponering {
            get {
                return (VALMEBEX.Common.DataModel.M25.V2013_10_08.Seponering)(GetElement(System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Same lazy list wrapper and setter rules as Rolle, for the Sporsmal children.
        /// </summary>
        public global::System.Collections.Generic.IList<VALMEBEX.Common.DataModel.M25.V2013_10_08.Sporsmal> Sporsmal {
            get {
                if ((SporsmalField == null))
                {
                    SporsmalField = new Xml.Schema.Linq.XTypedList<VALMEBEX.Common.DataModel.M25.V2013_10_08.Sporsmal>(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Sporsmal", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"));
                }
                return SporsmalField;
            }
            set {
                // The implicit operators pass a null-conditional Select and ToList, so a source
                // with no Sporsmal list arrives here as null and takes this branch.
                if ((value == null))
                {
                    SporsmalField = null;
                }
                else
                {
                    if ((SporsmalField == null))
                    {
                        SporsmalField = Xml.Schema.Linq.XTypedList<VALMEBEX.Common.DataModel.M25.V2013_10_08.Sporsmal>.Initialize(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Sporsmal", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"));
                    }
                    else {
                        VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(SporsmalField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Lets the Xml.Schema.Linq library look up the .NET type for a child element name; every
        /// instance returns the same static dictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of the schema type this class stands for, in the same namespace as its
        /// children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08");
            }
        }
        
        /// <summary>
        /// Reports the type as locally declared in the schema.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Local;
            }
        }
        
        /// <summary>
        /// This is the same type manager instance used by the list wrappers and the XElement cast,
        /// so type lookups agree across these paths.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the underlying untyped element to the given file path via FmTypedServices.Save.
        /// </summary>
        public void Save(string xmlFile)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        /// Same as the file overload, writing the untyped element to a TextWriter.
        /// </summary>
        public void Save(System.IO.TextWriter tw)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        /// Same as the other Save overloads, writing to an XmlWriter.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// Reads a file and returns its content typed as this class through FmTypedServices.Load.
        /// </summary>
        public static VALMEBEX.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB Load(string xmlFile)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<EnkeltoppforingLIB>(xmlFile);
        }
        
        /// <summary>
        /// Same as the file overload, reading from a TextReader.
        /// </summary>
        public static VALMEBEX.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB Load(System.IO.TextReader xmlFile)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<EnkeltoppforingLIB>(xmlFile);
        }
        
        /// <summary>
        /// Builds an instance from an XML string through FmTypedServices.Parse.
        /// </summary>
        public static VALMEBEX.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB Parse(string xml)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<EnkeltoppforingLIB>(xml);
        }
        
        /// <summary>
        /// Returns a copy made by FmTypedServices.CloneXTypedElement, typed as EnkeltoppforingLIB.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<EnkeltoppforingLIB>(this);
        }

        /// <summary>
        /// Adds one entry per child element to localElementDictionary. Dictionary.Add throws on a
        /// repeated key, so each name must appear once. The nullable properties register their
        /// underlying types DateTime and bool, and the list properties register their item types.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(VALMEBEX.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("UtlopsdatoResept", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SistEndret", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("InngarMultidose", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(VALMEBEX.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("MedEndring", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(VALMEBEX.Common.DataModel.M25.V2013_10_08.Rolle));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ReseptDokLegemiddelB64", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(byte[]));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(VALMEBEX.Common.DataModel.M25.V2013_10_08.SisteUtlevering));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(VALMEBEX.Common.DataModel.M25.V2013_10_08.Seponering));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Sporsmal", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(VALMEBEX.Common.DataModel.M25.V2013_10_08.Sporsmal));
        }

        /// <summary>
        /// Gives the library the static sequence built in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Converts the M251 variant into this type and returns null for a null source. Scalars,
        /// Rolle and Sporsmal are copied; each list is converted item by item through the item
        /// type's cast, or is null when the source list is null. Seponering goes through its cast,
        /// while InngarMultidose and SisteUtlevering are set to null. Example: a source with two
        /// Rolle items and no Sporsmal list gives two converted Rolle items and a null Sporsmal
        /// assignment.
        /// </summary>
        public static implicit operator EnkeltoppforingLIB(VALMEBEX.Common.DataModel.M251.V2013_10_08.EnkeltoppforingLIB eLib)
        {
            // The object initializer assigns in the listed order, which matches the content model
            // sequence.
            return eLib == null ? null : new EnkeltoppforingLIB
            {
                Id = eLib.Id,
                Type = eLib.Type,
                ReseptId = eLib.ReseptId,
                UtlopsdatoResept = eLib.UtlopsdatoResept,
                SistEndret = eLib.SistEndret,
                DatoOppstart = eLib.DatoOppstart,
                InngarMultidose = null,
                MedEndring = eLib.MedEndring,
                Rolle = eLib.Rolle?.Select(x => (Rolle)x).ToList(),
                ReseptDokLegemiddelB64 = eLib.ReseptDokLegemiddelB64,
                SisteUtlevering = null,
                Seponering = (Seponering)eLib.Seponering,
                Sporsmal = eLib.Sporsmal?.Select(x => (Sporsmal)x).ToList()
            };
        }
        /// <summary>
        /// M252 variant: same copying as the M251 conversion, except that Seponering is also set to
        /// null instead of converted. InngarMultidose, SisteUtlevering and Seponering therefore all
        /// get null.
        /// </summary>
        public static implicit operator EnkeltoppforingLIB(VALMEBEX.Common.DataModel.M252.V2013_10_08.EnkeltoppforingLIB eLib)
        {
            return eLib == null ? null : new EnkeltoppforingLIB
            {
                Id = eLib.Id,
                Type = eLib.Type,
                ReseptId = eLib.ReseptId,
                UtlopsdatoResept = eLib.UtlopsdatoResept,
                SistEndret = eLib.SistEndret,
                DatoOppstart = eLib.DatoOppstart,
                InngarMultidose = null,
                MedEndring = eLib.MedEndring,
                Rolle = eLib.Rolle?.Select(x => (Rolle)x).ToList(),
                ReseptDokLegemiddelB64 = eLib.ReseptDokLegemiddelB64,
                SisteUtlevering = null,
                Seponering = null,
                Sporsmal = eLib.Sporsmal?.Select(x => (Sporsmal)x).ToList()
            };
        }
        /// <summary>
        /// M253 variant: InngarMultidose is copied and SisteUtlevering is converted item by item,
        /// while Seponering and Sporsmal are set to null. A null source again yields null.
        /// </summary>
        public static implicit operator EnkeltoppforingLIB(VALMEBEX.Common.DataModel.M253.V2013_10_08.EnkeltoppforingLIB eLib)
        {
            return eLib == null ? null : new EnkeltoppforingLIB
            {
                Id = eLib.Id,
                Type = eLib.Type,
                ReseptId = eLib.ReseptId,
                UtlopsdatoResept = eLib.UtlopsdatoResept,
                SistEndret = eLib.SistEndret,
                DatoOppstart = eLib.DatoOppstart,
                InngarMultidose = eLib.InngarMultidose,
                MedEndring = eLib.MedEndring,
                Rolle = eLib.Rolle?.Select(x => (Rolle)x).ToList(),
                ReseptDokLegemiddelB64 = eLib.ReseptDokLegemiddelB64,
                SisteUtlevering = eLib.SisteUtlevering?.Select(x => (SisteUtlevering)x).ToList(),
                Seponering = null,
                Sporsmal = null
            };
        }
    }
}
