/*
 * Typed wrappers over four elements of the apprec schema namespace: OriginalMsgId, HCP, HCProf and
 * HCPerson. Each derives from XTypedElement and reads and writes its child elements by qualified
 * name through GetElement and SetElement. Each class fills a static map from child name to CLR
 * type in its static constructor. Through IXMetaData it exposes that map, its own schema name and
 * a type manager shared by all four, which is how the library decides what wrapper to build for
 * each child. Simple-valued children are converted with a built-in XSD datatype on read and write.
 * Loading, parsing, saving, cloning and casting from XElement are all routed to FmTypedServices.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;
using System.IO;
using Xml.Schema.Linq;
using System.Runtime.CompilerServices;

namespace FM.Common.DataModel.AppRec.V2004_11_20
{
    using VALMEBEX = global::FM;
    public partial class OriginalMsgId : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Keyed by qualified child name and shared by every instance. BuildElementDictionary fills
        /// it from the static constructor. Static field initializers run before the static
        /// constructor body, so the dictionary already exists when the entries are added.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        /// <summary>
        /// Declares the children as a sequence in the order MsgType, IssueDate, Id, and
        /// GetContentModel hands it out. It lists the same three names as BuildElementDictionary,
        /// so keep both in step when a child is added or renamed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel =
            new SequenceContentModelEntity
            (
                new ContentModelEntity [] {
                    new  
                    NamedContentModelEntity(XName.Get("MsgType", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                    new  
                    NamedContentModelEntity(XName.Get("IssueDate", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                    new  
                    NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21")) });

        /// <summary>
        /// Builds an empty element; the properties below then add or replace children through
        /// SetElement.
        /// </summary>
        public OriginalMsgId() {}

        public CS MsgType
        {
            // The cast to CS works because the dictionary maps MsgType to CS, so the library
            // builds a CS wrapper for this child.
            get { return (CS)base.GetElement(XName.Get("MsgType", "http://www.kith.no/xmlstds/apprec/2004-11-21")); }
            // Stores the whole child wrapper. No datatype is passed because the value is an
            // element wrapper, not a simple value.
            set { base.SetElement(XName.Get("MsgType", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value); }
        }

        public DateTime IssueDate
        {
            // Finds the IssueDate child and converts its text with the built-in xs:dateTime
            // datatype through ParseValue.
            get { return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(base.GetElement(XName.Get("IssueDate", "http://www.kith.no/xmlstds/apprec/2004-11-21")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype); }
            // The xs:dateTime datatype is passed along so the DateTime is written as that XSD
            // type's text.
            set { base.SetElement(XName.Get("IssueDate", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype); }
        }

        public string Id
        {
            // Same pattern as IssueDate, using the built-in xs:string datatype for the child's
            // text.
            get { return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.String>(base.GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { base.SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        /// <summary>
        /// The IXMetaData members are implemented explicitly, so they stay off the public surface
        /// and are reached only through an IXMetaData reference.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary { get { return localElementDictionary; } }

        /// <summary>
        /// Qualified name of the element this class stands for, in the same namespace as all of its
        /// children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName { get { return XName.Get("OriginalMsgId", "http://www.kith.no/xmlstds/apprec/2004-11-21"); } }

        /// <summary>
        /// Marks the type as element-origin for the library.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin { get { return SchemaOrigin.Element; } }

        /// <summary>
        /// All four classes return this same manager instance from the MsgHead V2006_05_24
        /// namespace. The explicit cast operators and the AdditionalId lists also pass it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager { get { return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; } }

        /// <summary>
        /// Writes Untyped, the XElement underneath this wrapper, to the given path. The TextWriter
        /// and XmlWriter overloads take the same route.
        /// </summary>
        public void Save(string xmlFile)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw) 
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter) 
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Reads the file and returns it as an OriginalMsgId. Load from a TextReader and Parse from
        /// a string go through the same generic path in FmTypedServices.
        /// </summary>
        public static OriginalMsgId Load(string xmlFile)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<OriginalMsgId>(xmlFile);
        }

        public static OriginalMsgId Load(TextReader xmlFile)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<OriginalMsgId>(xmlFile);
        }

        public static OriginalMsgId Parse(string xml)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<OriginalMsgId>(xml);
        }

        /// <summary>
        /// CloneXTypedElement builds a new wrapper of the same type. The declared return type is
        /// the base XTypedElement, so callers cast it back to OriginalMsgId.
        /// </summary>
        public override XTypedElement Clone() 
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<OriginalMsgId>(this);
        }

        /// <summary>
        /// Explicit, so wrapping an XElement is a deliberate step; the shared type manager is
        /// passed so child types can be resolved.
        /// </summary>
        public static explicit operator OriginalMsgId(XElement xe)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<OriginalMsgId>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once per type, before first use. If BuildElementDictionary throws, for example on a
        /// repeated name, the type fails to initialize, and each later use throws
        /// TypeInitializationException.
        /// </summary>
        static OriginalMsgId()
        {
            BuildElementDictionary();
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a key that is already present, so each child
        /// name may be listed only once.
        /// </summary>
        private static void BuildElementDictionary() 
        {
            // MsgType maps to CS, matching the cast in the MsgType getter.
            localElementDictionary.Add(XName.Get("MsgType", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(CS));
            // Simple-valued children map to their CLR types: IssueDate to DateTime here, Id to
            // String below.
            localElementDictionary.Add(XName.Get("IssueDate", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(System.String));
        }

        ContentModelEntity IXMetaData.GetContentModel() 
        {
            return contentModel;
        }
    }


    public partial class HCP : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Same static name-to-type map as in OriginalMsgId, here filled with four children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();


        /// <summary>
        /// Builds an empty HCP element; its four children are added through the properties.
        /// </summary>
        public HCP() {}

        public Inst Inst
        {
            // The dictionary entry for Inst names the Inst wrapper type, which is what makes this
            // cast hold.
            get { return (Inst)base.GetElement(XName.Get("Inst", "http://www.kith.no/xmlstds/apprec/2004-11-21")); }
            set { base.SetElement(XName.Get("Inst", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value); }
        }

        public HCProf HCProf
        {
            // Reads the HCProf child as the HCProf class defined below.
            get { return (HCProf)base.GetElement(XName.Get("HCProf", "http://www.kith.no/xmlstds/apprec/2004-11-21")); }
            set { base.SetElement(XName.Get("HCProf", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value); }
        }

        public CV MedSpeciality
        {
            // MedSpeciality is held as CV, matching its dictionary entry.
            get { return (CV)base.GetElement(XName.Get("MedSpeciality", "http://www.kith.no/xmlstds/apprec/2004-11-21")); }
            set { base.SetElement(XName.Get("MedSpeciality", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value); }
        }

        public Address Address
        {
            // Address is read as an Address wrapper, matching its dictionary entry.
            get { return (Address)base.GetElement(XName.Get("Address", "http://www.kith.no/xmlstds/apprec/2004-11-21")); }
            set { base.SetElement(XName.Get("Address", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary { get { return localElementDictionary; } }

        /// <summary>
        /// Qualified name of the HCP element in the shared namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName { get { return XName.Get("HCP", "http://www.kith.no/xmlstds/apprec/2004-11-21"); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin { get { return SchemaOrigin.Element; } }

        /// <summary>
        /// Same shared type manager instance as the other three classes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager { get { return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; } }

        public void Save(string xmlFile)
        {
            // Saves the underlying XElement; the two overloads after it take a TextWriter or
            // XmlWriter instead.
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw) 
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter) 
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static HCP Load(string xmlFile)
        {
            // Loads from a path into an HCP; the TextReader overload and Parse follow the same
            // generic route.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<HCP>(xmlFile);
        }

        public static HCP Load(TextReader xmlFile)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<HCP>(xmlFile);
        }

        public static HCP Parse(string xml)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<HCP>(xml);
        }

        public override XTypedElement Clone() 
        {
            // Returns a new HCP typed as XTypedElement.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<HCP>(this);
        }

        public static explicit operator HCP(XElement xe)
        {
            // Wraps an existing XElement as HCP using the shared type manager.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<HCP>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static HCP()
        {
            // Fills the map once per type; a repeated name here makes the type unusable, as in
            // OriginalMsgId.
            BuildElementDictionary();
        }

        private static void BuildElementDictionary() 
        {
            // Each of the four children maps to the type its property casts to: Inst, HCProf, CV
            // and Address.
            localElementDictionary.Add(XName.Get("Inst", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(Inst));
            localElementDictionary.Add(XName.Get("HCProf", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(HCProf));
            localElementDictionary.Add(XName.Get("MedSpeciality", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(CV));
            localElementDictionary.Add(XName.Get("Address", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(Address));
        }


        /// <summary>
        /// HCP has no sequence field of its own, so the library's ContentModelEntity.Default is
        /// returned. Unlike the other three classes, it declares no order for Inst, HCProf,
        /// MedSpeciality and Address.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() 
        {
            return ContentModelEntity.Default;
        }


    }


    public partial class HCProf : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Cached list wrapper for the repeating AdditionalId children. It stays null until the
        /// getter first runs or a non-null list is assigned, and assigning null resets it to null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<AdditionalId> AdditionalIdField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        /// <summary>
        /// Five entries in the order Type, Name, Id, TypeId, AdditionalId; AdditionalId comes last
        /// and is the only child exposed as a list.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel =
            new SequenceContentModelEntity
            (
                new ContentModelEntity [] {
                    new  
                    NamedContentModelEntity(XName.Get("Type", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                    new  
                    NamedContentModelEntity(XName.Get("Name", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                    new  
                    NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                    new  
                    NamedContentModelEntity(XName.Get("TypeId", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                    new  
                    NamedContentModelEntity(XName.Get("AdditionalId", "http://www.kith.no/xmlstds/apprec/2004-11-21")) });

        /// <summary>
        /// Builds an empty HCProf element.
        /// </summary>
        public HCProf() {}

        public CS Type
        {
            // Type maps to CS in the dictionary, so the cast matches the wrapper the library
            // builds.
            get { return (CS)base.GetElement(XName.Get("Type", "http://www.kith.no/xmlstds/apprec/2004-11-21")); }
            set { base.SetElement(XName.Get("Type", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value); }
        }

        public string Name
        {
            // Converts the Name child's text with the built-in xs:string datatype.
            get { return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.String>(base.GetElement(XName.Get("Name", "http://www.kith.no/xmlstds/apprec/2004-11-21")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { base.SetElement(XName.Get("Name", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        public string Id
        {
            // Same string conversion as Name, applied to the Id child.
            get { return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.String>(base.GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { base.SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        public CS TypeId
        {
            // TypeId also maps to CS, like Type, but is a separate child with its own position in
            // the sequence.
            get { return (CS)base.GetElement(XName.Get("TypeId", "http://www.kith.no/xmlstds/apprec/2004-11-21")); }
            set { base.SetElement(XName.Get("TypeId", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value); }
        }

        public IList<AdditionalId> AdditionalId
        {
            get 
            {
                // Creates the list lazily. The first read builds an XTypedList tied to this
                // element, the shared type manager and the AdditionalId name, and later reads
                // return that same object.
                if ((object)this.AdditionalIdField == null)
                {
                    this.AdditionalIdField = new XTypedList<AdditionalId>(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("AdditionalId", "http://www.kith.no/xmlstds/apprec/2004-11-21"));
                }
                return this.AdditionalIdField;
            }
            set
            {
                // Assigning null only drops the cached wrapper; the next read builds a fresh one
                // over this element.
                if ((object)value == null)
                {
                    this.AdditionalIdField = null;
                    return;
                }
                else if ((object)this.AdditionalIdField == null)
                {
                    // When no wrapper is cached yet, Initialize builds one from the given items.
                    this.AdditionalIdField = XTypedList<AdditionalId>.Initialize(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("AdditionalId", "http://www.kith.no/xmlstds/apprec/2004-11-21"));
                }
                else
                {
                    // When a wrapper is already cached, SetList loads the new items into it. The
                    // field keeps the same list object, so a reference taken from an earlier read
                    // is still the one in use.
                    VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<AdditionalId>(this.AdditionalIdField, value);
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary { get { return localElementDictionary; } }

        /// <summary>
        /// Qualified name of the HCProf element in the shared namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName { get { return XName.Get("HCProf", "http://www.kith.no/xmlstds/apprec/2004-11-21"); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin { get { return SchemaOrigin.Element; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager { get { return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; } }

        public void Save(string xmlFile)
        {
            // Saves the underlying XElement, including any AdditionalId children added through the
            // list.
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw) 
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter) 
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static HCProf Load(string xmlFile)
        {
            // Loads a file as HCProf; the AdditionalId list is still built lazily on first read of
            // the property.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<HCProf>(xmlFile);
        }

        public static HCProf Load(TextReader xmlFile)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<HCProf>(xmlFile);
        }

        public static HCProf Parse(string xml)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<HCProf>(xml);
        }

        public override XTypedElement Clone() 
        {
            // Returns a new HCProf typed as XTypedElement. The new object's list field is not set
            // here, so its getter builds its own list when first read.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<HCProf>(this);
        }

        public static explicit operator HCProf(XElement xe)
        {
            // Wraps an XElement as HCProf with the shared type manager, the same one the
            // AdditionalId list uses.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<HCProf>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static HCProf()
        {
            // Fills the five-entry map once per type.
            BuildElementDictionary();
        }

        /// <summary>
        /// Name and Id map to String, Type and TypeId map to CS, and AdditionalId maps to its own
        /// element type.
        /// </summary>
        private static void BuildElementDictionary() 
        {
            localElementDictionary.Add(XName.Get("Type", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(CS));
            localElementDictionary.Add(XName.Get("Name", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(System.String));
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(System.String));
            localElementDictionary.Add(XName.Get("TypeId", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(CS));
            // AdditionalId maps to the element type AdditionalId, which is the item type of the
            // list property.
            localElementDictionary.Add(XName.Get("AdditionalId", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(AdditionalId));
        }

        ContentModelEntity IXMetaData.GetContentModel() 
        {
            return contentModel;
        }
    }


    public partial class HCPerson : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Same lazy AdditionalId list cache as in HCProf, null until first read or a non-null
        /// assignment.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<AdditionalId> AdditionalIdField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        /// <summary>
        /// Same as the HCProf sequence without Type: Name, Id, TypeId, AdditionalId.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel =
            new SequenceContentModelEntity
            (
                new ContentModelEntity [] {
                    new  
                    NamedContentModelEntity(XName.Get("Name", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                    new  
                    NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                    new  
                    NamedContentModelEntity(XName.Get("TypeId", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                    new  
                    NamedContentModelEntity(XName.Get("AdditionalId", "http://www.kith.no/xmlstds/apprec/2004-11-21")) });

        /// <summary>
        /// Builds an empty HCPerson element.
        /// </summary>
        public HCPerson() {}

        public string Name
        {
            // Converts the Name child's text with the built-in xs:string datatype, as in HCProf.
            get { return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.String>(base.GetElement(XName.Get("Name", "http://www.kith.no/xmlstds/apprec/2004-11-21")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { base.SetElement(XName.Get("Name", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        public string Id
        {
            // Same string conversion, applied to the Id child.
            get { return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.String>(base.GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { base.SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        public CS TypeId
        {
            // TypeId maps to CS in the dictionary below, which is what makes this cast hold.
            get { return (CS)base.GetElement(XName.Get("TypeId", "http://www.kith.no/xmlstds/apprec/2004-11-21")); }
            set { base.SetElement(XName.Get("TypeId", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value); }
        }

        public IList<AdditionalId> AdditionalId
        {
            get 
            {
                // The first read creates the list bound to this element and the AdditionalId name;
                // later reads reuse it.
                if ((object)this.AdditionalIdField == null)
                {
                    this.AdditionalIdField = new XTypedList<AdditionalId>(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("AdditionalId", "http://www.kith.no/xmlstds/apprec/2004-11-21"));
                }
                return this.AdditionalIdField;
            }
            set
            {
                // A null assignment clears only the cached wrapper, so the next read rebuilds it.
                if ((object)value == null)
                {
                    this.AdditionalIdField = null;
                    return;
                }
                else if ((object)this.AdditionalIdField == null)
                {
                    // With nothing cached, Initialize creates the wrapper from the assigned items.
                    this.AdditionalIdField = XTypedList<AdditionalId>.Initialize(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("AdditionalId", "http://www.kith.no/xmlstds/apprec/2004-11-21"));
                }
                else
                {
                    // With a wrapper cached, SetList fills it with the assigned items and keeps
                    // the same object.
                    VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<AdditionalId>(this.AdditionalIdField, value);
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary { get { return localElementDictionary; } }

        /// <summary>
        /// Qualified name of the HCPerson element in the shared namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName { get { return XName.Get("HCPerson", "http://www.kith.no/xmlstds/apprec/2004-11-21"); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin { get { return SchemaOrigin.Element; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager { get { return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; } }

        public void Save(string xmlFile)
        {
            // Saves the underlying XElement to the path; the TextWriter and XmlWriter overloads do
            // the same.
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw) 
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter) 
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static HCPerson Load(string xmlFile)
        {
            // Loads a file as HCPerson; TextReader loading and Parse use the same generic route.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<HCPerson>(xmlFile);
        }

        public static HCPerson Load(TextReader xmlFile)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<HCPerson>(xmlFile);
        }

        public static HCPerson Parse(string xml)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<HCPerson>(xml);
        }

        public override XTypedElement Clone() 
        {
            // Returns a new HCPerson typed as XTypedElement.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<HCPerson>(this);
        }

        public static explicit operator HCPerson(XElement xe)
        {
            // Wraps an XElement as HCPerson using the shared type manager.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<HCPerson>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static HCPerson()
        {
            // Fills the map once per type; a repeated name would make the type unusable.
            BuildElementDictionary();
        }

        private static void BuildElementDictionary() 
        {
            // Four names, each mapped to the type its property converts or casts to; Name and Id
            // are plain strings.
            localElementDictionary.Add(XName.Get("Name", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(System.String));
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(System.String));
            localElementDictionary.Add(XName.Get("TypeId", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(CS));
            localElementDictionary.Add(XName.Get("AdditionalId", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(AdditionalId));
        }

        /// <summary>
        /// Returns the four-entry sequence, whose names match BuildElementDictionary.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() 
        {
            return contentModel;
        }
    }
}

#pragma warning restore 1591
