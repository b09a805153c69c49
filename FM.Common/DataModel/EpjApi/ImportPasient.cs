/*
 * Wraps an ImportPasient XML element from the epjapi target namespace in a typed LinqToXsd object,
 * so callers read and write its children as properties instead of handling raw XElement nodes. A
 * static constructor runs once per type: it fills a map from child name to CLR type and builds a
 * sequence content model. The IXMetaData members hand that map and model to the library, which
 * uses them to wrap each child in the right class and to keep children in schema order. Single
 * children go through GetElement and SetElement, repeated ones through lazily created XTypedList
 * wrappers, and SamtykkeM96 through xs:boolean parsing. Save, Load and Parse move the underlying
 * element to and from files, readers, writers and strings.
 */
namespace FM.Common.DataModel.EpjApi
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;

    /// <summary>
    /// <para>Target namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
    /// </summary>
    public class ImportPasient : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Cached list wrapper for the repeated Resept children; it stays null until the Resept
        /// getter first runs, or again after Resept is assigned null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Resept> ReseptField;

        /// <summary>
        /// Cached wrapper for the CAVE children, created on first read in the same way as
        /// ReseptField.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<CAVE> CAVEField;

        /// <summary>
        /// Cached wrapper for the StruktutertReseptHistorikk children, created lazily like
        /// ReseptField.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<StruktutertReseptHistorikk> StruktutertReseptHistorikkField;

        /// <summary>
        /// Cached wrapper for the HelfoSoknad children, created lazily like ReseptField.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<HelfoSoknad> HelfoSoknadField;
        /// <summary>
        /// Shared by every instance. It maps each child element name to the CLR type the library
        /// wraps that child in, and BuildElementDictionary fills it once.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        /// <summary>
        /// Shared sequence that gives the schema order of the children, from Pasient first to
        /// SamtykkeM96 last.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Lets an existing XElement be cast to ImportPasient by asking the library for a typed
        /// wrapper, rather than by parsing text.
        /// </summary>
        public static explicit operator ImportPasient(XElement xe)
        {
            return XTypedServices.ToXTypedElement<ImportPasient>(xe, LinqToXsdTypeManager.Instance);
        }

        static ImportPasient()
        {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // calls Add on this field and would throw a NullReferenceException if the field were
            // still null.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // Entries must stay in schema sequence order, because the library consults this model
            // when it places a newly set child among its existing siblings.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity [] {
                 new NamedContentModelEntity(XName.Get(@"Pasient", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                 new NamedContentModelEntity(XName.Get(@"Resept", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                 new NamedContentModelEntity(XName.Get(@"ReseptHistorikk", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                 new NamedContentModelEntity(XName.Get(@"CAVE", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                 new NamedContentModelEntity(XName.Get(@"StruktutertReseptHistorikk", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                 new NamedContentModelEntity(XName.Get(@"HelfoSoknad", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                 new NamedContentModelEntity(XName.Get(@"SamtykkeM96", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
            });
        }

        #region Sequence Property Accessors
        /// <summary>
        /// Single Pasient child. The getter casts whatever GetElement returns, so it yields null
        /// when no Pasient element is present.
        /// </summary>
        public Pasient Pasient
        {
            get
            {
                return ((Pasient)(base.GetElement(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set
            {
                base.SetElement(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        /// <summary>
        /// Repeated Resept children, exposed as a list. The wrapper is built on first read from
        /// this element and the Resept name, and its contents come from the matching child
        /// elements.
        /// </summary>
        public System.Collections.Generic.IList<Resept> Resept
        {
            get
            {
                if ((this.ReseptField == null))
                {
                    this.ReseptField = new XTypedList<Resept>(this, LinqToXsdTypeManager.Instance, XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return this.ReseptField;
            }
            // A null value resets the cached field, so the next read builds a fresh wrapper. A
            // non-null value goes to Initialize when no wrapper is cached yet; otherwise SetList
            // replaces the contents of the cached list.
            set
            {
                if ((value == null))
                {
                    this.ReseptField = null;
                }
                else
                {
                    if ((this.ReseptField == null))
                    {
                        this.ReseptField = XTypedList<Resept>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else
                    {
                        XTypedServices.SetList(this.ReseptField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike StruktutertReseptHistorikk, this is a single child, read and written the same way
        /// as Pasient.
        /// </summary>
        public ReseptHistorikk ReseptHistorikk
        {
            get
            {
                return ((ReseptHistorikk)(base.GetElement(XName.Get("ReseptHistorikk", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set
            {
                base.SetElement(XName.Get("ReseptHistorikk", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        /// <summary>
        /// Same lazy-wrapper pattern as Resept, bound to the CAVE child name.
        /// </summary>
        public System.Collections.Generic.IList<CAVE> CAVE
        {
            get
            {
                if ((this.CAVEField == null))
                {
                    this.CAVEField = new XTypedList<CAVE>(this, LinqToXsdTypeManager.Instance, XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return this.CAVEField;
            }
            set
            {
                if ((value == null))
                {
                    this.CAVEField = null;
                }
                else
                {
                    if ((this.CAVEField == null))
                    {
                        this.CAVEField = XTypedList<CAVE>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else
                    {
                        XTypedServices.SetList(this.CAVEField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Same lazy-wrapper pattern as Resept, bound to the StruktutertReseptHistorikk child name.
        /// </summary>
        public System.Collections.Generic.IList<StruktutertReseptHistorikk> StruktutertReseptHistorikk
        {
            get
            {
                if ((this.StruktutertReseptHistorikkField == null))
                {
                    this.StruktutertReseptHistorikkField = new XTypedList<StruktutertReseptHistorikk>(this, LinqToXsdTypeManager.Instance, XName.Get("StruktutertReseptHistorikk", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return this.StruktutertReseptHistorikkField;
            }
            set
            {
                if ((value == null))
                {
                    this.StruktutertReseptHistorikkField = null;
                }
                else
                {
                    if ((this.StruktutertReseptHistorikkField == null))
                    {
                        this.StruktutertReseptHistorikkField = XTypedList<StruktutertReseptHistorikk>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("StruktutertReseptHistorikk", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else
                    {
                        XTypedServices.SetList(this.StruktutertReseptHistorikkField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Same lazy-wrapper pattern as Resept, bound to the HelfoSoknad child name.
        /// </summary>
        public System.Collections.Generic.IList<HelfoSoknad> HelfoSoknad
        {
            get
            {
                if ((this.HelfoSoknadField == null))
                {
                    this.HelfoSoknadField = new XTypedList<HelfoSoknad>(this, LinqToXsdTypeManager.Instance, XName.Get("HelfoSoknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return this.HelfoSoknadField;
            }
            set
            {
                if ((value == null))
                {
                    this.HelfoSoknadField = null;
                }
                else
                {
                    if ((this.HelfoSoknadField == null))
                    {
                        this.HelfoSoknadField = XTypedList<HelfoSoknad>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("HelfoSoknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else
                    {
                        XTypedServices.SetList(this.HelfoSoknadField, value);
                    }
                }
            }
        }

        public System.Nullable<bool> SamtykkeM96
        {
            get
            {
                XElement elem = GetElement(XName.Get("SamtykkeM96", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // A missing element gives null, which keeps absence distinct from false. Otherwise
                // the text is parsed under xs:boolean rules, which accept true, false, 1 and 0.
                return elem == null ? default(System.Nullable<bool>) : XTypedServices.ParseValue<bool>(elem, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                // The value is boxed and passed together with the built-in xs:boolean datatype, so
                // the library converts it to schema boolean text when it writes the element.
                base.SetElement(XName.Get("SamtykkeM96", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), ((object)(value)), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        #endregion

        /// <summary>
        /// Lets the library find the child type for a given name on this element. Every instance
        /// returns the same static map.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Qualified schema name of this element type in the epjapi namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("ImportPasient", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Each Save overload writes the wrapped untyped XElement, so the output holds whatever
        /// children the properties have set so far.
        /// </summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        
        /// <summary>
        /// Builds an ImportPasient from a file path through the library loader. The TextReader
        /// overload and Parse do the same for a reader and for an XML string.
        /// </summary>
        public static ImportPasient Load(string xmlFile)
        {
            return XTypedServices.Load<ImportPasient>(xmlFile);
        }

        
        public static ImportPasient Load(TextReader xmlFile)
        {
            return XTypedServices.Load<ImportPasient>(xmlFile);
        }

        
        public static ImportPasient Parse(string xml)
        {
            return XTypedServices.Parse<ImportPasient>(xml);
        }

        /// <summary>
        /// Returns the result of the library clone routine, typed as the base XTypedElement, so
        /// callers must cast it back to ImportPasient.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Adds one entry for each child in the content model. Dictionary.Add throws on a repeated
        /// name, so each name may appear only once. SamtykkeM96 maps to bool because its content is
        /// a simple value rather than a typed element.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Pasient));
            localElementDictionary.Add(XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Resept));
            localElementDictionary.Add(XName.Get("ReseptHistorikk", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(ReseptHistorikk));
            localElementDictionary.Add(XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(CAVE));
            localElementDictionary.Add(XName.Get("StruktutertReseptHistorikk", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(StruktutertReseptHistorikk));
            localElementDictionary.Add(XName.Get("HelfoSoknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(HelfoSoknad));
            localElementDictionary.Add(XName.Get("SamtykkeM96", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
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
