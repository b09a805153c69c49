/*
 * Wraps an xmldsig element with two children, Modulus and Exponent. Each is read as base64-decoded
 * bytes and written with CryptoBinary validation. The static constructor fills the name-to-type
 * dictionary and builds one sequence content model; every instance shares both, and IXMetaData
 * returns them. Conversion from XElement, cloning and metadata lookups all go through
 * FmTypedServices and the MsgHead type manager.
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
    [SchemaName("RSAKeyValueType", "http://www.w3.org/2000/09/xmldsig#")]
    [SchemaOrigin(SchemaOrigin.Global)]
    public class RSAKeyValueType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// The field initializer runs before the static constructor, so the dictionary is ready
        /// when BuildElementDictionary fills it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new Dictionary<System.Xml.Linq.XName, System.Type>();

        /// <summary>
        /// Stays null until the static constructor assigns it. After that, GetContentModel returns
        /// this one instance to every caller.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Fills the dictionary and then builds the content model. Neither step reads the other's
        /// result, so their order does not matter; what matters is that both finish before any
        /// instance asks for metadata.
        /// </summary>
        static RSAKeyValueType() {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Modulus", "http://www.w3.org/2000/09/xmldsig#")), 
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Exponent", "http://www.w3.org/2000/09/xmldsig#"))});
        }
        
        public RSAKeyValueType() {
        }

        public static explicit operator RSAKeyValueType(XElement xe) {
            return FmTypedServices.ToXTypedElement<RSAKeyValueType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The getter decodes with the built-in base64Binary datatype, while the setter validates
        /// against CryptoBinary.TypeDefinition, so the two directions use different type
        /// definitions.
        /// </summary>
        public byte[] Modulus {
            get {
                return FmTypedServices.ParseValue<byte[]>(GetElement(System.Xml.Linq.XName.Get("Modulus", "http://www.w3.org/2000/09/xmldsig#")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                SetElementWithValidation(System.Xml.Linq.XName.Get("Modulus", "http://www.w3.org/2000/09/xmldsig#"), value, "Modulus", CryptoBinary.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Same pattern as Modulus. The Exponent name string must match its dictionary entry and
        /// its content model entry.
        /// </summary>
        public byte[] Exponent {
            get {
                return FmTypedServices.ParseValue<byte[]>(GetElement(System.Xml.Linq.XName.Get("Exponent", "http://www.w3.org/2000/09/xmldsig#")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                SetElementWithValidation(System.Xml.Linq.XName.Get("Exponent", "http://www.w3.org/2000/09/xmldsig#"), value, "Exponent", CryptoBinary.TypeDefinition);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("RSAKeyValueType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Global;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Delegates to CloneXTypedElement, which returns a new RSAKeyValueType built from this
        /// instance.
        /// </summary>
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<RSAKeyValueType>(this);
        }
        
        /// <summary>
        /// Adds two entries that map each child name to byte[]. Add throws on a duplicate name, but
        /// the static constructor calls this method only once.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Modulus", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Exponent", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
        }
        
        /// <summary>
        /// Returns the cached sequence model, so the expected child order, Modulus then Exponent,
        /// stays fixed for the life of the type.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}

#pragma warning restore 1591
