/*
 * Typed wrappers over XML elements for approval records. VibGodkjenningerLocalType wraps a
 * container whose one declared child is a repeating VibGodkjenning element, and
 * VibGodkjenningLocalType wraps each record: seven scalar child elements plus a repeating Kilde
 * list of CS items. Each class holds two static tables, filled once in its static constructor: an
 * element-name-to-CLR-type dictionary and a sequence content model. IXMetaData exposes both tables
 * to the LinqToXsd runtime for mapping and ordering children. Scalar properties go through
 * GetElement/SetElement with built-in XSD datatypes, while list properties lazily bind an
 * XTypedList to this element's children of one name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;

namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13
{
    public partial class PasientExport : XTypedElement, IXMetaData
    {
        public partial class HandterteInteraksjonerLocalType : XTypedElement, IXMetaData
        {
            public partial class HandertInteraksjonLocalType : XTypedElement, IXMetaData
            {
                /// <summary>
                /// Every instance returns the same shared manager, so type lookups for child
                /// elements resolve through one registry.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                ILinqToXsdTypeManager IXMetaData.TypeManager
                {
                    get
                    {
                        return LinqToXsdTypeManager.Instance;
                    }
                }

                /// <summary>
                /// Returns a copy produced by XTypedServices from this instance; the result is
                /// typed as XTypedElement, so callers cast it back to HandertInteraksjonLocalType.
                /// </summary>
                public override XTypedElement Clone()
                {
                    return XTypedServices.CloneXTypedElement(this);
                }

                /// <summary>
                /// Registers seven child elements and their CLR types. Dictionary.Add throws
                /// ArgumentException on a repeated key, so this must run only once and only after
                /// localElementDictionary has been created.
                /// </summary>
                private static void BuildElementDictionary()
                {
                    localElementDictionary.Add(XName.Get("LibId1", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("LibId2", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("FestInteraksjonsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    // Aktiv is the only child here mapped to bool; the runtime uses this entry to
                    // parse its text as a boolean rather than a string.
                    localElementDictionary.Add(XName.Get("Aktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
                    localElementDictionary.Add(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    // Tidspunkt maps to DateTime, so its text is read as a date-time value, not as
                    // a raw string.
                    localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                    localElementDictionary.Add(XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                }

                /// <summary>
                /// Hands the runtime the static content model, so every instance shares one
                /// ordering description.
                /// </summary>
                ContentModelEntity IXMetaData.GetContentModel()
                {
                    return contentModel;
                }
            }
        }

        public partial class VibGodkjenningerLocalType : XTypedElement, IXMetaData
        {
            /// <summary>
            /// Cached list wrapper over the VibGodkjenning children; it stays null until the
            /// property getter or setter first creates it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private XTypedList<VibGodkjenningLocalType> VibGodkjenningField;
            /// <summary>
            /// Static, so one table serves all instances; it is filled once by the static
            /// constructor.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
            /// <summary>
            /// Static sequence model describing child order; shared by every instance and returned
            /// through IXMetaData.GetContentModel.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel;

            /// <summary>
            /// Lets callers write (VibGodkjenningerLocalType)someXElement to wrap an existing
            /// element through the shared type manager instead of building a new one.
            /// </summary>
            public static explicit operator VibGodkjenningerLocalType(XElement xe)
            {
                return XTypedServices.ToXTypedElement<VibGodkjenningerLocalType>(xe, LinqToXsdTypeManager.Instance);
            }

            /// <summary>
            /// Runs once, before the first use of the type. The dictionary must exist before
            /// BuildElementDictionary runs, since its Add calls would otherwise hit a null
            /// reference.
            /// </summary>
            static VibGodkjenningerLocalType()
            {
                localElementDictionary = new Dictionary<System.Xml.Linq.XName, System.Type>();
                BuildElementDictionary();
                // The sequence names a single child, VibGodkjenning. Repetition comes from the
                // list property rather than from this model.
                contentModel = new SequenceContentModelEntity(
                                new ContentModelEntity[] {
                                    new NamedContentModelEntity(XName.Get("VibGodkjenning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))}
                                );
            }

            public VibGodkjenningerLocalType()
                : base()
            {
            }

            /// <summary>
            /// Exposes every VibGodkjenning child as a live typed list; adding or removing items
            /// goes through the XTypedList bound to this element.
            /// </summary>
            public IList<VibGodkjenningLocalType> VibGodkjenning
            {
                get
                {
                    // Lazy creation means the getter never returns null. With no VibGodkjenning
                    // children, the caller gets an empty list bound to this element.
                    if ((this.VibGodkjenningField == null))
                    {
                        this.VibGodkjenningField = new XTypedList<VibGodkjenningLocalType>(
                            this, LinqToXsdTypeManager.Instance, XName.Get("VibGodkjenning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    return this.VibGodkjenningField;
                }
                set
                {
                    // Assigning null only clears the cached wrapper. This branch leaves the XML
                    // children untouched, so a later get builds a fresh list over whatever
                    // VibGodkjenning children remain.
                    if ((value == null))
                    {
                        this.VibGodkjenningField = null;
                    }
                    else if ((this.VibGodkjenningField == null))
                    {
                        // First assignment: Initialize builds a list bound to this element from
                        // the supplied items, under the VibGodkjenning name.
                        this.VibGodkjenningField = XTypedList<VibGodkjenningLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("VibGodkjenning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    else
                    {
                        // A list already exists, so SetList replaces its contents with the
                        // supplied items and keeps the same wrapper object.
                        XTypedServices.SetList(this.VibGodkjenningField, value);
                    }
                }
            }

            /// <summary>
            /// Returns the shared static table itself rather than a copy. Changing it would affect
            /// type mapping for every instance.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary
            {
                get
                {
                    return localElementDictionary;
                }
            }

            /// <summary>
            /// The element name this type stands for. The runtime uses it when it needs the
            /// qualified name of the wrapped element.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName IXMetaData.SchemaName
            {
                get
                {
                    return XName.Get("VibGodkjenninger", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }

            /// <summary>
            /// LocalElement marks this type as describing an element declared inside its parent
            /// rather than a top-level schema type.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin
            {
                get
                {
                    return SchemaOrigin.LocalElement;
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
            /// Copy via XTypedServices; callers cast the XTypedElement result back to
            /// VibGodkjenningerLocalType.
            /// </summary>
            public override XTypedElement Clone()
            {
                return XTypedServices.CloneXTypedElement(this);
            }

            /// <summary>
            /// Maps VibGodkjenning to the nested record type, so children of that name are
            /// materialised as VibGodkjenningLocalType. Because Add rejects duplicates, this must
            /// run once.
            /// </summary>
            private static void BuildElementDictionary()
            {
                localElementDictionary.Add(XName.Get("VibGodkjenning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(VibGodkjenningLocalType));
            }

            ContentModelEntity IXMetaData.GetContentModel()
            {
                return contentModel;
            }

            public partial class VibGodkjenningLocalType : XTypedElement, IXMetaData
            {
                /// <summary>
                /// Lazily created wrapper over the Kilde children; it is null until the Kilde
                /// property is first read or assigned.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private XTypedList<CS> KildeField;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private static Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private static ContentModelEntity contentModel;

                /// <summary>
                /// Wraps an existing XElement through the shared type manager, for example when a
                /// caller holds a raw VibGodkjenning element.
                /// </summary>
                public static explicit operator VibGodkjenningLocalType(XElement xe)
                {
                    return XTypedServices.ToXTypedElement<VibGodkjenningLocalType>(xe, LinqToXsdTypeManager.Instance);
                }

                /// <summary>
                /// Creates the dictionary first and then fills it, for the same reason as the
                /// container: BuildElementDictionary assumes the dictionary already exists.
                /// </summary>
                static VibGodkjenningLocalType()
                {
                    localElementDictionary = new Dictionary<System.Xml.Linq.XName, System.Type>();
                    BuildElementDictionary();
                    // Eight children in a fixed order, BrukerId through Kilde. SetElement relies
                    // on this sequence to place a newly written child at its schema position
                    // instead of appending it at the end.
                    contentModel = new SequenceContentModelEntity(
                                    new ContentModelEntity[] {
                                        new NamedContentModelEntity(XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                        new NamedContentModelEntity(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                        new NamedContentModelEntity(XName.Get("TypeGodkjenning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                        new NamedContentModelEntity(XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                        new NamedContentModelEntity(XName.Get("AnnenInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                        new NamedContentModelEntity(XName.Get("InstitusjonId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                        new NamedContentModelEntity(XName.Get("M251DokumentId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                        new NamedContentModelEntity(XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))}
                                    );
                }

                public VibGodkjenningLocalType()
                    : base()
                {
                }

                /// <summary>
                /// The getter finds the BrukerId child and parses its text with the xs:string
                /// datatype. The setter writes value back under the same name through SetElement.
                /// </summary>
                public string BrukerId
                {
                    get
                    {
                        return XTypedServices.ParseValue<System.String>(this.GetElement(XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                    set
                    {
                        this.SetElement(XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                }

                /// <summary>
                /// Parsed and written with the xs:dateTime datatype, so the element text uses XSD
                /// date-time lexical form rather than a culture-specific format.
                /// </summary>
                public DateTime Tidspunkt
                {
                    get
                    {
                        return XTypedServices.ParseValue<System.DateTime>(this.GetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
                    }
                    set
                    {
                        // SetElement serialises value through the xs:dateTime datatype and places
                        // the child according to the content model order.
                        this.SetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
                    }
                }

                /// <summary>
                /// Same read/write pattern as BrukerId, keyed on the TypeGodkjenning child element
                /// name.
                /// </summary>
                public string TypeGodkjenning
                {
                    get
                    {
                        return XTypedServices.ParseValue<System.String>(this.GetElement(XName.Get("TypeGodkjenning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                    set
                    {
                        this.SetElement(XName.Get("TypeGodkjenning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                }

                /// <summary>
                /// Same string pattern, keyed on the Kommentar child element name.
                /// </summary>
                public string Kommentar
                {
                    get
                    {
                        return XTypedServices.ParseValue<System.String>(this.GetElement(XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                    set
                    {
                        this.SetElement(XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                }

                /// <summary>
                /// Same string pattern, keyed on the AnnenInformasjon child element name.
                /// </summary>
                public string AnnenInformasjon
                {
                    get
                    {
                        return XTypedServices.ParseValue<System.String>(this.GetElement(XName.Get("AnnenInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                    set
                    {
                        this.SetElement(XName.Get("AnnenInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                }

                /// <summary>
                /// Same string pattern, keyed on the InstitusjonId child element name.
                /// </summary>
                public string InstitusjonId
                {
                    get
                    {
                        return XTypedServices.ParseValue<System.String>(this.GetElement(XName.Get("InstitusjonId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                    set
                    {
                        this.SetElement(XName.Get("InstitusjonId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                }

                /// <summary>
                /// Same string pattern, keyed on the M251DokumentId child element name.
                /// </summary>
                public string M251DokumentId
                {
                    get
                    {
                        return XTypedServices.ParseValue<System.String>(this.GetElement(XName.Get("M251DokumentId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                    set
                    {
                        this.SetElement(XName.Get("M251DokumentId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                }

                /// <summary>
                /// Live list over every Kilde child, each wrapped as CS; it is the last entry in
                /// the content model, so items come after the scalar children.
                /// </summary>
                public IList<CS> Kilde
                {
                    get
                    {
                        // Lazy creation means the getter never returns null; with no Kilde
                        // children the caller gets an empty bound list.
                        if ((this.KildeField == null))
                        {
                            this.KildeField = new XTypedList<CS>(
                                this, LinqToXsdTypeManager.Instance, XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        return this.KildeField;
                    }
                    set
                    {
                        // Null only drops the cached wrapper. A later read rebuilds a list over
                        // whatever Kilde children the element still has.
                        if ((value == null))
                        {
                            this.KildeField = null;
                        }
                        else if ((this.KildeField == null))
                        {
                            // First assignment binds a new list to this element, seeded from the
                            // supplied CS items.
                            this.KildeField = XTypedList<CS>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        else
                        {
                            // An existing wrapper is reused, and SetList swaps its contents for
                            // the supplied items.
                            XTypedServices.SetList(this.KildeField, value);
                        }
                    }
                }

                /// <summary>
                /// Exposes the shared static table, not a per-instance copy.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary
                {
                    get
                    {
                        return localElementDictionary;
                    }
                }

                /// <summary>
                /// Qualified name of the record element that this type wraps.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                System.Xml.Linq.XName IXMetaData.SchemaName
                {
                    get
                    {
                        return XName.Get("VibGodkjenning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                    }
                }

                /// <summary>
                /// Declared inside its parent container rather than as a global schema type.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                SchemaOrigin IXMetaData.TypeOrigin
                {
                    get
                    {
                        return SchemaOrigin.LocalElement;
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
                /// Copy through XTypedServices; cast the result back to VibGodkjenningLocalType.
                /// </summary>
                public override XTypedElement Clone()
                {
                    return XTypedServices.CloneXTypedElement(this);
                }

                /// <summary>
                /// Eight entries, matching the content model one for one. Kilde maps to CS, the
                /// same element type the Kilde list uses.
                /// </summary>
                private static void BuildElementDictionary()
                {
                    localElementDictionary.Add(XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                    localElementDictionary.Add(XName.Get("TypeGodkjenning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("AnnenInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("InstitusjonId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("M251DokumentId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    // Kilde maps to CS rather than to a primitive, so the runtime wraps each Kilde
                    // child as a typed element instead of parsing its text.
                    localElementDictionary.Add(XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
                }

                /// <summary>
                /// Returns the eight-entry sequence shared by all instances, which fixes where each
                /// child is placed in the record.
                /// </summary>
                ContentModelEntity IXMetaData.GetContentModel()
                {
                    return contentModel;
                }
            }
        }
    }
}
