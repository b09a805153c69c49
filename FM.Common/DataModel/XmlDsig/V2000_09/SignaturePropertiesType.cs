/*
 * Wraps an xmldsig element that holds a list of SignatureProperty children and an Id attribute in
 * no namespace. The list is an XTypedList created on first access and constructed with this
 * element, so it works against this element's children. The static constructor fills the child
 * dictionary and a one-entry sequence content model, which every instance shares through
 * IXMetaData.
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
    [SchemaName("SignaturePropertiesType", "http://www.w3.org/2000/09/xmldsig#")]
    [SchemaOrigin(SchemaOrigin.Global)]
    public class SignaturePropertiesType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Null until the getter or setter creates it. Assigning null to the property sets it back
        /// to null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<SignatureProperty> SignaturePropertyField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new Dictionary<System.Xml.Linq.XName, System.Type>();

        /// <summary>
        /// Built once in the static constructor; its sequence has SignatureProperty as the only
        /// entry.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        static SignaturePropertiesType() {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("SignatureProperty", "http://www.w3.org/2000/09/xmldsig#"))});
        }
        
        public SignaturePropertiesType() {
        }

        public static explicit operator SignaturePropertiesType(XElement xe) {
            return FmTypedServices.ToXTypedElement<SignaturePropertiesType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        public IList<SignatureProperty> SignatureProperty {
            get {
                // Creating the wrapper lazily means a read always returns a list, never null, even
                // if nothing was set before.
                if (SignaturePropertyField == null)
                    SignaturePropertyField = new XTypedList<SignatureProperty>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("SignatureProperty", "http://www.w3.org/2000/09/xmldsig#"));
                return SignaturePropertyField;
            }
            set {
                // Null drops only the cached wrapper and leaves the child elements untouched here.
                // The next get builds a new XTypedList for this element.
                if (value == null) {
                    SignaturePropertyField = null;
                    return;
                }
                // When no wrapper exists yet, Initialize builds one from the supplied items in a
                // single step instead of creating an empty list and then copying into it.
                if (SignaturePropertyField == null) {
                    SignaturePropertyField = XTypedList<SignatureProperty>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("SignatureProperty", "http://www.w3.org/2000/09/xmldsig#"));
                    return;
                }
                // When a wrapper already exists, SetList replaces its contents with the supplied
                // items, so the same list object stays attached to the element.
                FmTypedServices.SetList<SignatureProperty>(SignaturePropertyField, value);
            }
        }
        
        /// <summary>
        /// Read and written as an attribute with an empty namespace, which fits
        /// attributeFormDefault unqualified, and typed as xs:ID on both paths.
        /// </summary>
        public string Id {
            get {
        return FmTypedServices.ParseValue<string>(Attribute(System.Xml.Linq.XName.Get("Id", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
            set {
                SetAttribute(System.Xml.Linq.XName.Get("Id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("SignaturePropertiesType", "http://www.w3.org/2000/09/xmldsig#");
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
        /// Delegates to CloneXTypedElement, which returns a new SignaturePropertiesType built from
        /// this instance.
        /// </summary>
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<SignaturePropertiesType>(this);
        }
        
        /// <summary>
        /// The single entry maps the child name to the SignatureProperty class rather than to a
        /// simple value type such as byte[].
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SignatureProperty", "http://www.w3.org/2000/09/xmldsig#"), typeof(SignatureProperty));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}

#pragma warning restore 1591
