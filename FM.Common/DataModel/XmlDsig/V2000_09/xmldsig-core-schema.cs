/*
 * Typed LINQ to XSD wrappers for six elements of the 2000/09 XML signature namespace. Each class
 * holds one content object of its matching ...Type class and forwards its data properties to that
 * object. The cast from XElement, Load and Parse all go through FmTypedServices with the same type
 * manager instance, which is taken from the MsgHead V2006_05_24 namespace. Save writes the
 * wrapper's own Untyped element. SetInnerType is the only place ContentField is assigned, and both
 * constructors and Clone reach it. The Untyped setter points wrapper and content at one XElement,
 * so property edits and saving act on the same tree.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Xml.Schema.Linq;
using FM.Common.DataModel.FmTypedParsing;

namespace FM.Common.DataModel.XmlDsig.V2000_09 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    /// <summary>
    /// Wrapper around a KeyValueType: the data lives in ContentField, and this class adds the
    /// element's identity (name, origin, type manager) plus file and string I/O.
    /// </summary>
    public class KeyValue: XTypedElement, IXMetaData {
        /// <summary>
        /// Assigned only by SetInnerType. DSAKeyValue, RSAKeyValue, Any and Content read through
        /// it, so it has to be non-null before any of them runs; both constructors make sure of
        /// that.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private KeyValueType ContentField;
        
        /// <summary>
        /// Explicit cast from an untyped XElement. ToXTypedElement receives both the wrapper and
        /// content types plus the shared type manager, and the cast returns whatever that call
        /// builds from xe.
        /// </summary>
        public static explicit operator KeyValue(XElement xe) {
            return FmTypedServices.ToXTypedElement<KeyValue, KeyValueType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Starts from a fresh KeyValueType, so a wrapper made this way never has a null
        /// ContentField.
        /// </summary>
        public KeyValue() {
            SetInnerType(new KeyValueType());
        }

        /// <summary>
        /// The argument is not necessarily what gets stored: SetInnerType keeps the result of
        /// GetCloneIfRooted, so later changes to the caller's object may not show through this
        /// wrapper.
        /// </summary>
        public KeyValue(KeyValueType content) {
            SetInnerType(content);
        }



        public override XElement Untyped { 
            get { 
                return base.Untyped; 
            } 
            // The base is set first, then the content, so both end up holding the same XElement.
            // The typed properties go through ContentField while Save uses this wrapper's Untyped;
            // if only the base were updated, edits made through properties could land in a
            // different element than the one that is saved.
            set { 
                base.Untyped = value; 
                ContentField.Untyped = value; 
            } 
        } 
        
        /// <summary>
        /// Returns the stored object itself, not a copy, so changes made through it are changes to
        /// this wrapper's data.
        /// </summary>
        public KeyValueType Content { 
            get { 
                return this.ContentField; 
            } 
        } 

        /// <summary>
        /// DSAKeyValue and RSAKeyValue are pure pass-throughs; any rule about which of them may be
        /// present is left to KeyValueType.
        /// </summary>
        public DSAKeyValue DSAKeyValue {
            get {
                return this.ContentField.DSAKeyValue;
            }
            set {
                this.ContentField.DSAKeyValue = value;
            }
        }
        
        public RSAKeyValue RSAKeyValue {
            get {
                return this.ContentField.RSAKeyValue;
            }
            set {
                this.ContentField.RSAKeyValue = value;
            }
        }
        
        /// <summary>
        /// Only a getter is offered at this level, so this wrapper exposes the sequence without a
        /// way to replace it.
        /// </summary>
        public IEnumerable<XElement> Any {
            get {
                return this.ContentField.Any;
            }
        }

        /// <summary>
        /// Delegates to the content's own IXMetaData implementation, so the map from child element
        /// names to CLR types is defined once, on KeyValueType.
        /// </summary>
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary { 
            get { 
                return ((IXMetaData)this.Content).LocalElementsDictionary; 
            } 
        } 
         
        /// <summary>
        /// Hands the inner content object to code that works through IXMetaData rather than through
        /// the typed Content property.
        /// </summary>
        XTypedElement IXMetaData.Content { 
            get { 
                return this.Content; 
            } 
        } 

        /// <summary>
        /// The qualified name this wrapper stands for: local name KeyValue in the 2000/09 xmldsig
        /// namespace. The other classes here use the same namespace and differ only in the local
        /// name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#");
            }
        }

        /// <summary>
        /// Marks the wrapper as standing for a schema element rather than a type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }

        /// <summary>
        /// The same singleton used by the cast, Load and Parse in this class, so metadata lookups
        /// and parsing share one manager. It comes from the MsgHead V2006_05_24 namespace, not from
        /// this one.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Each Save overload hands this wrapper's Untyped element to FmTypedServices, so what gets
        /// written is the element that the Untyped setter last installed.
        /// </summary>
        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// Load and Parse build a KeyValue through FmTypedServices with KeyValueType as the content
        /// type and the shared type manager, matching the explicit cast above.
        /// </summary>
        public static KeyValue Load(string xmlFile) {
            return FmTypedServices.Load<KeyValue, KeyValueType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public static KeyValue Load(TextReader xmlFile) {
            return FmTypedServices.Load<KeyValue, KeyValueType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        public static KeyValue Parse(string xml) {
            return FmTypedServices.Parse<KeyValue, KeyValueType>(xml, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Clones the content, casts it back to KeyValueType and passes it to the constructor, so
        /// the copy goes through SetInnerType like any new instance.
        /// </summary>
        public override XTypedElement Clone() {
            return new KeyValue((KeyValueType) Content.Clone());
        } 

        /// <summary>
        /// The parameter shares the field's name, which is why the assignment needs this.; the cast
        /// gives the result of GetCloneIfRooted back its KeyValueType type.
        /// </summary>
        private void SetInnerType(KeyValueType ContentField) {
            this.ContentField = (KeyValueType)FmTypedServices.GetCloneIfRooted(ContentField);
            // Runs after the field is assigned, so SetName sees the content actually stored rather
            // than the argument passed in.
            FmTypedServices.SetName(this, this.ContentField);
        } 

        /// <summary>
        /// No element-specific content model is given at the wrapper level.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        } 
    }
    
    /// <summary>
    /// Same wrapper pattern as KeyValue, built around RetrievalMethodType and forwarding
    /// Transforms, URI and Type to it.
    /// </summary>
    public class RetrievalMethod: XTypedElement, IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RetrievalMethodType ContentField;
        
        /// <summary>
        /// Uses the same ToXTypedElement call and type manager as the other casts in this file,
        /// with RetrievalMethodType as the content type.
        /// </summary>
        public static explicit operator RetrievalMethod(XElement xe) {
            return FmTypedServices.ToXTypedElement<RetrievalMethod, RetrievalMethodType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The parameterless constructor gives a non-null empty content, so Transforms, URI and
        /// Type can be set at once.
        /// </summary>
        public RetrievalMethod() {
            SetInnerType(new RetrievalMethodType());
        }

        public RetrievalMethod(RetrievalMethodType content) {
            SetInnerType(content);
        }



        public override XElement Untyped { 
            get { 
                return base.Untyped; 
            } 
            // Same order as in KeyValue: base first, then content, so both stay on one XElement.
            set { 
                base.Untyped = value; 
                ContentField.Untyped = value; 
            } 
        } 
        
        public RetrievalMethodType Content { 
            get { 
                return this.ContentField; 
            } 
        } 

        /// <summary>
        /// The Transforms wrapper is passed straight through; reading it returns whatever object
        /// RetrievalMethodType holds.
        /// </summary>
        public Transforms Transforms {
            get {
                return this.ContentField.Transforms;
            }
            set {
                this.ContentField.Transforms = value;
            }
        }
        
        /// <summary>
        /// URI and Type are System.Uri values passed through unchanged; no parsing or checking
        /// happens in this class.
        /// </summary>
        public System.Uri URI {
            get {
                return this.ContentField.URI;
            }
            set {
                this.ContentField.URI = value;
            }
        }
        
        public System.Uri Type {
            get {
                return this.ContentField.Type;
            }
            set {
                this.ContentField.Type = value;
            }
        }

        /// <summary>
        /// Delegated to RetrievalMethodType, as in the other wrappers.
        /// </summary>
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary { 
            get { 
                return ((IXMetaData)this.Content).LocalElementsDictionary; 
            } 
        } 
         
        XTypedElement IXMetaData.Content { 
            get { 
                return this.Content; 
            } 
        } 

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        XName IXMetaData.SchemaName {
            get {
                // Local name RetrievalMethod in the shared xmldsig namespace.
                return XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// Both Load overloads and Parse differ only in the input source; each yields a
        /// RetrievalMethod with RetrievalMethodType content.
        /// </summary>
        public static RetrievalMethod Load(string xmlFile) {
            return FmTypedServices.Load<RetrievalMethod, RetrievalMethodType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public static RetrievalMethod Load(TextReader xmlFile) {
            return FmTypedServices.Load<RetrievalMethod, RetrievalMethodType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        public static RetrievalMethod Parse(string xml) {
            return FmTypedServices.Parse<RetrievalMethod, RetrievalMethodType>(xml, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The cloned content is cast back to RetrievalMethodType before reaching the constructor,
        /// which stores it through SetInnerType.
        /// </summary>
        public override XTypedElement Clone() {
            return new RetrievalMethod((RetrievalMethodType) Content.Clone());
        } 

        /// <summary>
        /// Same two steps as in KeyValue: keep the GetCloneIfRooted result, then name the wrapper
        /// from it.
        /// </summary>
        private void SetInnerType(RetrievalMethodType ContentField) {
            this.ContentField = (RetrievalMethodType)FmTypedServices.GetCloneIfRooted(ContentField);
            FmTypedServices.SetName(this, this.ContentField);
        } 

        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        } 
    }
    
    /// <summary>
    /// Wrapper for X509DataType. Most members are lists, and one list-typed property forwards to
    /// the content for each kind of X.509 entry.
    /// </summary>
    public class X509Data: XTypedElement, IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private X509DataType ContentField;
        
        /// <summary>
        /// Cast from XElement through ToXTypedElement with X509DataType as the content type.
        /// </summary>
        public static explicit operator X509Data(XElement xe) {
            return FmTypedServices.ToXTypedElement<X509Data, X509DataType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        public X509Data() {
            SetInnerType(new X509DataType());
        }

        public X509Data(X509DataType content) {
            SetInnerType(content);
        }



        /// <summary>
        /// Keeps wrapper and content on the same XElement, so edits to the lists below and Save
        /// work on one tree.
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
        
        public X509DataType Content { 
            get { 
                return this.ContentField; 
            } 
        } 

        /// <summary>
        /// Each list property hands the content's IList straight back; its setter replaces the list
        /// on X509DataType, and what that does to the XML is up to that class.
        /// </summary>
        public IList<X509IssuerSerialType> X509IssuerSerial {
            get {
                return this.ContentField.X509IssuerSerial;
            }
            set {
                this.ContentField.X509IssuerSerial = value;
            }
        }
        
        /// <summary>
        /// X509SKI, X509Certificate and X509CRL are exposed as raw byte arrays; any encoding to and
        /// from text is done by the content type.
        /// </summary>
        public IList<byte[]> X509SKI {
            get {
                return this.ContentField.X509SKI;
            }
            set {
                this.ContentField.X509SKI = value;
            }
        }
        
        public IList<string> X509SubjectName {
            get {
                return this.ContentField.X509SubjectName;
            }
            set {
                this.ContentField.X509SubjectName = value;
            }
        }
        
        public IList<byte[]> X509Certificate {
            get {
                return this.ContentField.X509Certificate;
            }
            set {
                this.ContentField.X509Certificate = value;
            }
        }
        
        public IList<byte[]> X509CRL {
            get {
                return this.ContentField.X509CRL;
            }
            set {
                this.ContentField.X509CRL = value;
            }
        }
        
        /// <summary>
        /// Getter only, like Any on the other wrappers.
        /// </summary>
        public IEnumerable<XElement> Any {
            get {
                return this.ContentField.Any;
            }
        }

        /// <summary>
        /// The child-element map comes from X509DataType, not from this wrapper.
        /// </summary>
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary { 
            get { 
                return ((IXMetaData)this.Content).LocalElementsDictionary; 
            } 
        } 
         
        XTypedElement IXMetaData.Content { 
            get { 
                return this.Content; 
            } 
        } 

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        XName IXMetaData.SchemaName {
            get {
                // Local name X509Data in the shared xmldsig namespace.
                return XName.Get("X509Data", "http://www.w3.org/2000/09/xmldsig#");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// Load and Parse produce an X509Data around X509DataType using the shared type manager.
        /// </summary>
        public static X509Data Load(string xmlFile) {
            return FmTypedServices.Load<X509Data, X509DataType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public static X509Data Load(TextReader xmlFile) {
            return FmTypedServices.Load<X509Data, X509DataType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        public static X509Data Parse(string xml) {
            return FmTypedServices.Parse<X509Data, X509DataType>(xml, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Deep copy goes through X509DataType.Clone and then the constructor, so the copy is
        /// stored by SetInnerType like any other content.
        /// </summary>
        public override XTypedElement Clone() {
            return new X509Data((X509DataType) Content.Clone());
        } 

        /// <summary>
        /// Same pattern: store the result of GetCloneIfRooted, then call SetName with that stored
        /// object.
        /// </summary>
        private void SetInnerType(X509DataType ContentField) {
            this.ContentField = (X509DataType)FmTypedServices.GetCloneIfRooted(ContentField);
            FmTypedServices.SetName(this, this.ContentField);
        } 

        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        } 
    }
    
    /// <summary>
    /// Wrapper for PGPDataType, forwarding a single key id, a list of key packets and the Any
    /// sequence.
    /// </summary>
    public class PGPData: XTypedElement, IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PGPDataType ContentField;
        
        /// <summary>
        /// Cast from XElement through ToXTypedElement with PGPDataType as the content type.
        /// </summary>
        public static explicit operator PGPData(XElement xe) {
            return FmTypedServices.ToXTypedElement<PGPData, PGPDataType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        public PGPData() {
            SetInnerType(new PGPDataType());
        }

        public PGPData(PGPDataType content) {
            SetInnerType(content);
        }



        public override XElement Untyped { 
            get { 
                return base.Untyped; 
            } 
            // Base, then content: one XElement backs both, as in the other wrappers.
            set { 
                base.Untyped = value; 
                ContentField.Untyped = value; 
            } 
        } 
        
        public PGPDataType Content { 
            get { 
                return this.ContentField; 
            } 
        } 

        /// <summary>
        /// PGPKeyID is a single byte array, unlike PGPKeyPacket, which is a list of them; both pass
        /// through to PGPDataType.
        /// </summary>
        public byte[] PGPKeyID {
            get {
                return this.ContentField.PGPKeyID;
            }
            set {
                this.ContentField.PGPKeyID = value;
            }
        }
        
        public IList<byte[]> PGPKeyPacket {
            get {
                return this.ContentField.PGPKeyPacket;
            }
            set {
                this.ContentField.PGPKeyPacket = value;
            }
        }
        
        public IEnumerable<XElement> Any {
            get {
                return this.ContentField.Any;
            }
        }

        /// <summary>
        /// Delegated to PGPDataType's own metadata.
        /// </summary>
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary { 
            get { 
                return ((IXMetaData)this.Content).LocalElementsDictionary; 
            } 
        } 
         
        XTypedElement IXMetaData.Content { 
            get { 
                return this.Content; 
            } 
        } 

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        XName IXMetaData.SchemaName {
            get {
                // Local name PGPData in the shared xmldsig namespace.
                return XName.Get("PGPData", "http://www.w3.org/2000/09/xmldsig#");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// Load and Parse produce a PGPData around PGPDataType using the shared type manager.
        /// </summary>
        public static PGPData Load(string xmlFile) {
            return FmTypedServices.Load<PGPData, PGPDataType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public static PGPData Load(TextReader xmlFile) {
            return FmTypedServices.Load<PGPData, PGPDataType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        public static PGPData Parse(string xml) {
            return FmTypedServices.Parse<PGPData, PGPDataType>(xml, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Copies via PGPDataType.Clone; the new wrapper stores the copy through SetInnerType.
        /// </summary>
        public override XTypedElement Clone() {
            return new PGPData((PGPDataType) Content.Clone());
        } 

        /// <summary>
        /// Keeps the GetCloneIfRooted result and names the wrapper from it, in that order.
        /// </summary>
        private void SetInnerType(PGPDataType ContentField) {
            this.ContentField = (PGPDataType)FmTypedServices.GetCloneIfRooted(ContentField);
            FmTypedServices.SetName(this, this.ContentField);
        } 

        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        } 
    }
    
    

    /// <summary>
    /// Wrapper for SPKIDataType, forwarding a list of byte-array SPKISexp entries and the Any
    /// sequence.
    /// </summary>
    public class SPKIData: XTypedElement, IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SPKIDataType ContentField;
        
        /// <summary>
        /// Cast from XElement through ToXTypedElement with SPKIDataType as the content type.
        /// </summary>
        public static explicit operator SPKIData(XElement xe) {
            return FmTypedServices.ToXTypedElement<SPKIData, SPKIDataType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        public SPKIData() {
            SetInnerType(new SPKIDataType());
        }

        public SPKIData(SPKIDataType content) {
            SetInnerType(content);
        }



        public override XElement Untyped { 
            get { 
                return base.Untyped; 
            } 
            // Keeps the wrapper and its SPKIDataType content on a single XElement.
            set { 
                base.Untyped = value; 
                ContentField.Untyped = value; 
            } 
        } 
        
        public SPKIDataType Content { 
            get { 
                return this.ContentField; 
            } 
        } 

        /// <summary>
        /// The list itself is shared with SPKIDataType; the getter returns the content's IList, not
        /// a copy.
        /// </summary>
        public IList<byte[]> SPKISexp {
            get {
                return this.ContentField.SPKISexp;
            }
            set {
                this.ContentField.SPKISexp = value;
            }
        }
        
        public IEnumerable<XElement> Any {
            get {
                return this.ContentField.Any;
            }
        }

        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary { 
            get { 
                return ((IXMetaData)this.Content).LocalElementsDictionary; 
            } 
        } 
         
        XTypedElement IXMetaData.Content { 
            get { 
                return this.Content; 
            } 
        } 

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        XName IXMetaData.SchemaName {
            get {
                // Local name SPKIData in the shared xmldsig namespace.
                return XName.Get("SPKIData", "http://www.w3.org/2000/09/xmldsig#");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// Load and Parse produce an SPKIData around SPKIDataType using the shared type manager.
        /// </summary>
        public static SPKIData Load(string xmlFile) {
            return FmTypedServices.Load<SPKIData, SPKIDataType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public static SPKIData Load(TextReader xmlFile) {
            return FmTypedServices.Load<SPKIData, SPKIDataType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        public static SPKIData Parse(string xml) {
            return FmTypedServices.Parse<SPKIData, SPKIDataType>(xml, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Same clone route as the other wrappers: copy the content, then wrap it through the
        /// constructor.
        /// </summary>
        public override XTypedElement Clone() {
            return new SPKIData((SPKIDataType) Content.Clone());
        } 

        /// <summary>
        /// The stored content may be a clone of the argument, and SetName runs against that stored
        /// object.
        /// </summary>
        private void SetInnerType(SPKIDataType ContentField) {
            this.ContentField = (SPKIDataType)FmTypedServices.GetCloneIfRooted(ContentField);
            FmTypedServices.SetName(this, this.ContentField);
        } 

        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        } 
    }
    
    /// <summary>
    /// Wrapper for ObjectType. Inside this namespace the simple name Object refers to this class
    /// rather than System.Object; the keyword object still means System.Object.
    /// </summary>
    public class Object: XTypedElement, IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectType ContentField;
        
        /// <summary>
        /// Cast from XElement through ToXTypedElement with ObjectType as the content type.
        /// </summary>
        public static explicit operator Object(XElement xe) {
            return FmTypedServices.ToXTypedElement<Object, ObjectType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        public Object() {
            SetInnerType(new ObjectType());
        }

        public Object(ObjectType content) {
            SetInnerType(content);
        }



        public override XElement Untyped { 
            get { 
                return base.Untyped; 
            } 
            // Same sync as the other wrappers: after a set, this class and its ObjectType share
            // one XElement.
            set { 
                base.Untyped = value; 
                ContentField.Untyped = value; 
            } 
        } 
        
        public ObjectType Content { 
            get { 
                return this.ContentField; 
            } 
        } 

        /// <summary>
        /// Getter only; this wrapper offers no way to replace the sequence.
        /// </summary>
        public IEnumerable<XElement> Any {
            get {
                return this.ContentField.Any;
            }
        }
        
        /// <summary>
        /// Id and MimeType are plain strings, and Encoding is a System.Uri; all three pass through
        /// to ObjectType without checks here.
        /// </summary>
        public string Id {
            get {
                return this.ContentField.Id;
            }
            set {
                this.ContentField.Id = value;
            }
        }
        
        public string MimeType {
            get {
                return this.ContentField.MimeType;
            }
            set {
                this.ContentField.MimeType = value;
            }
        }
        
        public System.Uri Encoding {
            get {
                return this.ContentField.Encoding;
            }
            set {
                this.ContentField.Encoding = value;
            }
        }

        /// <summary>
        /// The child-element map is ObjectType's.
        /// </summary>
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary { 
            get { 
                return ((IXMetaData)this.Content).LocalElementsDictionary; 
            } 
        } 
         
        XTypedElement IXMetaData.Content { 
            get { 
                return this.Content; 
            } 
        } 

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        XName IXMetaData.SchemaName {
            get {
                // Local name Object in the shared xmldsig namespace.
                return XName.Get("Object", "http://www.w3.org/2000/09/xmldsig#");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// Load and Parse return this namespace's Object wrapper, built around ObjectType with the
        /// shared type manager.
        /// </summary>
        public static Object Load(string xmlFile) {
            return FmTypedServices.Load<Object, ObjectType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public static Object Load(TextReader xmlFile) {
            return FmTypedServices.Load<Object, ObjectType>(xmlFile, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        public static Object Parse(string xml) {
            return FmTypedServices.Parse<Object, ObjectType>(xml, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Copies via ObjectType.Clone; the new wrapper stores the copy through SetInnerType.
        /// </summary>
        public override XTypedElement Clone() {
            return new Object((ObjectType) Content.Clone());
        } 

        /// <summary>
        /// Last use of the shared pattern: keep the result of GetCloneIfRooted, then call SetName
        /// with it.
        /// </summary>
        private void SetInnerType(ObjectType ContentField) {
            this.ContentField = (ObjectType)FmTypedServices.GetCloneIfRooted(ContentField);
            FmTypedServices.SetName(this, this.ContentField);
        } 

        /// <summary>
        /// No element-specific content model at the wrapper level, as with the other five classes.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        } 
    }
}
