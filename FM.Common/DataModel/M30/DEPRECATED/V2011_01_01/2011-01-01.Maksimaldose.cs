/*
 * Gives typed read and write access to a GodkjentMaksimaldose XML element through the LINQ to XSD
 * base class XTypedElement. Each property finds its child element by qualified name in one schema
 * namespace and converts between the element's text and either a decimal or the CV wrapper type.
 * The static constructor runs once per type and builds a shared name-to-type dictionary and a
 * sequence content model. The explicit IXMetaData members hand these to the library, together with
 * the root name and the type manager. Save, Load, Parse and Clone all delegate to XTypedServices,
 * and Save writes the underlying Untyped element.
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
    ///The top level element of instances of the schema GodkjentMaksimaldose.xsd.
    ///
    ///This element type has the following content model:
    ///
    /// (Maksimaldose, Enhet, Periode?)
    ///
    ///
    ///
    /// </summary>
    public class GodkjentMaksimaldose : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Shared by every instance and filled once in the static constructor; it maps each child
        /// element name to the CLR type of its value, and IXMetaData.LocalElementsDictionary
        /// returns this same instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Holds the ordered child names that the library reads through IXMetaData.GetContentModel;
        /// it is assigned once in the static constructor and never changed afterwards.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// An explicit converter from XElement to GodkjentMaksimaldose, allowing direct type access.
        /// </summary>
        /// <param name="xe">The XML element to convert.</param>
        /// <returns>An instance of GodkjentMaksimaldose.</returns>
        public static explicit operator GodkjentMaksimaldose(XElement xe)
        {
            // Uses the same type manager instance that IXMetaData.TypeManager returns, so an
            // element converted here and one built in code resolve child types the same way.
            return XTypedServices.ToXTypedElement<GodkjentMaksimaldose>(
                xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        static GodkjentMaksimaldose()
        {
            // Must run before BuildElementDictionary, which adds into this field; with the two
            // steps swapped, the first Add would hit a null reference.
            localElementDictionary = new Dictionary<XName, Type>();
            // Dictionary.Add throws on a repeated key, so each child name may appear only once in
            // BuildElementDictionary.
            BuildElementDictionary();
            // The names follow the order Maksimaldose, Enhet, Periode given in the class summary;
            // Periode is listed like the required ones even though it may be absent.
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("Maksimaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new NamedContentModelEntity(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), 
                new NamedContentModelEntity(XName.Get("Periode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")));
        }
        
        /// <summary>
        ///Supports schema validation. Do not use.
        ///
        ///The default constructor.
        /// </summary>
        public GodkjentMaksimaldose()
        {
        }
        
        /// <summary>
        ///Element: Maksimaldose of type {http://www.w3.org/2001/XMLSchema}decimal.
        ///</summary>
        public decimal Maksimaldose
        {
            get
            {
                // Unlike the optional nullable properties in the other classes, this getter does
                // no null check, so it always goes straight to ParseValue; with the xs:decimal
                // datatype, text "12.5" reads back as 12.5m.
                return XTypedServices.ParseValue<decimal>(GetElement(XName.Get("Maksimaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal))).Datatype);
            }
            set
            {
                // Uses the same xs:decimal datatype as the getter, so the text written here is
                // text the getter can parse back.
                SetElement(XName.Get("Maksimaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal))).Datatype);
            }
        }
        
        /// <summary>
        ///Element: Enhet of type {http://www.kith.no/xmlstds/eresept/m30/2011-01-01}CV.
        ///</summary>
        public FM.Common.DataModel.Stds.CV Enhet
        {
            get
            {
                // Enhet and Periode share the CV type but are looked up by different element
                // names, so setting one never touches the other.
                return ((global::FM.Common.DataModel.Stds.CV)(GetElement(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set
            {
                SetElement(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        /// <summary>
        ///Element: Periode of type {http://www.kith.no/xmlstds/eresept/m30/2011-01-01}CV.
        ///</summary>
        public FM.Common.DataModel.Stds.CV Periode
        {
            get
            {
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
                // The root name uses the same local name as the class and the same namespace as
                // every child element name in this class.
                return XName.Get("GodkjentMaksimaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Element rather than a type origin: this class stands for a top-level element of
                // its schema.
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile)
        {
            // Writes the wrapped Untyped element, so any change made through the properties is
            // part of the output.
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
        
        public static GodkjentMaksimaldose Load(string xmlFile)
        {
            // This overload takes a file path; Parse below takes the XML text itself.
            return XTypedServices.Load<GodkjentMaksimaldose>(xmlFile);
        }
        
        public static GodkjentMaksimaldose Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<GodkjentMaksimaldose>(xmlFile);
        }
        
        public static GodkjentMaksimaldose Parse(string xml)
        {
            return XTypedServices.Parse<GodkjentMaksimaldose>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Returns the base type, so a caller must cast the copy back to GodkjentMaksimaldose.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary()
        {
            // These value types must agree with the property types: decimal for Maksimaldose, and
            // CV for Enhet and Periode.
            localElementDictionary.Add(XName.Get("Maksimaldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(decimal));
            localElementDictionary.Add(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Periode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.Stds.CV));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
#pragma warning restore 1591
