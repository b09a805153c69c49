/*
 * Wraps an XML Digital Signature RetrievalMethod element as a typed LINQ to XSD object with a
 * Transforms child and two attributes, URI and Type, exposed as System.Uri. The allowed children
 * are described by a sequence content model holding only Transforms. That model and a name-to-type
 * dictionary are built once in the static constructor and reach the LINQ to XSD runtime through
 * the explicit IXMetaData members. Attribute values pass through the built-in xs:anyURI datatype
 * in both directions. Conversion from XElement and cloning go through FmTypedServices with the
 * shared MsgHead type manager.
 */
using System.Diagnostics;
using System;
using System.Collections.Generic;
namespace FM.Common.DataModel.XmlDsig.V2000_09 {
    public class RetrievalMethodType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        /// <summary>
        /// Unlike the state-machine types beside it, this type describes its children with a
        /// content model, which GetContentModel returns.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Conversion uses the MsgHead type manager, the same instance that IXMetaData.TypeManager
        /// reports.
        /// </summary>
        public static explicit operator RetrievalMethodType(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<RetrievalMethodType>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary adds to it. The content model is
        /// a sequence whose only member is the Transforms name.
        /// </summary>
        static RetrievalMethodType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Transforms", "http://www.w3.org/2000/09/xmldsig#"))});
        }
        public RetrievalMethodType() {
        }
        public Transforms Transforms {
            get {
                // This reads the child by its xmldsig-qualified name and casts it to the
                // Transforms wrapper class registered in the dictionary.
                return ((Transforms)(base.GetElement(System.Xml.Linq.XName.Get("Transforms", "http://www.w3.org/2000/09/xmldsig#"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Transforms", "http://www.w3.org/2000/09/xmldsig#"), value);
            }
        }
        public System.Uri URI {
            get {
                // The attribute name has an empty namespace, so this matches an unqualified URI
                // attribute. XElement.Attribute returns null when the attribute is absent, and
                // that null is what ParseValue receives.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.Uri>(base.Attribute(System.Xml.Linq.XName.Get("URI", "")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
            set {
                // Writing uses the same xs:anyURI datatype as reading, so both conversions follow
                // one schema type.
                base.SetAttribute(System.Xml.Linq.XName.Get("URI", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
        }
        public System.Uri Type {
            get {
                // This reads the unqualified Type attribute as an anyURI. It is unrelated to
                // System.Type, which the class always writes out in full.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.Uri>(base.Attribute(System.Xml.Linq.XName.Get("Type", "")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("Type", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("RetrievalMethodType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Local;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance));
            }
        }
        /// <summary>
        /// Perform a deep copy of the object tree.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<RetrievalMethodType>(this);
        }
        private static void BuildElementDictionary() {
            // Transforms is the only entry, matching the single-member content model.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Transforms", "http://www.w3.org/2000/09/xmldsig#"), typeof(Transforms));
        }
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // This returns the shared static model, so every instance reports the same sequence.
            return contentModel;
        }
    }
}
