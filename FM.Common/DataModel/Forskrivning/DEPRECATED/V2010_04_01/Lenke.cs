/*
 * Wraps an XML element that holds a description text and two URL-typed children, Nhn and Www, as a
 * typed LinqToXsd object. The static constructor builds a name-to-type dictionary and a sequence
 * content model once, and every instance shares them. The IXMetaData members pass these, the
 * schema name and the shared type manager to the base class. The properties keep no fields of
 * their own and read and write child elements by qualified name through GetElement and SetElement.
 * Instances come from the explicit XElement cast, Load, Parse or Clone, and Save writes the
 * underlying element back out.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using FM.Common.DataModel.Stds;
using Xml.Schema.Linq;
namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01 {
    /// <summary>
    ///Kommunikasjon om type Lenke.
    ///</summary>
    public class Lenke : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Static and shared by all instances; it maps each child element name to the CLR type of
        /// its value and is filled once by BuildElementDictionary.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Holds the schema order of the child elements; it is built once in the static constructor
        /// and returned by GetContentModel.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as a Lenke, resolving nested types through the same type
        /// manager that the TypeManager member reports.
        /// </summary>
        public static explicit operator Lenke(XElement xe) {
            return XTypedServices.ToXTypedElement<Lenke>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        static Lenke() {
            // The dictionary must exist before BuildElementDictionary runs, or its Add calls would
            // hit a null field; a duplicate key there would make Dictionary.Add throw, and the
            // type would then fail to initialize.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The sequence order is Beskrivelse, Nhn, Www, the same order used in
            // BuildElementDictionary.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Nhn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Www", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        public Lenke() {}
        
        public string Beskrivelse {
            get {
                // Reads the Beskrivelse child and converts its text with the built-in xs:string
                // datatype.
                return XTypedServices.ParseValue<System.String>(base.GetElement(XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public URL Nhn {
            get {
                return ((URL)(base.GetElement(XName.Get("Nhn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("Nhn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public URL Www {
            get {
                return ((URL)(base.GetElement(XName.Get("Www", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("Www", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // This is an element name, which matches TypeOrigin reporting Element below; the
                // other classes in this namespace report type names as Fragment.
                return XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // Every class in this document returns this one type manager instance, which the
                // explicit casts also pass to ToXTypedElement.
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            // All three Save overloads write Untyped, the underlying XElement, so whatever the
            // properties have set is what gets serialized.
            XTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        ///Laster ein typed instans frå ein XML-fil.
        ///</summary>
        /// <param name="xmlFile">
        ///Bane til XML-fil.
        ///</param>
        public static Lenke Load(string xmlFile) {
            // Load and Parse create a Lenke from a file path, a reader or a string, where the
            // explicit cast starts from an XElement the caller already has.
            return XTypedServices.Load<Lenke>(xmlFile);
        }
        
        /// <summary>
        ///Laster ein typed instans frå ein XML-fil.
        ///</summary>
        /// <param name="xmlFile">
        ///TextReader som peikar på ein XML-fil.
        ///</param>
        public static Lenke Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<Lenke>(xmlFile);
        }
        
        /// <summary>
        ///Laster ein typed instans frå ein string med XML innhald.
        ///</summary>
        /// <param name="xml">
        ///String med XML innhald.
        ///</param>
        public static Lenke Parse(string xml) {
            return XTypedServices.Parse<Lenke>(xml);
        }

        /// <summary>
        ///Lagar ein kopi av denne Lenke instansen.
        ///</summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Lenke>(this);
        }
        
        private static void BuildElementDictionary() {
            // Beskrivelse maps to string, and Nhn and Www both map to URL; equal values are
            // allowed, but every key must be distinct or the static constructor fails.
            localElementDictionary.Add(XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.String));
            localElementDictionary.Add(XName.Get("Nhn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(URL));
            localElementDictionary.Add(XName.Get("Www", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(URL));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the single static content model, so every instance sees the same object.
            return contentModel;
        }
    }
}
