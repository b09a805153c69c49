/*
 * Gives typed access to a GodkjentNormaldose element with six children. OvreNormaldose is a
 * required decimal, NedreNormaldose an optional decimal, Enhet and Periode CV wrappers, and
 * MinAntDoser and MaksAntDoser optional ints. Each property finds its child by qualified name in
 * one schema namespace. The optional getters test for a missing child and return null before any
 * parsing, while the required decimal getter parses at once. A static constructor fills a shared
 * name-to-type dictionary and a six-name sequence content model once, and the explicit IXMetaData
 * members hand both to LINQ to XSD. Save, Load, Parse and Clone delegate to XTypedServices on the
 * underlying Untyped element.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01
{
    using System;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    ///The top level element of instances of the schema GodkjentNormaldose.xsd.
    ///
    ///This element type has the following content model:
    ///
    /// (OvreNormaldose, NedreNormaldose?, Enhet, MinAntDoser?, MaksAntDoser?, Periode?)
    ///
    ///
    ///
    /// </summary>
    public class GodkjentNormaldose : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Static and shared by every instance; it holds one entry per child name, six in all, and
        /// is filled once by BuildElementDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Ordered list of the six child names, built once and returned by
        /// IXMetaData.GetContentModel for every instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// An explicit converter from XElement to GodkjentNormaldose, allowing direct type access.
        /// </summary>
        /// <param name="xe">The XML element to convert.</param>
        /// <returns>An instance of GodkjentNormaldose.</returns>
        public static explicit operator GodkjentNormaldose(XElement xe)
        {
            // Converts an existing XElement with the same type manager that IXMetaData.TypeManager
            // returns.
            return XTypedServices.ToXTypedElement<GodkjentNormaldose>(
                xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        static GodkjentNormaldose()
        {
            // Has to precede BuildElementDictionary, which adds directly into this field; with the
            // order swapped, the first Add would fail on a null field.
            localElementDictionary = new Dictionary<XName, Type>();
            // Dictionary.Add throws on a repeated key, so each of the six names must appear only
            // once in BuildElementDictionary.
            BuildElementDictionary();
            // The six names keep the order of the summary: OvreNormaldose, NedreNormaldose, Enhet,
            // MinAntDoser, MaksAntDoser, Periode.
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("OvreNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new NamedContentModelEntity(XName.Get("NedreNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), 
                new NamedContentModelEntity(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new NamedContentModelEntity(XName.Get("MinAntDoser", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), 
                new NamedContentModelEntity(XName.Get("MaksAntDoser", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new NamedContentModelEntity(XName.Get("Periode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")));
        }
        
        /// <summary>
        ///Supports schema validation. Do not use.
        ///
        ///The default constructor.
        /// </summary>
        public GodkjentNormaldose()
        {
        }
        
        /// <summary>
        ///Element: OvreNormaldose of type {http://www.w3.org/2001/XMLSchema}decimal.
        ///</summary>
        public decimal OvreNormaldose
        {
            get
            {
                // OvreNormaldose is required, so unlike NedreNormaldose there is no null check;
                // the xs:decimal datatype turns text "500" into 500m.
                return XTypedServices.ParseValue<decimal>(GetElement(XName.Get("OvreNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal))).Datatype);
            }
            set
            {
                // Writes with the same xs:decimal datatype the getter reads with, so a stored
                // value parses back unchanged.
                SetElement(XName.Get("OvreNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal))).Datatype);
            }
        }
        
        /// <summary>
        ///Element: NedreNormaldose of type {http://www.w3.org/2001/XMLSchema}decimal.
        ///</summary>
        public decimal? NedreNormaldose
        {
            get
            {
                // NedreNormaldose is optional: a missing element gives null, so zero remains a
                // real dose.
                XElement xe = GetElement(XName.Get("NedreNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                if ((xe == null))
                {
                    return default(decimal?);
                }
                else
                {
                    // Nothing here compares NedreNormaldose with OvreNormaldose; a lower value
                    // above the upper one is returned as stored.
                    return XTypedServices.ParseValue<decimal>(xe, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal))).Datatype);
                }
            }
            set
            {
                // Null removes the element.
                SetElement(XName.Get("NedreNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal))).Datatype);
            }
        }
        
        /// <summary>
        ///Element: Enhet of type {http://www.kith.no/xmlstds/eresept/m30/2011-01-01}CV.
        ///</summary>
        public FM.Common.DataModel.Stds.CV Enhet
        {
            get
            {
                // Enhet and Periode are both CV but are told apart only by element name; swapping
                // the two names would silently swap the two values.
                return ((global::FM.Common.DataModel.Stds.CV)(GetElement(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set
            {
                SetElement(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        /// <summary>
        ///Element: MinAntDoser of type {http://www.w3.org/2001/XMLSchema}int.
        ///
        ///Minimum occurances of this element: 0
        ///Maximum occurances of this element: 1
        ///
        ///</summary>
        public int? MinAntDoser
        {
            get
            {
                // MinAntDoser is optional, so the child is fetched and tested before parsing.
                XElement xe = GetElement(XName.Get("MinAntDoser", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                if ((xe == null))
                {
                    // An absent MinAntDoser gives null, kept apart from an explicit count of 0.
                    return default(int?);
                }
                else
                {
                    // Parsed with the xs:int datatype, whose range is the same as C# int; text "3"
                    // becomes 3, while text such as "3000000000" falls outside that range.
                    return XTypedServices.ParseValue<int>(xe, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int))).Datatype);
                }
            }
            set
            {
                // Takes the nullable int directly, so one call both writes and clears the count.
                SetElement(XName.Get("MinAntDoser", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int))).Datatype);
            }
        }
        
        /// <summary>
        ///Element: MaksAntDoser of type {http://www.w3.org/2001/XMLSchema}int.
        ///
        ///Minimum occurances of this element: 0
        ///Maximum occurances of this element: 1
        ///
        ///</summary>
        public int? MaksAntDoser
        {
            get
            {
                // Same pattern as MinAntDoser: the child is tested for absence before parsing.
                XElement xe = GetElement(XName.Get("MaksAntDoser", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                if ((xe == null))
                {
                    return default(int?);
                }
                else
                {
                    // Nothing checks that MinAntDoser is not above MaksAntDoser; for example, 5
                    // and 2 are returned as stored.
                    return XTypedServices.ParseValue<int>(xe, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int))).Datatype);
                }
            }
            set
            {
                // Uses the xs:int datatype like the getter, so the written text parses back to the
                // same int.
                SetElement(XName.Get("MaksAntDoser", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int))).Datatype);
            }
        }
        
        /// <summary>
        ///Element: Periode of type {http://www.kith.no/xmlstds/eresept/m30/2011-01-01}CV.
        ///</summary>
        public FM.Common.DataModel.Stds.CV Periode
        {
            get
            {
                // Periode is last in the sequence; its getter casts whatever GetElement returns,
                // with no null branch of its own.
                return ((global::FM.Common.DataModel.Stds.CV)(GetElement(XName.Get("Periode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set
            {
                SetElement(XName.Get("Periode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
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
                // The root name uses the same namespace as all six child names.
                return XName.Get("GodkjentNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Element origin marks this class as a top-level element rather than a schema
                // type.
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                // Same instance the explicit converter uses, so both paths resolve child types
                // alike.
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile)
        {
            // Every Save overload writes the wrapped Untyped element, including edits made through
            // the properties.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static GodkjentNormaldose Load(string xmlFile)
        {
            // Reads from a file path; the TextReader overload reads from an open reader despite
            // its parameter name.
            return XTypedServices.Load<GodkjentNormaldose>(xmlFile);
        }
        
        public static GodkjentNormaldose Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<GodkjentNormaldose>(xmlFile);
        }
        
        public static GodkjentNormaldose Parse(string xml)
        {
            // Takes the XML text itself, not a path.
            return XTypedServices.Parse<GodkjentNormaldose>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // The copy comes back as XTypedElement and must be cast to GodkjentNormaldose.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("OvreNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(decimal));
            // Registered as decimal even though the property is decimal?; the entry records the
            // value type of the element when it is present.
            localElementDictionary.Add(XName.Get("NedreNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(decimal));
            localElementDictionary.Add(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.Stds.CV));
            // MinAntDoser and MaksAntDoser are registered as int, matching the xs:int datatype
            // that their getters and setters use.
            localElementDictionary.Add(XName.Get("MinAntDoser", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(int));
            localElementDictionary.Add(XName.Get("MaksAntDoser", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(int));
            localElementDictionary.Add(XName.Get("Periode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.Stds.CV));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the single shared model, so changing contentModel would affect every
            // instance at once.
            return contentModel;
        }
    }
}
#pragma warning restore 1591
