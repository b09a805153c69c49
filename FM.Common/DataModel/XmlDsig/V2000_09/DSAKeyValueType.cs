/*
 * Wraps an XML element in the xmldsig namespace that holds seven child elements: P, Q, G, Y, J,
 * Seed and PgenCounter. Each child is exposed as a byte array. Reads go through GetElement and are
 * decoded with the built-in base64Binary datatype. Writes go through SetElementWithValidation and
 * are checked against CryptoBinary.TypeDefinition. The static constructor fills a name-to-type
 * dictionary once, and a sequence content model fixes the child order; together they tell the
 * shared typed-XML machinery which children exist and in what order. Conversion and metadata
 * lookups use the type manager from the MsgHead namespace.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.XmlDsig.V2000_09 {
    using System;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using System.Collections.Generic;
    
    
    /// <summary>
    ///<para>
    /// schema="xmldsig-core-schema.xsd"
    ///</para>
    ///<para>
    /// targetNamespace="http://www.w3.org/2000/09/xmldsig#"
    ///</para>
    ///<para>
    /// elementFormDefault="qualified"
    ///</para>
    ///<para>
    /// attributeFormDefault="unqualified"
    ///</para></summary>
    [DebuggerNonUserCodeAttribute()]
    [SchemaName("DSAKeyValueType", "http://www.w3.org/2000/09/xmldsig#")]
    [SchemaOrigin(SchemaOrigin.Global)]
    public class DSAKeyValueType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Shared by all instances and returned through IXMetaData.LocalElementsDictionary. The
        /// field initializer runs before the static constructor body, so the dictionary already
        /// exists when BuildElementDictionary adds to it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new Dictionary<System.Xml.Linq.XName, System.Type>();
        
        /// <summary>
        /// Runs once before the type is first used, so the seven entries are added exactly once. A
        /// second Add of the same name would throw.
        /// </summary>
        static DSAKeyValueType() {
            BuildElementDictionary();
        }
        
        public DSAKeyValueType() {
        }

        /// <summary>
        /// Turns an existing XElement into this typed wrapper through
        /// FmTypedServices.ToXTypedElement, resolving types with the MsgHead LinqToXsdTypeManager
        /// singleton.
        /// </summary>
        public static explicit operator DSAKeyValueType(XElement xe) {
            return FmTypedServices.ToXTypedElement<DSAKeyValueType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Every caller gets the same static dictionary, so a change made to it would be seen by
        /// all instances.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The getter decodes the P child's text as base64Binary, but the setter validates against
        /// CryptoBinary.TypeDefinition before writing, so reading and writing use different type
        /// definitions. What the getter returns when P is absent depends on GetElement and
        /// ParseValue.
        /// </summary>
        public byte[] P {
            get {
                return FmTypedServices.ParseValue<byte[]>(GetElement(System.Xml.Linq.XName.Get("P", "http://www.w3.org/2000/09/xmldsig#")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                SetElementWithValidation(System.Xml.Linq.XName.Get("P", "http://www.w3.org/2000/09/xmldsig#"), value, "P", CryptoBinary.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Q, G, Y and J below repeat the P pattern with only the element name changed. Each name
        /// string appears in both the getter and the setter and must match its entry in
        /// BuildElementDictionary and in the content model.
        /// </summary>
        public byte[] Q {
            get {
                return FmTypedServices.ParseValue<byte[]>(GetElement(System.Xml.Linq.XName.Get("Q", "http://www.w3.org/2000/09/xmldsig#")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                SetElementWithValidation(System.Xml.Linq.XName.Get("Q", "http://www.w3.org/2000/09/xmldsig#"), value, "Q", CryptoBinary.TypeDefinition);
            }
        }
        
        public byte[] G {
            get {
                return FmTypedServices.ParseValue<byte[]>(GetElement(System.Xml.Linq.XName.Get("G", "http://www.w3.org/2000/09/xmldsig#")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                SetElementWithValidation(System.Xml.Linq.XName.Get("G", "http://www.w3.org/2000/09/xmldsig#"), value, "G", CryptoBinary.TypeDefinition);
            }
        }
        
        public byte[] Y {
            get {
                return FmTypedServices.ParseValue<byte[]>(GetElement(System.Xml.Linq.XName.Get("Y", "http://www.w3.org/2000/09/xmldsig#")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                SetElementWithValidation(System.Xml.Linq.XName.Get("Y", "http://www.w3.org/2000/09/xmldsig#"), value, "Y", CryptoBinary.TypeDefinition);
            }
        }
        
        public byte[] J {
            get {
                return FmTypedServices.ParseValue<byte[]>(GetElement(System.Xml.Linq.XName.Get("J", "http://www.w3.org/2000/09/xmldsig#")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                SetElementWithValidation(System.Xml.Linq.XName.Get("J", "http://www.w3.org/2000/09/xmldsig#"), value, "J", CryptoBinary.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Seed is stored the same way as the single-letter children: raw bytes, validated with
        /// CryptoBinary on write.
        /// </summary>
        public byte[] Seed {
            get {
                return FmTypedServices.ParseValue<byte[]>(GetElement(System.Xml.Linq.XName.Get("Seed", "http://www.w3.org/2000/09/xmldsig#")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                SetElementWithValidation(System.Xml.Linq.XName.Get("Seed", "http://www.w3.org/2000/09/xmldsig#"), value, "Seed", CryptoBinary.TypeDefinition);
            }
        }
        
        /// <summary>
        /// PgenCounter is also exposed as a byte array rather than a number, so callers receive the
        /// decoded base64 bytes and must interpret them themselves.
        /// </summary>
        public byte[] PgenCounter {
            get {
                return FmTypedServices.ParseValue<byte[]>(GetElement(System.Xml.Linq.XName.Get("PgenCounter", "http://www.w3.org/2000/09/xmldsig#")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                SetElementWithValidation(System.Xml.Linq.XName.Get("PgenCounter", "http://www.w3.org/2000/09/xmldsig#"), value, "PgenCounter", CryptoBinary.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Matches the SchemaName attribute on the class, including the xmldsig namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("DSAKeyValueType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        /// <summary>
        /// Global matches the SchemaOrigin attribute on the class; the Signature wrapper reports
        /// Local instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Global;
            }
        }
        
        /// <summary>
        /// Uses the MsgHead type manager rather than one from this namespace, so xmldsig types are
        /// resolved through that shared instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Delegates to FmTypedServices.CloneXTypedElement, which returns a new DSAKeyValueType
        /// built from this instance.
        /// </summary>
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<DSAKeyValueType>(this);
        }
        
        /// <summary>
        /// Maps each child name to byte[] as its CLR type. The seven names here must stay in step
        /// with the properties above and with the content model below.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("P", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Q", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("G", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Y", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("J", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Seed", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PgenCounter", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
        }
        
        /// <summary>
        /// DSAKeyValueType returns a sequence content model like RSAKeyValueType, so its child
        /// order follows the schema order.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            // Builds a new sequence model on every call, where RSAKeyValueType caches one in a
            // static field. The order P, Q, G, Y, J, Seed, PgenCounter is the order the children
            // are expected in.
            return new SequenceContentModelEntity(
                new NamedContentModelEntity(System.Xml.Linq.XName.Get("P", "http://www.w3.org/2000/09/xmldsig#")),
                new NamedContentModelEntity(System.Xml.Linq.XName.Get("Q", "http://www.w3.org/2000/09/xmldsig#")),
                new NamedContentModelEntity(System.Xml.Linq.XName.Get("G", "http://www.w3.org/2000/09/xmldsig#")),
                new NamedContentModelEntity(System.Xml.Linq.XName.Get("Y", "http://www.w3.org/2000/09/xmldsig#")),
                new NamedContentModelEntity(System.Xml.Linq.XName.Get("J", "http://www.w3.org/2000/09/xmldsig#")),
                new NamedContentModelEntity(System.Xml.Linq.XName.Get("Seed", "http://www.w3.org/2000/09/xmldsig#")),
                new NamedContentModelEntity(System.Xml.Linq.XName.Get("PgenCounter", "http://www.w3.org/2000/09/xmldsig#")));
        }
    }
}

#pragma warning restore 1591
