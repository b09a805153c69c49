/*
 * Wraps an XML element of the m30 2013-10-08 namespace as a typed object with a CV child, two
 * boolean flags and a repeating Refusjonsgruppe child. The single children are read and written
 * straight through the base GetElement and SetElement calls. The repeating child is exposed as an
 * XTypedList bound to this element and cached in an instance field. The static constructor builds
 * the per-type name-to-type map and the sequence content model that the IXMetaData members return.
 * A constructor and an implicit conversion turn a DEPRECATED V2011_01_01 instance into this shape,
 * converting each group as well.
 */
namespace FM.Common.DataModel.M30.V2013_10_08 {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.DataModel.Stds;
    using CV = FM.Common.DataModel.Stds.CV;
    
    
    public class Refusjonshjemmel : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached list over the Refusjonsgruppe children. It stays null until the property getter
        /// or setter first creates it.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private XTypedList<Refusjonsgruppe> RefusjonsgruppeField;
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator Refusjonshjemmel(XElement xe) {
            return FmTypedServices.ToXTypedElement<Refusjonshjemmel>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary is created before BuildElementDictionary fills it. The sequence content
        /// model lists Refusjonshjemmel, KreverVarekobling, KreverVedtak and Refusjonsgruppe, in
        /// that order.
        /// </summary>
        static Refusjonshjemmel() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Refusjonshjemmel", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("KreverVarekobling", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("KreverVedtak", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Refusjonsgruppe", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        public Refusjonshjemmel() {
        }
        
        /// <summary>
        /// Named Refusjonshjemmel1 because C# forbids a member with the same name as its enclosing
        /// class. It still reads and writes the child element named Refusjonshjemmel, cast to CV.
        /// </summary>
        public CV Refusjonshjemmel1 {
            get {
                return ((CV)(base.GetElement(XName.Get("Refusjonshjemmel", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("Refusjonshjemmel", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Parsed as xs:boolean, whose lexical forms are true, false, 1 and 0. It is non-nullable
        /// and read without a null check, like KreverVedtak below.
        /// </summary>
        public bool KreverVarekobling {
            get {
                return FmTypedServices.ParseValue<bool>(base.GetElement(XName.Get("KreverVarekobling", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set {
                base.SetElement(XName.Get("KreverVarekobling", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public bool KreverVedtak {
            get {
                return FmTypedServices.ParseValue<bool>(base.GetElement(XName.Get("KreverVedtak", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set {
                base.SetElement(XName.Get("KreverVedtak", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// On first use the getter creates an XTypedList bound to this element and the
        /// Refusjonsgruppe name. After that it keeps returning the same cached instance.
        /// </summary>
        public IList<Refusjonsgruppe> Refusjonsgruppe {
            get {
                if ((this.RefusjonsgruppeField == null)) {
                    this.RefusjonsgruppeField = new XTypedList<Refusjonsgruppe>(this, LinqToXsdTypeManager.Instance, XName.Get("Refusjonsgruppe", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.RefusjonsgruppeField;
            }
            set {
                // Null only drops the cached list; the next get builds a new one over this
                // element.
                if ((value == null)) {
                    this.RefusjonsgruppeField = null;
                }
                else {
                    // With no cached list, Initialize builds one from value. Otherwise SetList
                    // receives the existing list together with value, so the cached instance is
                    // reused rather than replaced.
                    if ((this.RefusjonsgruppeField == null)) {
                        this.RefusjonsgruppeField = XTypedList<Refusjonsgruppe>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Refusjonsgruppe", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else {
                        FmTypedServices.SetList(this.RefusjonsgruppeField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Implemented explicitly to keep the metadata off the public surface. The static
        /// dictionary is a single instance shared by all objects.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Refusjonshjemmel", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.XmlSchema;
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save, Load and Parse delegate to FmTypedServices, and Save writes Untyped, the XElement
        /// behind this object.
        /// </summary>
        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Refusjonshjemmel Load(string xmlFile) {
            return FmTypedServices.Load<Refusjonshjemmel>(xmlFile);
        }
        
        public static Refusjonshjemmel Load(TextReader xmlFile) {
            return FmTypedServices.Load<Refusjonshjemmel>(xmlFile);
        }
        
        public static Refusjonshjemmel Parse(string xml) {
            return FmTypedServices.Parse<Refusjonshjemmel>(xml);
        }
        
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<Refusjonshjemmel>(this);
        }
        
        /// <summary>
        /// Refusjonsgruppe is registered with its own class type, while the other three children
        /// map to CV or bool.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Refusjonshjemmel", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(CV));
            localElementDictionary.Add(XName.Get("KreverVarekobling", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(bool));
            localElementDictionary.Add(XName.Get("KreverVedtak", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(bool));
            localElementDictionary.Add(XName.Get("Refusjonsgruppe", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(Refusjonsgruppe));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Copies an older-version instance; the argument is used without a null check. On a new
        /// object RefusjonsgruppeField is still null, so assigning the list takes the Initialize
        /// branch of the setter.
        /// </summary>
        public Refusjonshjemmel(DEPRECATED.V2011_01_01.Refusjonshjemmel refusjonshjemmel) {
            this.Refusjonshjemmel1 = refusjonshjemmel.Refusjonshjemmel1;
            this.KreverVarekobling = refusjonshjemmel.KreverVarekobling;
            this.KreverVedtak = refusjonshjemmel.KreverVedtak;
            // Each old group goes through the Refusjonsgruppe constructor, and ToList runs this
            // eagerly before the assignment. Two old groups give a list of two new ones, and none
            // gives an empty list. Enumerable.Select throws ArgumentNullException if the old list
            // is null.
            this.Refusjonsgruppe = refusjonshjemmel.Refusjonsgruppe.Select(x => new Refusjonsgruppe(x)).ToList();
        }

        /// <summary>
        /// A null value gives null; otherwise the conversion constructor runs, including the copy
        /// of each group.
        /// </summary>
        public static implicit operator Refusjonshjemmel(DEPRECATED.V2011_01_01.Refusjonshjemmel refusjonshjemmel)
        {
            return refusjonshjemmel != null ? new Refusjonshjemmel(refusjonshjemmel) : null;
        }
    }
}
