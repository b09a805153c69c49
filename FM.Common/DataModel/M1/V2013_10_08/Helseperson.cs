/*
 * Wraps a Helseperson element of the M1 2013-10-08 namespace as a typed object with four children:
 * HprId, Fornavn, Etternavn and Spesialitet. Each property reads or writes its child element on
 * the underlying XElement through GetElement and SetElement. The name-to-type table and the
 * content model are static, built once in the static constructor, and handed to the library
 * through the explicit IXMetaData members. Objects come from the XElement cast, Load, Parse or the
 * implicit conversion from the deprecated 2010-05-01 type, and go out through Save or Clone.
 * RemoveEmptyElementsAndElementsNotUsedInM1 writes a stripped value back into each child.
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
    /// Støtteklasse for Kith sitt XML-format for helsepersonell.
    /// </summary>
    public class Helseperson : XTypedElement, IXMetaData {

        /// <summary>
        /// Maps each child element name to the CLR type it holds. One table serves every instance;
        /// the static constructor fills it, and LocalElementsDictionary exposes it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;

        /// <summary>
        /// Holds the four children as a sequence in schema order: HprId, Fornavn, Etternavn,
        /// Spesialitet. GetContentModel returns this same object each time.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Converts an existing XElement with the MsgHead 2006-05-24 type manager. TypeManager
        /// below reports the same manager, so the cast and the metadata agree.
        /// </summary>
        public static explicit operator Helseperson(XElement xe) {
            return FmTypedServices.ToXTypedElement<Helseperson>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs, because that method only
        /// calls Add on it. A repeated name there would make Dictionary.Add throw, and the type
        /// would then fail to initialize.
        /// </summary>
        static Helseperson() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")));
        }

        public Helseperson() {
        }

        public Ident HprId {
            get {
                // The cast needs Ident's own conversion from XElement, just as the explicit
                // operator above converts an XElement to a Helseperson.
                return (Ident)GetElement(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
            }
            set {
                SetElement(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
            }
        }

        public string Fornavn {
            get {
                // Reads the child's text with the built-in xs:string datatype; Etternavn uses the
                // same pattern.
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // Strings pass the xs:string datatype so they are written as simple text. The
                // Ident and CV setters pass the typed object and no datatype.
                SetElement(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string Etternavn {
            get {
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public CV Spesialitet {
            get {
                return (CV)GetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));
            }
            set {
                SetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), value);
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
                // This is the complex type's name in the same M1 2013-10-08 namespace that all
                // four children use.
                return XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Reports the type as coming from a schema fragment, not from a global element.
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
            // Untyped is the XElement behind this object. Saving therefore writes the current
            // tree, including any changes made through the property setters.
            FmTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, Untyped);
        }

        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, Untyped);
        }

        public static Helseperson Load(string xmlFile) {
            // The Load and Parse overloads are static factories that each build a new Helseperson
            // from a path, a reader or an XML string.
            return FmTypedServices.Load<Helseperson>(xmlFile);
        }

        public static Helseperson Load(TextReader xmlFile) {
            return FmTypedServices.Load<Helseperson>(xmlFile);
        }

        public static Helseperson Parse(string xml) {
            return FmTypedServices.Parse<Helseperson>(xml);
        }

        public override XTypedElement Clone() {
            // The return type is the base XTypedElement, so callers must cast the clone back to
            // Helseperson.
            return FmTypedServices.CloneXTypedElement<Helseperson>(this);
        }

        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(Ident));
            localElementDictionary.Add(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m1/2013-10-08"), typeof(CV));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// A null source gives null. Otherwise each of the four values is copied through the
        /// setters, so each one becomes a child element of the new object, in the order fixed by
        /// the sequence model.
        /// </summary>
        public static implicit operator Helseperson(M1.DEPRECATED.V2010_05_01.Helseperson helseperson) {
            return helseperson == null ? null : new Helseperson {
                HprId = helseperson.HprId,
                Fornavn = helseperson.Fornavn,
                Etternavn = helseperson.Etternavn,
                Spesialitet = helseperson.Spesialitet
            };
        }
        /// <summary>
        /// Each property is read, passed through GetStrippedValue and assigned back. Whatever the
        /// helper returns, null included, therefore replaces the current child.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1() {
            HprId = this.GetStrippedValue(HprId);
            Fornavn = this.GetStrippedValue(Fornavn);
            Etternavn = this.GetStrippedValue(Etternavn);
            Spesialitet = this.GetStrippedValue(Spesialitet);
        }
    }
}
