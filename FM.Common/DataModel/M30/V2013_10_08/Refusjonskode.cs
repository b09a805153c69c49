/*
 * Wraps an XML element for a refund code with the same typed-element pattern: scalar properties
 * map to named child elements through GetElement and SetElement with XML Schema datatypes, and the
 * Refusjonsvilkar list is a lazily created view bound to this element. Static metadata, the type
 * manager and the Save, Load, Parse and Clone helpers work as in the sibling Refusjonsgruppe
 * class. A converting constructor turns the deprecated Refusjonskode into this shape, expanding
 * each old condition string into a Refusjonsvilkar entry. IsIcd10 and IsIcpc classify the code by
 * its S value, comparing it with a fixed oid and with one looked up through CodingSystemsHelper.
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
    
    
    public partial class Refusjonskode : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Cached list view over the Refusjonsvilkar children; null until the property getter or
        /// setter creates it, and reset to null when null is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<Refusjonsvilkar> RefusjonsvilkarField;

        /// <summary>
        /// Shared name-to-type map for all instances, filled once by BuildElementDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, Type> localElementDictionary;

        /// <summary>
        /// Shared sequence of the six child names in schema order, returned by GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as a Refusjonskode using the shared type manager instance.
        /// </summary>
        public static explicit operator Refusjonskode(XElement xe) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Refusjonskode>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary is created before BuildElementDictionary adds to it; the sequence runs
        /// from the Refusjonskode child to Refusjonsvilkar.
        /// </summary>
        static Refusjonskode() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Refusjonskode", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Underterm", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("GyldigFraDato", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("ForskrivesTilDato", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("UtleveresTilDato", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Refusjonsvilkar", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        public Refusjonskode() {
        }
        
        /// <summary>
        /// Maps the child element named Refusjonskode; the property carries the suffix 1 because C#
        /// does not allow a member to share its enclosing type's name.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CV Refusjonskode1 {
            get {
                return ((global::FM.Common.DataModel.Stds.CV)(GetElement(((XName)(System.Xml.Linq.XName.Get("Refusjonskode", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))))));
            }
            set {
                SetElement(((XName)(System.Xml.Linq.XName.Get("Refusjonskode", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))), ((XTypedElement)(value)));
            }
        }
        
        /// <summary>
        /// Read and written with the built-in string datatype.
        /// </summary>
        public string Underterm {
            get {
                return ((string)(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(((XName)(System.Xml.Linq.XName.Get("Underterm", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")))), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype)));
            }
            set {
                SetElement(((XName)(System.Xml.Linq.XName.Get("Underterm", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))), ((object)(value)), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Converted with the xs:date datatype into a non-nullable DateTime.
        /// </summary>
        public System.DateTime GyldigFraDato {
            get {
                return ((System.DateTime)(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(GetElement(((XName)(System.Xml.Linq.XName.Get("GyldigFraDato", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08")))), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype)));
            }
            set {
                SetElement(((XName)(System.Xml.Linq.XName.Get("GyldigFraDato", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))), ((object)(value)), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// A missing child returns an empty Nullable without calling ParseValue; only a present
        /// child is parsed with xs:date.
        /// </summary>
        public Nullable<System.DateTime> ForskrivesTilDato {
            get {
                XElement temp = GetElement(((XName)(System.Xml.Linq.XName.Get("ForskrivesTilDato", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
                if ((temp == null)) {
                    return new Nullable<System.DateTime>();
                }
                else {
                    return ((System.DateTime)(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(temp, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype)));
                }
            }
            // The nullable value is boxed to object before SetElement, so an empty value reaches
            // SetElement as null.
            set {
                SetElement(((XName)(System.Xml.Linq.XName.Get("ForskrivesTilDato", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))), ((object)(value)), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Same handling as ForskrivesTilDato: absent child gives null, present child is parsed as
        /// xs:date.
        /// </summary>
        public Nullable<System.DateTime> UtleveresTilDato {
            get {
                XElement temp = GetElement(((XName)(System.Xml.Linq.XName.Get("UtleveresTilDato", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
                if ((temp == null)) {
                    return new Nullable<System.DateTime>();
                }
                else {
                    return ((System.DateTime)(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(temp, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype)));
                }
            }
            set {
                SetElement(((XName)(System.Xml.Linq.XName.Get("UtleveresTilDato", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))), ((object)(value)), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// The getter builds the typed list on first access and returns that same object
        /// afterwards. The setter drops the view on null, uses Initialize when no view exists yet,
        /// and otherwise passes the values to SetList on the existing view.
        /// </summary>
        public global::System.Collections.Generic.IList<Refusjonsvilkar> Refusjonsvilkar {
            get {
                if ((RefusjonsvilkarField == null)) {
                    RefusjonsvilkarField = new XTypedList<Refusjonsvilkar>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, ((XName)(System.Xml.Linq.XName.Get("Refusjonsvilkar", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
                }
                return RefusjonsvilkarField;
            }
            set {
                if ((value == null)) {
                    RefusjonsvilkarField = null;
                }
                else {
                    if ((RefusjonsvilkarField == null)) {
                        RefusjonsvilkarField = XTypedList<Refusjonsvilkar>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, ((XName)(System.Xml.Linq.XName.Get("Refusjonsvilkar", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
                    }
                    else {
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(RefusjonsvilkarField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the static dictionary, shared across instances.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of the element this class stands for, the same local name as its
        /// Refusjonskode child.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Refusjonskode", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// The same type manager instance used by the explicit cast and the Refusjonsvilkar list.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// The three Save overloads write Untyped, the underlying XElement, to a file path, a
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
        /// Load and Parse go through FmTypedServices with this type, reading from a file path, a
        /// TextReader or an XML string.
        /// </summary>
        public static Refusjonskode Load(string xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Refusjonskode>(xmlFile);
        }
        
        public static Refusjonskode Load(System.IO.TextReader xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Refusjonskode>(xmlFile);
        }
        
        public static Refusjonskode Parse(string xml) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Refusjonskode>(xml);
        }
        
        /// <summary>
        /// Copying is left to CloneXTypedElement.
        /// </summary>
        public override XTypedElement Clone() {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Add throws on a repeated key, so each name may appear only once; both nullable date
        /// children are registered as plain DateTime.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Refusjonskode", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Underterm", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("GyldigFraDato", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ForskrivesTilDato", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("UtleveresTilDato", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Refusjonsvilkar", @"http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(Refusjonsvilkar));
        }

        /// <summary>
        /// Hands out the shared sequence built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="Refusjonskode" /> class with values based on the given <paramref name="refusjonskode"/>.
        /// </summary>
        /// <param name="refusjonskode">Deprecated Refusjonskode with the values to initialize the instance with</param>
        public Refusjonskode(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Refusjonskode refusjonskode)
        {
            // Values pass through the property setters, so the argument and its RefVilkar sequence
            // must be non-null. Each old condition string then becomes one Refusjonsvilkar with
            // FraDato set to DateTime.MinValue and TilDato left null, so two old strings give two
            // entries.
            Refusjonskode1 = refusjonskode.Refusjonskode1;
            Underterm = refusjonskode.Underterm;
            GyldigFraDato = refusjonskode.GyldigFraDato;
            ForskrivesTilDato = refusjonskode.ForskrivesTilDato;
            UtleveresTilDato = refusjonskode.UtleveresTilDato;

            //This old version uses an enumerable of string for 'RefVilkar'
            Refusjonsvilkar = refusjonskode.RefVilkar.Select(x => new Refusjonsvilkar
            {
                RefVilkar = x,
                FraDato = DateTime.MinValue,
                TilDato = null
            }).ToList();
        }

        /// <summary>
        ///     Converts a deprecated <paramref name="refusjonskode"/> into a new Refusjonskode.
        /// </summary>
        /// <param name="refusjonskode">deprecated Refusjonskode to convert</param>
        /// <returns>Converted Refusjonskode</returns>
        public static implicit operator Refusjonskode(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Refusjonskode refusjonskode)
        {
            // A null deprecated code converts to null instead of reaching the constructor.
            if (refusjonskode == null) return null;
            return new Refusjonskode(refusjonskode);
        }

        /// <summary>
        /// Gets if the code is an Icd10-based code. It does this by comparing the oid to icd-codes.
        /// </summary>
        public bool IsIcd10
        {
            // The S null check comes first, so a code without S is never ICD-10, even if the
            // helper's oid were null. Otherwise S must equal the fixed oid or the ICD-10 refund
            // oid from CodingSystemsHelper. Refusjonskode1 itself is dereferenced, so it must be
            // set.
            get
            {
                return Refusjonskode1.S != null && (Refusjonskode1.S == "2.16.578.1.12.4.1.1.7110" || Refusjonskode1.S == RefhjemmelCodesOid(Icd10Key));
            }
        }

        /// <summary>
        /// Gets if the code is an Icpc-based code. It does this by comparing the oid to Icpc-codes.
        /// </summary>
        public bool IsIcpc
        {
            // Same test as IsIcd10 but against the fixed ICPC oid and the ICPC refund oid from
            // CodingSystemsHelper; a null S yields false before any comparison.
            get
            {
                return Refusjonskode1.S != null && (Refusjonskode1.S == "2.16.578.1.12.4.1.1.7170" || Refusjonskode1.S == RefhjemmelCodesOid(IcpcKey));
            }
        }

        /// <summary>
        /// Gets the oid for the specified coding system key
        /// </summary>
        /// <param name="key">Key for the coding system whose oid to return</param>
        private string RefhjemmelCodesOid(string key)
        {
            // The oid is fetched through CodingSystemsHelper.GetInstance on every call, with
            // nothing cached here; a key matching neither constant returns the initial value
            // unchanged.
            string oid = string.Empty;
            if (key == IcpcKey)
            {
                oid = CodingSystemsHelper.GetInstance().IcpcRefhjemmelCodes.Oid;
            }
            else if (key == Icd10Key)
            {
                oid = CodingSystemsHelper.GetInstance().Icd10RefhjemmelCodes.Oid;
            }
            return oid;
        }

        /// <summary>
        /// Private selector constants, compared only by value between the two classification
        /// properties and RefhjemmelCodesOid.
        /// </summary>
        private const string IcpcKey = "IcpcKey";
        private const string Icd10Key = "Icd10Key";
    }
}

#pragma warning restore 1591
