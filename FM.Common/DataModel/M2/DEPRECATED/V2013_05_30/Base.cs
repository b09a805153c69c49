/*
 * Four XML-bound element classes share one schema namespace and one set of LINQ to XSD
 * conventions: Helseperson and Organisasjon hold leaf values, while GyldigForskriver and
 * Instituert each wrap one of both. Every class keeps two static tables, built once in its static
 * constructor. One maps child element names to CLR types, so the shared type manager knows which
 * wrapper to create when a child is read back. The other fixes the sequence order of the children.
 * Each property reads or writes a named child of the underlying XElement, and the Save, Load and
 * Parse helpers pass straight through to XTypedServices.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.M2.DEPRECATED.V2013_05_30
{
    /// <summary>
    /// Typed wrapper whose content is a Helseperson child followed by an Organisasjon child, in
    /// that sequence.
    /// </summary>
    public class GyldigForskriver : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Maps child element names to their wrapper types; it is shared by all instances, is
        /// filled once by the static constructor and is handed to the library through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        /// <summary>
        /// Wraps an existing XElement rather than building a new tree, so edits through the typed
        /// view and through the XElement act on the same XML.
        /// </summary>
        public static explicit operator GyldigForskriver(XElement xe)
        {
            return XTypedServices.ToXTypedElement<GyldigForskriver>(xe,
              LinqToXsdTypeManager.Instance);
        }
        public GyldigForskriver() : 
                base()
        {
        }
		
        /// <summary>
        /// Looks up the child by its qualified name in the schema namespace, so an element with the
        /// same local name in another namespace does not match. The cast to Helseperson works
        /// because the dictionary registers that type for this name.
        /// </summary>
        public Helseperson Helseperson
		{
			get
			{
				return (Helseperson) GetElement(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
			}
			set
			{
				SetElement(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"),  value);
			}
		}

		
        /// <summary>
        /// Same lookup pattern as Helseperson. Adding the child when it is absent relies on the
        /// content model, so that it lands after Helseperson.
        /// </summary>
        public Organisasjon Organisasjon
		{
			get
			{
				return (Organisasjon) GetElement(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
			}
			set
			{
				SetElement(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"),  value);
			}
		}

        /// <summary>
        /// Explicit implementation, so the table is visible to the library but not on the public
        /// surface of the class. It is the live static dictionary, not a copy.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// The qualified name the library uses for this type's own element. It must stay in the
        /// same namespace as the child names, or typed lookups and conversions will not line up.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("GyldigForskriver", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.XSD;
            }
        }

        /// <summary>
        /// All four classes return the same singleton, so conversions between them resolve through
        /// one type registry.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }
		
		/// <summary>
		/// Saves the underlying untyped XElement, so the output is exactly the current XML tree,
		/// including any content not exposed by the properties.
		/// </summary>
		public void Save(string xmlFile)
		{
			XTypedServices.Save(xmlFile, this.Untyped);
		}

		public void Save(System.IO.TextWriter tw)
		{
			XTypedServices.Save(tw, this.Untyped);
		}

		public void Save(System.Xml.XmlWriter xmlWriter)
		{
			XTypedServices.Save(xmlWriter, this.Untyped);
		}

		/// <summary>
		/// Reads the XML and returns it typed as GyldigForskriver. The overload below takes a
		/// TextReader even though its parameter is called xmlFile.
		/// </summary>
		public static GyldigForskriver Load(string xmlFile)
		{
			return XTypedServices.Load<GyldigForskriver>(xmlFile);
		}

		public static GyldigForskriver Load(System.IO.TextReader xmlFile)
		{
			return XTypedServices.Load<GyldigForskriver>(xmlFile);
		}
		
		/// <summary>
		/// Takes XML text rather than a path. Malformed text surfaces as the library's parsing
		/// exception.
		/// </summary>
		public static GyldigForskriver Parse(string xml)
		{
			return XTypedServices.Parse<GyldigForskriver>(xml);
		}		
		
		/// <summary>
		/// The return type is the base XTypedElement, so callers need a cast back to
		/// GyldigForskriver to use the typed properties.
		/// </summary>
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<GyldigForskriver>(this);
		}

        /// <summary>
        /// Registers one entry per child element. Each name can appear only once, since
        /// Dictionary.Add throws on a duplicate key, and that would fail the static constructor.
        /// </summary>
        private static void BuildElementDictionary()
        {
			localElementDictionary.Add(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(Helseperson));
			localElementDictionary.Add(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(Organisasjon));
		}

        /// <summary>
        /// Describes the required order of children; it is built once and returned by
        /// GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;
        /// <summary>
        /// Runs once before first use of the type, so both tables are ready before any property or
        /// conversion touches them.
        /// </summary>
        static GyldigForskriver()
        {
            localElementDictionary = new Dictionary<XName, System.Type>();
            // Must come after the allocation above; on a null dictionary the Add calls would throw
            // and the type would fail to initialize.
            BuildElementDictionary();
            // The entries follow the schema sequence, Helseperson then Organisasjon. Reordering
            // them changes where newly set children are placed in the output XML.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), 
                            new NamedContentModelEntity(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))
                });
        }
        
        /// <summary>
        /// Exposes the static sequence model to the library through IXMetaData.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}

namespace FM.Common.DataModel.M2.DEPRECATED.V2013_05_30
{
    /// <summary>
    /// Leaf-level organisation element with four children in a fixed sequence. Two of them are
    /// plain string values, and two are complex types from other data-model namespaces.
    /// </summary>
    public class Organisasjon : XTypedElement, IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        public static explicit operator Organisasjon(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Organisasjon>(xe,
              LinqToXsdTypeManager.Instance);
        }
        public Organisasjon() : 
                base()
        {
        }
		
        /// <summary>
        /// Typed as Ident from the Felleskomponent.V1 namespace, yet it is still read by its name
        /// in this file's namespace. The dictionary entry for HerId is what lets the cast succeed.
        /// </summary>
        public FM.Common.DataModel.Felleskomponent.V1.Ident HerId
		{
			get
			{
				return (FM.Common.DataModel.Felleskomponent.V1.Ident) GetElement(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
			}
			set
			{
				SetElement(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"),  value);
			}
		}

		
        /// <summary>
        /// Simple content. Instead of casting a wrapper, the getter parses the child's text as
        /// xs:string, and the setter writes the value back with that same datatype.
        /// </summary>
        public string Inst
		{
			get
			{
				return XTypedServices.ParseValue<string>(GetElement(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				SetElement(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"),  value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}

		
        /// <summary>
        /// Same string handling as Inst. In the sequence it sits between Inst and InstitusjonsID,
        /// so setting it on an element that has both places it between them.
        /// </summary>
        public string Dept
		{
			get
			{
				return XTypedServices.ParseValue<string>(GetElement(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				SetElement(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}

		
        /// <summary>
        /// Complex child typed as CV from the Stds namespace, registered as the last entry of the
        /// sequence.
        /// </summary>
        public FM.Common.DataModel.Stds.CV InstitusjonsID
		{
			get
			{
				return (FM.Common.DataModel.Stds.CV) GetElement(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
			}
			set
			{
				SetElement(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"),  value);
			}
		}

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.XSD;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }
		
		public void Save(string xmlFile)
		{
			XTypedServices.Save(xmlFile, this.Untyped);
		}

		public void Save(System.IO.TextWriter tw)
		{
			XTypedServices.Save(tw, this.Untyped);
		}

		public void Save(System.Xml.XmlWriter xmlWriter)
		{
			XTypedServices.Save(xmlWriter, this.Untyped);
		}

		public static Organisasjon Load(string xmlFile)
		{
			return XTypedServices.Load<Organisasjon>(xmlFile);
		}

		public static Organisasjon Load(System.IO.TextReader xmlFile)
		{
			return XTypedServices.Load<Organisasjon>(xmlFile);
		}
		
		public static Organisasjon Parse(string xml)
		{
			return XTypedServices.Parse<Organisasjon>(xml);
		}		
		
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<Organisasjon>(this);
		}

        /// <summary>
        /// Registers types for all four children. The two string entries record simple-typed
        /// content rather than a wrapper class.
        /// </summary>
        private static void BuildElementDictionary()
        {
			localElementDictionary.Add(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Felleskomponent.V1.Ident));
			localElementDictionary.Add(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
			localElementDictionary.Add(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
			localElementDictionary.Add(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.CV));
		}

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;
        /// <summary>
        /// Same initialization order as in GyldigForskriver: allocate the dictionary, fill it, then
        /// build the sequence.
        /// </summary>
        static Organisasjon()
        {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // Sequence order is HerId, Inst, Dept, InstitusjonsID, matching the order in which the
            // dictionary is filled.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), 
                            new NamedContentModelEntity(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), 
                            new NamedContentModelEntity(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), 
                            new NamedContentModelEntity(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))
                });
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}

namespace FM.Common.DataModel.M2.DEPRECATED.V2013_05_30
{
    /// <summary>
    /// Leaf-level person element with the same four-child layout as Organisasjon: an identifier,
    /// two string values and a coded value.
    /// </summary>
    public class Helseperson : XTypedElement, IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        public static explicit operator Helseperson(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Helseperson>(xe,
              LinqToXsdTypeManager.Instance);
        }
        public Helseperson() : 
                base()
        {
        }
		
        /// <summary>
        /// Identifier child typed as Ident, the same wrapper type Organisasjon uses for HerId, but
        /// under a different element name.
        /// </summary>
        public FM.Common.DataModel.Felleskomponent.V1.Ident HprId
		{
			get
			{
				return (FM.Common.DataModel.Felleskomponent.V1.Ident) GetElement(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
			}
			set
			{
				SetElement(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"),  value);
			}
		}

		
        /// <summary>
        /// The text content is parsed as xs:string, so the value comes back exactly as it appears
        /// in the XML.
        /// </summary>
        public string Fornavn
		{
			get
			{
				return XTypedServices.ParseValue<string>(GetElement(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				SetElement(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"),  value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}

		
        /// <summary>
        /// Same string handling as Fornavn. It follows Fornavn in the sequence.
        /// </summary>
        public string Etternavn
		{
			get
			{
				return XTypedServices.ParseValue<string>(GetElement(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				SetElement(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}

		
        /// <summary>
        /// Coded value typed as CV and placed last. Its element name must match the dictionary
        /// entry exactly for the cast to work.
        /// </summary>
        public FM.Common.DataModel.Stds.CV Spesialitet
		{
			get
			{
				return (FM.Common.DataModel.Stds.CV) GetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
			}
			set
			{
				SetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"),  value);
			}
		}

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.XSD;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }
		
		public void Save(string xmlFile)
		{
			XTypedServices.Save(xmlFile, this.Untyped);
		}

		public void Save(System.IO.TextWriter tw)
		{
			XTypedServices.Save(tw, this.Untyped);
		}

		public void Save(System.Xml.XmlWriter xmlWriter)
		{
			XTypedServices.Save(xmlWriter, this.Untyped);
		}

		public static Helseperson Load(string xmlFile)
		{
			return XTypedServices.Load<Helseperson>(xmlFile);
		}

		public static Helseperson Load(System.IO.TextReader xmlFile)
		{
			return XTypedServices.Load<Helseperson>(xmlFile);
		}
		
		public static Helseperson Parse(string xml)
		{
			return XTypedServices.Parse<Helseperson>(xml);
		}		
		
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<Helseperson>(this);
		}

        /// <summary>
        /// One entry per child, mirroring the four properties above.
        /// </summary>
        private static void BuildElementDictionary()
        {
			localElementDictionary.Add(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Felleskomponent.V1.Ident));
			localElementDictionary.Add(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
			localElementDictionary.Add(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
			localElementDictionary.Add(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.CV));
		}

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;
        /// <summary>
        /// Dictionary first, sequence second, as in the other classes.
        /// </summary>
        static Helseperson()
        {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // Order HerId-first matters here too: with the order changed, a child set on a partly
            // filled element would land in a different position.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), 
                            new NamedContentModelEntity(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), 
                            new NamedContentModelEntity(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), 
                            new NamedContentModelEntity(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))
                });
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}

namespace FM.Common.DataModel.M2.DEPRECATED.V2013_05_30
{
    /// <summary>
    /// Holds the same two child types as GyldigForskriver, but its schema sequence is reversed:
    /// Organisasjon comes first, then Helseperson.
    /// </summary>
    public class Instituert : XTypedElement, IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        public static explicit operator Instituert(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Instituert>(xe,
              LinqToXsdTypeManager.Instance);
        }
        public Instituert() : 
                base()
        {
        }
		
        /// <summary>
        /// Resolved through the dictionary entry for Organisasjon, which names the same
        /// Organisasjon class used elsewhere here.
        /// </summary>
        public Organisasjon Organisasjon
		{
			get
			{
				return (Organisasjon) GetElement(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
			}
			set
			{
				SetElement(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"),  value);
			}
		}

		
        /// <summary>
        /// Comes second in this type's sequence, so when both children exist it is written after
        /// Organisasjon.
        /// </summary>
        public Helseperson Helseperson
		{
			get
			{
				return (Helseperson) GetElement(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
			}
			set
			{
				SetElement(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"),  value);
			}
		}

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // The type's own element name. Only this name and the child order separate
                // Instituert from GyldigForskriver.
                return XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.XSD;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }
		
		public void Save(string xmlFile)
		{
			XTypedServices.Save(xmlFile, this.Untyped);
		}

		public void Save(System.IO.TextWriter tw)
		{
			XTypedServices.Save(tw, this.Untyped);
		}

		public void Save(System.Xml.XmlWriter xmlWriter)
		{
			XTypedServices.Save(xmlWriter, this.Untyped);
		}

		public static Instituert Load(string xmlFile)
		{
			return XTypedServices.Load<Instituert>(xmlFile);
		}

		public static Instituert Load(System.IO.TextReader xmlFile)
		{
			return XTypedServices.Load<Instituert>(xmlFile);
		}
		
		public static Instituert Parse(string xml)
		{
			return XTypedServices.Parse<Instituert>(xml);
		}		
		
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<Instituert>(this);
		}

        /// <summary>
        /// Registers the same two name-to-type pairs as GyldigForskriver, in Organisasjon-first
        /// order.
        /// </summary>
        private static void BuildElementDictionary()
        {
			localElementDictionary.Add(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(Organisasjon));
			localElementDictionary.Add(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(Helseperson));
		}

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;
        static Instituert()
        {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // Organisasjon then Helseperson. Copying the GyldigForskriver model here would flip
            // the order of the output for this element.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), 
                            new NamedContentModelEntity(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))
                });
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
