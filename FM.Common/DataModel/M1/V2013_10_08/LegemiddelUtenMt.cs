/*
 * Wraps one LegemiddelUtenMt element of the m1 2013-10-08 namespace as a typed object whose
 * properties read and write child elements directly in the underlying XML tree, so no values are
 * cached in fields. A static constructor fills a name-to-type dictionary and a sequence content
 * model once per type. The IXMetaData members hand these to the LINQ to XSD runtime, together with
 * the schema name and the MsgHead type manager. Saving, loading, parsing, cloning and the XElement
 * conversion all delegate to FmTypedServices. RemoveEmptyElementsAndElementsNotUsedInM1 is the
 * only method with its own logic: it rewrites the two text children through GetStrippedValue and
 * falls back to "Ukjent".
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel.FmTypedParsing;
using Xml.Schema.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Diagnostics;

namespace FM.Common.DataModel.M1.V2013_10_08
{
    /// <summary>
    /// Typed view over a single element; every property goes through base.GetElement or
    /// base.SetElement, so a change made here shows up in the XElement returned by Untyped.
    /// </summary>
    public class LegemiddelUtenMt : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Wraps an existing XElement as this type, resolved through the same MsgHead type manager
        /// that IXMetaData.TypeManager reports.
        /// </summary>
        public static explicit operator LegemiddelUtenMt(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<LegemiddelUtenMt>(xe, (ILinqToXsdTypeManager)global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        public LegemiddelUtenMt()
        {
        }

        /// <summary>
        /// Text of the Begrunnelse child, parsed and written with the built-in xs:string datatype.
        /// </summary>
        public string Begrunnelse
        {

            get
            {
                return FmTypedServices.ParseValue<String>(base.GetElement(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        public string Produsent
        {

            get
            {
                return FmTypedServices.ParseValue<String>(base.GetElement(XName.Get("Produsent", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("Produsent", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Parsed as xs:boolean into a non-nullable bool, so unlike Antall in ReseptDokLegemiddel
        /// there is no null branch for a missing element.
        /// </summary>
        public bool DirektesoknadSlv
        {

            get
            {
                return FmTypedServices.ParseValue<Boolean>(base.GetElement(XName.Get("DirektesoknadSlv", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("DirektesoknadSlv", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Maps each child element name to the CLR type it holds; it is static, so all instances
        /// share it, and it is filled once by the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> _LocalElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get { return _LocalElementDictionary; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get { return XName.Get("LegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get { return SchemaOrigin.Element; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
        }

        /// <summary>
        /// Runs once, before the type is first used, and sets up both static fields the IXMetaData
        /// members return.
        /// </summary>
        static LegemiddelUtenMt()
        {

            // Must come before BuildElementDictionary, which adds into this dictionary and would
            // hit a null reference if it were not yet created.
            _LocalElementDictionary = new Dictionary<XName, Type>();


            BuildElementDictionary();

            // Lists the three children in sequence order: Begrunnelse, Produsent,
            // DirektesoknadSlv.
            _ContentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Produsent", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(XName.Get("DirektesoknadSlv", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")));
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so adding the same name twice here would make
        /// the static constructor fail and leave the type unusable.
        /// </summary>
        private static void BuildElementDictionary()
        {

            _LocalElementDictionary.Add(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(String));

            _LocalElementDictionary.Add(XName.Get("Produsent", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(String));

            _LocalElementDictionary.Add(XName.Get("DirektesoknadSlv", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(Boolean));
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity _ContentModel;

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return _ContentModel;
        }

        /// <summary>
        /// Save to specified XML file.
        /// </summary> 
        public void Save(string xmlFile)
        {
            // Writes the underlying untyped XElement, which already holds every value set through
            // the properties.
            FmTypedServices.Save(xmlFile, Untyped);
        }

        /// <summary>
        /// Save to specified TextWriter.
        /// </summary> 
        public void Save(System.IO.TextWriter tw)
        {
            FmTypedServices.Save(tw, Untyped);
        }

        /// <summary>
        /// Save to specified XmlWriter.
        /// </summary> 
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FmTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Load from specified XML file using validating XmlReader. XmlSchemaException is thrown 
        /// when content of specified XML file doesn't conform with associated XSD schema.
        /// </summary>
        public static LegemiddelUtenMt Load(string xmlFile)
        {
            return FmTypedServices.Load<LegemiddelUtenMt>(xmlFile);
        }

        /// <summary>
        /// Load from specified TextReader using validating XmlReader. XmlSchemaException is thrown 
        /// when content of specified TextReader doesn't conform with associated XSD schema.
        /// </summary>
        public static LegemiddelUtenMt Load(System.IO.TextReader xmlFile)
        {
            return FmTypedServices.Load<LegemiddelUtenMt>(xmlFile);
        }

        /// <summary>
        /// Parse using validating XmlReader. XmlSchemaException is thrown when provided 
        /// XML content doesn't conform with associated XSD schema.
        /// </summary>
        public static LegemiddelUtenMt Parse(string xml)
        {
            return FmTypedServices.Parse<LegemiddelUtenMt>(xml);
        }

        /// <summary>
        /// The copy is produced by FmTypedServices.CloneXTypedElement from this instance.
        /// </summary>
        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Only the two string children are touched; DirektesoknadSlv is left as it is.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            // A null result from GetStrippedValue is replaced by the literal "Ukjent", so the
            // setter here never receives null; a non-null result is written back unchanged.
            Begrunnelse = this.GetStrippedValue(Begrunnelse) ?? "Ukjent";
            Produsent = this.GetStrippedValue(Produsent) ?? "Ukjent";
        }
    }
}
