/*
 * Wraps an XML element for a refund group so that each property reads and writes a named child
 * element. Scalar properties go through GetElement and SetElement, converting text with an XML
 * Schema built-in datatype, while the two list properties hand out lazily created list views bound
 * to this element. A static constructor builds a name-to-type dictionary and a sequence content
 * model once per type, and the IXMetaData members return those shared statics plus the type
 * manager. Save, Load, Parse and Clone delegate to FmTypedServices. A converting constructor and
 * implicit operator build an instance from the deprecated Refusjonsgruppe, converting each nested
 * Refusjonskode too.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.M30.V2013_10_08
{
    using System;
    using System.Xml;
    using System.Linq;
    using System.Xml.Linq;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.Collections.Generic;
    using Xml.Schema.Linq;
    using Xml.Schema.Linq.CustomTypes;
    
    
    public partial class Refusjonsgruppe : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Cached list view over the RefVilkar children; stays null until the RefVilkar getter or
        /// setter creates it, and assigning null to RefVilkar resets it to null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XSimpleList<string> RefVilkarField;

        /// <summary>
        /// Cached list view over the Refusjonskode children, created and reset by the Refusjonskode
        /// property in the same way as RefVilkarField.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<Refusjonskode> RefusjonskodeField;

        /// <summary>
        /// Shared by every instance: maps each child element name to the CLR type it is read as;
        /// filled once in the static constructor and handed out through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, Type> localElementDictionary;

        /// <summary>
        /// Shared sequence of the seven child element names in schema order, built once in the
        /// static constructor and returned by GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as a Refusjonsgruppe through ToXTypedElement, using the same
        /// type manager instance that TypeManager reports and the Refusjonskode list uses.
        /// </summary>
        public static explicit operator Refusjonsgruppe(XElement xe) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Refusjonsgruppe>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary runs, because that method
        /// only adds to it; the sequence then fixes the child order from Id first to Refusjonskode
        /// last.
        /// </summary>
        static Refusjonsgruppe() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("GruppeNr", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Atc", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("KreverRefusjonskode", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("RefusjonsberettighetBruk", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("RefVilkar", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Refusjonskode", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        public Refusjonsgruppe() {
        }
        
        /// <summary>
        /// The text is converted with the built-in ID datatype in both directions rather than as a
        /// plain string.
        /// </summary>
        public string Id {
            get {
                return ((string)(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(((XName)(System.Xml.Linq.XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")))), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype)));
            }
            set {
                SetElement(((XName)(System.Xml.Linq.XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))), ((object)(value)), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        /// The getter casts the GruppeNr child to the typed CV class; the setter passes the CV to
        /// SetElement as an XTypedElement under the same name.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CV GruppeNr {
            get {
                return ((global::FM.Common.DataModel.Stds.CV)(GetElement(((XName)(System.Xml.Linq.XName.Get("GruppeNr", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))))));
            }
            set {
                SetElement(((XName)(System.Xml.Linq.XName.Get("GruppeNr", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))), ((XTypedElement)(value)));
            }
        }
        
        public global::FM.Common.DataModel.Stds.CV Atc {
            get {
                return ((global::FM.Common.DataModel.Stds.CV)(GetElement(((XName)(System.Xml.Linq.XName.Get("Atc", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))))));
            }
            set {
                SetElement(((XName)(System.Xml.Linq.XName.Get("Atc", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))), ((XTypedElement)(value)));
            }
        }
        
        /// <summary>
        /// Parsed and written with the xs:boolean datatype, whose lexical forms are true, false, 1
        /// and 0, so a child holding 1 reads as true.
        /// </summary>
        public bool KreverRefusjonskode {
            get {
                return ((bool)(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<bool>(GetElement(((XName)(System.Xml.Linq.XName.Get("KreverRefusjonskode", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")))), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype)));
            }
            set {
                SetElement(((XName)(System.Xml.Linq.XName.Get("KreverRefusjonskode", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))), ((object)(value)), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Read and written with the built-in string datatype.
        /// </summary>
        public string RefusjonsberettighetBruk {
            get {
                return ((string)(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(((XName)(System.Xml.Linq.XName.Get("RefusjonsberettighetBruk", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")))), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype)));
            }
            set {
                SetElement(((XName)(System.Xml.Linq.XName.Get("RefusjonsberettighetBruk", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))), ((object)(value)), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The getter builds the XSimpleList on first access, bound to this element, the IDREF
        /// datatype and the RefVilkar name, so later reads return the same list object. The setter
        /// drops the cached view on null, builds one through Initialize when none exists yet, and
        /// otherwise passes the new values to SetList on the existing view.
        /// </summary>
        public global::System.Collections.Generic.IList<string> RefVilkar {
            get {
                if ((RefVilkarField == null)) {
                    RefVilkarField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, ((XName)(System.Xml.Linq.XName.Get("RefVilkar", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
                }
                return RefVilkarField;
            }
            set {
                if ((value == null)) {
                    RefVilkarField = null;
                }
                else {
                    if ((RefVilkarField == null)) {
                        RefVilkarField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, value, ((XName)(System.Xml.Linq.XName.Get("RefVilkar", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
                    }
                    else {
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(RefVilkarField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same lazy pattern as RefVilkar, but the XTypedList takes the type manager so each
        /// Refusjonskode child is surfaced as a typed Refusjonskode.
        /// </summary>
        public global::System.Collections.Generic.IList<Refusjonskode> Refusjonskode {
            get {
                if ((RefusjonskodeField == null)) {
                    RefusjonskodeField = new XTypedList<Refusjonskode>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, ((XName)(System.Xml.Linq.XName.Get("Refusjonskode", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
                }
                return RefusjonskodeField;
            }
            set {
                if ((value == null)) {
                    RefusjonskodeField = null;
                }
                else {
                    if ((RefusjonskodeField == null)) {
                        RefusjonskodeField = XTypedList<Refusjonskode>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, ((XName)(System.Xml.Linq.XName.Get("Refusjonskode", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
                    }
                    else {
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(RefusjonskodeField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the static dictionary, so every instance exposes the same object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of the element this class stands for, in the same namespace as its
        /// children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Refusjonsgruppe", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// The same type manager instance used by the explicit cast and the Refusjonskode list.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// The three Save overloads all write Untyped, the underlying XElement, to a file path, a
        /// TextWriter or an XmlWriter.
        /// </summary>
        public void Save(string xmlFile) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse go through FmTypedServices with this type as the generic argument,
        /// reading from a file path here, a TextReader below, or an XML string.
        /// </summary>
        public static Refusjonsgruppe Load(string xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Refusjonsgruppe>(xmlFile);
        }
        
        public static Refusjonsgruppe Load(System.IO.TextReader xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Refusjonsgruppe>(xmlFile);
        }
        
        public static Refusjonsgruppe Parse(string xml) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Refusjonsgruppe>(xml);
        }
        
        /// <summary>
        /// Copying is left to CloneXTypedElement, which receives this instance.
        /// </summary>
        public override XTypedElement Clone() {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so each of the seven names may appear only
        /// once; RefVilkar is registered as string even though its list items use the IDREF
        /// datatype.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("GruppeNr", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Atc", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("KreverRefusjonskode", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefusjonsberettighetBruk", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefVilkar", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Refusjonskode", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(Refusjonskode));
        }

        /// <summary>
        /// Hands out the shared sequence built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="Refusjonsgruppe" /> class with values based on the given <paramref name="refusjonsgruppe"/>.
        /// </summary>
        /// <param name="refusjonsgruppe">Deprecated resource that contain values to initialize the new instance with</param>
        public Refusjonsgruppe(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Refusjonsgruppe refusjonsgruppe)
        {
            // Each value goes through the property setters, so it lands as a child element of this
            // instance; the argument must be non-null, since only the implicit operator checks for
            // null.
            Id = refusjonsgruppe.Id;
            GruppeNr = refusjonsgruppe.GruppeNr;
            Atc = refusjonsgruppe.Atc;
            KreverRefusjonskode = refusjonsgruppe.KreverRefusjonskode;
            RefusjonsberettighetBruk = refusjonsgruppe.RefusjonsberettighetBruk;
            // A null list from the deprecated instance leaves RefVilkarField null through the
            // setter's null branch; otherwise the setter's Initialize branch builds the view from
            // it.
            RefVilkar = refusjonsgruppe.RefVilkar;
            // Every old Refusjonskode passes through the converting constructor, so three old
            // codes give a list of three new ones, which the setter then stores; the old list
            // itself must not be null for Select to run.
            Refusjonskode = refusjonsgruppe.Refusjonskode.Select(x => new Refusjonskode(x)).ToList();
        }

        /// <summary>
        ///     Converts the given deprecated Refusjonsgruppe to a new Refusjonsgruppe
        /// </summary>
        /// <param name="refusjonsgruppe">Deprecated Refusjonsgruppe to convert</param>
        /// <returns>A converted Refusjonsgruppe</returns>
        public static implicit operator Refusjonsgruppe(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Refusjonsgruppe refusjonsgruppe)
        {
            // A null deprecated instance converts to null instead of reaching the constructor,
            // which would dereference it.
            if (refusjonsgruppe == null) return null;
            return new Refusjonsgruppe(refusjonsgruppe);
        }
    }
}

#pragma warning restore 1591
