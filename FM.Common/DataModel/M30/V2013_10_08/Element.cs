/*
 * Wraps a schema-typed XML element with three single-value string children (Id, ParentId, Kode)
 * and a repeated Term child, all in one fixed namespace. Each property reads and writes its child
 * element on the underlying XML tree through the LinqToXsd base class, and Term is exposed as a
 * list that stays bound to that tree. The static constructor builds metadata once per type: a
 * child-name-to-type map and a sequence content model. The IXMetaData members hand that metadata
 * to the LinqToXsd runtime. Load, Parse, Save and Clone pass through to the shared FmTypedServices
 * helper, and a constructor plus implicit operator convert from the V2011_01_01 Element type.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.M30.V2013_10_08 {
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Diagnostics;
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using Xml.Schema.Linq;
    using System.Collections.Generic;
    using System.Linq;
    
    
    /// <summary>
    /// There are no comments for Element in the schema.
    /// </summary>
    public class Element : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list wrapper for the Term children; it stays null until the Term getter first
        /// runs or a non-null list is assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Term> TermField;
        
        /// <summary>
        /// Shared by every instance: maps each child element name to the .NET type used for it, and
        /// is handed to the runtime through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Declares the required child order; returned by IXMetaData.GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as an Element through the shared helper, passing the MsgHead
        /// V2006_05_24 type manager that the IXMetaData.TypeManager property also returns.
        /// </summary>
        public static explicit operator Element(XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Element>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static Element() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only calls Add on it and would fail on a null field.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The order given here is the schema sequence: Id, then ParentId, then Kode, then
            // Term.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(
                new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), 
                new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("ParentId", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), 
                new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), 
                new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Term", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")));
        }
        
        public Element() {
        }
        
        /// <summary>
        /// There are no comments for Id element in the schema.
        /// </summary>
        public string Id {
            get {
                // Reads the Id child and parses it with the built-in xs:ID datatype, so the value
                // is checked as an ID rather than as free text.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                base.SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for ParentId element in the schema.
        /// </summary>
        public string ParentId {
            get {
                // ParentId uses the xs:IDREF datatype, unlike Id, which uses xs:ID.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("ParentId", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Idref).Datatype);
            }
            set {
                base.SetElement(XName.Get("ParentId", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Idref).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for Kode element in the schema.
        /// </summary>
        public string Kode {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for Term in the schema.
        /// </summary>
        public System.Collections.Generic.IList<Term> Term {
            get {
                // The wrapper is created only on first read. Later reads return the same object,
                // and edits to it change the Term children in the XML tree.
                if ((this.TermField == null)) {
                    this.TermField = new XTypedList<Term>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Term", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.TermField;
            }
            set {
                // Assigning null only resets the cached wrapper, so the next get builds a new one.
                if ((value == null)) {
                    this.TermField = null;
                }
                else {
                    if ((this.TermField == null)) {
                        // With no wrapper cached yet, Initialize builds one that is bound to this
                        // element and seeded from the given list.
                        this.TermField = XTypedList<Term>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Term", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else {
                        // When a wrapper already exists, the helper fills it from the new list and
                        // the same wrapper object is kept.
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.TermField, value);
                    }
                }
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
                return XName.Get("Element", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save to XML file
        /// </summary>
        public void Save(string xmlFile) {
            // Untyped is the underlying XElement, so the XML tree is saved as it stands.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save to a TextWriter
        /// </summary>
        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save to an XmlWriter
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load an instance of Element.
        /// </summary>
        /// <param name="xmlFile">
        /// URI reference to XML file  
        /// </param>
        public static Element Load(string xmlFile) {
            // Loads through the generic helper, with Element as the target type.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Element>(xmlFile);
        }
        
        /// <summary>
        /// Load an instance of Element.
        /// </summary>
        /// <param name="xmlFile">
        /// TextReader with XML  
        /// </param>
        public static Element Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Element>(xmlFile);
        }
        
        /// <summary>
        /// Parse a string as an instance of Element.
        /// </summary>
        /// <param name="xml">
        /// string with xml
        /// </param>
        public static Element Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Element>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Returns the copy typed as XTypedElement, so callers cast it back to Element.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Element>(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so a duplicate name here would make the static
        /// constructor fail and leave the type unusable.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("ParentId", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            // Term is the only child mapped to a generated type; the other three map to string.
            localElementDictionary.Add(XName.Get("Term", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(Term));
        }
        
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
        /// <summary>
        /// Converts a V2011_01_01 Element. The source must not be null, and its Term list must not
        /// be null either, because Select needs a source sequence.
        /// </summary>
        public Element(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Element element)
        {
            Id = element.Id;
            ParentId = element.ParentId;
            Kode = element.Kode;
            // Each source term is rebuilt through the Term constructor, so a source with two terms
            // yields a new two-item list. That list is then written through the Term setter.
            Term = element.Term.Select(x => new Term(x)).ToList();
        }

        public static implicit operator Element(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Element element)
        {
            // A null source becomes a null result instead of calling the constructor, which would
            // dereference it.
            return element == null ? null : new Element(element);
        }
    }
}
#pragma warning restore 1591
