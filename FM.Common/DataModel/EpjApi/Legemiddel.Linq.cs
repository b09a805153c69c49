/*
 * Wraps an XML element named Legemiddel whose content is a choice between two Base64Binary
 * children, each exposed as a byte array property. The static constructor first fills the
 * name-to-type dictionary and then builds the choice content model. The IXMetaData members hand
 * both to the LINQ to XSD runtime, together with the qualified element name and the shared type
 * manager. Load, Parse and the explicit conversion create instances, and the Save overloads write
 * the underlying untyped element.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using System.Xml.Serialization;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel.EpjApi {
    public class Legemiddel : XTypedElement, IXMetaData {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, Type>();

        /// <summary>
        /// Assigned once in the static constructor, after the dictionary is built, and returned
        /// unchanged by GetContentModel for every instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;

        /// <summary>
        /// Converts an XML element to an instance of Legemiddel. No type validation is done.
        /// </summary>
        /// <param name="xe">
        /// The XML element to be converted into an instance.
        /// </param>
        /// <returns>
        /// An instance of Legemiddel.
        /// </returns>
        public static explicit operator Legemiddel(XElement xe) {
            return XTypedServices.ToXTypedElement<Legemiddel>(xe, LinqToXsdTypeManager.Instance);
        }
    
        static Legemiddel() {
            BuildElementDictionary();
            // The choice lists LegemiddelMerkevareB64 and LegemiddelblandingB64 as alternatives,
            // so a schema-valid element carries one of the two, not both. The names here must
            // match those used in the properties and in BuildElementDictionary.
            contentModel = new ChoiceContentModelEntity(
                new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("LegemiddelMerkevareB64", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("LegemiddelblandingB64", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }

        public Legemiddel() : 
                base() {
        }
    
        /// <summary>
        /// Uses the XSD base64Binary datatype, so the element text is Base64. The getter returns
        /// the decoded bytes and the setter encodes the array the same way.
        /// </summary>
        public byte[] LegemiddelMerkevareB64 {
            get {
                XElement elem = GetElement(XName.Get("LegemiddelMerkevareB64", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                return XTypedServices.ParseValue<byte[]>(
                            elem, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                SetElement(XName.Get("LegemiddelMerkevareB64", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
        }
    
        /// <summary>
        /// Same conversion as LegemiddelMerkevareB64; only the element name differs, and the choice
        /// model expects only one of the two to be present.
        /// </summary>
        public byte[] LegemiddelblandingB64 {
            get {
                XElement elem = GetElement(XName.Get("LegemiddelblandingB64", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                return XTypedServices.ParseValue<byte[]>(
                            elem, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                SetElement(XName.Get("LegemiddelblandingB64", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
        }

        /// <summary>
        /// The same static dictionary for all instances, holding the two byte[] entries.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get { return localElementDictionary; }
        }
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Legemiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return ((ILinqToXsdTypeManager)(LinqToXsdTypeManager.Instance));
            }
        }

        /// <summary>
        /// Each Save overload writes Untyped, the wrapped element, through XTypedServices.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
    
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
    
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
    
        /// <summary>
        /// Loads from a path or a reader with Legemiddel as the target type; Parse does the same
        /// from an XML string.
        /// </summary>
        public static Legemiddel Load(string xmlFile) {
            return XTypedServices.Load<Legemiddel>(xmlFile);
        }
    
        public static Legemiddel Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<Legemiddel>(xmlFile);
        }
    
        public static Legemiddel Parse(string xml) {
            return XTypedServices.Parse<Legemiddel>(xml);
        }
    
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
    
        /// <summary>
        /// Both entries map to byte[]. A duplicate name would make Add throw during type
        /// initialization.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("LegemiddelMerkevareB64", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(byte[]));
            localElementDictionary.Add(XName.Get("LegemiddelblandingB64", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(byte[]));
        }

        /// <summary>
        /// Returns the choice model built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
