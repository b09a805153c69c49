/*
 * Wraps a Term XML element as a typed object through the LinqToXsd library, exposing its three
 * children (Term, BeskrivelseTerm, Sprak) as properties that read and write the underlying
 * XElement directly. A name-to-type dictionary and a sequence content model are built once per
 * type in the static constructor and handed to the library through the IXMetaData members, so it
 * can map and order the children. Instances come from the explicit XElement conversion, Load,
 * Parse or the constructor, and are written back out with the Save overloads.
 */
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01 {
    using System;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using Xml.Schema.Linq;
    
    /// <summary>
    /// Term element.
    /// </summary>
    public class Term : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Shared by every instance; maps each child element's qualified name to the CLR type it
        /// holds, and is filled once by BuildElementDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Shared sequence content model giving the schema order of the children: Term, then
        /// BeskrivelseTerm, then Sprak.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as a Term using the M1 V2010_05_01 type manager, the same
        /// instance that IXMetaData.TypeManager returns.
        /// </summary>
        public static explicit operator Term(XElement xe) {
            return XTypedServices.ToXTypedElement<Term>(xe, DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        static Term() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // calls Add on it; swapping these two lines would throw a NullReferenceException
            // inside the type initializer.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The order of entries here is the schema sequence; keep it in step with the three
            // names registered in BuildElementDictionary.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Term", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("BeskrivelseTerm", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("Sprak", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the Term class.
        /// </summary>
        public Term() {
        }
        
        /// <summary>
        /// Term property (of type string).
        /// Belongs to Term element.
        /// </summary>
        public string Term1 {
            // Named Term1 because C# forbids a member with the same name as its enclosing class;
            // the XML child it reads is still called Term, and its text is parsed as xs:string.
            get {
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Term", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // Writes through SetElement with the xs:string datatype, so the value lands in the
                // child element of the underlying XElement rather than in a field.
                this.SetElement(XName.Get("Term", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// BeskrivelseTerm property (of type string).
        /// Belongs to Term element.
        /// </summary>
        public string BeskrivelseTerm {
            get {
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("BeskrivelseTerm", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("BeskrivelseTerm", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Sprak property (of type CS).
        /// Belongs to Term element.
        /// </summary>
        public DataModel.Stds.CS Sprak {
            get {
                // Sprak is a complex CS child, so it is cast from the child element rather than
                // parsed as a simple value.
                return (DataModel.Stds.CS)this.GetElement(XName.Get("Sprak", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
            }
            set {
                this.SetElement(XName.Get("Sprak", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                // Returns the static dictionary itself, so every Term instance hands the library
                // the same object.
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Term", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // Must be the same manager that the explicit XElement conversion uses.
                return DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            // Each Save overload writes the Untyped XElement, which holds all property values,
            // since the typed properties have no storage of their own.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse read XML from a file path, a TextReader or a string and return it typed
        /// as Term.
        /// </summary>
        public static Term Load(string xmlFile) {
            return XTypedServices.Load<Term>(xmlFile);
        }
        
        public static Term Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<Term>(xmlFile);
        }

        public static Term Parse(string xml) {
            return XTypedServices.Parse<Term>(xml);
        }
        
        public override XTypedElement Clone() {
            // Delegates the copy to XTypedServices.CloneXTypedElement; the result is typed as
            // XTypedElement and needs a cast back to Term.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            // Each name is added once; Dictionary.Add throws on a duplicate key, which would fail
            // the static constructor and leave the Term type unusable.
            localElementDictionary.Add(XName.Get("Term", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(XName.Get("BeskrivelseTerm", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Sprak", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(DataModel.Stds.CS));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
