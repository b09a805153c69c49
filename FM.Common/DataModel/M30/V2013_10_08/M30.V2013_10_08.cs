/*
 * Typed wrappers over XML elements of the m30 2013-10-08 message format. Each class subclasses an
 * XTypedElement base and exposes child elements as properties that read and write through
 * base.GetElement and base.SetElement, keyed by namespace-qualified XName. Per-class static
 * metadata (a name-to-type dictionary, a schema name, a content model and the shared MsgHead
 * 2006-05-24 type manager) is exposed through IXMetaData, which the Xml.Schema.Linq layer and
 * FmTypedServices use to work with these classes. Parsing enters through the explicit XElement
 * operators and copying goes through Clone, and both are routed to FmTypedServices. Four of the
 * six classes also accept the matching DEPRECATED 2011-01-01 type, through a copy constructor and
 * an implicit conversion that passes null through; the copy constructor carries the older values
 * over property by property.
 */
namespace FM.Common.DataModel.M30.V2013_10_08
{
    /// <summary>
    /// Entry type whose own child, Legemiddeldose, lives in the forskrivning 2013-10-08 namespace
    /// rather than the m30 namespace used by every other child in this file; unlike OppfDiagnose
    /// and OppfInteraksjon it offers no conversion from the deprecated model.
    /// </summary>
    public class OppfLegemiddeldose : typeEnkeltoppforingFest, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Shared by all instances: it maps each child element name this type knows to the CLR type
        /// used for it. It is filled once in the static constructor and handed out by
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Wraps an existing XElement as this type through FmTypedServices.ToXTypedElement, passing
        /// the MsgHead 2006-05-24 type manager singleton, which is the same manager that
        /// TypeManager reports.
        /// </summary>
        public static explicit operator OppfLegemiddeldose(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<OppfLegemiddeldose>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }
        
        static OppfLegemiddeldose()
        {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only adds to it. A static constructor runs once per type, so its Add calls never
            // meet a key that is already present.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public OppfLegemiddeldose()
        {
        }
        
        public FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddeldose Legemiddeldose
        {
            get
            {
                // The getter casts whatever GetElement returns to the forskrivning Legemiddeldose
                // type. The getter, the setter and the dictionary entry must all use the same
                // XName, namespace included; otherwise reads and writes would address different
                // elements.
                return ((FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddeldose)(base.GetElement(System.Xml.Linq.XName.Get("Legemiddeldose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("Legemiddeldose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Returns the static dictionary itself rather than a copy, so a change made through this
        /// property is seen by every instance of the class.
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
        /// Reports the qualified schema type name in the m30 namespace; the name here matches the
        /// class name.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("OppfLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.Annotation;
            }
        }
        
        /// <summary>
        /// Casts the shared singleton to the interface on each call; no per-instance manager is
        /// kept.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance));
            }
        }
        
        /// <summary>
        /// Delegates to FmTypedServices.CloneXTypedElement with this class as the type argument;
        /// every class in this file overrides Clone the same way with its own type.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<OppfLegemiddeldose>(this);
        }
        
        private static void BuildElementDictionary()
        {
            // The first three entries, Id as string, Tidspunkt as DateTime and Status as CS, are
            // the inherited fields that the copy constructors in this file also set.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            // This key uses the forskrivning namespace, so an element named Legemiddeldose in the
            // m30 namespace does not match this entry.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Legemiddeldose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddeldose));
        }

        /// <summary>
        /// Returns ContentModelEntity.Default, unlike Referanseelement and Referanse, which build
        /// an explicit sequence.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Entry type for a Diagnose child in the m30 namespace; it can also be built from the
    /// deprecated 2011-01-01 OppfDiagnose.
    /// </summary>
    public class OppfDiagnose : typeEnkeltoppforingFest, Xml.Schema.Linq.IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        public static explicit operator OppfDiagnose(System.Xml.Linq.XElement xe)
        {
            // Same conversion path as the other types here, with OppfDiagnose as the target type.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<OppfDiagnose>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }
        
        static OppfDiagnose()
        {
            // Same initialisation order as the other classes: create the dictionary first, then
            // fill it.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public OppfDiagnose()
        {
        }
        
        public Diagnose Diagnose
        {
            get
            {
                // Reads and writes the Diagnose child under the same m30 XName that
                // BuildElementDictionary registers with typeof(Diagnose).
                return ((Diagnose)(base.GetElement(System.Xml.Linq.XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                // The same static instance is returned for every OppfDiagnose object.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("OppfDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.Annotation;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance));
            }
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<OppfDiagnose>(this);
        }
        
        private static void BuildElementDictionary()
        {
            // Lookups match on both local name and namespace. For example, a child named Tidspunkt
            // in the m30 namespace maps to DateTime, while a Tidspunkt in any other namespace has
            // no entry.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(Diagnose));
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }

        public OppfDiagnose(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfDiagnose oppfDiagnose)
        {
            // Copies the values one at a time through the inherited Id, Tidspunkt and Status
            // setters. The argument is dereferenced with no null check, so direct callers must
            // pass a non-null instance; the implicit operator below guarantees this.
            this.Id = oppfDiagnose.Id;
            this.Tidspunkt = oppfDiagnose.Tidspunkt;
            this.Status = oppfDiagnose.Status;
            // Assigning the old Diagnose to the new property compiles only because the deprecated
            // Diagnose type is assignable to the m30 2013-10-08 Diagnose type.
            this.Diagnose = oppfDiagnose.Diagnose;
        }

        public static implicit operator OppfDiagnose(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfDiagnose oppfDiagnose)
        {
            // Maps null to null instead of throwing, so a missing deprecated entry stays missing
            // after conversion; any non-null value goes through the copy constructor.
            if (oppfDiagnose != null)
            {
                return new OppfDiagnose(oppfDiagnose);
            }

            return null;
        }
    }
    
    /// <summary>
    /// Entry type with two separate children, Interaksjon and InteraksjonIkkeVurdert; each has its
    /// own property and its own dictionary entry.
    /// </summary>
    public class OppfInteraksjon : typeEnkeltoppforingFest, Xml.Schema.Linq.IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        public static explicit operator OppfInteraksjon(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<OppfInteraksjon>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }
        
        static OppfInteraksjon()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public OppfInteraksjon()
        {
        }
        
        public Interaksjon Interaksjon
        {
            get
            {
                // The setter does not look at InteraksjonIkkeVurdert, so nothing in this class
                // prevents both children from being set on one entry.
                return ((Interaksjon)(base.GetElement(System.Xml.Linq.XName.Get("Interaksjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("Interaksjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public InteraksjonIkkeVurdert InteraksjonIkkeVurdert
        {
            get
            {
                // Works independently of the Interaksjon property above, with its own XName in the
                // m30 namespace.
                return ((InteraksjonIkkeVurdert)(base.GetElement(System.Xml.Linq.XName.Get("InteraksjonIkkeVurdert", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("InteraksjonIkkeVurdert", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("OppfInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.Annotation;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance));
            }
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<OppfInteraksjon>(this);
        }
        
        private static void BuildElementDictionary()
        {
            // Five entries: the three inherited fields plus both interaction children, all in the
            // m30 namespace.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Interaksjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(Interaksjon));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("InteraksjonIkkeVurdert", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(InteraksjonIkkeVurdert));
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }

        public OppfInteraksjon(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfInteraksjon oppfInteraksjon)
        {
            // Copies both interaction children, so whichever of them the old entry holds carries
            // over. Because the argument's members are read directly, it must not be null.
            this.Id = oppfInteraksjon.Id;
            this.Tidspunkt = oppfInteraksjon.Tidspunkt;
            this.Status = oppfInteraksjon.Status;
            this.Interaksjon = oppfInteraksjon.Interaksjon;
            this.InteraksjonIkkeVurdert = oppfInteraksjon.InteraksjonIkkeVurdert;
        }

        public static implicit operator OppfInteraksjon(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfInteraksjon oppfInteraksjon)
        {
            // Null in gives null out; otherwise the result is a new instance built by the copy
            // constructor.
            if (oppfInteraksjon != null)
            {
                return new OppfInteraksjon(oppfInteraksjon);
            }

            return null;
        }
    }
    
    /// <summary>
    /// Entry type carrying a single Kortdose child in the m30 namespace; it has no conversion from
    /// the deprecated model.
    /// </summary>
    public class OppfStrDosering : typeEnkeltoppforingFest, Xml.Schema.Linq.IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        public static explicit operator OppfStrDosering(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<OppfStrDosering>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }
        
        static OppfStrDosering()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public OppfStrDosering()
        {
        }
        
        public Kortdose Kortdose
        {
            get
            {
                // Casts the element returned for the m30 Kortdose name to Kortdose; the same XName
                // is used in the setter and in the dictionary.
                return ((Kortdose)(base.GetElement(System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("OppfStrDosering", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.Annotation;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance));
            }
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<OppfStrDosering>(this);
        }
        
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            // Four entries: the three inherited fields plus Kortdose.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(Kortdose));
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            // Default content model, as for the other Oppf types in this file.
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Unlike the Oppf types, this class derives directly from XTypedElement and declares an
    /// ordered content model: Klasse first, then RefElement. RefElement is exposed as a list of
    /// IDREF strings held in a cached wrapper.
    /// </summary>
    public class Referanseelement : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Cached list wrapper for RefElement. It is created on the first get or the first non-null
        /// set, and reset to null when null is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> RefElementField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        /// <summary>
        /// Sequence model built once in the static constructor and returned by GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Strings that the deprecated Klasse value is compared against in ConvertKlasse; string
        /// equality here is exact and case-sensitive.
        /// </summary>
        private const string LegemiddelMerkevareId = "LegemiddelMerkevareId";
        private const string LegemiddelVirkestoffId = "LegemiddelVirkestoffId";
        /// <summary>
        /// The constant's name differs from its value; comparisons use the text RefusjonsgruppeId.
        /// </summary>
        private const string RefGruppeId = "RefusjonsgruppeId";
        
        public static explicit operator Referanseelement(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Referanseelement>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }
        
        static Referanseelement()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Built after the dictionary, listing Klasse and then RefElement in that order. These
            // XNames must match those used by the properties and by BuildElementDictionary.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Klasse", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RefElement", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        public Referanseelement()
        {
        }
        
        public FM.Common.DataModel.Stds.CS Klasse
        {
            get
            {
                // Klasse is a complex child, cast from GetElement to CS.
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("Klasse", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("Klasse", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public System.Collections.Generic.IList<string> RefElement
        {
            get
            {
                // Creates the wrapper on first read, bound to this element and the RefElement name
                // with the built-in IDREF datatype, so the getter never returns null. Later reads
                // return the same wrapper instance.
                if ((this.RefElementField == null))
                {
                    this.RefElementField = new Xml.Schema.Linq.XSimpleList<string>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Idref).Datatype, System.Xml.Linq.XName.Get("RefElement", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.RefElementField;
            }
            set
            {
                // Assigning null only drops the cached wrapper; the next read builds a new one
                // through the getter.
                if ((value == null))
                {
                    this.RefElementField = null;
                }
                else if ((this.RefElementField == null))
                {
                    // The first non-null assignment builds the wrapper from the given values
                    // through XSimpleList.Initialize, using the same datatype and name as the
                    // getter.
                    this.RefElementField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Idref).Datatype, value, System.Xml.Linq.XName.Get("RefElement", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                else
                {
                    // Once a wrapper exists, FmTypedServices.SetList applies the new values to it.
                    // The field is not replaced, so a list obtained earlier from the getter
                    // remains the cached object.
                    FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<string>(this.RefElementField, value);
                }
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("Referanseelement", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.Annotation;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance));
            }
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Referanseelement>(this);
        }
        
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Klasse", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            // RefElement is registered as string, matching the element type of the IDREF list.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefElement", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            // Returns the sequence built in the static constructor, in contrast to the Default
            // model used by the Oppf types.
            return contentModel;
        }

        public Referanseelement(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Referanseelement referanseelement)
        {
            // In the old model Klasse is a plain string. ConvertKlasse maps it to a coded value,
            // which is then cast to CS before assignment.
            this.Klasse    = (FM.Common.DataModel.Stds.CS)ConvertKlasse(referanseelement.Klasse);
            // Goes through the RefElement setter. On a new instance the wrapper field is still
            // null, so a non-null old list takes the Initialize path; a null old list leaves the
            // field null until the first read.
            this.RefElement = referanseelement.RefElement;
        }

        /// <summary>
        /// Compares the string against the three constants in turn. Example:
        /// "LegemiddelVirkestoffId" yields VarselSlvKlasse.LegemiddelVirkestoffId, and
        /// "RefusjonsgruppeId" yields VarselSlvKlasse.RefusjonsgruppeId. Any other text, including
        /// null or a different casing such as "legemiddelmerkevareid", falls through to
        /// LegemiddelPakningId.
        /// </summary>
        private CodedString ConvertKlasse(string klasse)
        {
            if (klasse == LegemiddelMerkevareId)
            {
                return CodingSystems.VarselSlvKlasse.LegemiddelMerkevareId;
            }
            if (klasse == LegemiddelVirkestoffId)
            {
                return CodingSystems.VarselSlvKlasse.LegemiddelVirkestoffId;
                
            }
            if (klasse == RefGruppeId)
            {
                return CodingSystems.VarselSlvKlasse.RefusjonsgruppeId;

            }

            // Default branch: no value is rejected, and every unmatched string becomes
            // LegemiddelPakningId.
            return CodingSystems.VarselSlvKlasse.LegemiddelPakningId;
        }

        public static implicit operator Referanseelement(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Referanseelement referanseelement)
        {
            // Returns null for null input; otherwise it converts through the copy constructor,
            // including the Klasse mapping.
            if (referanseelement != null)
                return new Referanseelement(referanseelement);
            return null;
        }
    }
    
    /// <summary>
    /// Reference with a string Kilde and a URL-typed Lenke, which the content model orders as Kilde
    /// and then Lenke; it can be converted from the deprecated Referanse.
    /// </summary>
    public class Referanse : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator Referanse(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Referanse>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }
        
        static Referanse()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Same pattern as in Referanseelement: the dictionary is filled first, then the
            // two-item sequence is built with names that match the properties.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        public Referanse()
        {
        }
        
        public string Kilde
        {
            get
            {
                // Kilde is a simple-typed child. The getter passes the element from GetElement to
                // FmTypedServices.ParseValue with the built-in xs:string datatype, and the setter
                // passes the same datatype to SetElement.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public FM.Common.DataModel.Stds.URL Lenke
        {
            get
            {
                // Lenke, by contrast, is a complex child cast from GetElement to the URL type.
                return ((FM.Common.DataModel.Stds.URL)(base.GetElement(System.Xml.Linq.XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("Referanse", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.Annotation;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance));
            }
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Referanse>(this);
        }
        
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            // The types here match the properties: string for Kilde and URL for Lenke.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.Stds.URL));
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            // Returns the static sequence shared by all instances.
            return contentModel;
        }

        public Referanse(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Referanse referanse)
        {
            // Copies Kilde and then Lenke through the setters above. The argument is read without
            // a null check, so it must not be null.
            this.Kilde = referanse.Kilde;
            this.Lenke = referanse.Lenke;
        }

        public static implicit operator Referanse(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Referanse referanse)
        {
            // Null passes through as null; any other value becomes a new Referanse built by the
            // copy constructor.
            if (referanse != null)
                return new Referanse(referanse);
            return null;
        }
    }
}
