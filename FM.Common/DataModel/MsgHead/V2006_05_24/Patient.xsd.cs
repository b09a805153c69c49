/*
 * Binds the Patient element of the message-head schema to typed properties over an underlying XML
 * element. Each scalar getter reads its child element on demand and converts it with
 * FmTypedServices.ParseValue against a built-in XML Schema type, and each setter writes back
 * through SetElement. Apart from the two list wrappers, nothing is cached. The static constructor
 * fills a name-to-type map and an ordered content model, which LinqToXsd reads through the
 * IXMetaData members. Save, Load, Parse, Clone and the explicit conversion from XElement all go
 * through FmTypedServices.
 */
namespace FM.Common.DataModel.MsgHead.V2006_05_24 {
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Diagnostics;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;


    /// <typedef name="OidIdent" type="MsgHead.OidIdent"/>
    /// <summary>Element som inneholder identifikasjonsdetaljene på et objekt i ulike elementer. Brukes der flere identifikatorer skal angis.</summary>
    public partial class Patient : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Wrapper over the Ident child elements, created lazily by the Ident property.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private XTypedList<Ident> IdentField;
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private XTypedList<TeleCom> TeleComField;
        
        /// <summary>
        /// Shared by every instance, filled once in the static constructor and exposed as
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence giving the expected order of child elements, returned by
        /// IXMetaData.GetContentModel.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Runs once for the type before first use; the dictionary must be allocated before
        /// BuildElementDictionary adds to it.
        /// </summary>
        static Patient() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // Child order is FamilyName, MiddleName, GivenName, DateOfBirth, Sex, Nationality,
            // Ident, Address, TeleCom, all in the same schema namespace used throughout this
            // class.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("FamilyName", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("MiddleName", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("GivenName", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("DateOfBirth", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("Sex", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("Nationality", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("Ident", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("Address", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("TeleCom", "http://www.kith.no/xmlstds/msghead/2006-05-24"))});
        }
        
        /// <summary>Person key details for the data in the object</summary>
        /// <typedef name="OidIdent" type="ehm:MsgHead.OidIdent"/>
        public string FamilyName {
            get {
                // Parses the child element's text as an XML Schema string on every read, so
                // changes made directly to the underlying XML are picked up.
                return FmTypedServices.ParseValue<System.String>(GetElement(XName.Get("FamilyName", "http://www.kith.no/xmlstds/msghead/2006-05-24")), ((XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String)).Datatype));
            }
            set {
                // Writes the value into the child element using the string datatype.
                SetElement(XName.Get("FamilyName", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>Person key details for the data in the object</summary>
        /// <typedef name="OidIdent" type="ehm:MsgHead.OidIdent"/>
        public string MiddleName {
            get {
                // Same read-on-demand string parsing as FamilyName.
                return FmTypedServices.ParseValue<System.String>(GetElement(XName.Get("MiddleName", "http://www.kith.no/xmlstds/msghead/2006-05-24")), ((XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String)).Datatype));
            }
            set {
                SetElement(XName.Get("MiddleName", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>Person key details for the data in the object</summary>
        /// <typedef name="OidIdent" type="ehm:MsgHead.OidIdent"/>
        public string GivenName {
            get {
                // Same read-on-demand string parsing as FamilyName.
                return FmTypedServices.ParseValue<System.String>(GetElement(XName.Get("GivenName", "http://www.kith.no/xmlstds/msghead/2006-05-24")), ((XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String)).Datatype));
            }
            set {
                SetElement(XName.Get("GivenName", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>Person key details for the data in the object</summary>
        /// <typedef name="OidIdent" type="ehm:MsgHead.OidIdent"/>
        public System.Nullable<System.DateTime> DateOfBirth {
            get {
                XElement xv = GetElement(XName.Get("DateOfBirth", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                // An absent element gives a null date instead of a default DateTime, which the
                // derived properties in the partial class test through HasValue.
                if ((xv==null)) {
                    return new Nullable<System.DateTime>();
                }
                // Parsed with the XML Schema date type, so the element text must follow the
                // xs:date format.
                return FmTypedServices.ParseValue<System.DateTime>(xv, ((XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date)).Datatype));
            }
            set {
                // Written with the date datatype, matching the type the getter parses with.
                SetElement(XName.Get("DateOfBirth", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>Person key details for the data in the object</summary>
        /// <typedef name="OidIdent" type="ehm:MsgHead.OidIdent"/>
        public CS Sex {
            get {
                // Reads the element fresh on each access through an explicit conversion; the
                // setter assigns the whole element.
                return ((CS)(GetElement(XName.Get("Sex", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(XName.Get("Sex", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        /// <summary>Person key details for the data in the object</summary>
        /// <typedef name="OidIdent" type="ehm:MsgHead.OidIdent"/>
        public CS Nationality {
            get {
                // Same read-on-demand conversion as Sex.
                return ((CS)(GetElement(XName.Get("Nationality", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(XName.Get("Nationality", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        /// <summary>Person key details for the data in the object</summary>
        /// <typedef name="OidIdent" type="ehm:MsgHead.OidIdent"/>
        public IList<Ident> Ident {
            get {
                // The wrapper is created on first read and then reused, so the partial class can
                // call Ident.Where and Ident.Add without a null check.
                if ((IdentField==null)) {
                    IdentField = new XTypedList<Ident>(this, LinqToXsdTypeManager.Instance, XName.Get("Ident", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                }
                return IdentField;
            }
            set {
                // This setter removes no XML elements itself; it only drops the wrapper, and the
                // next read creates a new one.
                if ((value == null)) {
                    IdentField = null;
                    return;
                }
                if ((IdentField==null)) {
                    // The first assignment builds the wrapper from the given items through
                    // XTypedList.Initialize.
                    IdentField = XTypedList<Ident>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Ident", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                    return;
                }
                // Later assignments replace the contents of the existing wrapper through
                // FmTypedServices.SetList.
                FmTypedServices.SetList(IdentField, value);
            }
        }
        
        /// <summary>Person key details for the data in the object</summary>
        /// <typedef name="OidIdent" type="ehm:MsgHead.OidIdent"/>
        public Address Address {
            get {
                return ((Address)(GetElement(XName.Get("Address", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(XName.Get("Address", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        /// <summary>Person key details for the data in the object</summary>
        /// <typedef name="OidIdent" type="ehm:MsgHead.OidIdent"/>
        public IList<TeleCom> TeleCom {
            get {
                if ((TeleComField==null)) {
                    // Same lazy creation as the Ident list, for TeleCom elements.
                    TeleComField = new XTypedList<TeleCom>(this, LinqToXsdTypeManager.Instance, XName.Get("TeleCom", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                }
                return TeleComField;
            }
            set {
                // Same null handling as the Ident setter.
                if ((value == null)) {
                    TeleComField = null;
                    return;
                }
                if ((TeleComField==null)) {
                    TeleComField = XTypedList<TeleCom>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("TeleCom", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                    return;
                }
                FmTypedServices.SetList(TeleComField, value);
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                // Returns the shared static map built in the static constructor.
                return Patient.localElementDictionary;
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Qualified element name under the schema namespace.
                return XName.Get("Patient", "http://www.kith.no/xmlstds/msghead/2006-05-24");
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Marks the type as coming from a top-level element declaration, matching the
                // xs:element in the schema set below.
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile) {
            // Saves the untyped XML behind this object, taken from the Untyped member of the
            // XTypedElement base.
            FmTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            FmTypedServices.Save(tw, Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, Untyped);
        }

        public static Patient Load(string xmlFile) {
            // Reads the file and returns its root wrapped as a Patient.
            return (FmTypedServices.Load<Patient>(xmlFile));
        }

        public static Patient Load(System.IO.TextReader xmlFile) {
            return (FmTypedServices.Load<Patient>(xmlFile));
        }

        public static Patient Parse(string xml) {
            // Parses an XML string into a Patient through the same typed services.
            return (FmTypedServices.Parse<Patient>(xml));
        }
        
        /// <summary>
        /// Maps each child element name to the CLR type it holds, giving nine entries that match
        /// the nine names in the content model; Dictionary.Add throws on a repeated key, so each
        /// name may appear only once.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("FamilyName", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(System.String));
            localElementDictionary.Add(XName.Get("MiddleName", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(System.String));
            localElementDictionary.Add(XName.Get("GivenName", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(System.String));
            localElementDictionary.Add(XName.Get("DateOfBirth", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Sex", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CS));
            localElementDictionary.Add(XName.Get("Nationality", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CS));
            localElementDictionary.Add(XName.Get("Ident", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Ident));
            localElementDictionary.Add(XName.Get("Address", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Address));
            localElementDictionary.Add(XName.Get("TeleCom", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(TeleCom));
        }
        public override XTypedElement Clone() {
            // Delegates copying to FmTypedServices.CloneXTypedElement.
            return FmTypedServices.CloneXTypedElement(this);
        }

        public static explicit operator Patient(XElement xe) {
            // Wraps an existing XElement as a Patient through the shared type manager.
            return FmTypedServices.ToXTypedElement<Patient>(xe, LinqToXsdTypeManager.Instance);
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the shared content model built in the static constructor.
            return Patient.contentModel;
        }
    }
    #region Schema Set
    /*
<xs:schema xmlns:ehm="http://www.kith.no/xmlstds/msghead/2006-05-24" xmlns:jut="http://www.kith.no/xmlstds/felleskomponent1/2012-10-01" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns="http://www.kith.no/xmlstds/msghead/2006-05-24" targetNamespace="http://www.kith.no/xmlstds/msghead/2006-05-24">
  <xs:element name="Patient" type="ehm:Patient">
    <xs:annotation>
      <xs:documentation>Element som inneholder identifikasjonsdetaljene på et objekt i ulike elementer. Brukes der flere identifikatorer skal angis.</xs:documentation>
      <xs:appinfo>
        <typedef name="OidIdent" type="ehm:MsgHead.OidIdent" />
      </xs:appinfo>
    </xs:annotation>
  </xs:element>
</xs:schema>
    */
    #endregion
}
