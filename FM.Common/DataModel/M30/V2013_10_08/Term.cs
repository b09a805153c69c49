/*
 * Wraps a typed XML element with three children, two xs:string texts and one Stds.CS value, so
 * callers read and write them as properties instead of walking XElement nodes. The static
 * constructor builds two shared structures once per type: a name-to-type dictionary and a sequence
 * content model. The IXMetaData members hand both to the framework along with the type manager.
 * Load, Parse and the XElement cast build instances through FmTypedServices, and Save writes the
 * untyped element back out. A constructor and an implicit operator lift an instance of the
 * deprecated Term into this one.
 */
namespace FM.Common.DataModel.M30.V2013_10_08 {
    using System;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using Xml.Schema.Linq;
    using FM.Common.DataModel;
    using FM.Common.DataModel.FmTypedParsing;
    
    
    public class Term : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Shared by every instance and exposed through IXMetaData.LocalElementsDictionary, so any
        /// change to it is seen by all Term objects; it is filled once, from the static
        /// constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> _xIDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity _xSMeta;

        /// <summary>
        /// Runs once before the type is first used; it builds the dictionary first, then a sequence
        /// listing the children in the order Term, BeskrivelseTerm, Sprak.
        /// </summary>
        static Term() {
            BuildElementDictionary();
            _xSMeta = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Term", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("BeskrivelseTerm", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Sprak", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        public Term() {
        }
        
        /// <summary>
        /// Named Term1 because C# forbids a member sharing its enclosing type's name, yet it maps
        /// to the child element called Term; the getter parses the element's text as xs:string and
        /// the setter writes it with the same datatype.
        /// </summary>
        public string Term1 {
            get {
                return FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Term", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Term", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string BeskrivelseTerm {
            get {
                return FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("BeskrivelseTerm", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("BeskrivelseTerm", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Unlike the string properties, no text parsing happens here: the getter casts what
        /// GetElement returns to Stds.CS, and the setter stores the object as it is.
        /// </summary>
        public Stds.CS Sprak {
            get {
                return ((Stds.CS)(GetElement(System.Xml.Linq.XName.Get("Sprak", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Sprak", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Returns the same static dictionary for every instance rather than a copy.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return _xIDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Term", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// This is the same manager the explicit XElement cast passes in, so metadata and
        /// conversion use one type mapping.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Term Load(string xmlFile) {
            return FmTypedServices.Load<Term>(xmlFile);
        }
        
        public static Term Load(System.IO.TextReader xmlFile) {
            return FmTypedServices.Load<Term>(xmlFile);
        }
        
        /// <summary>
        /// Declared new to hide the inherited Parse so that the result is typed as Term.
        /// </summary>
        public static new Term Parse(string xml) {
            return FmTypedServices.Parse<Term>(xml);
        }
        
        public static explicit operator Term(XElement xe) {
            return FmTypedServices.ToXTypedElement<Term>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this may run only once; the static
        /// constructor is its single caller.
        /// </summary>
        private static void BuildElementDictionary() {
            _xIDictionary.Add(System.Xml.Linq.XName.Get("Term", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            _xIDictionary.Add(System.Xml.Linq.XName.Get("BeskrivelseTerm", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            _xIDictionary.Add(System.Xml.Linq.XName.Get("Sprak", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(Stds.CS));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return _xSMeta;
        }
        
        /// <summary>
        /// Copies the three values through the setters, so each one takes the same element-writing
        /// path as a normal assignment; a null argument throws as soon as its members are read.
        /// </summary>
        public Term(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Term term) {
            Term1 = term.Term1;
            BeskrivelseTerm = term.BeskrivelseTerm;
            Sprak = term.Sprak;
        }
        
        /// <summary>
        /// Casting to object makes the null test a plain reference check that ignores any
        /// overloaded equality; a deprecated Term variable holding null converts to a null Term
        /// instead of reaching the constructor.
        /// </summary>
        public static implicit operator Term(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Term term) {
            if ((object)term != null) {
                return new Term(term);
            }
            return null;
        }
    }
}
