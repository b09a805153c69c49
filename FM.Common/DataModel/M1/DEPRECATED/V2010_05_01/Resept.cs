namespace FM.Common.DataModel.M1.DEPRECATED.V2010_05_01 {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    
    
    /// <summary>Represents a strongly typed in-memory XML element.</summary>
    /// <remarks>The original XML schema definition (XSD) is in the namespace "http://www.kith.no/xmlstds/eresept/m1/2010-05-01" at line 265 position 9 in m1.xsd.</remarks>
    public partial class Resept : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Maps each child element name allowed under Resept to its CLR type. The library uses it
        /// to decide how each child is typed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Fills the map once per process, before any Resept is used. BuildElementDictionary uses
        /// Add, so a name listed twice would make type initialization fail and leave Resept
        /// unusable.
        /// </summary>
        static Resept() {
            localElementDictionary = new Dictionary<XName, global::System.Type>();
            BuildElementDictionary();
        }
        
        /// <summary>Initializes a new instance of the <see cref="Resept" /> class.</summary>
        public Resept() :
                base() {
        }
        
        /// <summary>Gets or sets the value of the Forskrivningsdato element. This property is strongly typed.</summary>
        public System.DateTime Forskrivningsdato {
            get {
                // Required date element, read with the xs:date datatype. ParseValue is handed
                // whatever GetElement returns, so a missing element is not turned into null here,
                // unlike the nullable getters below.
                return XTypedServices.ParseValue<System.DateTime>(base.GetElement(XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set {
                base.SetElement(XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>Gets or sets the value of the Utloper element. This property is strongly typed.</summary>
        public System.DateTime Utloper {
            get {
                return XTypedServices.ParseValue<System.DateTime>(base.GetElement(XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set {
                base.SetElement(XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>Gets or sets the value of the Vernepliktig element. This property is strongly typed.</summary>
        public System.Nullable<bool> Vernepliktig {
            get {
                // Optional flag: a missing element reads as null rather than false, and this is
                // what lets FixXmlSorting tell "not stated" apart from "false".
                XElement element = base.GetElement(XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                if ((element == null)) {
                    return null;
                }
                return new System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype));
            }
            set {
                // Setting null passes null to SetElement, which is how the flag is removed instead
                // of being written as false.
                base.SetElement(XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>Gets or sets the value of the SoktIndividRefusjon element. This property is strongly typed.</summary>
        public System.Nullable<bool> SoktIndividRefusjon {
            get {
                XElement element = base.GetElement(XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                if ((element == null)) {
                    return null;
                }
                return new System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype));
            }
            set {
                base.SetElement(XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>Gets or sets the value of the Frikort element. This property is strongly typed.</summary>
        public System.Nullable<bool> Frikort {
            get {
                XElement element = base.GetElement(XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                if ((element == null)) {
                    return null;
                }
                return new System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype));
            }
            set {
                base.SetElement(XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>Gets or sets the value of the Vergeinnsynsreservasjon element. This property is strongly typed.</summary>
        public System.Nullable<bool> Vergeinnsynsreservasjon {
            get {
                XElement element = base.GetElement(XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                if ((element == null)) {
                    return null;
                }
                return new System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype));
            }
            set {
                base.SetElement(XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>Gets or sets the value of the TilEgenPraksis element. This property is strongly typed.</summary>
        public System.Nullable<bool> TilEgenPraksis {
            get {
                XElement element = base.GetElement(XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                if ((element == null)) {
                    return null;
                }
                return new System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype));
            }
            set {
                base.SetElement(XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>Gets or sets the value of the RekvLegensNavn element. This property is strongly typed.</summary>
        public System.Nullable<bool> RekvLegensNavn {
            get {
                XElement element = base.GetElement(XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                if ((element == null)) {
                    return null;
                }
                return new System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype));
            }
            set {
                base.SetElement(XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>Gets or sets the value of the RefNr element. This property is strongly typed.</summary>
        public string RefNr {
            get {
                // RefNr is parsed as an xs:string. FixXmlSorting only copies it when this getter
                // returns non-null.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>Gets or sets the value of the Spesialitet element. This property is of type <see cref="FM.Common.DataModel.Stds.CV" />.</summary>
        public FM.Common.DataModel.Stds.CV Spesialitet {
            get {
                // Typed child getters cast the stored element to the property's type and give null
                // when the element is absent; the null checks in FixXmlSorting rely on that.
                return ((FM.Common.DataModel.Stds.CV)(base.GetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))));
            }
            set {
                base.SetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        /// <summary>Gets or sets the value of the ReseptDokLegemiddel element. This property is of type <see cref="ReseptDokLegemiddel" />.</summary>
        public ReseptDokLegemiddel ReseptDokLegemiddel {
            get {
                return ((ReseptDokLegemiddel)(base.GetElement(XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))));
            }
            set {
                base.SetElement(XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        /// <summary>Gets or sets the value of the ReseptDokHandelsvare element. This property is of type <see cref="ReseptDokHandelsvare" />.</summary>
        public ReseptDokHandelsvare ReseptDokHandelsvare {
            get {
                return ((ReseptDokHandelsvare)(base.GetElement(XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))));
            }
            set {
                base.SetElement(XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        /// <summary>Gets or sets the value of the Instituert element. This property is of type <see cref="Instituert" />.</summary>
        public Instituert Instituert {
            get {
                return ((Instituert)(base.GetElement(XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))));
            }
            set {
                base.SetElement(XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        /// <summary>Gets or sets the value of the EkspAnm element. This property is of type <see cref="EkspAnm" />.</summary>
        public EkspAnm EkspAnm {
            get {
                return ((EkspAnm)(base.GetElement(XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))));
            }
            set {
                base.SetElement(XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        /// <summary>Gets or sets the value of the Utlending element. This property is of type <see cref="Utlending" />.</summary>
        public Utlending Utlending {
            get {
                return ((Utlending)(base.GetElement(XName.Get("Utlending", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))));
            }
            set {
                base.SetElement(XName.Get("Utlending", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        /// <summary>Gets or sets the value of the OppdatertFest element. This property is strongly typed.</summary>
        public System.DateTime OppdatertFest {
            get {
                // OppdatertFest uses xs:dateTime, unlike the two date-only fields above, so it
                // keeps the time of day.
                return XTypedServices.ParseValue<System.DateTime>(base.GetElement(XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
            set {
                base.SetElement(XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, global::System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // The qualified name used to match this type against the root element when
                // parsing.
                return XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Marks Resept as a global element rather than a complex type.
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // Ties parsing and cloning to the type manager of this model, so child elements
                // come back as this model's types and not as the newer model's.
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }

        #region Save and Load methods
        /// <summary>Serializes this element to an XML file.</summary>
        /// <param name="xmlFile">The name of the file to which to serialize this element.</param>
        public void Save(string xmlFile) {
            // Serializes the underlying untyped XElement. The output keeps whatever child order
            // the tree currently has, so call FixXmlSorting first when the order matters.
            XTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>Serializes this element to an XML file.</summary>
        /// <param name="tw">The <see cref="System.IO.TextWriter" /> to which to serialize this element.</param>
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>Serializes this element to an XML file.</summary>
        /// <param name="xmlWriter">The <see cref="Xml.XmlWriter" /> to which to serialize this element.</param>
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>Deserializes XML from a file, using an instance of the <see cref="Resept" /> class.</summary>
        /// <param name="xmlFile">The file name that contains the XML to deserialize.</param>
        /// <returns>An instance of the <see cref="Resept" /> class.</returns>
        public static Resept Load(string xmlFile) {
            // Load and Parse throw if the input is not well-formed XML.
            return XTypedServices.Load<Resept>(xmlFile);
        }
        
        /// <summary>Deserializes XML from a <see cref="System.IO.TextReader" />, using an instance of the <see cref="Resept" /> class.</summary>
        /// <param name="xmlFile">An instance of <see cref="IO.TextReader" /> that contains the XML to deserialize.</param>
        /// <returns>An instance of the <see cref="Resept" /> class.</returns>
        public static Resept Load(TextReader xmlFile) {
            return XTypedServices.Load<Resept>(xmlFile);
        }
        
        /// <summary>Deserializes XML from a string, using an instance of the <see cref="Resept" /> class.</summary>
        /// <param name="xml">A string that contains the XML to deserialize.</param>
        /// <returns>An instance of the <see cref="Resept" /> class.</returns>
        public static Resept Parse(string xml) {
            return XTypedServices.Parse<Resept>(xml);
        }
        #endregion
        
        /// <summary>Creates a deep copy of the current <see cref="Resept" /> object.</summary>
        /// <returns>A deep copy of this <see cref="Resept" /> object; changes to the cloned object do not affect this object's data.</returns>
        /// <remarks>The name of this method is somewhat misleading. It actually returns a deep copy of this object, not a shallow copy.</remarks>
        public override XTypedElement Clone() {
            // A deep copy that keeps the current child order as it is. Use FixXmlSorting instead
            // when the output must follow schema order.
            return XTypedServices.CloneXTypedElement<Resept>(this);
        }
        
        /// <summary>
        /// Holds one entry per child element of Resept, listed in the schema's sequence order. A
        /// new child added to the schema must also be added here or it will not be typed.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(bool));
            localElementDictionary.Add(XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(bool));
            localElementDictionary.Add(XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(bool));
            localElementDictionary.Add(XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(bool));
            localElementDictionary.Add(XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(bool));
            localElementDictionary.Add(XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(bool));
            localElementDictionary.Add(XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(ReseptDokLegemiddel));
            localElementDictionary.Add(XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(ReseptDokHandelsvare));
            localElementDictionary.Add(XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(Instituert));
            localElementDictionary.Add(XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(EkspAnm));
            localElementDictionary.Add(XName.Get("Utlending", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(Utlending));
            localElementDictionary.Add(XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(System.DateTime));
        }
        
        global::Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the default content model, so this class itself adds no ordering rule when
            // children are set; the order comes only from how they are assigned, which is why
            // FixXmlSorting exists.
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
        
        #region Extension method stubs
        #endregion
    }
}
#pragma warning restore 1591
