/*
 * Typed wrapper for a LegemidlerIBruk XML element in the m252 2013-10-08 namespace, built on the
 * LinqToXsd XTypedElement base so that child elements are read and written as CLR properties. The
 * static constructor fills a name-to-type dictionary and a sequence content model once for the
 * whole class. The IXMetaData members hand both to the library, which uses them to map children to
 * typed classes in schema order. List properties lazily build XTypedList views bound to this
 * element, and single-valued properties go straight through GetElement and SetElement. Load,
 * Parse, the explicit cast and Clone all route through FmTypedServices with the shared MsgHead
 * type manager instance.
 */
namespace FM.Common.DataModel.M252.V2013_10_08 {
    using System;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    using System.IO;
    using System.Collections.Generic;
    using System.Diagnostics;
    
    
    /// <summary>
    ///Container for å sende med liste over legemidler i bruk
    ///
    ///&lt;xs:schema xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns="http://www.kith.no/xmlstds/eresept/m252/2013-10-08" xmlns:FellesKomponent2006_05_24="http://www.kith.no/xmlstds/eresept/fk/2006-05-24" xmlns:m252="http://www.kith.no/xmlstds/eresept/m252/2013-10-08" elementFormDefault="qualified" targetNamespace="http://www.kith.no/xmlstds/eresept/m252/2013-10-08"&gt;
    ///  &lt;xs:element name="LegemidlerIBruk"&gt;
    ///    &lt;xs:complexType&gt;
    ///      &lt;xs:sequence&gt;
    ///        &lt;xs:element ref="m252:Rolle" maxOccurs="unbounded"/&gt;
    ///        &lt;xs:element maxOccurs="unbounded" ref="m252:EnkeltoppforingLIB"/&gt;
    ///        &lt;xs:element ref="m252:Pakkeinfo" minOccurs="0"/&gt;
    ///        &lt;xs:element maxOccurs="unbounded" ref="Allergi" minOccurs="0"/&gt;
    ///        &lt;xs:element name="Merknad" type="String255" minOccurs="0"/&gt;
    ///      &lt;/xs:sequence&gt;
    ///    &lt;/xs:complexType&gt;
    ///  &lt;/xs:element&gt;
    ///&lt;/xs:schema&gt;
    /// </summary>
    public class LegemidlerIBruk : XTypedElement, IXMetaData, IMessage {
        
        /// <summary>
        /// Cache for the Rolle list view. It stays null until the Rolle getter or setter first
        /// builds it, and it is reset to null when null is assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Rolle> RolleField;
        
        /// <summary>
        /// Cache for the EnkeltoppforingLIB list view, built and reset the same way as RolleField.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<EnkeltoppforingLIB> EnkeltoppforingLIBField;
        
        /// <summary>
        /// Cache for the Allergi list view. Its element name is in the ki 2013-04-25 namespace, not
        /// the m252 namespace used by the other children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi> AllergiField;
        
        /// <summary>
        /// Shared by all instances, this maps each allowed child XName to the CLR type it is read
        /// as. Keys must match the XName.Get calls in the properties exactly, namespace included,
        /// or a child will not map to its typed class.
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
        /// Sequence of child names in the schema's order: Rolle, EnkeltoppforingLIB, Pakkeinfo,
        /// Allergi, Merknad. It is assigned once in the static constructor and must be kept in step
        /// with the schema sequence.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Allows a cast written as (LegemidlerIBruk)someXElement. The conversion goes through
        /// FmTypedServices with the same type manager that IXMetaData.TypeManager reports, so the
        /// cast and the metadata agree on which classes exist.
        /// </summary>
        public static explicit operator LegemidlerIBruk(XElement xe) {
            return FmTypedServices.ToXTypedElement<LegemidlerIBruk>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///&lt;xs:schema xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns="http://www.kith.no/xmlstds/eresept/m252/2013-10-08" xmlns:FellesKomponent2006_05_24="http://www.kith.no/xmlstds/eresept/fk/2006-05-24" xmlns:m252="http://www.kith.no/xmlstds/eresept/m252/2013-10-08" elementFormDefault="qualified" targetNamespace="http://www.kith.no/xmlstds/eresept/m252/2013-10-08"&gt;
        ///  &lt;xs:element name="LegemidlerIBruk"&gt;
        ///    &lt;xs:complexType&gt;
        ///      &lt;xs:sequence&gt;
        ///        &lt;xs:element ref="m252:Rolle" maxOccurs="unbounded"/&gt;
        ///        &lt;xs:element maxOccurs="unbounded" ref="m252:EnkeltoppforingLIB"/&gt;
        ///        &lt;xs:element ref="m252:Pakkeinfo" minOccurs="0"/&gt;
        ///        &lt;xs:element maxOccurs="unbounded" ref="Allergi" minOccurs="0"/&gt;
        ///        &lt;xs:element name="Merknad" type="String255" minOccurs="0"/&gt;
        ///      &lt;/xs:sequence&gt;
        ///    &lt;/xs:complexType&gt;
        ///  &lt;/xs:element&gt;
        ///&lt;/xs:schema&gt;
        /// </summary>
        public LegemidlerIBruk() {
        }
        
        /// <summary>
        ///Gets or sets the value of the Rolle child element.
        ///</summary>
        public IList<Rolle> Rolle {
            get {
                if ((this.RolleField == null)) {
                    // The view is built on first read, so an element with no Rolle children still
                    // returns an empty, usable list rather than null.
                    this.RolleField = new XTypedList<Rolle>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"));
                }
                return this.RolleField;
            }
            set {
                // Assigning null only drops the cached view held in RolleField. The next get
                // builds a fresh view over this same element.
                if ((value == null)) {
                    this.RolleField = null;
                }
                else {
                    if ((this.RolleField == null)) {
                        // With no view yet, Initialize builds one bound to this element, fills it
                        // from value, and the result becomes the cached view.
                        this.RolleField = XTypedList<Rolle>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"));
                    }
                    else {
                        // A view already exists, so its contents are replaced through
                        // FmTypedServices.SetList. The field keeps the same list object, so a
                        // reference taken from an earlier get still points at the current view.
                        FmTypedServices.SetList(this.RolleField, value);
                    }
                }
            }
        }
        
        /// <summary>
        ///Gets or sets the value of the EnkeltoppforingLIB child element.
        ///</summary>
        public IList<EnkeltoppforingLIB> EnkeltoppforingLIB {
            get {
                if ((this.EnkeltoppforingLIBField == null)) {
                    // Same lazy build as Rolle: an element with no EnkeltoppforingLIB children
                    // yields an empty list, not null.
                    this.EnkeltoppforingLIBField = new XTypedList<EnkeltoppforingLIB>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"));
                }
                return this.EnkeltoppforingLIBField;
            }
            set {
                if ((value == null)) {
                    // Dropping the cache here does not touch this element's XML. A later get
                    // builds a new view over it.
                    this.EnkeltoppforingLIBField = null;
                }
                else {
                    if ((this.EnkeltoppforingLIBField == null)) {
                        this.EnkeltoppforingLIBField = XTypedList<EnkeltoppforingLIB>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"));
                    }
                    else {
                        // Contents are replaced in place, keeping the existing list object, as for
                        // Rolle.
                        FmTypedServices.SetList(this.EnkeltoppforingLIBField, value);
                    }
                }
            }
        }
        
        /// <summary>
        ///Gets or sets the value of the Pakkeinfo child element.
        ///</summary>
        public Pakkeinfo Pakkeinfo {
            get {
                // Optional single child (minOccurs 0), so it has no list wrapper. The GetElement
                // result is cast directly to Pakkeinfo.
                return ((Pakkeinfo)(this.GetElement(XName.Get("Pakkeinfo", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"))));
            }
            set {
                // SetElement places or replaces the one Pakkeinfo child under this element.
                this.SetElement(XName.Get("Pakkeinfo", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value);
            }
        }
        
        /// <summary>
        ///Gets or sets the value of the Allergi child element.
        ///</summary>
        public IList<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi> Allergi {
            get {
                if ((this.AllergiField == null)) {
                    // Children are looked up under the ki 2013-04-25 name, so an Allergi element
                    // written in the m252 namespace would not show up in this list.
                    this.AllergiField = new XTypedList<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"));
                }
                return this.AllergiField;
            }
            set {
                if ((value == null)) {
                    this.AllergiField = null;
                }
                else {
                    if ((this.AllergiField == null)) {
                        // First assignment builds the view from value under the ki namespace name,
                        // matching the getter.
                        this.AllergiField = XTypedList<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"));
                    }
                    else {
                        FmTypedServices.SetList(this.AllergiField, value);
                    }
                }
            }
        }
        
        /// <summary>
        ///Gets or sets the value of the Merknad child element.
        ///</summary>
        public string Merknad {
            get {
                // Reads the optional Merknad child's text and converts it with the built-in
                // xs:string datatype.
                return FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // Writes value as Merknad text, using the same xs:string datatype the getter reads
                // with.
                this.SetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Saves this instance to the specified file.
        ///</summary>
        /// <param name="xmlFile">A string containing a file name.</param>
        public void Save(string xmlFile) {
            // Writes Untyped, the underlying XElement, so only what is held in the XML tree is
            // saved.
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
        /// Plain auto-property kept only on this object, outside the XML tree. The Save overloads,
        /// which write Untyped, do not include it.
        /// </summary>
        public FM.Common.DataModel.MsgHead.V2006_05_24.Sender Sender
        {
            get;
            set;
        }

        /// <summary>
        ///Loads an instance of LegemidlerIBruk from the given file.
        ///</summary>
        /// <param name="xmlFile">A string containing a file name.</param>
        public static LegemidlerIBruk Load(string xmlFile) {
            // File reading and typing are both delegated to FmTypedServices.Load with this class
            // as the target type.
            return FmTypedServices.Load<LegemidlerIBruk>(xmlFile);
        }
        
        /// <summary>
        ///Loads an instance of LegemidlerIBruk from the given TextReader.
        ///</summary>
        /// <param name="xmlFile">A TextReader instance.</param>
        public static LegemidlerIBruk Load(TextReader xmlFile) {
            return FmTypedServices.Load<LegemidlerIBruk>(xmlFile);
        }
        
        /// <summary>
        ///Create an instance of LegemidlerIBruk from a string.
        ///</summary>
        /// <param name="xml">A string containing an XML fragment.</param>
        public static LegemidlerIBruk Parse(string xml) {
            // xml is the markup itself, not a file path; use Load for paths.
            return FmTypedServices.Parse<LegemidlerIBruk>(xml);
        }
        
        /// <summary>
        ///Gets a deep copy of this instance.
        ///</summary>
        public override XTypedElement Clone() {
            // The deep copy is made by FmTypedServices. The result is typed as the base
            // XTypedElement, so callers cast it back to LegemidlerIBruk.
            return FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Must run after localElementDictionary has been allocated. Dictionary.Add throws on a
        /// duplicate key, which here would make initialisation of the whole class fail.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(Rolle));
            localElementDictionary.Add(XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(EnkeltoppforingLIB));
            localElementDictionary.Add(XName.Get("Pakkeinfo", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(Pakkeinfo));
            // Allergi is keyed under the ki namespace and typed by the KritiskInformasjon class,
            // matching the Allergi property.
            localElementDictionary.Add(XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi));
            // Merknad maps to string because it is a simple-typed element, read through ParseValue
            // rather than as a typed class.
            localElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(string));
        }

        /// <summary>
        /// Runs once, before the class is first used. The dictionary must be created before
        /// BuildElementDictionary fills it, and contentModel is then built from the same five
        /// names.
        /// </summary>
        static LegemidlerIBruk() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity( 
                        new ContentModelEntity[] {
                                new NamedContentModelEntity (XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                                new NamedContentModelEntity (XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                                new NamedContentModelEntity (XName.Get("Pakkeinfo", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                                new NamedContentModelEntity (XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25")),
                                new NamedContentModelEntity (XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"))});

        }
        
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the one shared sequence from the static constructor, the same object for
            // every instance.
            return contentModel;
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Qualified name of the element this class represents, in the m252 namespace.
                return XName.Get("LegemidlerIBruk", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Element rather than type, because this class stands for the global
                // LegemidlerIBruk element declaration.
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // Same type manager instance that the list views and the explicit cast use.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
    }
}
