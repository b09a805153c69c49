/*
 * Wraps a schema-typed XML element that carries five single-value string children: Id, Betegnelse,
 * Kortnavn, AnsvarligUtgiver and Merknad. Each property reads its child from the underlying XML
 * tree via the LinqToXsd base class and parses it with a built-in XML Schema datatype. Id is the
 * exception on writes: its setter validates against the Stds.oid type definition, while the others
 * use the built-in string type. Static metadata is built once per type: a child-name map and a
 * sequence content model, exposed to the runtime through IXMetaData. Load, Parse, Save and Clone
 * delegate to the shared FmTypedServices helper, and a constructor plus implicit operator convert
 * from the V2011_01_01 Info type.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.M30.V2013_10_08 {
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Diagnostics;
    using System;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// There are no comments for Info in the schema.
    /// </summary>
    public class Info : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by all instances: maps each of the five child names to string, and is returned
        /// through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Holds the required child order for the runtime; returned by IXMetaData.GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator Info(XElement xe) {
            // Wraps an existing XElement as Info through the shared helper, using the same MsgHead
            // V2006_05_24 type manager that IXMetaData.TypeManager reports.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Info>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static Info() {
            // The dictionary is created before BuildElementDictionary runs, since that method only
            // adds to it.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // Fixed sequence: Id, Betegnelse, Kortnavn, AnsvarligUtgiver, Merknad.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(
                new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), 
                new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Betegnelse", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), 
                new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Kortnavn", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), 
                new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("AnsvarligUtgiver", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), 
                new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")));
        }
        
        public Info() {
        }
        
        /// <summary>
        /// There are no comments for Id element in the schema.
        /// </summary>
        public string Id {
            get {
                // On read, Id is parsed as the built-in xs:token datatype.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Token).Datatype);
            }
            set {
                // The write path differs from the read path: the value goes through
                // SetElementWithValidation against the Stds.oid type definition, and "Id" is the
                // name reported when validation fails.
                base.SetElementWithValidation(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, "Id", FM.Common.DataModel.Stds.oid.TypeDefinition);
            }
        }
        
        /// <summary>
        /// There are no comments for Betegnelse element in the schema.
        /// </summary>
        public string Betegnelse {
            get {
                // Betegnelse, Kortnavn, AnsvarligUtgiver and Merknad all read and write with the
                // same built-in xs:string datatype and no extra validation.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("Betegnelse", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("Betegnelse", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for Kortnavn element in the schema.
        /// </summary>
        public string Kortnavn {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("Kortnavn", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("Kortnavn", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for AnsvarligUtgiver element in the schema.
        /// </summary>
        public string AnsvarligUtgiver {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("AnsvarligUtgiver", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("AnsvarligUtgiver", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// There are no comments for Merknad element in the schema.
        /// </summary>
        public string Merknad
        {
            get
            {
                // Merknad is the last child in the content model sequence.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                // Hands the runtime the same static map that BuildElementDictionary filled.
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // The qualified name of this element in the schema namespace.
                return XName.Get("Info", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Marks the type as coming from a schema element rather than a schema type.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save to XML file
        /// </summary>
        public void Save(string xmlFile) {
            // Saves the underlying XElement through the shared helper.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save to a TextWriter
        /// </summary>
        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save to an XmlWriter
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load an instance of Info.
        /// </summary>
        /// <param name="xmlFile">
        /// URI reference to XML file  
        /// </param>
        public static Info Load(string xmlFile) {
            // Reads a file or URI and returns it typed as Info.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Info>(xmlFile);
        }
        
        /// <summary>
        /// Load an instance of Info.
        /// </summary>
        /// <param name="xmlFile">
        /// TextReader with XML  
        /// </param>
        public static Info Load(System.IO.TextReader xmlFile) {
            // Same as the file overload, but reads from a TextReader.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Info>(xmlFile);
        }
        
        /// <summary>
        /// Parse a string as an instance of Info.
        /// </summary>
        /// <param name="xml">
        /// string with xml
        /// </param>
        public static Info Parse(string xml) {
            // Parses XML text directly into an Info.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Info>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The copy is returned as XTypedElement, so callers cast it back to Info.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Info>(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so each name may appear here only once or the
        /// static constructor fails.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Betegnelse", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Kortnavn", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("AnsvarligUtgiver", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
        }
        
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Copies the five strings from a V2011_01_01 Info, which must not be null. Each one passes
        /// through its property setter, so the new Id goes through the same oid validation as any
        /// other write to Id.
        /// </summary>
        public Info(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Info info)
        {
            // Id is assigned first, so if the oid check rejects it, the remaining fields are not
            // copied.
            Id = info.Id;
            Betegnelse = info.Betegnelse;
            Kortnavn = info.Kortnavn;
            AnsvarligUtgiver = info.AnsvarligUtgiver;
            Merknad = info.Merknad;  
        }

        public static implicit operator Info(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Info info)
        {
            // A null source gives a null Info instead of reaching the constructor, which would
            // dereference it.
            return info == null ? null : new Info(info);
        }
    }
}
#pragma warning restore 1591
