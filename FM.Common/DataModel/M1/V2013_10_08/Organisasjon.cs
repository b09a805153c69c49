/*
 * Wraps an Organisasjon element of the M1 2013-10-08 namespace as a typed object with the children
 * HerId, Inst, Dept and InstitusjonsID. Properties read and write those children on the underlying
 * XElement. The static name-to-type dictionary and the sequence content model are built once and
 * given to the library through IXMetaData. Instances come from the XElement cast, Load, Parse or
 * the implicit conversion from the deprecated 2010-05-01 Organisasjon, and leave through Save or
 * Clone. RemoveEmptyElementsAndElementsNotUsedInM1 writes each of the four children back through
 * GetStrippedValue.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.Felleskomponent.V1;
using FM.Common.DataModel.Stds;
namespace FM.Common.DataModel.M1.V2013_10_08 {
    /// <summary>
    /// Klasse for støtte til organisasjon.
    /// </summary>
    public class Organisasjon : XTypedElement, IXMetaData {

        /// <summary>
        /// Holds the element-name-to-CLR-type table that all instances share;
        /// LocalElementsDictionary returns it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;

        /// <summary>
        /// Fixes the child order as HerId, Inst, Dept, InstitusjonsID. It is built once, and
        /// GetContentModel hands it out unchanged.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Uses the same MsgHead 2006-05-24 type manager that the TypeManager member reports.
        /// </summary>
        public static explicit operator Organisasjon(XElement xe) {
            return FmTypedServices.ToXTypedElement<Organisasjon>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary is created before BuildElementDictionary fills it. Reversing the two
        /// lines would throw a NullReferenceException during type initialization.
        /// </summary>
        static Organisasjon() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")));
        }

        public Organisasjon() {
        }

        public Ident HerId {
            get {
                // Relies on Ident's explicit conversion from XElement to type the HerId child.
                return (Ident)GetElement(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
            }
            set {
                SetElement(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
            }
        }

        public string Inst {
            get {
                // Inst and Dept both go through the built-in xs:string datatype when they are read
                // and written.
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string Dept {
            get {
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public CV InstitusjonsID {
            get {
                // Casts the child to CV, which is the type BuildElementDictionary registers for
                // InstitusjonsID.
                return (CV)GetElement(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
            }
            set {
                SetElement(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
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
                // Both the schema name and every child name use the M1 2013-10-08 namespace.
                return XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Marks the type as coming from a schema fragment, not a global element.
                return SchemaOrigin.Fragment;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile) {
            // Writes Untyped, the live XElement, so the saved output shows all changes made
            // through the properties.
            FmTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, Untyped);
        }

        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, Untyped);
        }

        public static Organisasjon Load(string xmlFile) {
            // These static factories each return a new Organisasjon read from a path, a reader or
            // an XML string.
            return FmTypedServices.Load<Organisasjon>(xmlFile);
        }

        public static Organisasjon Load(TextReader xmlFile) {
            return FmTypedServices.Load<Organisasjon>(xmlFile);
        }

        public static Organisasjon Parse(string xml) {
            return FmTypedServices.Parse<Organisasjon>(xml);
        }

        public override XTypedElement Clone() {
            // The result is typed as XTypedElement and must be cast back to Organisasjon.
            return FmTypedServices.CloneXTypedElement<Organisasjon>(this);
        }

        private static void BuildElementDictionary() {
            // Each key must match the XName used by the property of the same name; a mismatch in
            // name or namespace would break that pairing.
            localElementDictionary.Add(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(Ident));
            localElementDictionary.Add(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(CV));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }

        public static implicit operator Organisasjon(M1.DEPRECATED.V2010_05_01.Organisasjon organisasjon) {
            // A null source maps to null. Otherwise the four properties are copied one at a time
            // through the setters of a new object.
            return organisasjon == null ? null : new Organisasjon {
                HerId = organisasjon.HerId,
                Inst = organisasjon.Inst,
                Dept = organisasjon.Dept,
                InstitusjonsID = organisasjon.InstitusjonsID
            };
        }
        /// <summary>
        /// Each child is replaced by the result of GetStrippedValue on its current value. A null
        /// result is assigned as well.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1() {
            HerId = this.GetStrippedValue(HerId);
            Inst = this.GetStrippedValue(Inst);
            Dept = this.GetStrippedValue(Dept);
            InstitusjonsID = this.GetStrippedValue(InstitusjonsID);
        }
    }
}
