/*
 * Wraps one prescription-information XML element so that its seventeen child elements can be read
 * and written as typed properties. The static constructor first fills a shared name-to-type table
 * and then builds an ordered sequence of the same child names, and the explicit IXMetaData members
 * hand both to the XML-typing library. Each property looks up its child by name in one fixed
 * namespace and parses or writes the text with a built-in XML Schema datatype. Simple value
 * children come back as nullable values so that a missing element reads as null. Structured
 * children are returned as typed wrapper objects.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    using System = global::System;


    using System.Xml.Linq;

    using Xml.Schema.Linq;

    using System.Diagnostics;

    /// <summary>
    /// The class derives from XTypedElement, which supplies the GetElement, SetElement and
    /// ParseValue machinery. It implements IXMetaData so the library can discover this element's
    /// schema name, children and content order.
    /// </summary>
    public class ForskrivningsInfo : XTypedElement, IXMetaData {
        
        /// <summary>
        /// The table is static, so every instance shares a single copy. It is filled once by
        /// BuildElementDictionary and is never changed after that.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();

        /// <summary>
        /// The two steps run once per process, before the first instance is created or any static
        /// member is used. Both steps list the same seventeen names in the same order, so a child
        /// element that is added or removed must be changed in both places.
        /// </summary>
        static ForskrivningsInfo() {
            // Dictionary.Add throws ArgumentException on a duplicate key, so listing a name twice
            // in BuildElementDictionary would fail type initialization and make every later use of
            // the class throw.
            BuildElementDictionary();
            // The sequence records the schema order of the children, from Id through LastResept.
            // This is the object that GetContentModel returns, so the position of a name here, and
            // not only its presence, is part of what the library receives.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {new NamedContentModelEntity(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), new NamedContentModelEntity(System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("ForskrivningsType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("UtskrevetSykehus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(System.Xml.Linq.XName.Get("LastResept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }

        /// <summary>
        /// Creates an instance with no child elements. Every nullable property then reads as null,
        /// and the structured properties read whatever GetElement yields for a missing child, until
        /// a setter is called.
        /// </summary>
        public ForskrivningsInfo() {
        }

        /// <summary>
        /// Wraps an existing XElement as this type through the shared type manager, so an element
        /// loaded from a document can be read through the typed properties below.
        /// </summary>
        public static explicit operator ForskrivningsInfo(XElement xe) {
            return XTypedServices.ToXTypedElement<ForskrivningsInfo>(xe, LinqToXsdTypeManager.Instance);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("ForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// The field is assigned only in the static constructor and is read only by
        /// GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Unlike the value-type properties, the getter has no null check. It hands the result of
        /// GetElement straight to ParseValue and parses it as xs:string.
        /// </summary>
        public string Id {
            get {
                return XTypedServices.ParseValue<string>(((XElement)(this.GetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")))), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // The value is written as xs:string under the Id name in the export namespace.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// When the element is absent, the getter returns an empty Nullable, so null means the
        /// element is missing, not that it is empty. When the element is present, its text is
        /// parsed as xs:date, for example text 2020-03-15 becomes 15 March 2020.
        /// </summary>
        public System.Nullable<System.DateTime> Forskrivningsdato {
            get {
                XElement e = ((XElement)(this.GetElement(System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                if ((e == null)) {
                    return new System.Nullable<System.DateTime>();
                }
                return ((System.DateTime)(XTypedServices.ParseValue<System.DateTime>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype)));
            }
            // The nullable value is passed straight to SetElement together with the xs:date
            // datatype, which governs how the value is written as text.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// The child is a structured element rather than a simple value, so the getter casts the
        /// result of GetElement to CS instead of parsing text.
        /// </summary>
        public CS ForskrivningsType {
            get {
                return ((CS)(this.GetElement(System.Xml.Linq.XName.Get("ForskrivningsType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            // No datatype is passed because the value is a typed element object and not a simple
            // value that needs text conversion.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("ForskrivningsType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// The getter follows the same steps as Forskrivningsdato: an absent child reads as null,
        /// and a present child is parsed as xs:date.
        /// </summary>
        public System.Nullable<System.DateTime> Utloper {
            get {
                XElement e = ((XElement)(this.GetElement(System.Xml.Linq.XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                if ((e == null)) {
                    return new System.Nullable<System.DateTime>();
                }
                return ((System.DateTime)(XTypedServices.ParseValue<System.DateTime>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype)));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// The text is parsed as xs:boolean. Under that datatype, true and 1 both read as true and
        /// false and 0 both read as false, while an absent element reads as null. A caller should
        /// therefore test HasValue before treating the result as false.
        /// </summary>
        public System.Nullable<bool> Vernepliktig {
            get {
                XElement e = ((XElement)(this.GetElement(System.Xml.Linq.XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                if ((e == null)) {
                    return new System.Nullable<bool>();
                }
                return ((bool)(XTypedServices.ParseValue<bool>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype)));
            }
            // The bool? is written with the xs:boolean datatype. The same getter and setter
            // pattern repeats for each nullable bool property down to LastResept.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// The property uses the same nullable xs:boolean handling as Vernepliktig, under its own
        /// element name.
        /// </summary>
        public System.Nullable<bool> SoktIndividRefusjon {
            get {
                XElement e = ((XElement)(this.GetElement(System.Xml.Linq.XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                if ((e == null)) {
                    return new System.Nullable<bool>();
                }
                return ((bool)(XTypedServices.ParseValue<bool>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype)));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// The property reads and writes the Frikort child as a nullable xs:boolean.
        /// </summary>
        public System.Nullable<bool> Frikort {
            get {
                XElement e = ((XElement)(this.GetElement(System.Xml.Linq.XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                if ((e == null)) {
                    return new System.Nullable<bool>();
                }
                return ((bool)(XTypedServices.ParseValue<bool>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype)));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// A missing Vergeinnsynsreservasjon element reads as null, and a present one is parsed as
        /// xs:boolean.
        /// </summary>
        public System.Nullable<bool> Vergeinnsynsreservasjon {
            get {
                XElement e = ((XElement)(this.GetElement(System.Xml.Linq.XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                if ((e == null)) {
                    return new System.Nullable<bool>();
                }
                return ((bool)(XTypedServices.ParseValue<bool>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype)));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// The property has the same three-way result as the other boolean properties: null when
        /// the element is absent, otherwise true or false from the parsed text.
        /// </summary>
        public System.Nullable<bool> TilEgenPraksis {
            get {
                XElement e = ((XElement)(this.GetElement(System.Xml.Linq.XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                if ((e == null)) {
                    return new System.Nullable<bool>();
                }
                return ((bool)(XTypedServices.ParseValue<bool>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype)));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Although the name suggests a person's name, the code types this child as xs:boolean and
        /// returns bool?, in line with the bool entry in BuildElementDictionary.
        /// </summary>
        public System.Nullable<bool> RekvLegensNavn {
            get {
                XElement e = ((XElement)(this.GetElement(System.Xml.Linq.XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                if ((e == null)) {
                    return new System.Nullable<bool>();
                }
                return ((bool)(XTypedServices.ParseValue<bool>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype)));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// The property is handled like Id: a string parsed as xs:string with no separate null
        /// branch in the getter.
        /// </summary>
        public string RefNr {
            get {
                return XTypedServices.ParseValue<string>(((XElement)(this.GetElement(System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")))), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The getter returns the child as a CV wrapper by casting the GetElement result, the same
        /// way ForskrivningsType returns CS.
        /// </summary>
        public CV Spesialitet {
            get {
                return ((CV)(this.GetElement(System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            // The typed object is passed without a datatype, as with the other structured
            // children.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// The property has the same name as its type, EkspAnm. Inside this class the name refers
        /// to the type in typeof and in the cast, and to the property elsewhere.
        /// </summary>
        public EkspAnm EkspAnm {
            get {
                return ((EkspAnm)(this.GetElement(System.Xml.Linq.XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// This is the only date-valued property in the class that is parsed as xs:dateTime rather
        /// than xs:date, so a time of day in the text, such as 2020-03-15T10:30:00, is kept in the
        /// result.
        /// </summary>
        public System.Nullable<System.DateTime> OppdatertFest {
            get {
                XElement e = ((XElement)(this.GetElement(System.Xml.Linq.XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                if ((e == null)) {
                    return new System.Nullable<System.DateTime>();
                }
                return ((System.DateTime)(XTypedServices.ParseValue<System.DateTime>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype)));
            }
            // Because the xs:dateTime datatype is passed here, the setter writes both the date and
            // the time of day.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
        
        /// <summary>
        /// Like Forskrivningsdato and Utloper, the text is parsed as xs:date, so the returned
        /// DateTime carries only a calendar date.
        /// </summary>
        public System.Nullable<System.DateTime> TidligsteUtlevering {
            get {
                XElement e = ((XElement)(this.GetElement(System.Xml.Linq.XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                if ((e == null)) {
                    return new System.Nullable<System.DateTime>();
                }
                return ((System.DateTime)(XTypedServices.ParseValue<System.DateTime>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype)));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// This property is another nullable xs:boolean child, with null standing for an absent
        /// element.
        /// </summary>
        public System.Nullable<bool> UtskrevetSykehus {
            get {
                XElement e = ((XElement)(this.GetElement(System.Xml.Linq.XName.Get("UtskrevetSykehus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                if ((e == null)) {
                    return new System.Nullable<bool>();
                }
                return ((bool)(XTypedServices.ParseValue<bool>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype)));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("UtskrevetSykehus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// LastResept is the last name in both the content sequence and the type table, and it is
        /// read as a nullable xs:boolean.
        /// </summary>
        public System.Nullable<bool> LastResept {
            get {
                XElement e = ((XElement)(this.GetElement(System.Xml.Linq.XName.Get("LastResept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                if ((e == null)) {
                    return new System.Nullable<bool>();
                }
                return ((bool)(XTypedServices.ParseValue<bool>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype)));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("LastResept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// The copy is made through the library's typed cloning helper, with ForskrivningsInfo as
        /// the type argument, so the result can be cast back to ForskrivningsInfo.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<ForskrivningsInfo>(this);
        }

        /// <summary>
        /// The method maps each child name to the CLR type of its content. DateTime and bool are
        /// recorded in their non-nullable form, even though the matching properties return nullable
        /// values. It must run only once, which the static constructor ensures, because a second
        /// call would throw on the first duplicate key.
        /// </summary>
        private static void BuildElementDictionary() {
            // The entries are in the same order as the content model sequence built in the static
            // constructor.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ForskrivningsType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            // Structured children are recorded with their wrapper types CV, CS and EkspAnm,
            // matching the casts used in the corresponding property getters.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(EkspAnm));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("UtskrevetSykehus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LastResept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
        }

        /// <summary>
        /// Returns the shared sequence built in the static constructor. Every instance therefore
        /// reports the same child order.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
