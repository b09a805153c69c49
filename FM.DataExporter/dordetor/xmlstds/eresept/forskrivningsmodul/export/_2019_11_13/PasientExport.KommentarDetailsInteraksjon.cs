/*
 * Typed LINQ to XSD wrappers for four element types nested under a medication treatment in the
 * patient export: a local comment with a nested Slettet record, a prescription-details element
 * holding a repeating list, a handled-interaction record, and the opening of the SporsmalLocalType
 * question type. Each class builds static metadata once, in its static constructor: a
 * child-name-to-CLR-type dictionary filled by BuildElementDictionary, and a sequence content model
 * listing the children in schema order. It hands both to the LinqToXsd type manager through
 * explicit IXMetaData members. Property accessors read and write child elements of the wrapped
 * XElement, so the XML tree is the only place values live.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;

namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13
{
    /// <summary>
    ///Root element for XML-instans i eResept FM-Export
    /// </summary>
    public partial class PasientExport : XTypedElement, IXMetaData
    {
        /// <summary>
        ///Behandlinger
        /// </summary>
        public partial class BehandlingerLocalType : XTypedElement, IXMetaData
        {
            /// <summary>
            ///Aktuelle legemiddelbehandlinger
            /// </summary>
            public partial class LegemiddelbehandlingLocalType : XTypedElement, IXMetaData, ITreatment
            {
                /// <summary>
                ///Lokal kommentar i local system
                /// </summary>
                public partial class LokalKommentarLocalType : XTypedElement, IXMetaData
                {
                    /// <summary>
                    /// Wraps an untyped XElement as a LokalKommentarLocalType by asking
                    /// XTypedServices to convert it through the shared
                    /// LinqToXsdTypeManager.Instance, so parsed XML can be viewed through the typed
                    /// properties below.
                    /// </summary>
                    public static explicit operator LokalKommentarLocalType(XElement xe)
                    {
                        return XTypedServices.ToXTypedElement<LokalKommentarLocalType>(xe, LinqToXsdTypeManager.Instance);
                    }

                    /// <summary>
                    /// Runs once per type before first use and fills the two static metadata fields
                    /// that every instance shares through its IXMetaData members; nothing
                    /// per-instance is set up here.
                    /// </summary>
                    static LokalKommentarLocalType()
                    {
                        // The dictionary must be created before BuildElementDictionary runs,
                        // because that method only calls Add on it; reversing the two lines would
                        // throw a NullReferenceException inside the type initializer and make the
                        // whole type unusable.
                        localElementDictionary = new Dictionary<XName, Type>();
                        BuildElementDictionary();
                        // Declares the five children as a sequence in the order Aktiv, Dato,
                        // BrukerId, Kommentar, Slettet; this is the order the schema expects them
                        // in, and GetContentModel hands this object to the library.
                        contentModel = new SequenceContentModelEntity(new ContentModelEntity[]
                        {
                            new NamedContentModelEntity(XName.Get("Aktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(XName.Get("Slettet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))
                        });
                    }

                    public LokalKommentarLocalType()
                    {
                    }

                    /// <summary>
                    /// Reads and writes the Aktiv child as an xs:boolean value, so lexical forms
                    /// from the schema standard apply; for example an element whose text is "1"
                    /// parses to true and "0" parses to false.
                    /// </summary>
                    public bool Aktiv
                    {
                        get
                        {
                            return XTypedServices.ParseValue<bool>(GetElement(XName.Get("Aktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
                        }
                        set
                        {
                            SetElement(XName.Get("Aktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
                        }
                    }

                    /// <summary>
                    /// Reads and writes the Dato child using the xs:dateTime built-in datatype, so
                    /// the element text is parsed and produced in the XML Schema dateTime lexical
                    /// form rather than a culture-specific format.
                    /// </summary>
                    public DateTime Dato
                    {
                        get
                        {
                            return XTypedServices.ParseValue<DateTime>(GetElement(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
                        }
                        set
                        {
                            SetElement(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
                        }
                    }

                    /// <summary>
                    /// Plain xs:string child; the getter returns the element text parsed with the
                    /// string datatype and the setter writes the given string as that child's
                    /// content.
                    /// </summary>
                    public string BrukerId
                    {
                        get
                        {
                            return XTypedServices.ParseValue<string>(GetElement(XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                        }
                        set
                        {
                            SetElement(XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                        }
                    }

                    /// <summary>
                    /// Same string handling as BrukerId, applied to the Kommentar child that holds
                    /// the comment text.
                    /// </summary>
                    public string Kommentar
                    {
                        get
                        {
                            return XTypedServices.ParseValue<string>(GetElement(XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                        }
                        set
                        {
                            SetElement(XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                        }
                    }

                    /// <summary>
                    /// Unlike the simple-valued properties, this one exposes a complex child as its
                    /// own typed wrapper instead of a parsed value.
                    /// </summary>
                    public SlettetLocalType Slettet
                    {
                        get
                        {
                            // The cast goes through SlettetLocalType's explicit XElement operator
                            // below, so the returned object is a typed view built over the Slettet
                            // child element found by GetElement.
                            return (SlettetLocalType)GetElement(XName.Get("Slettet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        set
                        {
                            // No schema datatype is passed here because the value is already a
                            // typed element, not a simple value that needs converting to text.
                            SetElement(XName.Get("Slettet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                        }
                    }

                    /// <summary>
                    /// Gives the type manager the child-name-to-type map built in the static
                    /// constructor; it is hidden from debugger windows, like the other metadata
                    /// members, so only the data properties show while debugging.
                    /// </summary>
                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
                    {
                        get
                        {
                            return localElementDictionary;
                        }
                    }

                    /// <summary>
                    /// Reports the schema element name LokalKommentar, which is the name this
                    /// wrapper stands for; this differs from the CLR class name, which carries the
                    /// LocalType suffix.
                    /// </summary>
                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    XName IXMetaData.SchemaName
                    {
                        get
                        {
                            return XName.Get("LokalKommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                        }
                    }

                    /// <summary>
                    /// Marks the type as coming from an element declared locally inside another
                    /// type, rather than from a global element or named type.
                    /// </summary>
                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    SchemaOrigin IXMetaData.TypeOrigin
                    {
                        get
                        {
                            return SchemaOrigin.LocalElement;
                        }
                    }

                    /// <summary>
                    /// Every wrapper in this file returns the same singleton type manager, which is
                    /// also the one passed to the conversion operators, keeping lookups consistent.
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
                    /// Produces a copy through XTypedServices typed as LokalKommentarLocalType, so
                    /// the result keeps this wrapper type instead of a bare XTypedElement.
                    /// </summary>
                    public override XTypedElement Clone()
                    {
                        return XTypedServices.CloneXTypedElement<LokalKommentarLocalType>(this);
                    }

                    /// <summary>
                    /// Registers one entry per child, matching the five names in the content model;
                    /// Dictionary.Add throws on a repeated key, so listing a name twice would fail
                    /// the static constructor.
                    /// </summary>
                    private static void BuildElementDictionary()
                    {
                        localElementDictionary.Add(XName.Get("Aktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
                        localElementDictionary.Add(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(DateTime));
                        localElementDictionary.Add(XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                        localElementDictionary.Add(XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                        localElementDictionary.Add(XName.Get("Slettet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(SlettetLocalType));
                    }

                    /// <summary>
                    /// Returns the shared sequence model built once in the static constructor;
                    /// every instance sees the same object.
                    /// </summary>
                    ContentModelEntity IXMetaData.GetContentModel()
                    {
                        return contentModel;
                    }

                    /// <summary>
                    /// Typed wrapper for the Slettet child of a local comment, carrying its own
                    /// Dato and BrukerId; it has the same static-metadata pattern as its enclosing
                    /// class but keeps separate static fields.
                    /// </summary>
                    public class SlettetLocalType : XTypedElement, IXMetaData
                    {
                        /// <summary>
                        /// Child-name-to-type map for Slettet only; it is static, so it is shared
                        /// by all instances and filled once.
                        /// </summary>
                        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                        private static Dictionary<XName, Type> localElementDictionary;

                        /// <summary>
                        /// Sequence model for Slettet's two children, also built once and shared.
                        /// </summary>
                        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                        private static ContentModelEntity contentModel;

                        /// <summary>
                        /// Used both by callers holding a raw XElement and by the enclosing class's
                        /// Slettet getter to turn the child element into this typed wrapper.
                        /// </summary>
                        public static explicit operator SlettetLocalType(XElement xe)
                        {
                            return XTypedServices.ToXTypedElement<SlettetLocalType>(xe, LinqToXsdTypeManager.Instance);
                        }

                        /// <summary>
                        /// The same ordering rule as the outer static constructor applies: create
                        /// the dictionary, fill it, then build the sequence of Dato followed by
                        /// BrukerId.
                        /// </summary>
                        static SlettetLocalType()
                        {
                            localElementDictionary = new Dictionary<XName, Type>();
                            BuildElementDictionary();
                            contentModel = new SequenceContentModelEntity(new ContentModelEntity[]
                            {
                                new NamedContentModelEntity(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new NamedContentModelEntity(XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))
                            });
                        }

                        public SlettetLocalType()
                        {
                        }

                        /// <summary>
                        /// The xs:dateTime child of Slettet, read and written the same way as the
                        /// enclosing comment's Dato but on this element's own child.
                        /// </summary>
                        public DateTime Dato
                        {
                            get
                            {
                                return XTypedServices.ParseValue<DateTime>(GetElement(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
                            }
                            set
                            {
                                SetElement(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
                            }
                        }

                        /// <summary>
                        /// The string child of Slettet, converted with the xs:string datatype in
                        /// both directions.
                        /// </summary>
                        public string BrukerId
                        {
                            get
                            {
                                return XTypedServices.ParseValue<string>(GetElement(XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                            }
                            set
                            {
                                SetElement(XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                            }
                        }

                        /// <summary>
                        /// Returns Slettet's own map, not the enclosing class's, because each
                        /// nested class declares its own private static fields.
                        /// </summary>
                        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
                        {
                            get
                            {
                                return localElementDictionary;
                            }
                        }

                        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                        XName IXMetaData.SchemaName
                        {
                            get
                            {
                                // Reports the local element name Slettet.
                                return XName.Get("Slettet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                            }
                        }

                        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                        SchemaOrigin IXMetaData.TypeOrigin
                        {
                            get
                            {
                                // Slettet is also declared locally, inside the comment element, so
                                // it reports the same origin as its parent.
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
                        /// Copies this element as a SlettetLocalType through the library clone
                        /// helper.
                        /// </summary>
                        public override XTypedElement Clone()
                        {
                            return XTypedServices.CloneXTypedElement<SlettetLocalType>(this);
                        }

                        /// <summary>
                        /// Two entries, matching the two names in the content model; both must be
                        /// present for the library to map these children to their CLR types.
                        /// </summary>
                        private static void BuildElementDictionary()
                        {
                            localElementDictionary.Add(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(DateTime));
                            localElementDictionary.Add(XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                        }

                        /// <summary>
                        /// Hands out the shared two-child sequence model.
                        /// </summary>
                        ContentModelEntity IXMetaData.GetContentModel()
                        {
                            return contentModel;
                        }
                    }
                }

                /// <summary>
                ///Detaljer om forskrivningen av reseptgruppens legemiddelpakninger
                /// </summary>
                public class PrescriptionDetailsLocalType : XTypedElement, IXMetaData
                {
                    /// <summary>
                    /// Backing store for the list wrapper, created lazily by the property getter
                    /// and cleared when the setter receives null.
                    /// </summary>
                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    private XTypedList<LegemiddelForskrivningsInfo> LegemiddelForskrivningsInfoField;

                    /// <summary>
                    /// Static map with one entry for the repeating LegemiddelForskrivningsInfo
                    /// child.
                    /// </summary>
                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    private static Dictionary<XName, Type> localElementDictionary;

                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    private static ContentModelEntity contentModel;

                    /// <summary>
                    /// Converts a raw XElement into this wrapper through the shared type manager,
                    /// in the same way as the other conversion operators in this file.
                    /// </summary>
                    public static explicit operator PrescriptionDetailsLocalType(XElement xe)
                    {
                        return XTypedServices.ToXTypedElement<PrescriptionDetailsLocalType>(xe, LinqToXsdTypeManager.Instance);
                    }

                    /// <summary>
                    /// Builds the map and a one-entry sequence model; the model names the element
                    /// only once, even though the property exposes it as a list of any length.
                    /// </summary>
                    static PrescriptionDetailsLocalType()
                    {
                        localElementDictionary = new Dictionary<XName, Type>();
                        BuildElementDictionary();
                        contentModel = new SequenceContentModelEntity(new ContentModelEntity[]
                        {
                            new NamedContentModelEntity(XName.Get("LegemiddelForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))
                        });
                    }

                    public PrescriptionDetailsLocalType()
                    {
                    }

                    /// <summary>
                    /// Exposes the repeating LegemiddelForskrivningsInfo children as an IList, so
                    /// callers add, remove and index them like a normal list.
                    /// </summary>
                    public IList<LegemiddelForskrivningsInfo> LegemiddelForskrivningsInfo
                    {
                        get
                        {
                            // The list wrapper is created on first read and then reused, so
                            // repeated reads return the same instance bound to this element and
                            // child name.
                            if (LegemiddelForskrivningsInfoField == null)
                            {
                                LegemiddelForskrivningsInfoField = new XTypedList<LegemiddelForskrivningsInfo>(this, LinqToXsdTypeManager.Instance, XName.Get("LegemiddelForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            return LegemiddelForskrivningsInfoField;
                        }
                        set
                        {
                            // A null assignment only drops the cached wrapper; the next read
                            // creates a fresh one bound to the same element name.
                            if (value == null)
                            {
                                LegemiddelForskrivningsInfoField = null;
                                return;
                            }
                            // With no wrapper yet, a new one is built from the given items through
                            // XTypedList.Initialize; for example, assigning a three-item list here
                            // creates the wrapper from those three entries.
                            if (LegemiddelForskrivningsInfoField == null)
                            {
                                LegemiddelForskrivningsInfoField = XTypedList<LegemiddelForskrivningsInfo>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("LegemiddelForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                                return;
                            }
                            // When a wrapper already exists, its contents are replaced with the
                            // given items through XTypedServices.SetList instead of creating a new
                            // list object.
                            XTypedServices.SetList<LegemiddelForskrivningsInfo>(LegemiddelForskrivningsInfoField, value);
                        }
                    }

                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
                    {
                        get
                        {
                            return localElementDictionary;
                        }
                    }

                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    XName IXMetaData.SchemaName
                    {
                        get
                        {
                            // The schema name is PrescriptionDetails, which is the element this
                            // wrapper represents.
                            return XName.Get("PrescriptionDetails", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                        }
                    }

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

                    public override XTypedElement Clone()
                    {
                        return XTypedServices.CloneXTypedElement<PrescriptionDetailsLocalType>(this);
                    }

                    /// <summary>
                    /// A single registration, for LegemiddelForskrivningsInfo, mapped to its
                    /// generated CLR type.
                    /// </summary>
                    private static void BuildElementDictionary()
                    {
                        localElementDictionary.Add(XName.Get("LegemiddelForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LegemiddelForskrivningsInfo));
                    }

                    ContentModelEntity IXMetaData.GetContentModel()
                    {
                        return contentModel;
                    }
                }

                /// <summary>
                ///Info om interaksjoner som er og har vært til behandling for denne reseptgruppen.
                ///Vises og/eller håndteres i prosessen med forskrivning
                /// </summary>
                public class InteraksjonHandtertLocalType : XTypedElement, IXMetaData
                {
                    /// <summary>
                    /// Static child-name-to-type map for the four children of InteraksjonHandtert.
                    /// </summary>
                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    private static Dictionary<XName, Type> localElementDictionary;

                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    private static ContentModelEntity contentModel;

                    /// <summary>
                    /// Raw-element conversion for InteraksjonHandtert, using the same singleton
                    /// type manager.
                    /// </summary>
                    public static explicit operator InteraksjonHandtertLocalType(XElement xe)
                    {
                        return XTypedServices.ToXTypedElement<InteraksjonHandtertLocalType>(xe, LinqToXsdTypeManager.Instance);
                    }

                    /// <summary>
                    /// Creates the map, fills it, then declares the sequence Aktiv, Begrunnelse,
                    /// Tidspunkt, BrukerId; the dictionary has to exist before
                    /// BuildElementDictionary adds to it.
                    /// </summary>
                    static InteraksjonHandtertLocalType()
                    {
                        localElementDictionary = new Dictionary<XName, Type>();
                        BuildElementDictionary();
                        contentModel = new SequenceContentModelEntity(new ContentModelEntity[]
                        {
                            new NamedContentModelEntity(XName.Get("Aktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new NamedContentModelEntity(XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))
                        });
                    }

                    public InteraksjonHandtertLocalType()
                    {
                    }

                    /// <summary>
                    /// xs:boolean child, so "true", "false", "1" and "0" are all accepted lexical
                    /// values when reading.
                    /// </summary>
                    public bool Aktiv
                    {
                        get
                        {
                            return XTypedServices.ParseValue<bool>(GetElement(XName.Get("Aktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
                        }
                        set
                        {
                            SetElement(XName.Get("Aktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
                        }
                    }

                    /// <summary>
                    /// Free-text xs:string child, read and written as element content.
                    /// </summary>
                    public string Begrunnelse
                    {
                        get
                        {
                            return XTypedServices.ParseValue<string>(GetElement(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                        }
                        set
                        {
                            SetElement(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                        }
                    }

                    /// <summary>
                    /// xs:dateTime child, converted with the schema dateTime datatype in both
                    /// directions.
                    /// </summary>
                    public DateTime Tidspunkt
                    {
                        get
                        {
                            return XTypedServices.ParseValue<DateTime>(GetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
                        }
                        set
                        {
                            SetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
                        }
                    }

                    /// <summary>
                    /// String child holding BrukerId for this interaction record.
                    /// </summary>
                    public string BrukerId
                    {
                        get
                        {
                            return XTypedServices.ParseValue<string>(GetElement(XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                        }
                        set
                        {
                            SetElement(XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                        }
                    }

                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
                    {
                        get
                        {
                            return localElementDictionary;
                        }
                    }

                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    XName IXMetaData.SchemaName
                    {
                        get
                        {
                            // Reports the local element name InteraksjonHandtert.
                            return XName.Get("InteraksjonHandtert", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                        }
                    }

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

                    public override XTypedElement Clone()
                    {
                        return XTypedServices.CloneXTypedElement<InteraksjonHandtertLocalType>(this);
                    }

                    /// <summary>
                    /// Four entries, matching the content model's four names and their CLR types:
                    /// bool, string, DateTime and string.
                    /// </summary>
                    private static void BuildElementDictionary()
                    {
                        localElementDictionary.Add(XName.Get("Aktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
                        localElementDictionary.Add(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                        localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(DateTime));
                        localElementDictionary.Add(XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    }

                    ContentModelEntity IXMetaData.GetContentModel()
                    {
                        return contentModel;
                    }
                }

                /// <summary>
                ///Spørsmål og svar registrert i forskrivingsspørreskjema
                /// </summary>
                public partial class SporsmalLocalType : XTypedElement, IXMetaData
                {
                    /// <summary>
                    /// Lazily created backing list for the repeating Svar children of a question,
                    /// following the same pattern as LegemiddelForskrivningsInfoField.
                    /// </summary>
                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    private XTypedList<SvarLocalType> SvarField;

                    /// <summary>
                    /// Static map for the question type's children, shared by all instances.
                    /// </summary>
                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    private static Dictionary<XName, Type> localElementDictionary;

                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    private static ContentModelEntity contentModel;

                    /// <summary>
                    /// Turns a raw XElement into a SporsmalLocalType through the shared type
                    /// manager, like the other conversion operators in this file.
                    /// </summary>
                    public static explicit operator SporsmalLocalType(XElement xe)
                    {
                        return XTypedServices.ToXTypedElement<SporsmalLocalType>(xe, LinqToXsdTypeManager.Instance);
                    }
                }
            }
        }
    }
}
