/*
 * Typed wrappers over XElement for four complex types of one schema namespace, built on the LINQ
 * to XSD runtime: PrisVare, ProduktInfo, Hjelpestoff and Reseptgyldighet. Each class keeps two
 * static tables, set up once in its static constructor: a map from child element name to CLR type,
 * and a sequence content model that gives the child order. Property getters and setters read and
 * write child elements of the wrapped XElement through GetElement and SetElement, converting
 * simple values with built-in XSD datatypes. The IXMetaData members hand those tables, the schema
 * name and one shared type manager to the runtime, and Save, Load, Parse and Clone pass the work
 * to XTypedServices.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01 {
    /// <summary>
    /// Typed view of a PrisVare element whose children, in sequence, are Type (a CV), Pris (an MO)
    /// and two optional xs:date values that bound when the entry applies.
    /// </summary>
    public class PrisVare : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Shared by every PrisVare instance: maps each child element name to the CLR type the
        /// runtime should build for it. It is filled once in the static constructor and only read
        /// afterwards.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence of the four child names in schema order; it is returned to the runtime through
        /// IXMetaData.GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as a PrisVare, resolving nested typed children through the
        /// type manager of the M1 V2010_05_01 namespace, the same manager that
        /// IXMetaData.TypeManager returns.
        /// </summary>
        public static explicit operator PrisVare(XElement xe) {
            return XTypedServices.ToXTypedElement<PrisVare>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary runs, because that method
        /// calls Add on it and a null field would throw. Running once per type, the constructor
        /// also keeps Add from seeing a duplicate key, which would throw ArgumentException.
        /// </summary>
        static PrisVare() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // Entry order here fixes the expected child order: Type, Pris, GyldigFraDato,
            // GyldigTilDato.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("Pris", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        public PrisVare() {
        }
        
        /// <summary>
        /// Casts the child element object straight to CV, so the child's runtime type must be CV or
        /// derived from it, as the element dictionary maps it.
        /// </summary>
        public FM.Common.DataModel.Stds.CV Type {
            get {
                return ((FM.Common.DataModel.Stds.CV)(this.GetElement(XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                this.SetElement(XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Same pattern as Type, with the child typed as MO.
        /// </summary>
        public FM.Common.DataModel.Stds.MO Pris {
            get {
                return ((FM.Common.DataModel.Stds.MO)(this.GetElement(XName.Get("Pris", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                this.SetElement(XName.Get("Pris", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Returns null when no GyldigFraDato child exists; otherwise parses its text as xs:date,
        /// so a value such as 2010-04-01 becomes that DateTime at midnight.
        /// </summary>
        public System.Nullable<System.DateTime> GyldigFraDato {
            get {
                var e = this.GetElement(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                return (e != null) ? new System.Nullable<System.DateTime>(XTypedServices.ParseValue<System.DateTime>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype)) : ((System.Nullable<System.DateTime>)(default(System.Nullable<DateTime>)));
            }
            set {
                // The xs:date datatype is passed along so the DateTime is written in date form and
                // not as a full date-time value.
                this.SetElement(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Mirrors GyldigFraDato: null when the child is absent, otherwise its xs:date text parsed
        /// into a DateTime.
        /// </summary>
        public System.Nullable<System.DateTime> GyldigTilDato {
            get {
                var e = this.GetElement(XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                return (e != null) ? new System.Nullable<System.DateTime>(XTypedServices.ParseValue<System.DateTime>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype)) : ((System.Nullable<System.DateTime>)(default(System.Nullable<DateTime>)));
            }
            set {
                this.SetElement(XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Explicit interface members, hidden from the debugger, that expose the static tables to
        /// the runtime without adding public API to the class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of the schema type this class stands for, in the same namespace as its
        /// children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        /// <summary>
        /// Reports the type as coming from a schema fragment and not from a global element
        /// declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Must match the manager used by the explicit XElement operator, so both paths resolve
        /// children to the same wrapper classes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the underlying untyped XElement, so the output is the plain
        /// XML tree with no wrapper state.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse build the XML tree from a file path, reader or string and return it
        /// wrapped as a PrisVare.
        /// </summary>
        public static PrisVare Load(string xmlFile) {
            return XTypedServices.Load<PrisVare>(xmlFile);
        }
        
        public static PrisVare Load(TextReader xmlFile) {
            return XTypedServices.Load<PrisVare>(xmlFile);
        }
        
        public static PrisVare Parse(string xml) {
            return XTypedServices.Parse<PrisVare>(xml);
        }
        
        /// <summary>
        /// Returns a new PrisVare over a copy of the XML, typed as XTypedElement to match the base
        /// override, so callers must cast back.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<PrisVare>(this);
        }
        
        /// <summary>
        /// Keys must match the content model names exactly; the two date entries map to DateTime,
        /// the CLR type their xs:date values convert to.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Pris", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.MO));
            localElementDictionary.Add(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.DateTime));
        }
        
        /// <summary>
        /// Returns the one static sequence built in the static constructor; every instance shares
        /// it.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Typed view of a ProduktInfo element: an optional boolean flag, two string children and a CV
    /// child, in that sequence order.
    /// </summary>
    public class ProduktInfo : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator ProduktInfo(XElement xe) {
            return XTypedServices.ToXTypedElement<ProduktInfo>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Same setup order as in PrisVare: create the dictionary, fill it, then build the
        /// four-child sequence.
        /// </summary>
        static ProduktInfo() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Varseltrekant", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("Referanseprodukt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("Vaksinestandard", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("Produsent", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        public ProduktInfo() {
        }
        
        /// <summary>
        /// Nullable so an absent Varseltrekant child reads as null and not false.
        /// </summary>
        public System.Nullable<bool> Varseltrekant {
            get {
                var e = this.GetElement(XName.Get("Varseltrekant", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                // Parsed as xs:boolean, which accepts true, false, 1 and 0, so an element holding
                // "1" yields true.
                return (e != null) ? new System.Nullable<bool>(XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype)) : ((System.Nullable<bool>)(default(System.Nullable<bool>)));
            }
            set {
                this.SetElement(XName.Get("Varseltrekant", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Unlike the flag, the value is passed to ParseValue without a null check on the element.
        /// </summary>
        public string Referanseprodukt {
            get {
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Referanseprodukt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("Referanseprodukt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Typed child cast to CV, as with PrisVare.Type.
        /// </summary>
        public FM.Common.DataModel.Stds.CV Vaksinestandard {
            get {
                return ((FM.Common.DataModel.Stds.CV)(this.GetElement(XName.Get("Vaksinestandard", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                this.SetElement(XName.Get("Vaksinestandard", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// String child handled the same way as Referanseprodukt.
        /// </summary>
        public string Produsent {
            get {
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Produsent", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("Produsent", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Schema type name used by the runtime to identify this wrapper.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("ProduktInfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        /// <summary>
        /// Fragment origin, as for the other three types.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static ProduktInfo Load(string xmlFile) {
            return XTypedServices.Load<ProduktInfo>(xmlFile);
        }
        
        public static ProduktInfo Load(TextReader xmlFile) {
            return XTypedServices.Load<ProduktInfo>(xmlFile);
        }
        
        public static ProduktInfo Parse(string xml) {
            return XTypedServices.Parse<ProduktInfo>(xml);
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<ProduktInfo>(this);
        }
        
        /// <summary>
        /// Varseltrekant maps to bool and not Nullable of bool; nullability is handled only in the
        /// property.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Varseltrekant", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(bool));
            localElementDictionary.Add(XName.Get("Referanseprodukt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Vaksinestandard", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Produsent", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Typed view of a Hjelpestoff element holding a single string child, Navn.
    /// </summary>
    public class Hjelpestoff : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator Hjelpestoff(XElement xe) {
            return XTypedServices.ToXTypedElement<Hjelpestoff>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The content model is a one-entry sequence, so Navn is the only child the model expects.
        /// </summary>
        static Hjelpestoff() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        public Hjelpestoff() {
        }
        
        /// <summary>
        /// Reads and writes the Navn text through the xs:string datatype.
        /// </summary>
        public string Navn {
            get {
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Hjelpestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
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
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Hjelpestoff Load(string xmlFile) {
            return XTypedServices.Load<Hjelpestoff>(xmlFile);
        }
        
        public static Hjelpestoff Load(TextReader xmlFile) {
            return XTypedServices.Load<Hjelpestoff>(xmlFile);
        }
        
        public static Hjelpestoff Parse(string xml) {
            return XTypedServices.Parse<Hjelpestoff>(xml);
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<Hjelpestoff>(this);
        }
        
        /// <summary>
        /// One entry, keyed by the same name the content model uses.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Typed view of a Reseptgyldighet element whose children, in sequence, are Kjonn (a CS) and
    /// Varighet (an xs:duration).
    /// </summary>
    public class Reseptgyldighet : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator Reseptgyldighet(XElement xe) {
            return XTypedServices.ToXTypedElement<Reseptgyldighet>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Builds the two-entry dictionary and a two-entry sequence in the same order as the
        /// properties.
        /// </summary>
        static Reseptgyldighet() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Kjonn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("Varighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        public Reseptgyldighet() {
        }
        
        /// <summary>
        /// Cast to CS, the type the element dictionary records for Kjonn.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Kjonn {
            get {
                return ((FM.Common.DataModel.Stds.CS)(this.GetElement(XName.Get("Kjonn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                this.SetElement(XName.Get("Kjonn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Non-nullable TimeSpan, so unlike the date and boolean properties no null result is
        /// offered when the child is missing.
        /// </summary>
        public System.TimeSpan Varighet {
            get {
                // The text is parsed as xs:duration, so P30D becomes a TimeSpan of 30 days and
                // PT12H one of 12 hours.
                return XTypedServices.ParseValue<System.TimeSpan>(this.GetElement(XName.Get("Varighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Duration).Datatype);
            }
            set {
                // Writing uses the same duration datatype, so a 30-day TimeSpan is stored in
                // xs:duration form.
                this.SetElement(XName.Get("Varighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Duration).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Reseptgyldighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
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
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Reseptgyldighet Load(string xmlFile) {
            return XTypedServices.Load<Reseptgyldighet>(xmlFile);
        }
        
        public static Reseptgyldighet Load(TextReader xmlFile) {
            return XTypedServices.Load<Reseptgyldighet>(xmlFile);
        }
        
        public static Reseptgyldighet Parse(string xml) {
            return XTypedServices.Parse<Reseptgyldighet>(xml);
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<Reseptgyldighet>(this);
        }
        
        /// <summary>
        /// Kjonn maps to CS and Varighet to TimeSpan, matching the property types above.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Kjonn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Varighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.TimeSpan));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
