/*
 * Typed LINQ to XSD wrappers for element shapes in the m30 schema namespace, including a substance
 * group with a name and a list of substances, and a record shape with an id, a timestamp and a
 * status that two subclasses extend with children from the forskrivning namespace. Each class
 * fills a static element map in its static constructor. It exposes that map, its schema name, its
 * origin and its content model through explicit IXMetaData members that the shared
 * LinqToXsdTypeManager reads. Properties read and write children of the wrapped XElement,
 * converting simple values with built-in XML Schema datatypes. Only the Element-origin class
 * offers Save, Load and Parse; the Fragment-origin ones are reached by construction or by the
 * explicit XElement conversion.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Collections;
using Xml.Schema.Linq;
using FM.Common.DataModel.M30.DEPRECATED.V2011_01_01;
using FM.Common.DataModel.M1.DEPRECATED.V2010_05_01;
using FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01
{
    /// <summary>
    /// Element-origin wrapper whose children are declared in the order Navn, then Substans.
    /// </summary>
    public class Substansgruppe : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Cached list view over the Substans children. It stays null until the getter or a
        /// non-null set first needs it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Substans> SubstansField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;

        /// <summary>
        /// Lets callers write (Substansgruppe)element to get a typed view of an existing XElement
        /// through the shared type manager.
        /// </summary>
        public static explicit operator Substansgruppe(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Substansgruppe>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary is created before BuildElementDictionary fills it, since that method adds
        /// to the static field directly.
        /// </summary>
        static Substansgruppe()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The entries are listed in schema order, Navn before Substans, matching the two names
            // registered in the element map.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] { new NamedContentModelEntity(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))
                        , new NamedContentModelEntity(XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")) });
        }

        public Substansgruppe()
        {
        }

        public string Navn
        {
            get
            {
                // The element text is converted with the built-in xs:string datatype; the setter
                // writes it back using the same datatype.
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public IList<Substans> Substans
        {
            get
            {
                // The list is created once and cached, so repeated reads return the same
                // XTypedList object bound to this element and the Substans name.
                if ((SubstansField == null))
                {
                    SubstansField = new XTypedList<Substans>(this, LinqToXsdTypeManager.Instance, XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return SubstansField;
            }
            set
            {
                // Assigning null only clears the cached list object; the next get creates a fresh
                // list bound to this element.
                if ((value == null))
                {
                    SubstansField = null;
                }
                else
                {
                    // With no cached list yet, Initialize builds one bound to this element from
                    // the given items; otherwise SetList replaces the existing list's contents
                    // with value. For example, assigning a two-item list to a new instance takes
                    // the Initialize branch, and assigning another list afterwards takes SetList.
                    if ((SubstansField == null))
                    {
                        SubstansField = XTypedList<Substans>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else
                    {
                        XTypedServices.SetList(SubstansField, value);
                    }
                }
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
                return XName.Get("Substansgruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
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
        /// Every Save overload writes Untyped, the wrapped XElement, so edits made through Navn and
        /// Substans are included.
        /// </summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Load reads from a path or a TextReader, and Parse reads from XML text; each returns a
        /// Substansgruppe built by XTypedServices.
        /// </summary>
        public static Substansgruppe Load(string xmlFile)
        {
            return XTypedServices.Load<Substansgruppe>(xmlFile);
        }

        public static Substansgruppe Load(TextReader xmlFile)
        {
            return XTypedServices.Load<Substansgruppe>(xmlFile);
        }

        public static Substansgruppe Parse(string xml)
        {
            return XTypedServices.Parse<Substansgruppe>(xml);
        }

        /// <summary>
        /// The clone comes back as the base XTypedElement and must be cast to Substansgruppe.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }

        private static void BuildElementDictionary()
        {
            // Two entries: Navn maps to string and Substans to the Substans wrapper. Adding the
            // same name twice would throw from the static constructor.
            localElementDictionary.Add(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Substans", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(Substans));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01
{
    /// <summary>
    /// Fragment-origin shape with Id, Tidspunkt and Status in sequence. Unlike Substansgruppe, it
    /// has no Save, Load or Parse, and two classes below extend it.
    /// </summary>
    public class typeEnkeltoppforingFest : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;

        public static explicit operator typeEnkeltoppforingFest(XElement xe)
        {
            return XTypedServices.ToXTypedElement<typeEnkeltoppforingFest>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Same order as the other static constructors: create the map, fill it, then build the
        /// three-entry sequence.
        /// </summary>
        static typeEnkeltoppforingFest()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] { new NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))
                        , new NamedContentModelEntity(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))
                        , new NamedContentModelEntity(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")) });
        }

        public typeEnkeltoppforingFest()
        {
        }

        public string Id
        {
            get
            {
                // Id is parsed and written with the built-in xs:ID datatype rather than xs:string.
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
            set
            {
                SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
        }

        public DateTime Tidspunkt
        {
            get
            {
                // Tidspunkt is converted with the xs:dateTime datatype into a DateTime, and the
                // setter writes it back the same way.
                return XTypedServices.ParseValue<DateTime>(GetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
            set
            {
                SetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
        }

        public CS Status
        {
            get
            {
                // Status is a complex CS child, so it is cast from the typed element instead of
                // being parsed from text.
                return (CS)GetElement(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
            }
            set
            {
                SetElement(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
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
                return XName.Get("typeEnkeltoppforingFest", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Fragment here, where Substansgruppe reports Element.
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
        /// Overridden in each class, so a clone keeps the runtime wrapper type but is returned as
        /// XTypedElement.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }

        private static void BuildElementDictionary()
        {
            // Three entries, one per child, matching the sequence built in the static constructor.
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(DateTime));
            localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(CS));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01
{

    /// <summary>
    /// Adds a LegemiddelMerkevare child from the forskrivning namespace to the inherited Id,
    /// Tidspunkt and Status.
    /// </summary>
    public class OppfLegemiddelMerkevare : typeEnkeltoppforingFest, IXMetaData
    {
        /// <summary>
        /// Hides the base class's static map with one of its own, so this type's IXMetaData members
        /// return this map and not the base one.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, Type> localElementDictionary;

        /// <summary>
        /// The explicit conversion is this class's entry point from an existing XElement, since it
        /// has no Load or Parse.
        /// </summary>
        public static explicit operator OppfLegemiddelMerkevare(XElement xe)
        {
            return XTypedServices.ToXTypedElement<OppfLegemiddelMerkevare>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Only the element map is built here; no content model field exists for this class.
        /// </summary>
        static OppfLegemiddelMerkevare()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
        }

        public OppfLegemiddelMerkevare()
        {
        }

        public LegemiddelMerkevare LegemiddelMerkevare
        {
            get
            {
                // The name is qualified with the forskrivning namespace, not the m30 namespace
                // used by the inherited children.
                return (LegemiddelMerkevare)GetElement(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set
            {
                SetElement(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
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
                return XName.Get("OppfLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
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

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }

        private static void BuildElementDictionary()
        {
            // The three inherited names are repeated because this map replaces the base map for
            // this type. Without them, Id, Tidspunkt and Status would be absent from it. That
            // makes four entries in total.
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(DateTime));
            localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(CS));
            localElementDictionary.Add(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(LegemiddelMerkevare));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the library's default entity rather than a sequence, unlike the base class's
            // three-entry sequence.
            return ContentModelEntity.Default;
        }
    }
}
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01
{

    /// <summary>
    /// Extends the base shape with Brystprotese, MedForbMatr and Naringsmiddel children, all in the
    /// forskrivning namespace.
    /// </summary>
    public class OppfHandelsvare : typeEnkeltoppforingFest, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, Type> localElementDictionary;

        public static explicit operator OppfHandelsvare(XElement xe)
        {
            return XTypedServices.ToXTypedElement<OppfHandelsvare>(xe, LinqToXsdTypeManager.Instance);
        }

        static OppfHandelsvare()
        {
            // Builds only this class's own map, which hides the base map as in
            // OppfLegemiddelMerkevare.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
        }

        public OppfHandelsvare()
        {
        }

        public Brystprotese Brystprotese
        {
            get
            {
                // Each of the three properties reads and writes its own named child, cast to the
                // wrapper type registered for that name.
                return (Brystprotese)GetElement(XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set
            {
                SetElement(XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        public MedForbMatr MedForbMatr
        {
            get
            {
                return (MedForbMatr)GetElement(XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set
            {
                SetElement(XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        public Naringsmiddel Naringsmiddel
        {
            get
            {
                return (Naringsmiddel)GetElement(XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set
            {
                SetElement(XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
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
                return XName.Get("OppfHandelsvare", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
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

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }

        private static void BuildElementDictionary()
        {
            // Six entries: the three inherited names again, because this map hides the base map,
            // then the three forskrivning children.
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(DateTime));
            localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(CS));
            localElementDictionary.Add(XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(Brystprotese));
            localElementDictionary.Add(XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(MedForbMatr));
            localElementDictionary.Add(XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(Naringsmiddel));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // No sequence is declared for this class, so the default entity is returned, as in
            // OppfLegemiddelMerkevare.
            return ContentModelEntity.Default;
        }
    }
}
