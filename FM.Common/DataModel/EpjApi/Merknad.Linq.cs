/*
 * Wraps an XML element named StruktutertReseptHistorikk that has three children in a fixed
 * sequence: two strings, LibId and ReseptType, and a Base64Binary Resept exposed as a byte array.
 * The static constructor fills the name-to-type dictionary and then builds a sequence content
 * model in that same order. The IXMetaData members pass both to the LINQ to XSD runtime, together
 * with the element's qualified name and the shared type manager. Instances come from Load, Parse
 * or the explicit conversion, and the Save overloads write them back out.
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
    /// <summary>
    /// Declares no instance fields, so each property reads or writes the wrapped element held by
    /// the XTypedElement base.
    /// </summary>
    public class StruktutertReseptHistorikk : XTypedElement, IXMetaData {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, Type>();

        /// <summary>
        /// Set once in the static constructor and returned by GetContentModel. It records that
        /// LibId, ReseptType and Resept appear in that order.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;

        /// <summary>
        /// Converts an XML element to an instance of StruktutertReseptHistorikk. No type validation is done.
        /// </summary>
        /// <param name="xe">
        /// The XML element to be converted into an instance.
        /// </param>
        /// <returns>
        /// An instance of StruktutertReseptHistorikk.
        /// </returns>
        public static explicit operator StruktutertReseptHistorikk(XElement xe) {
            return XTypedServices.ToXTypedElement<StruktutertReseptHistorikk>(xe, LinqToXsdTypeManager.Instance);
        }
    
        static StruktutertReseptHistorikk() {
            BuildElementDictionary();
            // The order of the array is the schema order: LibId, then ReseptType, then Resept. The
            // names must match those used by the properties and by BuildElementDictionary.
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("ReseptType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }

        public StruktutertReseptHistorikk() : 
                base() {
        }
    
        /// <summary>
        /// Read on demand from the child element using the string datatype. Nothing is cached, so a
        /// change made directly to the underlying XML shows up on the next read.
        /// </summary>
        public string LibId {
            get {
                XElement elem = GetElement(XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                return XTypedServices.ParseValue<string>(
                            elem, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
    
        public string ReseptType {
            get {
                XElement elem = GetElement(XName.Get("ReseptType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                return XTypedServices.ParseValue<string>(
                            elem, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("ReseptType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
    
        /// <summary>
        /// The element holds Base64 text under the base64Binary datatype, and the property returns
        /// the decoded byte array without interpreting it any further.
        /// </summary>
        public byte[] Resept {
            get {
                XElement elem = GetElement(XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                return XTypedServices.ParseValue<byte[]>(
                            elem, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                SetElement(XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get { return localElementDictionary; }
        }
    
        /// <summary>
        /// The qualified name matches the class name and shares the namespace used by every child.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("StruktutertReseptHistorikk", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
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
        /// Writes Untyped, so the output holds whatever children have been set so far.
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
        /// Load reads from a path or a reader and Parse from an XML string, each returning a typed
        /// instance through XTypedServices.
        /// </summary>
        public static StruktutertReseptHistorikk Load(string xmlFile) {
            return XTypedServices.Load<StruktutertReseptHistorikk>(xmlFile);
        }
    
        public static StruktutertReseptHistorikk Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<StruktutertReseptHistorikk>(xmlFile);
        }
    
        public static StruktutertReseptHistorikk Parse(string xml) {
            return XTypedServices.Parse<StruktutertReseptHistorikk>(xml);
        }
    
        /// <summary>
        /// Returns the clone typed as XTypedElement, so callers cast it to
        /// StruktutertReseptHistorikk to use the properties.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
    
        /// <summary>
        /// Three entries, in the same order as the sequence model. Add rejects duplicates, so a
        /// repeated name would break type initialization.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("ReseptType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(byte[]));
        }

        /// <summary>
        /// Hands out the shared sequence model built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
