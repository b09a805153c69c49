/*
 * Forskrivning wraps one XML element in the eresept forskrivning 2010-04-01 namespace and exposes
 * its child elements as typed properties. Each property reads or writes the live underlying
 * element through GetElement and SetElement, so the only per-instance state is the cached Dosering
 * list wrapper. A static dictionary, filled once in the static constructor, maps each child name
 * to its CLR type, and the LINQ to XSD runtime reads it through the IXMetaData members. Casting
 * from an XElement, loading, parsing and cloning all go through XTypedServices. The explicit cast,
 * the Dosering list and IXMetaData.TypeManager all use the single LinqToXsdTypeManager instance
 * from the M1 V2010_05_01 namespace.
 */
namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01
{
    using System.Xml.Linq;
    using System.Diagnostics;
    using System.Xml;
    using System;
    using System.Xml.Schema;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// Properties keep no copies of child values: each getter looks up its child by qualified name
    /// on every call, so edits made directly to the underlying XML show up immediately.
    /// </summary>
    public class Forskrivning : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Holds the wrapper over the repeated Dosering children. It stays null until the first get
        /// or the first non-null set of Dosering, and is bound to this element and the Dosering
        /// name rather than holding separate storage.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Dosering> DoseringField;
        
        /// <summary>
        /// Shared by every instance and filled once by the static constructor. Dictionary.Add
        /// throws on a duplicate key, so BuildElementDictionary must not run a second time.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Forskrivning"/> class from the given <see cref="T:System.Xml.Linq.XElement"/>.
        /// </summary>
        /// <param name="xe">The <see cref="T:System.Xml.Linq.XElement"/> that will be the actual value of this <see cref="T:Xml.Schema.Linq.XTypedElement"/>.</param>
        /// <remarks>Call this constructor to construct a strongly typed instance based on an existing element. This constructor is invoked through reflection in the ToXTypedElement() extension methods.</remarks>
        public static explicit operator Forskrivning(System.Xml.Linq.XElement xe)
        {
            // Wraps an existing element instead of building a new one, passing the same type
            // manager that IXMetaData.TypeManager returns, so child lookups resolve to the same
            // wrapper types.
            return XTypedServices.ToXTypedElement<Forskrivning>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Static constructor to build element dictionary
        /// </summary>
        static Forskrivning()
        {
            // The dictionary must exist before BuildElementDictionary adds to it; reversing these
            // two steps would throw a NullReferenceException inside the static constructor.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Forskrivning"/> class.
        /// </summary>
        public Forskrivning()
        {
        }
        
        public System.String Bruksomrade
        {
            get
            {
                // The child's text is parsed with the built-in xs:string datatype; the same
                // read-through pattern serves DosVeiledEnkel below.
                return XTypedServices.ParseValue<System.String>(this.GetElement(XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public System.String DosVeiledEnkel
        {
            get
            {
                return XTypedServices.ParseValue<System.String>(this.GetElement(XName.Get("DosVeiledEnkel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("DosVeiledEnkel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Nullable so that callers can tell a missing IngenKombinasjon element apart from one
        /// holding false.
        /// </summary>
        public System.Nullable<System.Boolean> IngenKombinasjon
        {
            get
            {
                XElement e = this.GetElement(XName.Get("IngenKombinasjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                // This test must come before parsing: an absent element yields null instead of
                // reaching ParseValue.
                if ((e == null))
                {
                    return null;
                }
                // Parsing follows xs:boolean lexical rules, so "true", "false", "1" and "0" are
                // all accepted; for example, a child holding "1" reads as true.
                return XTypedServices.ParseValue<System.Boolean>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                // The value is written with the xs:boolean datatype, so it is stored in XSD
                // lexical form rather than through a culture-specific ToString.
                this.SetElement(XName.Get("IngenKombinasjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public FM.Common.DataModel.Stds.CS Bruk
        {
            get
            {
                // GetElement returns a plain XElement, and this cast goes through CS's explicit
                // conversion to produce the typed wrapper; the complex-typed properties below
                // follow the same pattern.
                return ((FM.Common.DataModel.Stds.CS)(this.GetElement(XName.Get("Bruk", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set
            {
                this.SetElement(XName.Get("Bruk", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Administrering Administrering
        {
            get
            {
                return ((FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Administrering)(this.GetElement(XName.Get("Administrering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set
            {
                this.SetElement(XName.Get("Administrering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// A list rather than a single value, because Dosering may repeat. After the first get,
        /// every later get returns the same wrapper instance until the setter assigns null.
        /// </summary>
        public IList<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Dosering> Dosering
        {
            get
            {
                if ((this.DoseringField == null))
                {
                    // The wrapper is bound to this element, the shared type manager and the
                    // Dosering name, so list operations act on the matching child elements.
                    this.DoseringField = new XTypedList<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Dosering>(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, XName.Get("Dosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return this.DoseringField;
            }
            set
            {
                if ((value == null))
                {
                    // This branch touches only the cached field; the next get builds a fresh
                    // wrapper over whatever Dosering children the element still holds.
                    this.DoseringField = null;
                }
                else
                {
                    if ((this.DoseringField == null))
                    {
                        // The first non-null assignment creates the wrapper from the given items
                        // through Initialize.
                        this.DoseringField = XTypedList<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Dosering>.Initialize(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, XName.Get("Dosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                    }
                    else
                    {
                        // Later assignments keep the existing wrapper and hand it the new items
                        // through SetList, so references obtained earlier from the getter stay the
                        // same object.
                        XTypedServices.SetList(this.DoseringField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// This and the next four properties each map to one child name. Nothing in this type's
        /// metadata relates them to one another, so any rule that only one of them may be present
        /// is not enforced here.
        /// </summary>
        public FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelMerkevare LegemiddelMerkevare
        {
            get
            {
                return ((FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelMerkevare)(this.GetElement(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set
            {
                this.SetElement(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelpakning Legemiddelpakning
        {
            get
            {
                return ((FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelpakning)(this.GetElement(XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set
            {
                this.SetElement(XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelVirkestoff LegemiddelVirkestoff
        {
            get
            {
                return ((FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelVirkestoff)(this.GetElement(XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set
            {
                this.SetElement(XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelblanding Legemiddelblanding
        {
            get
            {
                return ((FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelblanding)(this.GetElement(XName.Get("Legemiddelblanding", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set
            {
                this.SetElement(XName.Get("Legemiddelblanding", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddeldose Legemiddeldose
        {
            get
            {
                return ((FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddeldose)(this.GetElement(XName.Get("Legemiddeldose", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set
            {
                this.SetElement(XName.Get("Legemiddeldose", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                // The runtime uses this map to choose a CLR type for each child it finds under
                // this element.
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // The element's own qualified name lives in the same namespace as every child name
                // used above; Load and Parse expect a root element of this type.
                return XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Marks this as a named complex type in the schema, not an anonymous one.
                return SchemaOrigin.NamedComplexType;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Serialize to an XML file.
        /// </summary>
        /// <param name="xmlFile">The XML file to serialize to.</param>
        public void Save(string xmlFile)
        {
            // Untyped is the underlying XElement, so the whole child tree, including any Dosering
            // items, is written out.
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        /// Serialize to a TextWriter.
        /// </summary>
        /// <param name="tw">The TextWriter to serialize to.</param>
        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        /// Serialize to an XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to serialize to.</param>
        public void Save(XmlWriter xmlWriter)
        {
            // The XmlWriter overload writes through a writer the caller supplies instead of
            // opening a destination itself.
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads an instance of Forskrivning from an XML file.
        /// </summary>
        /// <param name="xmlFile">The XML file to load from.</param>
        public static Forskrivning Load(string xmlFile)
        {
            // Reads the whole file and wraps its root as a Forskrivning.
            return XTypedServices.Load<Forskrivning>(xmlFile);
        }
        
        /// <summary>
        /// Loads an instance of Forskrivning from a TextReader.
        /// </summary>
        /// <param name="xmlFile">The TextReader to load from.</param>
        public static Forskrivning Load(TextReader xmlFile)
        {
            return XTypedServices.Load<Forskrivning>(xmlFile);
        }
        
        /// <summary>
        /// Parses an instance of Forskrivning from a string.
        /// </summary>
        /// <param name="xml">The string to parse.</param>
        /// <remarks>The string must contain valid XML for this type only, it cannot contain only a fragment and it cannot hold other XML nodes at the same level as the root node.</remarks>
        public static Forskrivning Parse(string xml)
        {
            // Suited to a complete document only; see the remarks on Parse for what the string may
            // hold.
            return XTypedServices.Parse<Forskrivning>(xml);
        }
        
        ///<summary>
        /// Creates a new <see cref="T:System.Xml.Linq.XElement"/> instance by copying the value of another <see cref="T:System.Xml.Linq.XElement"/> instance.
        ///</summary>
        ///<returns>
        ///A new <see cref="T:System.Xml.Linq.XElement"/> instance.This instance will be complete clone of the original instance, including a deep copy of all elements in its subtree.
        ///</returns>
        public override XTypedElement Clone()
        {
            // The copy is deep, so later edits to the clone do not change this instance's XML.
            return XTypedServices.CloneXTypedElement<Forskrivning>(this);
        }
        
        /// <summary>
        /// Static method to build element dictionary.
        /// </summary>
        private static void BuildElementDictionary()
        {
            // Eleven entries, one per child property. Value types are registered as their plain
            // types: IngenKombinasjon appears as Boolean, not Nullable<Boolean>.
            localElementDictionary.Add(XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.String));
            localElementDictionary.Add(XName.Get("DosVeiledEnkel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.String));
            localElementDictionary.Add(XName.Get("IngenKombinasjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.Boolean));
            localElementDictionary.Add(XName.Get("Bruk", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Administrering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Administrering));
            // Dosering is registered with its element type, not with the list type the property
            // exposes, since the map describes single child elements.
            localElementDictionary.Add(XName.Get("Dosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Dosering));
            localElementDictionary.Add(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelMerkevare));
            localElementDictionary.Add(XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelpakning));
            localElementDictionary.Add(XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelVirkestoff));
            localElementDictionary.Add(XName.Get("Legemiddelblanding", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelblanding));
            localElementDictionary.Add(XName.Get("Legemiddeldose", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddeldose));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Administrering and Refusjon build a named sequence for this; here the default entity
            // is returned instead, so this metadata sets no order for the child elements.
            return ContentModelEntity.Default;
        }
    }
}
