/*
 * Four typed XML wrappers, each standing for one container element that holds a repeated list of a
 * single child element type, all sharing one XML namespace. Each class keeps a lazily created
 * XTypedList over its child elements, and describes its shape to the typed-XML runtime through
 * static metadata built once in its static constructor: a name-to-type dictionary and a one-entry
 * sequence content model. Loading, parsing, saving, cloning and the conversion from XElement all
 * go through FmTypedServices, always with the shared LinqToXsdTypeManager instance. KatDiagnose
 * and KatInteraksjon also convert implicitly from their DEPRECATED V2011_01_01 counterparts by
 * rebuilding each child through a constructor.
 */
namespace FM.Common.DataModel.M30.V2013_10_08
{
    using System;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.IO;
    using System.Xml.Linq;
    using System.Linq;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml.XPath;
    
    
    /// <summary>
    /// Typed wrapper whose only content is a list of OppfLegemiddeldose children, exposed through
    /// the OppfLegemiddeldose property.
    /// </summary>
    public class KatLegemiddeldose : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Per-instance cache of the child list wrapper; it stays null until the getter or a
        /// non-null setter assignment creates it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<OppfLegemiddeldose> OppfLegemiddeldoseField;
        /// <summary>
        /// Shared by all instances. It maps each allowed child element name to its CLR type and
        /// holds one entry once the static constructor has run.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        /// <summary>
        /// Shared description of the allowed child order, handed to the runtime through
        /// GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Explicit cast from an untyped XElement; FmTypedServices does the conversion using the
        /// shared type manager, so the result is typed by the same mappings as Load and Parse.
        /// </summary>
        public static explicit operator KatLegemiddeldose(System.Xml.Linq.XElement xe)
        {
            return Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<KatLegemiddeldose>(xe, Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once per type before first use, so the metadata it builds is ready before any
        /// instance is asked for it.
        /// </summary>
        static KatLegemiddeldose()
        {
            // The dictionary must exist before BuildElementDictionary adds to it; swapping these
            // two lines would throw a NullReferenceException inside the static constructor.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The content model is a sequence with one named entry for OppfLegemiddeldose,
            // matching the single key placed in the dictionary just above.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("OppfLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        public KatLegemiddeldose()
        {
        }
        
        /// <summary>
        /// Gives list access to every OppfLegemiddeldose child. Reads create the wrapper on demand,
        /// and writes either clear it, seed it, or replace its contents.
        /// </summary>
        public System.Collections.Generic.IList<OppfLegemiddeldose> OppfLegemiddeldose
        {
            get
            {
                // Lazy creation means that merely reading the property yields a usable, possibly
                // empty, list bound to this element and to the child name.
                if ((OppfLegemiddeldoseField == null))
                {
                    OppfLegemiddeldoseField = new Xml.Schema.Linq.XTypedList<OppfLegemiddeldose>(this, Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("OppfLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return OppfLegemiddeldoseField;
            }
            set
            {
                // A null value only drops the cached wrapper here; the next get builds a new
                // wrapper over the same element name.
                if ((value == null))
                {
                    OppfLegemiddeldoseField = null;
                }
                else
                {
                    // With no wrapper yet, Initialize builds one bound to this element from the
                    // supplied items. With an existing wrapper, SetList puts the new items into it
                    // in place, so earlier references to the list stay attached.
                    if ((OppfLegemiddeldoseField == null))
                    {
                        OppfLegemiddeldoseField = Xml.Schema.Linq.XTypedList<OppfLegemiddeldose>.Initialize(this, Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("OppfLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else
                    {
                        Common.DataModel.FmTypedParsing.FmTypedServices.SetList<OppfLegemiddeldose>(OppfLegemiddeldoseField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Hands the shared static dictionary to the typed-XML runtime; every instance returns the
        /// same object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The qualified name of this type in the schema namespace, which differs from the child
        /// element name used by the property.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("KatLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        /// <summary>
        /// Reports CLR as the origin of this type to the runtime.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.CLR;
            }
        }
        
        /// <summary>
        /// Returns the same shared type manager used by the cast, the list wrapper and every
        /// FmTypedServices call in this class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Every Save overload passes the underlying untyped XElement, so what is written is the
        /// current XML tree, including any changes made through the list property.
        /// </summary>
        public void Save(string xmlFile)
        {
            Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Both Load overloads and Parse are generic calls on FmTypedServices with this class as
        /// the type argument. They differ only in whether the input is a file path, a TextReader or
        /// an XML string.
        /// </summary>
        public static KatLegemiddeldose Load(string xmlFile)
        {
            return Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatLegemiddeldose>(xmlFile);
        }
        
        public static KatLegemiddeldose Load(System.IO.TextReader xmlFile)
        {
            return Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatLegemiddeldose>(xmlFile);
        }
        
        public static KatLegemiddeldose Parse(string xml)
        {
            return Common.DataModel.FmTypedParsing.FmTypedServices.Parse<KatLegemiddeldose>(xml);
        }
        
        /// <summary>
        /// Cloning is handled by FmTypedServices with this class as the type argument, so the
        /// result comes back as a KatLegemiddeldose stored as an XTypedElement.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<KatLegemiddeldose>(this);
        }
        
        /// <summary>
        /// Only the static constructor calls this, once. A second call would throw because
        /// Dictionary.Add rejects a key that is already present.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("OppfLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(OppfLegemiddeldose));
        }
        
        /// <summary>
        /// Returns the sequence model built in the static constructor, not a new object on each
        /// call.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Same layout as KatLegemiddeldose but for a list of OppfDiagnose children. It also adds an
    /// implicit conversion from the DEPRECATED V2011_01_01 KatDiagnose.
    /// </summary>
    public class KatDiagnose : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Cached OppfDiagnose list wrapper. It is null until first read or first non-null
        /// assignment, and the implicit conversion below fills it through the setter.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<OppfDiagnose> OppfDiagnoseField;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts an untyped XElement by the same FmTypedServices path and type manager as the
        /// other classes here.
        /// </summary>
        public static explicit operator KatDiagnose(System.Xml.Linq.XElement xe)
        {
            return Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<KatDiagnose>(xe, Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Creates the dictionary first, then fills it, then builds the one-entry OppfDiagnose
        /// sequence model. The first step has to come before the second.
        /// </summary>
        static KatDiagnose()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("OppfDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        public KatDiagnose()
        {
        }
        
        /// <summary>
        /// The getter creates the wrapper on first read. The setter follows three cases: clear on
        /// null, Initialize when no wrapper exists, SetList when one does.
        /// </summary>
        public System.Collections.Generic.IList<OppfDiagnose> OppfDiagnose
        {
            get
            {
                if ((OppfDiagnoseField == null))
                {
                    OppfDiagnoseField = new Xml.Schema.Linq.XTypedList<OppfDiagnose>(this, Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("OppfDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return OppfDiagnoseField;
            }
            set
            {
                // Assigning null resets only the cached field, so a later get rebuilds a wrapper
                // over the element.
                if ((value == null))
                {
                    OppfDiagnoseField = null;
                }
                else
                {
                    // On a freshly constructed instance, such as the one the implicit conversion
                    // creates, the field is still null, so this branch runs and Initialize seeds
                    // the list from the assigned items.
                    if ((OppfDiagnoseField == null))
                    {
                        OppfDiagnoseField = Xml.Schema.Linq.XTypedList<OppfDiagnose>.Initialize(this, Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("OppfDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else
                    {
                        Common.DataModel.FmTypedParsing.FmTypedServices.SetList<OppfDiagnose>(OppfDiagnoseField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same shared static dictionary for every instance, holding the single OppfDiagnose
        /// mapping.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Schema-qualified name of this container type, KatDiagnose, in the same namespace as its
        /// child.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("KatDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.CLR;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the untyped element behind this object through FmTypedServices, so any changes
        /// made through the OppfDiagnose list are included.
        /// </summary>
        public void Save(string xmlFile)
        {
            Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loading and parsing return a KatDiagnose built by FmTypedServices from a path, a reader
        /// or a string.
        /// </summary>
        public static KatDiagnose Load(string xmlFile)
        {
            return Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatDiagnose>(xmlFile);
        }
        
        public static KatDiagnose Load(System.IO.TextReader xmlFile)
        {
            return Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatDiagnose>(xmlFile);
        }
        
        public static KatDiagnose Parse(string xml)
        {
            return Common.DataModel.FmTypedParsing.FmTypedServices.Parse<KatDiagnose>(xml);
        }
        
        /// <summary>
        /// Produces the copy through FmTypedServices with KatDiagnose as the type argument.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<KatDiagnose>(this);
        }
        
        /// <summary>
        /// Registers the one allowed child name with its type. It must run exactly once, which the
        /// static constructor ensures.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("OppfDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(OppfDiagnose));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
        
        /// <summary>
        /// Lets a DEPRECATED V2011_01_01 KatDiagnose be used wherever this version is expected,
        /// with no cast needed.
        /// </summary>
        public static implicit operator KatDiagnose(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatDiagnose katDiagnose)
        {
            // A null source maps to null rather than to an empty container.
            if (katDiagnose != null)
            {
                // Each old OppfDiagnose is passed to the OppfDiagnose constructor, and the results
                // go through the property setter. Example: a source with 2 diagnoses gives a new
                // object whose list holds 2 converted items in the same order, and an empty source
                // list gives an empty one.
                return new KatDiagnose { OppfDiagnose = katDiagnose.OppfDiagnose.Select(x => new OppfDiagnose(x)).ToList() };
            }
            return null;
        }
    }
    
    /// <summary>
    /// Container for a list of OppfInteraksjon children, built like the other classes, with an
    /// implicit conversion from the DEPRECATED V2011_01_01 KatInteraksjon.
    /// </summary>
    public class KatInteraksjon : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<OppfInteraksjon> OppfInteraksjonField;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Untyped XElement to KatInteraksjon through FmTypedServices and the shared type manager.
        /// </summary>
        public static explicit operator KatInteraksjon(System.Xml.Linq.XElement xe)
        {
            return Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<KatInteraksjon>(xe, Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Builds the dictionary and the one-entry OppfInteraksjon sequence model, creating the
        /// dictionary before BuildElementDictionary fills it.
        /// </summary>
        static KatInteraksjon()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("OppfInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        public KatInteraksjon()
        {
        }
        
        /// <summary>
        /// On-demand list over the OppfInteraksjon children. A non-null assignment seeds a new
        /// wrapper or replaces the items of the existing one.
        /// </summary>
        public System.Collections.Generic.IList<OppfInteraksjon> OppfInteraksjon
        {
            get
            {
                if ((OppfInteraksjonField == null))
                {
                    OppfInteraksjonField = new Xml.Schema.Linq.XTypedList<OppfInteraksjon>(this, Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("OppfInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return OppfInteraksjonField;
            }
            set
            {
                // A null value clears the cached wrapper, and the next read creates a new one.
                if ((value == null))
                {
                    OppfInteraksjonField = null;
                }
                else
                {
                    // The first non-null assignment goes through Initialize; later ones go through
                    // SetList on the same wrapper object.
                    if ((OppfInteraksjonField == null))
                    {
                        OppfInteraksjonField = Xml.Schema.Linq.XTypedList<OppfInteraksjon>.Initialize(this, Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("OppfInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else
                    {
                        Common.DataModel.FmTypedParsing.FmTypedServices.SetList<OppfInteraksjon>(OppfInteraksjonField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Exposes the single OppfInteraksjon name-to-type mapping shared by all instances.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("KatInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.CLR;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// The three Save overloads write the untyped tree behind this object to a path, a
        /// TextWriter or an XmlWriter.
        /// </summary>
        public void Save(string xmlFile)
        {
            Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Typed loading and parsing for KatInteraksjon, with FmTypedServices doing the reading.
        /// </summary>
        public static KatInteraksjon Load(string xmlFile)
        {
            return Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatInteraksjon>(xmlFile);
        }
        
        public static KatInteraksjon Load(System.IO.TextReader xmlFile)
        {
            return Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatInteraksjon>(xmlFile);
        }
        
        public static KatInteraksjon Parse(string xml)
        {
            return Common.DataModel.FmTypedParsing.FmTypedServices.Parse<KatInteraksjon>(xml);
        }
        
        /// <summary>
        /// Returns a copy typed as KatInteraksjon, made through FmTypedServices.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<KatInteraksjon>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor, so the single key is added once.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("OppfInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(OppfInteraksjon));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
        
        /// <summary>
        /// Implicit upgrade from the DEPRECATED V2011_01_01 KatInteraksjon. A null source returns
        /// null.
        /// </summary>
        public static implicit operator KatInteraksjon(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatInteraksjon katInteraksjon)
        {
            if (katInteraksjon != null)
            {
                // Rebuilds every OppfInteraksjon through its constructor, keeping their order.
                // Example: 3 old interactions give a list of 3 new ones, assigned through the
                // setter's Initialize branch because the new object has no wrapper yet.
                return new KatInteraksjon { OppfInteraksjon = katInteraksjon.OppfInteraksjon.Select(x => new OppfInteraksjon(x)).ToList() };
            }
            return null;
        }
    }
    
    /// <summary>
    /// Container for a list of OppfStrDosering children. Like KatLegemiddeldose, it has no
    /// conversion from an older version.
    /// </summary>
    public class KatStrDosering : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<OppfStrDosering> OppfStrDoseringField;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts an untyped XElement to KatStrDosering through FmTypedServices with the shared
        /// type manager.
        /// </summary>
        public static explicit operator KatStrDosering(System.Xml.Linq.XElement xe)
        {
            return Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<KatStrDosering>(xe, Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once to build the dictionary and then the one-entry OppfStrDosering sequence model.
        /// The dictionary must exist before it is filled.
        /// </summary>
        static KatStrDosering()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("OppfStrDosering", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        public KatStrDosering()
        {
        }
        
        /// <summary>
        /// List access to the OppfStrDosering children, created on first read and kept in the
        /// instance field afterwards.
        /// </summary>
        public System.Collections.Generic.IList<OppfStrDosering> OppfStrDosering
        {
            get
            {
                if ((OppfStrDoseringField == null))
                {
                    OppfStrDoseringField = new Xml.Schema.Linq.XTypedList<OppfStrDosering>(this, Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("OppfStrDosering", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return OppfStrDoseringField;
            }
            set
            {
                // A null value drops the cached wrapper; the next read builds a new one.
                if ((value == null))
                {
                    OppfStrDoseringField = null;
                }
                else
                {
                    // With no existing wrapper, Initialize creates one from the given items.
                    // Otherwise SetList updates the existing wrapper in place.
                    if ((OppfStrDoseringField == null))
                    {
                        OppfStrDoseringField = Xml.Schema.Linq.XTypedList<OppfStrDosering>.Initialize(this, Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("OppfStrDosering", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else
                    {
                        Common.DataModel.FmTypedParsing.FmTypedServices.SetList<OppfStrDosering>(OppfStrDoseringField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// The shared map from the OppfStrDosering element name to its type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Schema-qualified name KatStrDosering, in the same namespace as its OppfStrDosering
        /// child.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("KatStrDosering", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.CLR;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload hands the untyped element to FmTypedServices, so the output reflects
        /// the current XML tree.
        /// </summary>
        public void Save(string xmlFile)
        {
            Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loading from a path or a TextReader, and Parse from a string, all return a
        /// KatStrDosering through FmTypedServices.
        /// </summary>
        public static KatStrDosering Load(string xmlFile)
        {
            return Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatStrDosering>(xmlFile);
        }
        
        public static KatStrDosering Load(System.IO.TextReader xmlFile)
        {
            return Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatStrDosering>(xmlFile);
        }
        
        public static KatStrDosering Parse(string xml)
        {
            return Common.DataModel.FmTypedParsing.FmTypedServices.Parse<KatStrDosering>(xml);
        }
        
        /// <summary>
        /// Copy made by FmTypedServices and typed as KatStrDosering.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<KatStrDosering>(this);
        }
        
        /// <summary>
        /// Adds the one child mapping. A repeated call would fail on the duplicate key, so only the
        /// static constructor calls it.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("OppfStrDosering", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(OppfStrDosering));
        }
        
        /// <summary>
        /// Returns the cached sequence model built in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
