/*
 * Wraps one M30 maximum-dose element as typed properties over an XML tree. Each getter reads a
 * child by qualified name from the base element, and each setter writes that child back, so the
 * object keeps no copy of the values. Static metadata is built once per type and exposed through
 * the IXMetaData members for the LINQ to XSD runtime: a dictionary from child name to CLR type,
 * and a three-child sequence content model. Load, Parse and the XElement cast produce instances,
 * and Save writes the untyped tree. The conversion constructor and the implicit operator build an
 * instance from the 2011-01-01 class.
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
    
    
    /// <summary>
    /// Typed wrapper over one GodkjentMaksimaldose element of the 2013-10-08 M30 namespace. State
    /// lives only in the XML tree.
    /// </summary>
    public class GodkjentMaksimaldose : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Shared by all instances, this maps each child name to the CLR type its value takes:
        /// decimal for Maksimaldose and CV for Enhet and Periode.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator GodkjentMaksimaldose(XElement xe) {
            // The cast resolves the element through the same type-manager instance that
            // IXMetaData.TypeManager returns, so both paths use one registry.
            return FmTypedServices.ToXTypedElement<GodkjentMaksimaldose>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary is filled before the content model is built. The sequence order
        /// Maksimaldose, Enhet, Periode fixes the child order on write.
        /// </summary>
        static GodkjentMaksimaldose() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Maksimaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Periode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        public GodkjentMaksimaldose() {
        }
        
        public decimal Maksimaldose {
            get {
                // Required decimal: there is no null path, so an absent Maksimaldose goes to
                // ParseValue unguarded.
                return FmTypedServices.ParseValue<decimal>(base.GetElement(XName.Get("Maksimaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
            set {
                // The setter passes the same xs:decimal datatype that the getter parses with, so a
                // value set here reads back through that same datatype.
                base.SetElement(XName.Get("Maksimaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
        }
        
        public CV Enhet {
            get {
                // Enhet is read as a CV wrapper with no datatype argument, because CV is a complex
                // type rather than a simple value.
                return ((CV)(base.GetElement(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public CV Periode {
            get {
                return ((CV)(base.GetElement(XName.Get("Periode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("Periode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                // This returns the static dictionary itself, so every instance hands out the same
                // object.
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // This name must match the element's qualified name in the XML. The namespace
                // string is repeated in every XName in this class, so changing it in one place
                // means changing it everywhere.
                return XName.Get("GodkjentMaksimaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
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
        
        public void Save(string xmlFile) {
            // Untyped is the underlying XElement, so the output holds exactly what the setters
            // wrote into the tree.
            FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static GodkjentMaksimaldose Load(string xmlFile) {
            // Loading goes through the generic helper, so the result is typed as
            // GodkjentMaksimaldose rather than as a bare XElement.
            return FmTypedServices.Load<GodkjentMaksimaldose>(xmlFile);
        }
        
        public static GodkjentMaksimaldose Load(TextReader xmlFile) {
            return FmTypedServices.Load<GodkjentMaksimaldose>(xmlFile);
        }
        
        public static GodkjentMaksimaldose Parse(string xml) {
            return FmTypedServices.Parse<GodkjentMaksimaldose>(xml);
        }
        
        public override XTypedElement Clone() {
            // The override is declared to return the base type, but the generic helper is asked
            // for a GodkjentMaksimaldose.
            return FmTypedServices.CloneXTypedElement<GodkjentMaksimaldose>(this);
        }
        
        private static void BuildElementDictionary() {
            // Keys must match the content-model names exactly. Dictionary.Add throws on a
            // duplicate key, so each child may be registered only once, and only from the static
            // constructor.
            localElementDictionary.Add(XName.Get("Maksimaldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(decimal));
            localElementDictionary.Add(XName.Get("Enhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(CV));
            localElementDictionary.Add(XName.Get("Periode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(CV));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // This returns the single static sequence built in the static constructor, which fixes
            // the three children in their schema order.
            return contentModel;
        }

        /// <summary>
        /// Converts from the 2011-01-01 version. The argument must be non-null, and the assignments
        /// follow schema order so the children are appended in sequence. Enhet and Periode carry
        /// the same CV type across both versions.
        /// </summary>
        public GodkjentMaksimaldose(DEPRECATED.V2011_01_01.GodkjentMaksimaldose godkjentMaksimaldose) {
            this.Maksimaldose = godkjentMaksimaldose.Maksimaldose;
            this.Enhet = godkjentMaksimaldose.Enhet;
            this.Periode = godkjentMaksimaldose.Periode;
        }

        public static implicit operator GodkjentMaksimaldose(DEPRECATED.V2011_01_01.GodkjentMaksimaldose godkjentMaksimaldose)
        {
            // A null source maps to null, so a converted parent can pass an absent child through
            // without checks.
            return godkjentMaksimaldose != null ? new GodkjentMaksimaldose(godkjentMaksimaldose) : null;
        }
    }
}
