namespace FM.Common.DataModel.M253.V2013_10_08 {
    using System;
    using System.Linq;
    using System.Xml.Linq;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    using System.Xml.Schema;
    using System.IO;
    using System.Diagnostics;
    using System.Collections.Generic;
    
    
    /// <summary>
    ///Intern representasjon av en person knyttet til en legemiddelrolle
    ///
    ///&lt;xs:schema xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns="http://www.kith.no/xmlstds/eresept/m253/2013-10-08" elementFormDefault="qualified" targetNamespace="http://www.kith.no/xmlstds/eresept/m253/2013-10-08"&gt;
    ///  &lt;xs:element name="Helseperson"&gt;
    ///    &lt;xs:complexType&gt;
    ///      &lt;xs:sequence&gt;
    ///        &lt;xs:element name="HprId" type="HprId"/&gt;
    ///        &lt;xs:element name="Fornavn" type="String35"/&gt;
    ///        &lt;xs:element name="Etternavn" type="String35"/&gt;
    ///        &lt;xs:element name="Spesialitet" type="FellesKomponent2006_05_24:Kodeverdi"/&gt;
    ///      &lt;/xs:sequence&gt;
    ///    &lt;/xs:complexType&gt;
    ///  &lt;/xs:element&gt;
    ///&lt;/xs:schema&gt;
    /// </summary>
    public class Helseperson : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Maps each child element name of Helseperson to the CLR type it is read as; filled once
        /// by the static constructor and shared by all instances.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        
        /// <summary>
        /// Child order HprId, Fornavn, Etternavn, Spesialitet; built once in the static constructor
        /// and returned by GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement with the message-head type manager; the typed object works on
        /// that element rather than on a separate copy.
        /// </summary>
        public static explicit operator Helseperson(XElement xe) {
            return FmTypedServices.ToXTypedElement<Helseperson>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        
        /// <summary>
        ///&lt;xs:schema xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns="http://www.kith.no/xmlstds/eresept/m253/2013-10-08" elementFormDefault="qualified" targetNamespace="http://www.kith.no/xmlstds/eresept/m253/2013-10-08"&gt;
        ///  &lt;xs:element name="Helseperson"&gt;
        ///    &lt;xs:complexType&gt;
        ///      &lt;xs:sequence&gt;
        ///        &lt;xs:element name="HprId" type="HprId"/&gt;
        ///        &lt;xs:element name="Fornavn" type="String35"/&gt;
        ///        &lt;xs:element name="Etternavn" type="String35"/&gt;
        ///        &lt;xs:element name="Spesialitet" type="FellesKomponent2006_05_24:Kodeverdi"/&gt;
        ///      &lt;/xs:sequence&gt;
        ///    &lt;/xs:complexType&gt;
        ///  &lt;/xs:element&gt;
        ///&lt;/xs:schema&gt;
        /// </summary>
        public Helseperson() {
        }
        
        /// <summary>
        ///Gets or sets the value of the HprId child element.
        ///</summary>
        public FM.Common.DataModel.Felleskomponent.V1.Ident HprId {
            get {
                // Returns the HprId child as an Ident, or null when the element is absent.
                return ((FM.Common.DataModel.Felleskomponent.V1.Ident)(this.GetElement(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"))));
            }
            set {
                // SetElement keys on the m253 namespace; a child with the same local name in
                // another namespace is not this property.
                this.SetElement(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value);
            }
        }
        
        /// <summary>
        ///Gets or sets the value of the Fornavn child element.
        ///</summary>
        public string Fornavn {
            get {
                // Fornavn is read as a plain xs:string; the String35 length limit from the schema
                // is not applied on this path.
                return FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // Writes Fornavn as xs:string; the value is stored without the 35-character schema
                // limit being enforced here.
                this.SetElement(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Gets or sets the value of the Etternavn child element.
        ///</summary>
        public string Etternavn {
            get {
                // Same as Fornavn: plain xs:string, so the String35 limit is not checked on read.
                return FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Gets or sets the value of the Spesialitet child element.
        ///</summary>
        public FM.Common.DataModel.Stds.CV Spesialitet {
            get {
                // Spesialitet is exposed as CV, the code-value type for the schema's Kodeverdi;
                // null when the element is missing.
                return ((FM.Common.DataModel.Stds.CV)(this.GetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"))));
            }
            set {
                this.SetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value);
            }
        }
        
        /// <summary>
        ///Saves this instance to the specified file.
        ///</summary>
        /// <param name="xmlFile">A string containing a file name.</param>
        public void Save(string xmlFile) {
            // Writes the untyped XElement this object wraps, so edits made through the typed
            // properties are included.
            FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Saves this instance to the specified TextWriter.
        ///</summary>
        /// <param name="tw">A TextWriter instance.</param>
        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Saves this instance to the specified XmlWriter.
        ///</summary>
        /// <param name="xmlWriter">A XmlWriter instance.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        
        /// <summary>
        ///Loads an instance of Helseperson from the given file.
        ///</summary>
        /// <param name="xmlFile">A string containing a file name.</param>
        public static Helseperson Load(string xmlFile) {
            // Loads the file and types its root as Helseperson.
            return FmTypedServices.Load<Helseperson>(xmlFile);
        }
        
        /// <summary>
        ///Loads an instance of Helseperson from the given TextReader.
        ///</summary>
        /// <param name="xmlFile">A TextReader instance.</param>
        public static Helseperson Load(System.IO.TextReader xmlFile) {
            return FmTypedServices.Load<Helseperson>(xmlFile);
        }
        
        /// <summary>
        ///Create an instance of Helseperson from a string.
        ///</summary>
        /// <param name="xml">A string containing an XML fragment.</param>
        public static Helseperson Parse(string xml) {
            // The string is parsed as XML and its root is typed as Helseperson.
            return FmTypedServices.Parse<Helseperson>(xml);
        }
        
        /// <summary>
        ///Gets a deep copy of this instance.
        ///</summary>
        public override XTypedElement Clone() {
            // The copy works on its own XML, so changing it leaves this instance unchanged.
            return FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Runs once from the static constructor; Dictionary.Add throws on a repeated key, so each
        /// name may appear only once.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(FM.Common.DataModel.Felleskomponent.V1.Ident));
            localElementDictionary.Add(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
        }

        /// <summary>
        /// Sets up the dictionary before BuildElementDictionary fills it; reversing the two steps
        /// gives a null reference.
        /// </summary>
        static Helseperson() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The order here must follow the schema sequence: HprId, Fornavn, Etternavn,
            // Spesialitet.
            contentModel = new SequenceContentModelEntity( 
                        new ContentModelEntity[] {
                                new NamedContentModelEntity (XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
                                new NamedContentModelEntity (XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
                                new NamedContentModelEntity (XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
                                new NamedContentModelEntity (XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"))});

        }
        
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Matches the root name of the element, in the m253 namespace.
                return XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // Uses the message-head type manager, the same one the explicit cast and the Load
                // methods rely on.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
    }
}
