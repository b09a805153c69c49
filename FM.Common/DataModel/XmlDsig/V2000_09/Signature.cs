/*
 * Represents the Signature element in the xmldsig namespace as a thin wrapper around a
 * SignatureType instance that holds the actual content. The public properties SignedInfo,
 * SignatureValue, KeyInfo, Object and Id all read and write through that inner instance, and the
 * element dictionary comes from it as well. Both constructors pass the content through
 * SetInnerType. Save, Load and Parse move the underlying XElement to and from files, readers,
 * writers and strings through FmTypedServices, using the MsgHead type manager.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.XmlDsig.V2000_09 {
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    using System.IO;
    using System;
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
    [SchemaName("Signature", "http://www.w3.org/2000/09/xmldsig#")]
    [SchemaOrigin(SchemaOrigin.Local)]
    public class Signature : XTypedElement, IXMetaData {

        /// <summary>
        /// Both constructors assign this field through SetInnerType, so the delegating members
        /// below have an inner instance on any newly constructed Signature.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SignatureType ContentField;
        
        /// <summary>
        /// Starts with a new, empty SignatureType as the content.
        /// </summary>
        public Signature() {
            SetInnerType(new SignatureType());
        }
        
        /// <summary>
        /// Stores either the given content or a clone of it, as decided inside SetInnerType.
        /// </summary>
        public Signature(SignatureType content) {
            SetInnerType(content);
        }
        
        public static explicit operator Signature(XElement xe) {
            return FmTypedServices.ToXTypedElement<Signature, SignatureType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The setter updates the base wrapper first and then the inner content, so both objects
        /// refer to the same XElement. Setting only one of them would leave the wrapper and its
        /// content looking at different trees.
        /// </summary>
        public override XElement Untyped {
            get {
                return base.Untyped;
            }
            set {
                base.Untyped = value;
                ContentField.Untyped = value;
            }
        }
        
        /// <summary>
        /// Delegates to the content's own dictionary, because the child elements are described by
        /// SignatureType.
        /// </summary>
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return ((IXMetaData)this.Content).LocalElementsDictionary;
            }
        }

        public SignatureType Content {
            get {
                return ContentField;
            }
        }
        
        XTypedElement IXMetaData.Content {
            get {
                return this.Content;
            }
        }
        
        public SignedInfo SignedInfo {
            get {
                return ContentField.SignedInfo;
            }
            set {
                ContentField.SignedInfo = value;
            }
        }
        
        public SignatureValue SignatureValue {
            get {
                return ContentField.SignatureValue;
            }
            set {
                ContentField.SignatureValue = value;
            }
        }
        
        public KeyInfo KeyInfo {
            get {
                return ContentField.KeyInfo;
            }
            set {
                ContentField.KeyInfo = value;
            }
        }
        
        /// <summary>
        /// Returns the content's own list object, so changes made through it go straight to the
        /// content.
        /// </summary>
        public IList<Object> Object {
            get {
                return ContentField.Object;
            }
            set {
                ContentField.Object = value;
            }
        }
        
        public String Id {
            get {
                return ContentField.Id;
            }
            set {
                ContentField.Id = value;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Signature", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Local;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// All three Save overloads write this.Untyped, which the Untyped setter keeps equal to the
        /// content's element.
        /// </summary>
        public void Save(String xmlFile) {
            FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse ask FmTypedServices for a Signature whose content is typed as
        /// SignatureType, resolved through the MsgHead type manager.
        /// </summary>
        public static Signature Load(String xmlFile) {
            return FmTypedServices.Load<Signature, SignatureType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public static Signature Load(TextReader xmlFile) {
            return FmTypedServices.Load<Signature, SignatureType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public static Signature Parse(String xml) {
            return FmTypedServices.Parse<Signature, SignatureType>(xml, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Clones only the content and wraps the copy in a new Signature, so the clone also passes
        /// through SetInnerType.
        /// </summary>
        public override XTypedElement Clone() {
            return new Signature(((SignatureType)(this.Content.Clone())));
        }
        
        /// <summary>
        /// The parameter shadows the field, so this. is needed to assign the field. The result of
        /// GetCloneIfRooted, which may differ from the argument, is what gets stored. SetName is
        /// then called with the stored instance, not with the parameter.
        /// </summary>
        private void SetInnerType(SignatureType ContentField) {
            this.ContentField = FmTypedServices.GetCloneIfRooted(ContentField);
            FmTypedServices.SetName(this, this.ContentField);
        }

        /// <summary>
        /// Returns ContentModelEntity.Default rather than a sequence; the named children are
        /// defined on the inner SignatureType.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
}

#pragma warning restore 1591
