/*
 * Wraps a package-information XML element with two text children (Varenavn, Pakningsstr) and one
 * coded child (EnhetPakning) of type Stds.CV, using the LinqToXsd runtime. The static constructor
 * fills a name-to-type dictionary and a three-entry sequence content model, and the runtime reads
 * both through the explicit IXMetaData members. Every property reads or writes its child element
 * on the wrapped element directly, and there is no per-instance cached state. Saving, loading,
 * parsing, cloning and the XElement cast delegate to XTypedServices with the M1 V2010_05_01 type
 * manager.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using System;
namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01
{
    public class PakningsinfoResept : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, Type> localElementDictionary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        public static explicit operator PakningsinfoResept(XElement xe) {
            // Wraps the given element in place instead of copying or reparsing it.
            return XTypedServices.ToXTypedElement<PakningsinfoResept>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        static PakningsinfoResept() {
            // The dictionary is created first because BuildElementDictionary adds to it, and that
            // must come before any instance uses the metadata.
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("EnhetPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        public PakningsinfoResept() {
        }
        public string Varenavn {
            get {
                // Parses the Varenavn child as xs:string.
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        public string Pakningsstr {
            get {
                // Pakningsstr is typed as xs:string, not as a number, so its text is returned as
                // stored.
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        /// <summary>
        /// A complex child, so unlike the text properties no simple datatype is passed to
        /// GetElement or SetElement.
        /// </summary>
        public FM.Common.DataModel.Stds.CV EnhetPakning {
            get {
                // The element returned by GetElement is cast to Stds.CV, which needs CV to define
                // a cast from the returned type.
                return (FM.Common.DataModel.Stds.CV)GetElement(XName.Get("EnhetPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set {
                // Stores the CV object as the EnhetPakning child without a datatype argument.
                SetElement(XName.Get("EnhetPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        /// <summary>
        /// Returns the static dictionary so the runtime can map child names to types when it builds
        /// typed children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // The schema name of this type, in the same namespace as its three children.
                return XName.Get("PakningsinfoResept", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.LocalSchema;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // The same type manager used by the explicit cast in this class.
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        public void Save(string xmlFile) {
            // Each Save writes the underlying Untyped element, so the output reflects the current
            // property values.
            XTypedServices.Save(xmlFile, Untyped);
        }
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, Untyped);
        }
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, Untyped);
        }
        public static PakningsinfoResept Load(string xmlFile) {
            // Each Load overload and Parse returns a new instance built by the generic
            // XTypedServices helpers.
            return XTypedServices.Load<PakningsinfoResept>(xmlFile);
        }
        public static PakningsinfoResept Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<PakningsinfoResept>(xmlFile);
        }
        public static PakningsinfoResept Parse(string xml) {
            return XTypedServices.Parse<PakningsinfoResept>(xml);
        }
        public override XTypedElement Clone() {
            // Returns XTypedElement, so callers cast the result back to PakningsinfoResept.
            return XTypedServices.CloneXTypedElement(this);
        }
        private static void BuildElementDictionary() {
            // Registers each child with the same type its property exposes, with CV for
            // EnhetPakning.
            localElementDictionary.Add(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("EnhetPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CV));
        }
        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the model built once in the static constructor.
            return contentModel;
        }
    }
}
