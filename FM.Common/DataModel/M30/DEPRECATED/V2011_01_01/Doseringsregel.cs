/*
 * Gives typed access to a Doseringsregel element. DoseresEtter is exposed as a CS wrapper,
 * OvreGrense and NedreGrense as nullable decimals, and Enhet as a CV wrapper, each found by
 * qualified name in one schema namespace. The getters for the two optional bounds check for a
 * missing child before parsing and return null in that case, so an absent bound stays distinct
 * from zero. A static constructor builds the shared name-to-type dictionary and a four-name
 * sequence content model once, and the explicit IXMetaData members pass both to LINQ to XSD. Save,
 * Load, Parse and Clone delegate to XTypedServices.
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
    ///The top level element of instances of the schema Doseringsregel.xsd.
    ///
    ///This element type has the following content model:
    ///
    /// (DoseresEtter, OvreGrense?, NedreGrense?, Enhet)
    ///
    ///
    ///
    /// </summary>
    public class Doseringsregel : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Static, so all Doseringsregel instances share one dictionary; it is filled once by
        /// BuildElementDictionary and exposed through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Ordered sequence of the four child names, returned unchanged by
        /// IXMetaData.GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// An explicit converter from XElement to Doseringsregel, allowing direct type access.
        /// </summary>
        /// <param name="xe">The XML element to convert.</param>
        /// <returns>An instance of Doseringsregel.</returns>
        public static explicit operator Doseringsregel(XElement xe)
        {
            // Wraps an existing XElement using the same type manager that IXMetaData.TypeManager
            // reports.
            return XTypedServices.ToXTypedElement<Doseringsregel>(
                xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        static Doseringsregel()
        {
            // Creating the dictionary first is required, because BuildElementDictionary adds
            // straight into this field.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The order DoseresEtter, OvreGrense, NedreGrense, Enhet matches the content model in
            // the class summary, with the two optional bounds placed between the required
            // elements.
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("DoseresEtter", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new NamedContentModelEntity(XName.Get("OvreGrense", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), 
                new NamedContentModelEntity(XName.Get("NedreGrense", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new NamedContentModelEntity(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")));
        }
        
        /// <summary>
        ///Supports schema validation. Do not use.
        ///
        ///The default constructor.
        /// </summary>
        public Doseringsregel()
        {
        }
        
        /// <summary>
        ///Element: DoseresEtter of type {http://www.kith.no/xmlstds/eresept/m30/2011-01-01}CS.
        ///</summary>
        public FM.Common.DataModel.Stds.CS DoseresEtter
        {
            get
            {
                // DoseresEtter is the only child typed as CS; the result is the cast of what
                // GetElement returns for that name.
                return ((global::FM.Common.DataModel.Stds.CS)(GetElement(XName.Get("DoseresEtter", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set
            {
                SetElement(XName.Get("DoseresEtter", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        /// <summary>
        ///Element: OvreGrense of type {http://www.w3.org/2001/XMLSchema}decimal.
        ///
        ///Minimum occurances of this element: 0
        ///Maximum occurances of this element: 1
        ///
        ///</summary>
        public decimal? OvreGrense
        {
            get
            {
                // OvreGrense is optional, so the child is fetched first and tested before any
                // parsing is attempted.
                XElement xe = GetElement(XName.Get("OvreGrense", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                if ((xe == null))
                {
                    // A missing OvreGrense yields null rather than 0, so a rule with no upper
                    // bound is not read as a bound of zero.
                    return default(decimal?);
                }
                else
                {
                    // Parsing happens only when the element exists; for example, text "2.5"
                    // becomes 2.5m through the xs:decimal datatype.
                    return XTypedServices.ParseValue<decimal>(xe, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal))).Datatype);
                }
            }
            set
            {
                // Takes the nullable value directly, so one call both writes a bound and clears
                // it.
                SetElement(XName.Get("OvreGrense", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal))).Datatype);
            }
        }
        
        /// <summary>
        ///Element: NedreGrense of type {http://www.w3.org/2001/XMLSchema}decimal.
        ///
        ///Minimum occurances of this element: 0
        ///Maximum occurances of this element: 1
        ///
        ///</summary>
        public decimal? NedreGrense
        {
            get
            {
                // Same pattern as OvreGrense: a missing NedreGrense child gives null instead of a
                // parse attempt.
                XElement xe = GetElement(XName.Get("NedreGrense", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                if ((xe == null))
                {
                    return default(decimal?);
                }
                else
                {
                    // Nothing here compares NedreGrense with OvreGrense, so values such as
                    // NedreGrense 10 and OvreGrense 5 are read back as stored.
                    return XTypedServices.ParseValue<decimal>(xe, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal))).Datatype);
                }
            }
            set
            {
                SetElement(XName.Get("NedreGrense", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal))).Datatype);
            }
        }
        
        /// <summary>
        ///Element: Enhet of type {http://www.kith.no/xmlstds/eresept/m30/2011-01-01}CV.
        ///</summary>
        public FM.Common.DataModel.Stds.CV Enhet
        {
            get
            {
                // Enhet comes last in the sequence but is required, and like DoseresEtter its
                // getter has no null branch of its own.
                return ((global::FM.Common.DataModel.Stds.CV)(GetElement(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set
            {
                SetElement(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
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
                // The root name shares its namespace with the child names used by the properties.
                return XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Element origin: this class stands for a top-level element rather than a named
                // schema type.
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                // Same type manager instance as the explicit converter, so both paths map types
                // alike.
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile)
        {
            // Each Save overload passes the wrapped Untyped element, so edits made through the
            // properties are included.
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
        
        public static Doseringsregel Load(string xmlFile)
        {
            // Reads from a file path, while the TextReader overload reads from an open reader,
            // despite its parameter name.
            return XTypedServices.Load<Doseringsregel>(xmlFile);
        }
        
        public static Doseringsregel Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<Doseringsregel>(xmlFile);
        }
        
        public static Doseringsregel Parse(string xml)
        {
            // Takes the XML text itself rather than a path.
            return XTypedServices.Parse<Doseringsregel>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Returns XTypedElement, so a caller needs a cast back to Doseringsregel.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("DoseresEtter", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.Stds.CS));
            // Registered as decimal, not decimal?, even though the property is nullable; the
            // dictionary records the value type of the element when it is present.
            localElementDictionary.Add(XName.Get("OvreGrense", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(decimal));
            localElementDictionary.Add(XName.Get("NedreGrense", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(decimal));
            localElementDictionary.Add(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.Stds.CV));
        }
        
        /// <summary>
        /// Returns the shared model built in the static constructor, so every instance reports the
        /// same model.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
#pragma warning restore 1591
