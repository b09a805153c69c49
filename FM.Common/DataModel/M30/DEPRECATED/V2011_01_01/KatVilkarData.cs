/*
 * Wraps five XML element types from one schema namespace as typed objects on top of LINQ to XML.
 * Each type holds a repeatable list of one child element type. In every class, a static
 * constructor fills a one-entry map from child XName to CLR type and builds a sequence content
 * model, which the LINQ to XSD runtime reads through the IXMetaData members. Instances come from
 * Load, Parse, the explicit XElement cast or the constructor. The list property then reads and
 * writes child elements through an XTypedList cached per instance, and Save writes the underlying
 * XElement out.
 */
using Xml.Schema.Linq;
using System.Xml.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using FM.Common.DataModel.M1.DEPRECATED.V2010_05_01;

namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01
{
    /// <summary>
    /// Typed view of the KatVilkar element, whose only content is a sequence of OppfVilkar children
    /// exposed through the OppfVilkar list. Through IXMetaData, the shared LinqToXsdTypeManager can
    /// ask for its schema name, child types and content model.
    /// </summary>
    public class KatVilkar : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Cached list view over the OppfVilkar children. It stays null until the property getter
        /// or setter first creates it, and goes back to null when null is assigned to the property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<OppfVilkar> OppfVilkarField;
        
        /// <summary>
        /// Shared by all instances. It maps the child element name to typeof(OppfVilkar) so the
        /// runtime can wrap matching children in that type, and it is filled once in the static
        /// constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly static Dictionary<XName, Type> localElementDictionary;

        /// <summary>
        /// Sequence model with a single named entry, shared by all instances and handed to the
        /// runtime through GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly static ContentModelEntity contentModel;

        /// <summary>
        /// Supports a cast such as (KatVilkar)someXElement. The conversion goes through
        /// XTypedServices with the same type manager used by the list and the TypeManager property.
        /// </summary>
        public static explicit operator KatVilkar(XElement xe)
        {
            return XTypedServices.ToXTypedElement<KatVilkar>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static KatVilkar()
        {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // adds to it. Swapping these two lines would make the type throw when it is first
            // used.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The sequence holds one named entry, which matches the single key placed in the
            // dictionary just above.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("OppfVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        /// <summary>
        /// Returns a new KatVilkar built by XTypedServices from this instance. The result is typed
        /// as XTypedElement, so callers cast it back to KatVilkar.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<KatVilkar>(this);
        }
        
        /// <summary>
        /// Does no work itself; element setup is left to the implicit call to the XTypedElement
        /// base constructor.
        /// </summary>
        public KatVilkar()
        {
        }
        
        /// <summary>
        /// Exposes the static map to the runtime. Every instance returns the same dictionary
        /// object.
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
        /// Qualified name of this element, in the same namespace used for every child name in this
        /// file.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("KatVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }

        /// <summary>
        /// Reports XSD as the origin of this type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.XSD;
            }
        }

        /// <summary>
        /// Returns the LinqToXsdTypeManager singleton, the same manager passed to every list, cast
        /// and load in the class.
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
        /// List of the OppfVilkar children. Reading it never returns null: the first get creates an
        /// XTypedList bound to this element and the child name, and later gets return that cached
        /// object.
        /// </summary>
        public System.Collections.Generic.IList<OppfVilkar> OppfVilkar
        {
            get
            {
                if ((OppfVilkarField == null))
                {
                    // The list receives this instance as its owner, so adds and removes on it act
                    // on this element's children rather than on a detached copy.
                    OppfVilkarField = new XTypedList<OppfVilkar>(this, LinqToXsdTypeManager.Instance, XName.Get("OppfVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return OppfVilkarField;
            }
            // Handles three cases. Null drops the cached list. A non-null value with no cached
            // list creates one through Initialize, seeded with the value. A non-null value with an
            // existing list replaces that list's contents through SetList.
            set
            {
                // Only the field is reset here; the next get builds a fresh XTypedList for the
                // same child name.
                if ((value == null))
                {
                    OppfVilkarField = null;
                }
                else
                {
                    if ((OppfVilkarField == null))
                    {
                        // Initialize gets the same owner, type manager and child name that the
                        // getter uses, plus the items to place in the list.
                        OppfVilkarField = XTypedList<OppfVilkar>.Initialize(((XTypedElement)(this)), LinqToXsdTypeManager.Instance, value, XName.Get("OppfVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else
                    {
                        // The existing list object is kept, so a reference obtained from an
                        // earlier get sees the new contents.
                        XTypedServices.SetList(OppfVilkarField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Save instance to file.
        /// </summary>
        public void Save(string xmlFile)
        {
            // Writes Untyped, the wrapped XElement, so the output holds whatever children the list
            // has placed there.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save instance to TextWriter.
        /// </summary>
        public void Save(System.IO.TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save instance to XmlWriter.
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load instance from file.
        /// </summary>
        public static KatVilkar Load(string xmlFile)
        {
            // Static factory; the generic argument makes XTypedServices return the root as a
            // KatVilkar.
            return XTypedServices.Load<KatVilkar>(xmlFile);
        }
        
        /// <summary>
        /// Load instance from TextReader.
        /// </summary>
        public static KatVilkar Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<KatVilkar>(xmlFile);
        }
        
        /// <summary>
        /// Parse Xml string.
        /// </summary>
        public static KatVilkar Parse(string xml)
        {
            // Takes XML text, not a path; Load(string) is the overload that takes a file name.
            return XTypedServices.Parse<KatVilkar>(xml);
        }
        
        /// <summary>
        /// Build local element dictionary.
        /// </summary>
        private static void BuildElementDictionary()
        {
            // The key must be the same XName used by the list property and the content model. Add
            // would throw on a second insert of this key, but the static constructor runs only
            // once.
            localElementDictionary.Add(XName.Get("OppfVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(OppfVilkar));
        }
        
        /// <summary>
        /// Explicit interface implementation, reachable only through an IXMetaData reference. It
        /// returns the cached model instead of building a new one.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// Typed view of KatKodeverk with the same structure as KatVilkar: one repeatable OppfKodeverk
    /// child list, a static name-to-type map and a one-entry sequence model.
    /// </summary>
    public class KatKodeverk : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<OppfKodeverk> OppfKodeverkField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly static ContentModelEntity contentModel;

        public static explicit operator KatKodeverk(XElement xe)
        {
            return XTypedServices.ToXTypedElement<KatKodeverk>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static KatKodeverk()
        {
            // Created before BuildElementDictionary fills it, since that method adds to this
            // dictionary.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("OppfKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<KatKodeverk>(this);
        }
        
        public KatKodeverk()
        {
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
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("KatKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.XSD;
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
        /// The getter creates the XTypedList on first access, so code can call OppfKodeverk.Add on
        /// a new instance without a null check.
        /// </summary>
        public System.Collections.Generic.IList<OppfKodeverk> OppfKodeverk
        {
            get
            {
                if ((OppfKodeverkField == null))
                {
                    OppfKodeverkField = new XTypedList<OppfKodeverk>(this, LinqToXsdTypeManager.Instance, XName.Get("OppfKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return OppfKodeverkField;
            }
            // Assigning null resets only the cache. Assigning a collection either seeds a new list
            // through Initialize or refills the existing one through SetList.
            set
            {
                if ((value == null))
                {
                    OppfKodeverkField = null;
                }
                else
                {
                    if ((OppfKodeverkField == null))
                    {
                        OppfKodeverkField = XTypedList<OppfKodeverk>.Initialize(((XTypedElement)(this)), LinqToXsdTypeManager.Instance, value, XName.Get("OppfKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else
                    {
                        XTypedServices.SetList(OppfKodeverkField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Save instance to file.
        /// </summary>
        public void Save(string xmlFile)
        {
            // Serializes the underlying element to the named file.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save instance to TextWriter.
        /// </summary>
        public void Save(System.IO.TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save instance to XmlWriter.
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load instance from file.
        /// </summary>
        public static KatKodeverk Load(string xmlFile)
        {
            // Reads a file and returns its root typed as KatKodeverk.
            return XTypedServices.Load<KatKodeverk>(xmlFile);
        }
        
        /// <summary>
        /// Load instance from TextReader.
        /// </summary>
        public static KatKodeverk Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<KatKodeverk>(xmlFile);
        }
        
        /// <summary>
        /// Parse Xml string.
        /// </summary>
        public static KatKodeverk Parse(string xml)
        {
            return XTypedServices.Parse<KatKodeverk>(xml);
        }
        
        /// <summary>
        /// Build local element dictionary.
        /// </summary>
        private static void BuildElementDictionary()
        {
            // The key must match the XName used in the content model and in the OppfKodeverk
            // property.
            localElementDictionary.Add(XName.Get("OppfKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(OppfKodeverk));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// Typed view of KatByttegruppe, whose single kind of child is OppfByttegruppe; its members
    /// follow the KatVilkar pattern.
    /// </summary>
    public class KatByttegruppe : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<OppfByttegruppe> OppfByttegruppeField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly static ContentModelEntity contentModel;

        public static explicit operator KatByttegruppe(XElement xe)
        {
            // Casting an XElement uses the shared type manager, the same one the list and the
            // TypeManager property use.
            return XTypedServices.ToXTypedElement<KatByttegruppe>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static KatByttegruppe()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // Sequence with one named entry, OppfByttegruppe, which matches the dictionary key
            // added just before.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("OppfByttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<KatByttegruppe>(this);
        }
        
        public KatByttegruppe()
        {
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
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("KatByttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.XSD;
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
        /// Lazy list. For example, after p = new KatByttegruppe(), the first read of
        /// p.OppfByttegruppe stores a new XTypedList in the field, and a second read returns that
        /// same object.
        /// </summary>
        public System.Collections.Generic.IList<OppfByttegruppe> OppfByttegruppe
        {
            get
            {
                if ((OppfByttegruppeField == null))
                {
                    OppfByttegruppeField = new XTypedList<OppfByttegruppe>(this, LinqToXsdTypeManager.Instance, XName.Get("OppfByttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return OppfByttegruppeField;
            }
            // Null clears the cache; any other value goes to Initialize or SetList, depending on
            // whether a list already exists.
            set
            {
                if ((value == null))
                {
                    OppfByttegruppeField = null;
                }
                else
                {
                    if ((OppfByttegruppeField == null))
                    {
                        OppfByttegruppeField = XTypedList<OppfByttegruppe>.Initialize(((XTypedElement)(this)), LinqToXsdTypeManager.Instance, value, XName.Get("OppfByttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else
                    {
                        XTypedServices.SetList(OppfByttegruppeField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Save instance to file.
        /// </summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save instance to TextWriter.
        /// </summary>
        public void Save(System.IO.TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save instance to XmlWriter.
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            // XmlWriter overload; like the other Save overloads, it writes the Untyped element.
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load instance from file.
        /// </summary>
        public static KatByttegruppe Load(string xmlFile)
        {
            return XTypedServices.Load<KatByttegruppe>(xmlFile);
        }
        
        /// <summary>
        /// Load instance from TextReader.
        /// </summary>
        public static KatByttegruppe Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<KatByttegruppe>(xmlFile);
        }
        
        /// <summary>
        /// Parse Xml string.
        /// </summary>
        public static KatByttegruppe Parse(string xml)
        {
            // Parses XML text into a KatByttegruppe.
            return XTypedServices.Parse<KatByttegruppe>(xml);
        }
        
        /// <summary>
        /// Build local element dictionary.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("OppfByttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(OppfByttegruppe));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// Typed view of KatLegemiddeldose holding a list of OppfLegemiddeldose children, built the
    /// same way as the classes above.
    /// </summary>
    public class KatLegemiddeldose : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<OppfLegemiddeldose> OppfLegemiddeldoseField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly static ContentModelEntity contentModel;

        public static explicit operator KatLegemiddeldose(XElement xe)
        {
            return XTypedServices.ToXTypedElement<KatLegemiddeldose>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static KatLegemiddeldose()
        {
            // The dictionary has to exist before BuildElementDictionary adds its single entry.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("OppfLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        public override XTypedElement Clone()
        {
            // The result is typed as XTypedElement; cast it to KatLegemiddeldose to reach its list
            // property.
            return XTypedServices.CloneXTypedElement<KatLegemiddeldose>(this);
        }
        
        public KatLegemiddeldose()
        {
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
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("KatLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.XSD;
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
        /// Never null on read, because the cached XTypedList is created on the first get.
        /// </summary>
        public System.Collections.Generic.IList<OppfLegemiddeldose> OppfLegemiddeldose
        {
            get
            {
                if ((OppfLegemiddeldoseField == null))
                {
                    OppfLegemiddeldoseField = new XTypedList<OppfLegemiddeldose>(this, LinqToXsdTypeManager.Instance, XName.Get("OppfLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return OppfLegemiddeldoseField;
            }
            set
            {
                if ((value == null))
                {
                    OppfLegemiddeldoseField = null;
                }
                else
                {
                    if ((OppfLegemiddeldoseField == null))
                    {
                        // Reached on the first assignment when no get has happened yet. The list
                        // is created from the value in one step instead of being created empty and
                        // then filled.
                        OppfLegemiddeldoseField = XTypedList<OppfLegemiddeldose>.Initialize(((XTypedElement)(this)), LinqToXsdTypeManager.Instance, value, XName.Get("OppfLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else
                    {
                        XTypedServices.SetList(OppfLegemiddeldoseField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Save instance to file.
        /// </summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save instance to TextWriter.
        /// </summary>
        public void Save(System.IO.TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save instance to XmlWriter.
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load instance from file.
        /// </summary>
        public static KatLegemiddeldose Load(string xmlFile)
        {
            return XTypedServices.Load<KatLegemiddeldose>(xmlFile);
        }
        
        /// <summary>
        /// Load instance from TextReader.
        /// </summary>
        public static KatLegemiddeldose Load(System.IO.TextReader xmlFile)
        {
            // TextReader overload of Load, returning the same type as the file overload.
            return XTypedServices.Load<KatLegemiddeldose>(xmlFile);
        }
        
        /// <summary>
        /// Parse Xml string.
        /// </summary>
        public static KatLegemiddeldose Parse(string xml)
        {
            return XTypedServices.Parse<KatLegemiddeldose>(xml);
        }
        
        /// <summary>
        /// Build local element dictionary.
        /// </summary>
        private static void BuildElementDictionary()
        {
            // Maps OppfLegemiddeldose children to their CLR type, keyed by the same name as the
            // content model entry.
            localElementDictionary.Add(XName.Get("OppfLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(OppfLegemiddeldose));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// Typed view of KatDiagnose with a repeatable OppfDiagnose child list, the last of the five
    /// classes with this shape.
    /// </summary>
    public class KatDiagnose : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<OppfDiagnose> OppfDiagnoseField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly static ContentModelEntity contentModel;

        public static explicit operator KatDiagnose(XElement xe)
        {
            return XTypedServices.ToXTypedElement<KatDiagnose>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static KatDiagnose()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // One-entry sequence naming OppfDiagnose, matching the key that BuildElementDictionary
            // has just added.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("OppfDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<KatDiagnose>(this);
        }
        
        public KatDiagnose()
        {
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
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("KatDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.XSD;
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
        /// Reads return the cached XTypedList, creating it on first access; writes go through the
        /// null, Initialize or SetList branches below.
        /// </summary>
        public System.Collections.Generic.IList<OppfDiagnose> OppfDiagnose
        {
            get
            {
                if ((OppfDiagnoseField == null))
                {
                    OppfDiagnoseField = new XTypedList<OppfDiagnose>(this, LinqToXsdTypeManager.Instance, XName.Get("OppfDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return OppfDiagnoseField;
            }
            set
            {
                if ((value == null))
                {
                    // Drops only the cached list, so the next get binds a new XTypedList to the
                    // same child name.
                    OppfDiagnoseField = null;
                }
                else
                {
                    if ((OppfDiagnoseField == null))
                    {
                        OppfDiagnoseField = XTypedList<OppfDiagnose>.Initialize(((XTypedElement)(this)), LinqToXsdTypeManager.Instance, value, XName.Get("OppfDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else
                    {
                        // Replaces the contents of the list already in the field, so earlier
                        // references to it stay valid.
                        XTypedServices.SetList(OppfDiagnoseField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Save instance to file.
        /// </summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save instance to TextWriter.
        /// </summary>
        public void Save(System.IO.TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save instance to XmlWriter.
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load instance from file.
        /// </summary>
        public static KatDiagnose Load(string xmlFile)
        {
            // Reads a file and returns its root as a KatDiagnose.
            return XTypedServices.Load<KatDiagnose>(xmlFile);
        }
        
        /// <summary>
        /// Load instance from TextReader.
        /// </summary>
        public static KatDiagnose Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<KatDiagnose>(xmlFile);
        }
        
        /// <summary>
        /// Parse Xml string.
        /// </summary>
        public static KatDiagnose Parse(string xml)
        {
            return XTypedServices.Parse<KatDiagnose>(xml);
        }
        
        /// <summary>
        /// Build local element dictionary.
        /// </summary>
        private static void BuildElementDictionary()
        {
            // Single entry mapping the OppfDiagnose name to typeof(OppfDiagnose).
            localElementDictionary.Add(XName.Get("OppfDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(OppfDiagnose));
        }
        
        /// <summary>
        /// Returns the static model built in the static constructor, shared by every KatDiagnose
        /// instance.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
