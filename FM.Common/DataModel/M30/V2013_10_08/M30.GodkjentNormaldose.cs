/*
 * Wraps an XML element of the m30 2013-10-08 namespace as a typed object whose six children are
 * two decimals, a CV, two optional ints and a second CV. Every property reads or writes its child
 * through the base GetElement and SetElement calls, so the XML tree holds the values and no
 * instance field caches them. A static constructor builds, once per type, a map from child names
 * to CLR types and a sequence content model, and the explicit IXMetaData members return both.
 * Save, Load, Parse and Clone pass through to FmTypedServices. A constructor and an implicit
 * conversion copy an instance of the DEPRECATED V2011_01_01 class into this shape.
 */
namespace FM.Common.DataModel.M30.V2013_10_08 {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.DataModel.Stds;
    using CV = FM.Common.DataModel.Stds.CV;
    
    
    public class GodkjentNormaldose : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Shared by every instance; filled once in the static constructor and returned as-is by
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Ordered list of the child element names, built once in the static constructor and
        /// returned by GetContentModel.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as this type through FmTypedServices, using the shared type
        /// manager.
        /// </summary>
        public static explicit operator GodkjentNormaldose(XElement xe) {
            return FmTypedServices.ToXTypedElement<GodkjentNormaldose>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs, because that method only
        /// adds to it. Dictionary.Add throws on a repeated name, so each child can be listed only
        /// once. Because this is a sequence entity, the order here is the element order:
        /// OvreNormaldose, NedreNormaldose, Enhet, MinAntDoser, MaksAntDoser, Periode.
        /// </summary>
        static GodkjentNormaldose() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("OvreNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("NedreNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("MinAntDoser", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("MaksAntDoser", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Periode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        public GodkjentNormaldose() {
        }
        
        /// <summary>
        /// The getter parses the child's text as xs:decimal. Unlike MinAntDoser, nothing is checked
        /// for null before parsing, and the type is non-nullable, so this child is handled as
        /// always present.
        /// </summary>
        public decimal OvreNormaldose {
            get {
                return FmTypedServices.ParseValue<decimal>(base.GetElement(XName.Get("OvreNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
            set {
                base.SetElement(XName.Get("OvreNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
        }
        
        /// <summary>
        /// Handled the same way as OvreNormaldose: it is parsed and written as xs:decimal, with no
        /// null check.
        /// </summary>
        public decimal NedreNormaldose {
            get {
                return FmTypedServices.ParseValue<decimal>(base.GetElement(XName.Get("NedreNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
            set {
                base.SetElement(XName.Get("NedreNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
        }
        
        /// <summary>
        /// The getter casts the child XElement to CV instead of parsing a simple value. The setter
        /// omits the datatype argument that the simple-valued setters pass.
        /// </summary>
        public CV Enhet {
            get {
                return ((CV)(base.GetElement(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }

        /// <summary>
        /// Returns null when the MinAntDoser child is missing and otherwise parses its text as
        /// xs:int. This lets an absent element be told apart from a present one, which the decimal
        /// properties cannot do.
        /// </summary>
        public int? MinAntDoser {
            get {
                XElement xe = base.GetElement(XName.Get("MinAntDoser", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                if ((xe == null)) {
                    return default(int?);
                }
                return FmTypedServices.ParseValue<int>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set {
                base.SetElement(XName.Get("MinAntDoser", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// Same optional pattern as MinAntDoser: null when the child is absent, xs:int otherwise.
        /// </summary>
        public int? MaksAntDoser {
            get {
                XElement xe = base.GetElement(XName.Get("MaksAntDoser", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                if ((xe == null)) {
                    return default(int?);
                }
                return FmTypedServices.ParseValue<int>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set {
                base.SetElement(XName.Get("MaksAntDoser", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// Read and written as a CV, like Enhet.
        /// </summary>
        public CV Periode {
            get {
                return ((CV)(base.GetElement(XName.Get("Periode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("Periode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }

        /// <summary>
        /// Implemented explicitly so these metadata members stay off the public surface. Every
        /// instance gets the same static dictionary, so any change made to it is seen by all of
        /// them.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of the element this class stands for, in the same namespace as its
        /// children.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("GodkjentNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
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
        /// Writes Untyped, the XElement beneath this object, so the output holds whatever children
        /// the setters have placed there.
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
        
        /// <summary>
        /// The static factories build an instance from a file path, a reader or an XML string
        /// through FmTypedServices.
        /// </summary>
        public static GodkjentNormaldose Load(string xmlFile) {
            return FmTypedServices.Load<GodkjentNormaldose>(xmlFile);
        }
        
        public static GodkjentNormaldose Load(TextReader xmlFile) {
            return FmTypedServices.Load<GodkjentNormaldose>(xmlFile);
        }
        
        public static GodkjentNormaldose Parse(string xml) {
            return FmTypedServices.Parse<GodkjentNormaldose>(xml);
        }
        
        /// <summary>
        /// Passing the concrete type argument makes the copy a GodkjentNormaldose again.
        /// </summary>
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<GodkjentNormaldose>(this);
        }
        
        /// <summary>
        /// Records the CLR type of each child, matching what the getters above parse or cast to.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("OvreNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(decimal));
            localElementDictionary.Add(XName.Get("NedreNormaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(decimal));
            localElementDictionary.Add(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(CV));
            localElementDictionary.Add(XName.Get("MinAntDoser", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(int));
            localElementDictionary.Add(XName.Get("MaksAntDoser", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(int));
            localElementDictionary.Add(XName.Get("Periode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(CV));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Copies an older-version instance through the property setters, in the same order as the
        /// content model. The argument is dereferenced without a check, so null throws
        /// NullReferenceException; the implicit operator below guards against that case.
        /// </summary>
        public GodkjentNormaldose(DEPRECATED.V2011_01_01.GodkjentNormaldose godkjentNormaldose) {
            this.OvreNormaldose = godkjentNormaldose.OvreNormaldose;
            // NedreNormaldose is optional in the older version and required here; an absent one is
            // written as 0.
            this.NedreNormaldose = godkjentNormaldose.NedreNormaldose.GetValueOrDefault();
            this.Enhet = godkjentNormaldose.Enhet;
            this.MinAntDoser = godkjentNormaldose.MinAntDoser;
            this.MaksAntDoser = godkjentNormaldose.MaksAntDoser;
            this.Periode = godkjentNormaldose.Periode;
        }

        /// <summary>
        /// Lets an old-version value be used wherever this type is expected. A null value maps to
        /// null and never reaches the constructor.
        /// </summary>
        public static implicit operator GodkjentNormaldose(DEPRECATED.V2011_01_01.GodkjentNormaldose godkjentNormaldose)
        {
            return godkjentNormaldose != null ? new GodkjentNormaldose(godkjentNormaldose) : null;
        }
    }
}
