namespace FM.Common.DataModel.MsgHead.V2006_05_24 {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using Xml.Schema.Linq;

    /// <summary>
    /// Represents a XML element that is globally declared in the http://www.kith.no/xmlstds/msghead/2006-05-24 namespace.
    /// </summary>
    public class MsgHead : XTypedElement, IMessage, IXMetaData {
        public string Id {
            get { return MsgInfo.MsgId; }
        }

        public string MessageClassTypeId {
            get { return MsgInfo.Type.V; }
        }

        public string MessageClassTypeName {
            get { return MsgInfo.Type.DN; }
        }

        public CS MessageClassType {
            get { return MsgInfo.Type; }
        }

        /// <summary>
        /// Every exception becomes the default value (null for these reference types). This covers
        /// a missing or duplicated document and also a failed cast.
        /// </summary>
        public T FindSingleDocumentOrNone<T> () where T : XTypedElement {
            try {
                return FindSingleDocument<T>();
            } catch (Exception) {
                return default(T);
            }
        }

        public T FindSingleDocument<T> () where T : XTypedElement {
            return ObjectRepositoryCastingSupport.TypeCastXElementToT<T>(GetSingleDocument<T>());
        }

        public IEnumerable<T> FindDocuments<T> () where T : XTypedElement {
            return GetMultipleDocuments<T>().Select(element => ObjectRepositoryCastingSupport.TypeCastXElementToT<T>(element));
        }

        public bool ExistsSingleDocumentOfType<T> () where T : XTypedElement {
            IList<XElement> elements = GetMultipleDocuments<T>();

            // Exactly one match is required. Two documents of the same type make this false even
            // though each one is castable.
            return elements.Count == 1 && IsXElementCastableToT<T>(elements.First());
        }

        public void AssertSingleDocumentIsOfType<T> () where T : XTypedElement {
            if (!(ExistsSingleDocumentOfType<T>())) {
                throw new DataStructureException(string.Format("Message is not of type '{0}'", typeof(T).FullName));
            }
        }

        public void AssertPatientIsSpecified () {
            if (MsgInfo.Patient == null) {
                throw new DataStructureException("Patient must be specified in message.");
            }
        }

        /// <summary>
        /// Returns the value of the first element of type HPR (if exist) in the message. Returns empty string if the sender has no identifiers
        /// </summary>
        public string RequestingDoctorHprId () {
            // Any missing link in the sender chain gives an empty string instead of throwing.
            if (MsgInfo?.Sender?.Organisation?.HealthcareProfessional?.Idents == null) {
                return string.Empty;
            }

            // Only the first ident with type code "HPR" is returned. If idents exist but none has
            // that code, the result is null, not an empty string.
            return MsgInfo.Sender.Organisation.HealthcareProfessional.Idents.Where(ident => ident.TypeId.V == "HPR").Select(ident => ident.Id).FirstOrDefault();
        }

        public static string GetSenderUserRole (MsgHead msgHead) {
            // A null message or a missing link gives a null type code, which is still passed on
            // for role lookup.
            string typeHealthcareProfessional = msgHead?.MsgInfo?.Sender?.Organisation?.HealthcareProfessional?.TypeHealthcareProfessional?.V;

            return CodingSystems.TypeHealthcareProfessional.GetUserRoleFromTypeHealthcareProfessional(typeHealthcareProfessional);
        }

		private XElement GetSingleDocument<T> () where T : XTypedElement {
            IList<XElement> elements = GetMultipleDocuments<T>();

            // Zero matches and more than one match both throw, so callers cannot tell a missing
            // document from a duplicated one by the exception type.
            if (elements.Count() != 1) {
                throw new DataStructureException("Message must contain exactly one element of each type");
            }

            return elements.First();
        }

        private IList<XElement> GetMultipleDocuments<T> () where T : XTypedElement {
            // Only documents whose reference type is an XML instance and that carry inline content
            // are searched. Documents of other reference types, or with no content, are skipped
            // without error.
            IEnumerable<Document> documents = Document.Where(d => d.RefDoc.MsgType == CodingSystems.DocumentReferenceType.XmlInstance && d.RefDoc.Content != null);
            var elements = new List<XElement>();

            foreach (Document document in documents) {
                // Matches from every qualifying document are added to one list. If a type appears
                // in two documents, it is counted twice, and the single-document checks then
                // reject the message.
                elements.AddRange(document.RefDoc.Content.Any.Where(IsXElementCastableToT<T>));
            }

            return elements;
        }

        public MsgHead GetXmlAttachedDocument (string messageId, Framework.IXDocumentValidator documentValidator) {
            MsgHead messageHead = null;
            // Only the first Base64 container is used; any further ones are ignored. When there is
            // none, the method returns null and no validation happens.
            DataModel.Stds.Base64.Base64Container padOneBase64Container = FindDocuments<DataModel.Stds.Base64.Base64Container>().FirstOrDefault();

            if (padOneBase64Container != null) {
                // The container bytes are decoded as UTF-8, parsed as XML and cast to MsgHead
                // before any check runs. Malformed bytes or XML throw here instead of in the
                // validation step.
                messageHead = (MsgHead)XElement.Parse(System.Text.Encoding.UTF8.GetString(padOneBase64Container.TypedValue));

                // Throws if the decoded root is not MsgHead or fails schema validation, so a
                // non-null result has passed both checks.
                ValidateAttachedDocument(messageHead, documentValidator);
            }

            return messageHead;
        }

		public IEnumerable<MsgHead> GetXmlAttachments (Framework.IXDocumentValidator documentValidator) {
            // Only the first Document that is an attachment and an XML instance is used. Its
            // content children are all treated as Base64 containers.
            IEnumerable<XElement> elements = Document
                .Where(d => d.DocumentConnection == CodingSystems.DocumentConnection.Attachment && d.RefDoc.MsgType == CodingSystems.DocumentReferenceType.XmlInstance)
                .Select(d => d.RefDoc.Content.Any)
                .FirstOrDefault();

            if (elements != null) {
                // The cast to Base64Container is assumed for every child element. This sequence is
                // deferred: each enumeration decodes and parses the bytes again.
                IEnumerable<MsgHead> attachments = elements.Select(b64 => (MsgHead)XElement.Parse(System.Text.Encoding.UTF8.GetString(((DataModel.Stds.Base64.Base64Container)b64).TypedValue)));

                // The loop enumerates the sequence once so that every attachment is checked, and
                // the first invalid one throws. The sequence that is returned is enumerated again
                // by the caller, producing new instances.
                foreach (MsgHead attachment in attachments) {
                    ValidateAttachedDocument(attachment, documentValidator);
                }

                return attachments;
            }

            // With no matching attachment document, an empty list is returned rather than null.
            return new List<MsgHead>();
        }

        private void ValidateAttachedDocument (MsgHead attachment, Framework.IXDocumentValidator documentValidator) {
            // The root's local name must be MsgHead; the namespace is not compared here and is
            // left to the validator.
            if (attachment.Untyped.Name.LocalName != "MsgHead") {
                throw new Exception("Attached document is invalid.  It should be a MsgHead message but is " + attachment.Untyped.Name);
            }

            // Constructing a new XElement from the existing one copies it. The copy is wrapped in
            // a fresh XDocument, so the attachment's own tree is not reparented by the validation.
            Tuple<bool, string> savedXmlValidity = documentValidator.IsValid(new XDocument(new XElement(attachment.Untyped)));

            // Item1 is the validity flag and Item2 is the validator's message, which is included
            // in the thrown exception.
            if (!savedXmlValidity.Item1) {
                throw new Exception("Attached document is not valid: " + savedXmlValidity.Item2);
            }
        }

        public MsgHead GetXmlAttachmentOfType (CodedString messageType, Framework.IXDocumentValidator documentValidator) {
            // Every attachment is parsed and validated first, so an invalid attachment throws even
            // when it is not the type being asked for.
            return GetXmlAttachments(documentValidator).FirstOrDefault(attachment => attachment.MsgInfo.Type == messageType);
        }

        public static bool IsXElementCastableToT<T> (XElement element) {
            ((ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance).GlobalElementDictionary.TryGetValue(element.Name, out Type type);

            // There are two ways to match. The first is an exact type registered for the element's
            // full name in the global element table. The second is the old-namespace fallback.
            return (type != null && typeof(T) == type) || IsOldVersionOfT<T>(element);
        }

        private static bool IsOldVersionOfT<T> (XElement element) {
            var isOldVersion = false;
            // This takes the local name of the first global element mapped to T. For example, if T
            // is registered as "{new-ns}Foo", an element "{old-ns}Foo" matches when old-ns is in
            // the old-namespace list.
            var message = ((ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance).GlobalElementDictionary
                .Where(pair => pair.Value == typeof(T))
                .Select(pair => pair.Key.LocalName)
                .FirstOrDefault();

            // A type with no global element entry yields null here, and it can never match as an
            // old version.
            if (!String.IsNullOrEmpty(message)) {
                isOldVersion = (message == element.Name.LocalName) && DataModel.DocumentConverter.ConverterNameSpace.OldNameSpaces.Contains(element.Name.NamespaceName);
            }
            return isOldVersion;
        }

        /// <summary>
        /// Assigns an XML element to the XTypedElement instance.
        /// :: T = MsgHead : System.Xml.Linq.XElement
        /// </summary>
        public static explicit operator MsgHead (XElement xe) {
            // The cast binds the typed wrapper to the given element through the shared type
            // manager, so a root of another type is not rejected here.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<MsgHead>(xe, LinqToXsdTypeManager.Instance);
        }

        public MsgHead() {
        }

        /// <summary>
        /// Gets or sets the instance of <see cref="T:FM.Common.DataModel.MsgHead.V2006_05_24.MsgInfo"/> class,
        /// which is bound the element MsgInfo in the schema.
        /// </summary>
        /// 
        /// <remarks>
        /// This property represents the element "http://www.kith.no/xmlstds/msghead/2006-05-24::MsgInfo".
        /// </remarks>
        /// 
        /// <totalOccurence>
        /// 1
        /// </totalOccurence>
        public MsgInfo MsgInfo {
            get {
                // This returns null when no MsgInfo child exists. The convenience members above
                // dereference it without a check.
                return ((MsgInfo)(base.GetElement(XName.Get("MsgInfo", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                base.SetElement(XName.Get("MsgInfo", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<Document> DocumentField;

        /// <summary>
        /// Gets or sets a list of child elements, which are bound to elements of type
        /// <see cref="T:FM.Common.DataModel.MsgHead.V2006_05_24.Document"/> in the schema.
        /// </summary>
        /// <remarks>
        /// This property represents the element "http://www.kith.no/xmlstds/msghead/2006-05-24::Document".
        /// </remarks>
        /// <totalOccurence>
        /// Any number of elements can be associated with this property.
        /// </totalOccurence>
        public IList<Document> Document {
            get {
                // The list is created on first access and bound to this element. Adding to it
                // writes child Document elements into the underlying XML.
                if ((DocumentField == null)) {
                    DocumentField = new XTypedList<Document>(this, LinqToXsdTypeManager.Instance, XName.Get("Document", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                }
                return DocumentField;
            }
            set {
                if ((value == null)) {
                    // Setting null only drops the cached list wrapper. The next get creates a
                    // fresh wrapper over whatever Document elements remain.
                    DocumentField = null;
                }
                else {
                    if ((DocumentField == null)) {
                        DocumentField = XTypedList<Document>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Document", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                    }
                    else {
                        // An existing wrapper is reused and its contents are replaced, so
                        // references already handed out see the new items.
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(DocumentField, value);
                    }
                }
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<PatientReport> PatientReportField;

        /// <summary>
        /// Gets or sets a list of child elements, which are bound to elements of type
        /// <see cref="T:FM.Common.DataModel.MsgHead.V2006_05_24.PatientReport"/> in the schema.
        /// </summary>
        /// <remarks>
        /// This property represents the element "http://www.kith.no/xmlstds/msghead/2006-05-24::PatientReport".
        /// </remarks>
        /// <totalOccurence>
        /// Any number of elements can be associated with this property.
        /// </totalOccurence>
        public IList<PatientReport> PatientReport {
            get {
                // The same lazy binding is used as for Document; adding to the list writes
                // PatientReport children.
                if ((PatientReportField == null)) {
                    PatientReportField = new XTypedList<PatientReport>(this, LinqToXsdTypeManager.Instance, XName.Get("PatientReport", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                }
                return PatientReportField;
            }
            set {
                if ((value == null)) {
                    // Setting null only drops the cached wrapper.
                    PatientReportField = null;
                }
                else {
                    if ((PatientReportField == null)) {
                        PatientReportField = XTypedList<PatientReport>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("PatientReport", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                    }
                    else {
                        // The existing wrapper is kept and its contents are replaced.
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(PatientReportField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the instance of <see cref="T:FM.Common.DataModel.XmlDsig.V2000_09.Signature"/> class,
        /// which is bound the element Signature in the schema.
        /// </summary>
        /// 
        /// <remarks>
        /// This property represents the element "http://www.w3.org/2000/09/xmldsig#::Signature".
        /// </remarks>
        /// 
        /// <totalOccurence>
        /// 0 or 1
        /// </totalOccurence>
        public XmlDsig.V2000_09.Signature Signature {
            get {
                // Signature lives in the XML digital-signature namespace, not in the message
                // namespace.
                return ((XmlDsig.V2000_09.Signature)(base.GetElement(XName.Get("Signature", "http://www.w3.org/2000/09/xmldsig#"))));
            }
            set {
                base.SetElement(XName.Get("Signature", "http://www.w3.org/2000/09/xmldsig#"), value);
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                // The table is static and shared by all instances. It is filled once by the static
                // constructor.
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("MsgHead", "http://www.kith.no/xmlstds/msghead/2006-05-24");
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Saves the <see cref="T:FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead"/> instance to a file.
        /// </summary>
        /// <param name="xmlFile">An output xml file path, where the xml data will be saved.</param>
        public void Save(string xmlFile) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }

        /// <summary>
        /// Saves the <see cref="T:FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead"/> instance to a System.IO.TextWriter.
        /// </summary>
        /// <param name="tw">
        /// The System.IO.TextWriter to which you want to save.
        /// </param>
        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }

        /// <summary>
        /// Saves the <see cref="T:FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead"/> instance to an
        /// System.Xml.XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">
        /// The System.Xml.XmlWriter to which you want to save.
        /// </param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Loads a <see cref="T:FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead"/> from a file.
        /// </summary>
        /// <param name="xmlFile">File path of the source xml file from which the content will be loaded.</param>
        /// <returns>An instance of the <see cref="T:FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead"/> class with content populated from the specified file.</returns>
        public static MsgHead Load(string xmlFile) {
            // Loading goes through the typed services, so the root is bound to MsgHead the same
            // way as the explicit cast.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<MsgHead>(xmlFile);
        }

        /// <summary>
        /// Loads a <see cref="T:FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead"/> from a System.IO.TextReader.
        /// </summary>
        /// <param name="xmlFile">
        /// The System.IO.TextReader from which the content will be loaded.
        /// </param>
        /// <returns>
        /// An instance of the <see cref="T:FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead"/> class with content populated from the specified file.
        /// </returns>
        public static MsgHead Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<MsgHead>(xmlFile);
        }

        /// <summary>
        /// Loads a <see cref="T:FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead"/> from a string containing Xml.
        /// </summary>
        /// <param name="xml">
        /// The string containing Xml from which the content will be loaded.
        /// </param>
        /// <returns>
        /// An instance of the <see cref="T:FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead"/> class with content populated from the specified file.
        /// </returns>
        public static MsgHead Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<MsgHead>(xml);
        }

        /// <summary>
        /// Clones the current object.
        /// </summary>
        /// <returns>A copy of the current object, populated with the same content.</returns>
        /// <remarks>This method is overridden in the sub types of <see cref="T:FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead"/> to return an object
        /// of the specific complex type (and not the base type).</remarks>
        public override XTypedElement Clone() {
            // The copy is made through the shared typed services and returned as the base type, so
            // callers cast it back to MsgHead.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<MsgHead>(this);
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run only once; the static
        /// constructor guarantees that.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("MsgInfo", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(MsgInfo));
            localElementDictionary.Add(XName.Get("Document", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(Document));
            localElementDictionary.Add(XName.Get("PatientReport", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(PatientReport));
            localElementDictionary.Add(XName.Get("Signature", "http://www.w3.org/2000/09/xmldsig#"), typeof(FM.Common.DataModel.XmlDsig.V2000_09.Signature));
        }

        /// <summary>
        /// The type initializer runs before first use, so the local element table is complete
        /// before any instance reads it.
        /// </summary>
        static MsgHead() {
            BuildElementDictionary();
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
}
