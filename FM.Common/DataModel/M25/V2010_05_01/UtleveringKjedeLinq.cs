/*
 * Defines three typed wrappers for small elements of the m25 namespace. Kontaktinfo pairs a role
 * code with a Helseperson from the m1 namespace, Pakkeinfo holds one order deadline, and
 * MedisinskVurdering holds a CS assessment code and a text note. All three follow one pattern: a
 * static constructor fills a per-class name-to-type dictionary and a sequence content model,
 * properties read and write child elements through GetElement and SetElement, and IXMetaData
 * members pass that metadata and the MsgHead type manager to the Xml.Schema.Linq runtime. Each
 * class is created by Load, Parse or an explicit XElement cast and written back by Save.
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
    /// Two children in sequence: Rollekode from m25, then Helseperson from the m1 namespace. Its
    /// static tables belong to this class alone, so changing them does not touch Pakkeinfo or
    /// MedisinskVurdering.
    /// </summary>
    public class Kontaktinfo : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Name-to-type map for the two children; it is static, shared by all Kontaktinfo instances
        /// and filled only by BuildElementDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Two-entry sequence returned by GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an XElement as Kontaktinfo using the MsgHead type manager, the same one that
        /// TypeManager returns.
        /// </summary>
        public static explicit operator Kontaktinfo(XElement xe) {
            return XTypedServices.ToXTypedElement<Kontaktinfo>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary is created before BuildElementDictionary adds to it; reversing these two
        /// lines would throw during type initialization.
        /// </summary>
        static Kontaktinfo() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("Rollekode", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
                            new NamedContentModelEntity(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))});
        }
        
        public Kontaktinfo() {
        }
        
        /// <summary>
        /// Complex child converted through the CS explicit operator on read and stored as the
        /// Rollekode element on write.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Rollekode {
            get {
                System.Xml.Linq.XElement element = this.GetElement(XName.Get("Rollekode", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return ((FM.Common.DataModel.Stds.CS)(element));
            }
            set {
                this.SetElement(XName.Get("Rollekode", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value);
            }
        }
        
        /// <summary>
        /// Uses the m1 namespace, so the element is matched as Helseperson in m1 rather than in
        /// m25.
        /// </summary>
        public FM.Common.DataModel.M1.V2010_05_01.Helseperson Helseperson {
            get {
                System.Xml.Linq.XElement element = this.GetElement(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                return ((FM.Common.DataModel.M1.V2010_05_01.Helseperson)(element));
            }
            set {
                this.SetElement(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }

        /// <summary>
        /// Hands the runtime the map built in the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Schema name of this element in the m25 namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Kontaktinfo", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01");
            }
        }
        
        /// <summary>
        /// Declared as a global element in the schema.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Same type manager as the cast operator above.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// All three Save overloads write the untyped element behind this wrapper.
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
        /// Load and Parse return the XML typed as Kontaktinfo.
        /// </summary>
        public static Kontaktinfo Load(string xmlFile) {
            return XTypedServices.Load<Kontaktinfo>(xmlFile);
        }
        
        public static Kontaktinfo Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<Kontaktinfo>(xmlFile);
        }
        
        public static Kontaktinfo Parse(string xml) {
            return XTypedServices.Parse<Kontaktinfo>(xml);
        }
        
        /// <summary>
        /// Returns XTypedElement, so callers cast the copy back to Kontaktinfo.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// One Add per child; a duplicate key would make Add throw inside the static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Rollekode", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.M1.V2010_05_01.Helseperson));
        }

        /// <summary>
        /// Returns the sequence built once in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    /// <summary>
    /// Element with a single child, Bestillingsfrist, in the m25 namespace.
    /// </summary>
    public class Pakkeinfo : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, global::System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator Pakkeinfo(XElement xe) {
            return XTypedServices.ToXTypedElement<Pakkeinfo>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary is created first, then filled, then the one-entry content model is built.
        /// </summary>
        static Pakkeinfo() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("Bestillingsfrist", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"))});
        }
        
        public Pakkeinfo() {
        }
        
        /// <summary>
        /// Uses xs:dateTime, unlike the xs:date fields in SisteUtleveringReseptdokument, so a time
        /// of day is part of the stored value.
        /// </summary>
        public System.DateTime Bestillingsfrist {
            get {
                System.Xml.Linq.XElement element = this.GetElement(XName.Get("Bestillingsfrist", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return XTypedServices.ParseValue<System.DateTime>(element, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
            set {
                this.SetElement(XName.Get("Bestillingsfrist", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
        }

        /// <summary>
        /// Single-entry map built in the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Schema name in the m25 namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Pakkeinfo", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Shares the MsgHead type manager with the other classes here.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the untyped element behind this wrapper.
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
        /// Load and Parse return the XML typed as Pakkeinfo.
        /// </summary>
        public static Pakkeinfo Load(string xmlFile) {
            return XTypedServices.Load<Pakkeinfo>(xmlFile);
        }
        
        public static Pakkeinfo Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<Pakkeinfo>(xmlFile);
        }
        
        public static Pakkeinfo Parse(string xml) {
            return XTypedServices.Parse<Pakkeinfo>(xml);
        }
        
        /// <summary>
        /// Callers cast the returned XTypedElement back to Pakkeinfo.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Registers DateTime by assembly-qualified name, the same way the date fields elsewhere in
        /// this namespace are registered.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Bestillingsfrist", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), global::System.Type.GetType("System.DateTime, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    /// <summary>
    /// Two children in sequence: the FastlegensVurdering code, then the Merknad text, both in the
    /// m25 namespace.
    /// </summary>
    public class MedisinskVurdering : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, global::System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator MedisinskVurdering(XElement xe) {
            return XTypedServices.ToXTypedElement<MedisinskVurdering>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary is created before BuildElementDictionary fills it; the two-entry content
        /// model is built afterwards.
        /// </summary>
        static MedisinskVurdering() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("FastlegensVurdering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
                            new NamedContentModelEntity(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"))});
        }
        
        public MedisinskVurdering() {
        }
        
        /// <summary>
        /// Complex child converted through the CS explicit operator; the setter stores the CS
        /// object as the element.
        /// </summary>
        public FM.Common.DataModel.Stds.CS FastlegensVurdering {
            get {
                System.Xml.Linq.XElement element = this.GetElement(XName.Get("FastlegensVurdering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return ((FM.Common.DataModel.Stds.CS)(element));
            }
            set {
                this.SetElement(XName.Get("FastlegensVurdering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value);
            }
        }
        
        /// <summary>
        /// Plain text converted with the xs:string datatype on both read and write.
        /// </summary>
        public string Merknad {
            get {
                System.Xml.Linq.XElement element = this.GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return XTypedServices.ParseValue<string>(element, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Map of the two children, filled once in the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Schema name in the m25 namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("MedisinskVurdering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Same MsgHead type manager as the cast operator.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the untyped element behind this wrapper.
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
        /// Load and Parse return the XML typed as MedisinskVurdering.
        /// </summary>
        public static MedisinskVurdering Load(string xmlFile) {
            return XTypedServices.Load<MedisinskVurdering>(xmlFile);
        }
        
        public static MedisinskVurdering Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<MedisinskVurdering>(xmlFile);
        }
        
        public static MedisinskVurdering Parse(string xml) {
            return XTypedServices.Parse<MedisinskVurdering>(xml);
        }
        
        /// <summary>
        /// Callers cast the returned XTypedElement back to MedisinskVurdering.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// CS is registered by typeof and String by assembly-qualified name; adding a name twice
        /// would throw.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("FastlegensVurdering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), global::System.Type.GetType("System.String, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
        }

        /// <summary>
        /// Returns the two-entry sequence built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
