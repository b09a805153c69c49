/*
 * Gives typed property access to three XML elements of one schema namespace, using the LINQ to XSD
 * runtime. AkInformasjon holds decimal, date and string values. VibForHendelse and
 * VibEtterHendelse share one four-child shape: a nested LesVarerIBrukSvar element, two strings and
 * a date-time. Each class fills two static tables once in its static constructor, a
 * child-name-to-type dictionary and a sequence content model, and gives both to the library
 * through its explicit IXMetaData members. Properties read and write children by qualified name
 * through GetElement and SetElement, converting text with built-in XML Schema datatypes, while
 * Load, Parse, the XElement cast and Save move instances in and out.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.EpjApi
{
    /// <summary>
    /// The class declares no instance fields, so every value a property returns is read from the
    /// underlying XML element at the moment of the call.
    /// </summary>
    public class AkInformasjon : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// One dictionary is shared by all AkInformasjon instances. It maps each child's qualified
        /// name to its CLR type, is filled once by BuildElementDictionary, and is handed out
        /// unchanged by LocalElementsDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();

        /// <summary>
        /// Assigned only in the static constructor, after the name dictionary is filled, and
        /// returned by GetContentModel for the lifetime of the process.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly global::Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Lets callers write (AkInformasjon)someXElement. The library binds the given element to
        /// this class through the same type manager instance that TypeManager reports, so the
        /// properties then read and write that element's children.
        /// </summary>
        public static explicit operator AkInformasjon(global::System.Xml.Linq.XElement xe)
        {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<AkInformasjon>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The static field initializer creates the empty dictionary before this body runs, which
        /// is why BuildElementDictionary can add to it here. If an Add threw, the type initializer
        /// would fail and every later use of AkInformasjon would throw TypeInitializationException.
        /// </summary>
        static AkInformasjon()
        {
            // The name table is filled first. The statement after it then builds a sequence
            // listing the seven children in schema order: Inr, DatoInrKontroll, InrMinimum,
            // InrMaximum, DatoNesteInrKontroll, Kommentar, DatoNesteDosekontroll. To add or rename
            // a child, change the sequence, the dictionary and the property together, with the
            // same local name and namespace.
            BuildElementDictionary();
            // BEGIN  Content Model for AkInformasjon
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity
            (
                new global::Xml.Schema.Linq.ContentModelEntity[] {
                    new global::Xml.Schema.Linq.NamedContentModelEntity(
                        global::System.Xml.Linq.XName.Get("Inr", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")
                    ),
                    new global::Xml.Schema.Linq.NamedContentModelEntity(
                        global::System.Xml.Linq.XName.Get("DatoInrKontroll", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")
                    ),
                    new global::Xml.Schema.Linq.NamedContentModelEntity(
                        global::System.Xml.Linq.XName.Get("InrMinimum", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")
                    ),
                    new global::Xml.Schema.Linq.NamedContentModelEntity(
                        global::System.Xml.Linq.XName.Get("InrMaximum", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")
                    ),
                    new global::Xml.Schema.Linq.NamedContentModelEntity(
                        global::System.Xml.Linq.XName.Get("DatoNesteInrKontroll", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")
                    ),
                    new global::Xml.Schema.Linq.NamedContentModelEntity(
                        global::System.Xml.Linq.XName.Get("Kommentar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")
                    ),
                    new global::Xml.Schema.Linq.NamedContentModelEntity(
                        global::System.Xml.Linq.XName.Get("DatoNesteDosekontroll", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")
                    ),
                }
            );
            // END    Content Model for AkInformasjon
        }

        /// <summary>
        /// The parameterless constructor only chains to the base; values are supplied afterwards
        /// through the property setters.
        /// </summary>
        public AkInformasjon() : base()
        {
        }

        /// <summary>
        /// Inr is declared Nullable&lt;decimal&gt; so that an absent child can be reported as null
        /// instead of being parsed.
        /// </summary>
        public global::System.Nullable<decimal> Inr
        {
            get
            {
                global::System.Xml.Linq.XElement element = GetElement(global::System.Xml.Linq.XName.Get("Inr", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // A missing Inr child returns null before any parsing happens. A present child
                // with text such as 2.5 goes on to the next line and comes back as 2.5m.
                if (element == null) return null;
                // The text is interpreted with the built-in xs:decimal datatype. Its lexical form
                // uses a dot as the decimal separator, so 2.5 fits that form and 2,5 does not.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(element, ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal)).Datatype);
            }
            set
            {
                // Writes through the same xs:decimal datatype the getter reads with, so a value
                // written here is read back by the getter as a decimal.
                SetElement(global::System.Xml.Linq.XName.Get("Inr", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal)).Datatype);
            }
        }

        /// <summary>
        /// Tidspunktet for når INR-kontrollen skulle tas.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> DatoInrKontroll
        {
            // Follows the same pattern as Inr, but the value is a Nullable<DateTime> read from an
            // xs:date child.
            get
            {
                global::System.Xml.Linq.XElement element = GetElement(global::System.Xml.Linq.XName.Get("DatoInrKontroll", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // An absent DatoInrKontroll child yields null, so callers can tell "no date given"
                // apart from any real date.
                if (element == null) return null;
                // Parsed with the xs:date datatype, a calendar date with no time-of-day part,
                // unlike the xs:dateTime children of the two Vib classes further down.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(element, ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date)).Datatype);
            }
            set
            {
                // The setter uses the same xs:date datatype as the getter, so both sides agree on
                // the text form of the child.
                SetElement(global::System.Xml.Linq.XName.Get("DatoInrKontroll", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date)).Datatype);
            }
        }

        /// <summary>
        /// Unlike Inr, InrMinimum is a plain decimal, and its getter has no missing-element branch.
        /// </summary>
        public decimal InrMinimum
        {
            get
            {
                // The GetElement result goes straight into ParseValue with the xs:decimal
                // datatype, with no null check in between.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(GetElement(global::System.Xml.Linq.XName.Get("InrMinimum", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal)).Datatype);
            }
            set
            {
                // Stores the limit with the xs:decimal datatype, the same one the getter reads
                // with.
                SetElement(global::System.Xml.Linq.XName.Get("InrMinimum", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal)).Datatype);
            }
        }

        /// <summary>
        /// InrMaximum is the plain-decimal counterpart of InrMinimum.
        /// </summary>
        public decimal InrMaximum
        {
            get
            {
                // Reads the same way as InrMinimum. Nothing in this class compares the two limits,
                // so a maximum below the minimum is not caught here.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(GetElement(global::System.Xml.Linq.XName.Get("InrMaximum", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal)).Datatype);
            }
            set
            {
                // Writes with xs:decimal. Setting InrMaximum leaves InrMinimum and Inr untouched.
                SetElement(global::System.Xml.Linq.XName.Get("InrMaximum", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal)).Datatype);
            }
        }

        /// <summary>
        /// Dato for når neste kontroll bør gjøres.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> DatoNesteInrKontroll
        {
            // Same nullable xs:date pattern as DatoInrKontroll, applied to the
            // DatoNesteInrKontroll child.
            get
            {
                global::System.Xml.Linq.XElement element = GetElement(global::System.Xml.Linq.XName.Get("DatoNesteInrKontroll", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // Null is returned when the child is absent, before ParseValue is reached.
                if (element == null) return null;
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(element, ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date)).Datatype);
            }
            set
            {
                // The setter writes with the xs:date datatype used by the getter.
                SetElement(global::System.Xml.Linq.XName.Get("DatoNesteInrKontroll", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date)).Datatype);
            }
        }

        /// <summary>
        /// Kommentar is a string handled through the built-in xs:string datatype.
        /// </summary>
        public string Kommentar
        {
            get
            {
                // Unlike the nullable properties, this getter has no missing-element branch; the
                // GetElement result goes straight to ParseValue.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Kommentar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String)).Datatype);
            }
            set
            {
                // Writes the comment text through the xs:string datatype.
                SetElement(global::System.Xml.Linq.XName.Get("Kommentar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String)).Datatype);
            }
        }

        /// <summary>
        /// Dato for når neste dosekontroll bør gjøres.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> DatoNesteDosekontroll
        {
            // The last child in the sequence, handled with the same nullable xs:date pattern as
            // the other two date properties.
            get
            {
                global::System.Xml.Linq.XElement element = GetElement(global::System.Xml.Linq.XName.Get("DatoNesteDosekontroll", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // An absent DatoNesteDosekontroll child returns null rather than a default
                // DateTime.
                if (element == null) return null;
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(element, ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date)).Datatype);
            }
            set
            {
                // Uses the xs:date datatype, matching the getter above.
                SetElement(global::System.Xml.Linq.XName.Get("DatoNesteDosekontroll", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date)).Datatype);
            }
        }

        /// <summary>
        /// Returns the static table itself rather than a copy, so an entry added through this
        /// property would be seen by every AkInformasjon instance. It is an explicit interface
        /// member, so it is reachable only through an IXMetaData reference.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Gives the qualified name of the AkInformasjon element itself, in the same namespace as
        /// its seven children.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return global::System.Xml.Linq.XName.Get("AkInformasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }

        /// <summary>
        /// Reports that the type was produced from an XML Schema definition.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return global::Xml.Schema.Linq.SchemaOrigin.XmlSchema;
            }
        }

        /// <summary>
        /// Returns the same singleton the explicit XElement cast uses, so casting and metadata
        /// lookups resolve types through one manager.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Writes the XML behind the properties, via Untyped, to the file at the given path.
        /// </summary>
        public void Save(string xmlFile)
        {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }

        /// <summary>
        /// Same output as the path overload, sent to a TextWriter the caller supplies.
        /// </summary>
        public void Save(global::System.IO.TextWriter tw)
        {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }

        /// <summary>
        /// Same output again, sent to an XmlWriter; the caller controls that writer's settings.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter)
        {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Reads an XML file, and the generic argument makes AkInformasjon the wrapper type for its
        /// root element.
        /// </summary>
        public static AkInformasjon Load(string xmlFile)
        {
            return global::Xml.Schema.Linq.XTypedServices.Load<AkInformasjon>(xmlFile);
        }

        /// <summary>
        /// The parameter is named xmlFile but is a TextReader, and its content is read the same way
        /// as a file.
        /// </summary>
        public static AkInformasjon Load(global::System.IO.TextReader xmlFile)
        {
            return global::Xml.Schema.Linq.XTypedServices.Load<AkInformasjon>(xmlFile);
        }

        /// <summary>
        /// Takes the XML markup itself as a string, not a file path.
        /// </summary>
        public static AkInformasjon Parse(string xml)
        {
            return global::Xml.Schema.Linq.XTypedServices.Parse<AkInformasjon>(xml);
        }

        /// <summary>
        /// The copy is returned typed as XTypedElement, so callers cast it back to AkInformasjon.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone()
        {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Called only from the static constructor. Dictionary.Add throws on a key that is already
        /// present, so a second call would throw.
        /// </summary>
        private static void BuildElementDictionary()
        {
            // Inr is recorded as decimal, not Nullable<decimal>. The table stores the underlying
            // CLR type, while the property type decides whether absence comes back as null.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Inr", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(decimal));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DatoInrKontroll", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("InrMinimum", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(decimal));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("InrMaximum", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(decimal));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DatoNesteInrKontroll", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Kommentar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            // The seventh and last entry; the table has one entry per name in the content-model
            // sequence.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DatoNesteDosekontroll", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::System.DateTime));
        }

        /// <summary>
        /// Hands the library the single sequence model built in the static constructor.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}

namespace FM.Common.DataModel.EpjApi
{
    /// <summary>
    /// VIB for hendelsen.
    /// </summary>
    public class VibForHendelse : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// VibForHendelse declares its own static table, separate from AkInformasjon's, and it
        /// holds four entries.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();

        /// <summary>
        /// Like the AkInformasjon model, this is set once in the static constructor and never
        /// replaced.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly global::Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Binds an existing XElement to VibForHendelse through the shared type manager instance.
        /// </summary>
        public static explicit operator VibForHendelse(global::System.Xml.Linq.XElement xe)
        {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<VibForHendelse>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once before first use, after the field initializer has created the empty
        /// dictionary.
        /// </summary>
        static VibForHendelse()
        {
            // The table is filled first. The content model after it lists LesVarerIBrukSvar,
            // PavirketForskrivning, PavirketForskrivningRegistreringstidspunkt and
            // PavirketForskrivningRegistrertAv in that order.
            BuildElementDictionary();
            // BEGIN  Content Model for VibForHendelse
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity
            (
                new global::Xml.Schema.Linq.ContentModelEntity[] {
                    new global::Xml.Schema.Linq.NamedContentModelEntity(
                        global::System.Xml.Linq.XName.Get("LesVarerIBrukSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")
                    ),
                    new global::Xml.Schema.Linq.NamedContentModelEntity(
                        global::System.Xml.Linq.XName.Get("PavirketForskrivning", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")
                    ),
                    new global::Xml.Schema.Linq.NamedContentModelEntity(
                        global::System.Xml.Linq.XName.Get("PavirketForskrivningRegistreringstidspunkt", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")
                    ),
                    new global::Xml.Schema.Linq.NamedContentModelEntity(
                        global::System.Xml.Linq.XName.Get("PavirketForskrivningRegistrertAv", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")
                    ),
                }
            );
            // END    Content Model for VibForHendelse
        }

        public VibForHendelse() : base()
        {
        }

        /// <summary>
        /// The only complex child in the class: it holds a whole nested element rather than a
        /// simple value, so no datatype is involved.
        /// </summary>
        public LesVarerIBrukSvar LesVarerIBrukSvar
        {
            get
            {
                // Casts the XElement returned by GetElement to LesVarerIBrukSvar; the getter adds
                // no missing-element check of its own.
                return (LesVarerIBrukSvar)GetElement(global::System.Xml.Linq.XName.Get("LesVarerIBrukSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
            }
            set
            {
                // Uses the SetElement overload that takes the typed object itself instead of a
                // value plus a datatype.
                SetElement(global::System.Xml.Linq.XName.Get("LesVarerIBrukSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        /// <summary>
        /// A string child read and written through the xs:string datatype.
        /// </summary>
        public string PavirketForskrivning
        {
            get
            {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("PavirketForskrivning", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String)).Datatype);
            }
            set
            {
                SetElement(global::System.Xml.Linq.XName.Get("PavirketForskrivning", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String)).Datatype);
            }
        }

        /// <summary>
        /// A plain DateTime with no null branch, and it uses xs:dateTime, so both date and time of
        /// day are carried. In VibEtterHendelse the same child is nullable.
        /// </summary>
        public System.DateTime PavirketForskrivningRegistreringstidspunkt
        {
            get
            {
                // The GetElement result is passed directly to ParseValue with the xs:dateTime
                // datatype.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(GetElement(global::System.Xml.Linq.XName.Get("PavirketForskrivningRegistreringstidspunkt", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime)).Datatype);
            }
            set
            {
                // Writes with the same xs:dateTime datatype, keeping the time-of-day part in the
                // text form.
                SetElement(global::System.Xml.Linq.XName.Get("PavirketForskrivningRegistreringstidspunkt", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime)).Datatype);
            }
        }

        /// <summary>
        /// A second xs:string child, handled exactly like PavirketForskrivning.
        /// </summary>
        public string PavirketForskrivningRegistrertAv
        {
            get
            {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("PavirketForskrivningRegistrertAv", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String)).Datatype);
            }
            set
            {
                SetElement(global::System.Xml.Linq.XName.Get("PavirketForskrivningRegistrertAv", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String)).Datatype);
            }
        }

        /// <summary>
        /// Returns VibForHendelse's own static table, shared by all of its instances.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// The qualified name of the VibForHendelse element, in the same namespace as its children.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return global::System.Xml.Linq.XName.Get("VibForHendelse", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }

        /// <summary>
        /// Marks the type as coming from an XML Schema definition, as in the other two classes.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return global::Xml.Schema.Linq.SchemaOrigin.XmlSchema;
            }
        }

        /// <summary>
        /// Returns the same manager instance that the explicit cast uses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Writes the underlying XML to a file path; the writer and XmlWriter overloads below do
        /// the same to other destinations.
        /// </summary>
        public void Save(string xmlFile)
        {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(global::System.IO.TextWriter tw)
        {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }

        public void Save(global::System.Xml.XmlWriter xmlWriter)
        {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Loads a file with VibForHendelse as the root wrapper type; the TextReader overload below
        /// does the same from a reader.
        /// </summary>
        public static VibForHendelse Load(string xmlFile)
        {
            return global::Xml.Schema.Linq.XTypedServices.Load<VibForHendelse>(xmlFile);
        }

        public static VibForHendelse Load(global::System.IO.TextReader xmlFile)
        {
            return global::Xml.Schema.Linq.XTypedServices.Load<VibForHendelse>(xmlFile);
        }

        /// <summary>
        /// Parses XML markup held in a string.
        /// </summary>
        public static VibForHendelse Parse(string xml)
        {
            return global::Xml.Schema.Linq.XTypedServices.Parse<VibForHendelse>(xml);
        }

        /// <summary>
        /// Returns the copy as XTypedElement, so callers cast it back to VibForHendelse.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone()
        {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Called only by the static constructor; a repeated call would hit Dictionary.Add's
        /// duplicate-key exception.
        /// </summary>
        private static void BuildElementDictionary()
        {
            // Records the nested wrapper class LesVarerIBrukSvar, while the other three entries
            // record simple CLR types.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LesVarerIBrukSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LesVarerIBrukSvar));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("PavirketForskrivning", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("PavirketForskrivningRegistreringstidspunkt", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("PavirketForskrivningRegistrertAv", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
        }

        /// <summary>
        /// Supplies the four-child sequence built in the static constructor.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}

namespace FM.Common.DataModel.EpjApi
{
    /// <summary>
    /// Has the same four children, order, dictionary and datatypes as VibForHendelse. In the code
    /// shown, the only difference is that PavirketForskrivningRegistreringstidspunkt is nullable
    /// here.
    /// </summary>
    public class VibEtterHendelse : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// This class's own static name table, with entries identical to VibForHendelse's but
        /// stored separately.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();

        /// <summary>
        /// Assigned once in the static constructor below and exposed through GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly global::Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Binds an XElement to VibEtterHendelse through the shared type manager instance.
        /// </summary>
        public static explicit operator VibEtterHendelse(global::System.Xml.Linq.XElement xe)
        {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<VibEtterHendelse>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The static field initializer runs before this body, so the dictionary already exists
        /// when BuildElementDictionary adds to it.
        /// </summary>
        static VibEtterHendelse()
        {
            // Fills the name table before building the four-entry sequence, which uses the same
            // names in the same order as in VibForHendelse.
            BuildElementDictionary();
            // BEGIN  Content Model for VibEtterHendelse
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity
            (
                new global::Xml.Schema.Linq.ContentModelEntity[] {
                    new global::Xml.Schema.Linq.NamedContentModelEntity(
                        global::System.Xml.Linq.XName.Get("LesVarerIBrukSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")
                    ),
                    new global::Xml.Schema.Linq.NamedContentModelEntity(
                        global::System.Xml.Linq.XName.Get("PavirketForskrivning", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")
                    ),
                    new global::Xml.Schema.Linq.NamedContentModelEntity(
                        global::System.Xml.Linq.XName.Get("PavirketForskrivningRegistreringstidspunkt", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")
                    ),
                    new global::Xml.Schema.Linq.NamedContentModelEntity(
                        global::System.Xml.Linq.XName.Get("PavirketForskrivningRegistrertAv", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")
                    ),
                }
            );
            // END    Content Model for VibEtterHendelse
        }

        public VibEtterHendelse() : base()
        {
        }

        /// <summary>
        /// A nested complex child, handled without a datatype as in VibForHendelse.
        /// </summary>
        public LesVarerIBrukSvar LesVarerIBrukSvar
        {
            get
            {
                // Casts the GetElement result to LesVarerIBrukSvar with no missing-element check
                // in this getter.
                return (LesVarerIBrukSvar)GetElement(global::System.Xml.Linq.XName.Get("LesVarerIBrukSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
            }
            set
            {
                // Stores the typed child object through the SetElement overload without a
                // datatype.
                SetElement(global::System.Xml.Linq.XName.Get("LesVarerIBrukSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        /// <summary>
        /// A string child read and written through the xs:string datatype.
        /// </summary>
        public string PavirketForskrivning
        {
            get
            {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("PavirketForskrivning", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String)).Datatype);
            }
            set
            {
                SetElement(global::System.Xml.Linq.XName.Get("PavirketForskrivning", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String)).Datatype);
            }
        }

        /// <summary>
        /// Declared Nullable&lt;DateTime&gt;, so unlike the matching VibForHendelse property, an
        /// absent child is reported instead of being parsed.
        /// </summary>
        public global::System.Nullable<System.DateTime> PavirketForskrivningRegistreringstidspunkt
        {
            get
            {
                global::System.Xml.Linq.XElement element = GetElement(global::System.Xml.Linq.XName.Get("PavirketForskrivningRegistreringstidspunkt", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // Returns null when the child is missing, before any xs:dateTime parsing.
                if (element == null) return null;
                // A present child is parsed as xs:dateTime, keeping both date and time of day.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(element, ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime)).Datatype);
            }
            set
            {
                // Writes with the xs:dateTime datatype that the getter reads with.
                SetElement(global::System.Xml.Linq.XName.Get("PavirketForskrivningRegistreringstidspunkt", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime)).Datatype);
            }
        }

        /// <summary>
        /// The last string child, handled like PavirketForskrivning.
        /// </summary>
        public string PavirketForskrivningRegistrertAv
        {
            get
            {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("PavirketForskrivningRegistrertAv", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String)).Datatype);
            }
            set
            {
                SetElement(global::System.Xml.Linq.XName.Get("PavirketForskrivningRegistrertAv", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((global::System.Xml.Schema.XmlSchemaSimpleType)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String)).Datatype);
            }
        }

        /// <summary>
        /// Returns this class's static table itself, not a copy.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// The qualified name of the VibEtterHendelse element in the shared namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return global::System.Xml.Linq.XName.Get("VibEtterHendelse", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return global::Xml.Schema.Linq.SchemaOrigin.XmlSchema;
            }
        }

        /// <summary>
        /// The same singleton manager the explicit cast uses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Saves the underlying XML to a path; the TextWriter and XmlWriter overloads below differ
        /// only in destination.
        /// </summary>
        public void Save(string xmlFile)
        {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(global::System.IO.TextWriter tw)
        {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }

        public void Save(global::System.Xml.XmlWriter xmlWriter)
        {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Loads from a file path with VibEtterHendelse as the root wrapper type.
        /// </summary>
        public static VibEtterHendelse Load(string xmlFile)
        {
            return global::Xml.Schema.Linq.XTypedServices.Load<VibEtterHendelse>(xmlFile);
        }

        public static VibEtterHendelse Load(global::System.IO.TextReader xmlFile)
        {
            return global::Xml.Schema.Linq.XTypedServices.Load<VibEtterHendelse>(xmlFile);
        }

        /// <summary>
        /// Parses XML markup from a string, not a path.
        /// </summary>
        public static VibEtterHendelse Parse(string xml)
        {
            return global::Xml.Schema.Linq.XTypedServices.Parse<VibEtterHendelse>(xml);
        }

        /// <summary>
        /// The copy comes back as XTypedElement and needs a cast to VibEtterHendelse.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone()
        {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Runs once from the static constructor; its four Add calls would throw if repeated.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LesVarerIBrukSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LesVarerIBrukSvar));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("PavirketForskrivning", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            // Records DateTime here even though the property is nullable, because the table stores
            // the underlying CLR type.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("PavirketForskrivningRegistreringstidspunkt", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("PavirketForskrivningRegistrertAv", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
        }

        /// <summary>
        /// Returns the sequence model built once in the static constructor.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
