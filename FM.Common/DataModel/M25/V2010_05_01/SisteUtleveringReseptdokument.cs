/*
 * Wraps the SisteUtleveringReseptdokument XML element as a typed object. Each property reads or
 * writes one child element through GetElement and SetElement: simple values are converted with a
 * built-in XML Schema datatype, and complex ones with an explicit XElement cast. The static
 * constructor builds a name-to-type dictionary and a sequence content model once per process. The
 * IXMetaData members hand these, the schema name and the shared type manager to the
 * Xml.Schema.Linq runtime. Instances come from Load, Parse or the XElement cast, and Save writes
 * the underlying untyped element out again.
 */
namespace FM.Common.DataModel.M25.V2010_05_01 {

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml; 
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;



    /// <summary>
    /// Seven children from three namespaces: five from m25, Forskrivning from the forskrivning
    /// namespace and Intervensjon from the utlevering namespace. Each name and namespace must match
    /// exactly across the accessors, BuildElementDictionary and the content model.
    /// </summary>
    public class SisteUtleveringReseptdokument : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Maps each child element's qualified name to the CLR type used for it. It is static and
        /// shared by all instances, and only BuildElementDictionary fills it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence of the seven child names in schema order. It is built once in the static
        /// constructor and returned unchanged by GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Turns an XElement into this type through the type manager from the MsgHead namespace.
        /// The other classes in this namespace use the same manager; the Forskrivning and
        /// Intervensjon getters rely on the same kind of operator on those types.
        /// </summary>
        public static explicit operator SisteUtleveringReseptdokument(XElement xe) {
            return XTypedServices.ToXTypedElement<SisteUtleveringReseptdokument>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Order matters here: the dictionary is created before BuildElementDictionary calls Add on
        /// it, otherwise the first use of the class fails with a type initializer exception. The
        /// content model is built after the dictionary.
        /// </summary>
        static SisteUtleveringReseptdokument() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // Entries follow the schema sequence, from Utleveringsdato first to Intervensjon last.
            contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("Utleveringsdato", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
                            new NamedContentModelEntity(XName.Get("DatoForsteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
                            new NamedContentModelEntity(XName.Get("DatoSisteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
                            new NamedContentModelEntity(XName.Get("Ompakkingsgrunn", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
                            new NamedContentModelEntity(XName.Get("AntallPakninger", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
                            new NamedContentModelEntity(XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new NamedContentModelEntity(XName.Get("Intervensjon", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"))});
        }
        
        /// <summary>
        /// Creates an instance with no children; each element appears once its property is set.
        /// </summary>
        public SisteUtleveringReseptdokument() {
        }
        
        /// <summary>
        /// Converted with the built-in xs:date datatype rather than xs:dateTime (compare
        /// Bestillingsfrist in Pakkeinfo), so the element text holds a date value.
        /// </summary>
        public System.DateTime Utleveringsdato {
            get {
                System.Xml.Linq.XElement element = this.GetElement(XName.Get("Utleveringsdato", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return XTypedServices.ParseValue<System.DateTime>(element, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set {
                this.SetElement(XName.Get("Utleveringsdato", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Same xs:date handling as Utleveringsdato, under its own element name.
        /// </summary>
        public System.DateTime DatoForsteDose {
            get {
                System.Xml.Linq.XElement element = this.GetElement(XName.Get("DatoForsteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return XTypedServices.ParseValue<System.DateTime>(element, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set {
                this.SetElement(XName.Get("DatoForsteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Same xs:date handling; nothing in this class checks it against DatoForsteDose.
        /// </summary>
        public System.DateTime DatoSisteDose {
            get {
                System.Xml.Linq.XElement element = this.GetElement(XName.Get("DatoSisteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return XTypedServices.ParseValue<System.DateTime>(element, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set {
                this.SetElement(XName.Get("DatoSisteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Complex child: the getter casts the found XElement to CS through that type's explicit
        /// operator, and the setter stores the CS object as the Ompakkingsgrunn element.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Ompakkingsgrunn {
            get {
                System.Xml.Linq.XElement element = this.GetElement(XName.Get("Ompakkingsgrunn", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return ((FM.Common.DataModel.Stds.CS)(element));
            }
            set {
                this.SetElement(XName.Get("Ompakkingsgrunn", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value);
            }
        }
        
        /// <summary>
        /// Parsed and written as xs:decimal, so a fractional amount such as 1.5 keeps its fraction
        /// instead of being rounded to a whole number.
        /// </summary>
        public decimal AntallPakninger {
            get {
                System.Xml.Linq.XElement element = this.GetElement(XName.Get("AntallPakninger", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return XTypedServices.ParseValue<decimal>(element, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
            set {
                this.SetElement(XName.Get("AntallPakninger", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
        }
        
        /// <summary>
        /// Looked up in the forskrivning namespace, not m25; the same local name in the m25
        /// namespace would not match this element.
        /// </summary>
        public FM.Common.DataModel.Forskrivning.V2010_04_01.Forskrivning Forskrivning {
            get {
                System.Xml.Linq.XElement element = this.GetElement(XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                return ((FM.Common.DataModel.Forskrivning.V2010_04_01.Forskrivning)(element));
            }
            set {
                this.SetElement(XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Looked up in the utlevering namespace, which must agree with the entry in
        /// BuildElementDictionary and the content model.
        /// </summary>
        public FM.Common.DataModel.Utlevering.V2010_05_01.Intervensjon Intervensjon {
            get {
                System.Xml.Linq.XElement element = this.GetElement(XName.Get("Intervensjon", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"));
                return ((FM.Common.DataModel.Utlevering.V2010_05_01.Intervensjon)(element));
            }
            set {
                this.SetElement(XName.Get("Intervensjon", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), value);
            }
        }

        /// <summary>
        /// Gives the runtime the dictionary built in the static constructor, so it can map child
        /// names to CLR types.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of this element in the m25 namespace, reported to the runtime as the
        /// type's schema name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("SisteUtleveringReseptdokument", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01");
            }
        }
        
        /// <summary>
        /// Marks the type as coming from a global element declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Same type manager as the cast operator, so both resolve types against one instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the underlying untyped XElement, so every child set through the properties is
        /// included in the output.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Reads XML from a file path and returns it typed as this class; the TextReader overload
        /// and Parse do the same for a reader and a string.
        /// </summary>
        public static SisteUtleveringReseptdokument Load(string xmlFile) {
            return XTypedServices.Load<SisteUtleveringReseptdokument>(xmlFile);
        }
        
        public static SisteUtleveringReseptdokument Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<SisteUtleveringReseptdokument>(xmlFile);
        }
        
        public static SisteUtleveringReseptdokument Parse(string xml) {
            return XTypedServices.Parse<SisteUtleveringReseptdokument>(xml);
        }
        
        /// <summary>
        /// The result is typed as XTypedElement, so callers cast it back to
        /// SisteUtleveringReseptdokument.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Adds one entry per child. Simple values are registered by assembly-qualified type name
        /// and complex ones by typeof. Dictionary.Add throws on a repeated key, so listing an
        /// element twice would break type initialization.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Utleveringsdato", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), global::System.Type.GetType("System.DateTime, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            localElementDictionary.Add(XName.Get("DatoForsteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), global::System.Type.GetType("System.DateTime, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            localElementDictionary.Add(XName.Get("DatoSisteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), global::System.Type.GetType("System.DateTime, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            localElementDictionary.Add(XName.Get("Ompakkingsgrunn", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("AntallPakninger", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), global::System.Type.GetType("System.Decimal, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            localElementDictionary.Add(XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.V2010_04_01.Forskrivning));
            localElementDictionary.Add(XName.Get("Intervensjon", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01"), typeof(FM.Common.DataModel.Utlevering.V2010_05_01.Intervensjon));

        }

        /// <summary>
        /// Returns the shared sequence built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
