/*
 * Wraps an XML Digital Signature X509Data element as a typed LINQ to XSD object. It can hold any
 * mix of issuer-serial entries, subject key identifiers, subject names, certificates, CRLs and
 * elements from other namespaces. Each repeating child kind is exposed as an IList that is created
 * on first use over the child elements of one name and cached in a private field. The setters
 * either drop that cache, build it from the given values, or pass the values to
 * FmTypedServices.SetList. A static name-to-type dictionary and a validation state machine are
 * built once in the static constructor and handed to the LINQ to XSD runtime through the explicit
 * IXMetaData members. Conversion and cloning go through FmTypedServices with the shared MsgHead
 * type manager.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
namespace FM.Common.DataModel.XmlDsig.V2000_09 {
    public class X509DataType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// These are cached list wrappers, one per child element name. Each stays null until its
        /// property is first read or is assigned a non-null list.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<X509IssuerSerialType> X509IssuerSerialField;
        /// <summary>
        /// This field holds subject key identifiers as raw bytes, converted through
        /// xs:base64Binary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<byte[]> X509SKIField;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> X509SubjectNameField;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<byte[]> X509CertificateField;
        /// <summary>
        /// This field holds CRLs as raw bytes, using the same base64Binary handling as the
        /// certificate list.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<byte[]> X509CRLField;
        /// <summary>
        /// The dictionary is shared by all instances and is filled only in the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        /// <summary>
        /// The state machine has a start state plus one state per child kind; see InitFSM.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.FSM validationStates;
        
        /// <summary>
        /// Conversion uses the same type manager that IXMetaData.TypeManager returns and that the
        /// typed issuer-serial list uses.
        /// </summary>
        public static explicit operator X509DataType(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<X509DataType>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary adds to it. InitFSM runs
        /// afterwards and does not read the dictionary.
        /// </summary>
        static X509DataType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            InitFSM();
        }
        public X509DataType() {
        }
        /// <summary>
        /// Each X509IssuerSerialType item is a typed wrapper over one X509IssuerSerial child
        /// element, resolved through the shared type manager.
        /// </summary>
        public System.Collections.Generic.IList<X509IssuerSerialType> X509IssuerSerial {
            get {
                // The first read creates a typed list bound to this element and the
                // X509IssuerSerial name. The getter therefore never returns null.
                if ((this.X509IssuerSerialField == null)) {
                    this.X509IssuerSerialField = new Xml.Schema.Linq.XTypedList<X509IssuerSerialType>(this, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)), System.Xml.Linq.XName.Get("X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.X509IssuerSerialField;
            }
            set {
                // Assigning null only clears the cached wrapper. The next read creates a new
                // wrapper over the same element name.
                if ((value == null)) {
                    this.X509IssuerSerialField = null;
                }
                else {
                    // With no cache yet, Initialize builds the wrapper from the given values.
                    // Otherwise the existing wrapper receives them through SetList, so a list
                    // obtained earlier from the getter remains the cached instance.
                    if ((this.X509IssuerSerialField == null)) {
                        this.X509IssuerSerialField = Xml.Schema.Linq.XTypedList<X509IssuerSerialType>.Initialize(this, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)), value, System.Xml.Linq.XName.Get("X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<X509IssuerSerialType>(this.X509IssuerSerialField, value);
                    }
                }
            }
        }
        public System.Collections.Generic.IList<byte[]> X509SKI {
            get {
                if ((this.X509SKIField == null)) {
                    // Each byte array corresponds to one X509SKI element whose text goes through
                    // the xs:base64Binary datatype.
                    this.X509SKIField = new Xml.Schema.Linq.XSimpleList<byte[]>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype, System.Xml.Linq.XName.Get("X509SKI", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.X509SKIField;
            }
            set {
                // This follows the same three paths as X509IssuerSerial (clear on null, create, or
                // SetList). The difference is that it passes a datatype instead of the type
                // manager, because the items are raw bytes rather than typed elements.
                if ((value == null)) {
                    this.X509SKIField = null;
                }
                else {
                    if ((this.X509SKIField == null)) {
                        this.X509SKIField = Xml.Schema.Linq.XSimpleList<byte[]>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype, value, System.Xml.Linq.XName.Get("X509SKI", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<byte[]>(this.X509SKIField, value);
                    }
                }
            }
        }
        public System.Collections.Generic.IList<string> X509SubjectName {
            get {
                if ((this.X509SubjectNameField == null)) {
                    // Subject names use the plain xs:string datatype, so each string is the text
                    // of one X509SubjectName element.
                    this.X509SubjectNameField = new Xml.Schema.Linq.XSimpleList<string>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, System.Xml.Linq.XName.Get("X509SubjectName", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.X509SubjectNameField;
            }
            set {
                if ((value == null)) {
                    this.X509SubjectNameField = null;
                }
                else {
                    if ((this.X509SubjectNameField == null)) {
                        // Initialize receives the same xs:string datatype the getter uses, so
                        // values written here and values read back go through one conversion.
                        this.X509SubjectNameField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, value, System.Xml.Linq.XName.Get("X509SubjectName", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<string>(this.X509SubjectNameField, value);
                    }
                }
            }
        }
        public System.Collections.Generic.IList<byte[]> X509Certificate {
            get {
                if ((this.X509CertificateField == null)) {
                    // Certificates are byte arrays, one per X509Certificate element, converted
                    // through xs:base64Binary just like X509SKI.
                    this.X509CertificateField = new Xml.Schema.Linq.XSimpleList<byte[]>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype, System.Xml.Linq.XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.X509CertificateField;
            }
            set {
                if ((value == null)) {
                    this.X509CertificateField = null;
                }
                else {
                    if ((this.X509CertificateField == null)) {
                        // The first non-null assignment creates the cached wrapper from the given
                        // items. Later assignments keep that wrapper and pass it the new items
                        // through SetList.
                        this.X509CertificateField = Xml.Schema.Linq.XSimpleList<byte[]>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype, value, System.Xml.Linq.XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<byte[]>(this.X509CertificateField, value);
                    }
                }
            }
        }
        public System.Collections.Generic.IList<byte[]> X509CRL {
            get {
                if ((this.X509CRLField == null)) {
                    // CRLs follow the same base64Binary list pattern as X509SKI and
                    // X509Certificate, under the X509CRL element name.
                    this.X509CRLField = new Xml.Schema.Linq.XSimpleList<byte[]>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype, System.Xml.Linq.XName.Get("X509CRL", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.X509CRLField;
            }
            set {
                // As with the other lists, null clears only the cache, and the getter recreates it
                // on the next read.
                if ((value == null)) {
                    this.X509CRLField = null;
                }
                else {
                    if ((this.X509CRLField == null)) {
                        this.X509CRLField = Xml.Schema.Linq.XSimpleList<byte[]>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype, value, System.Xml.Linq.XName.Get("X509CRL", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<byte[]>(this.X509CRLField, value);
                    }
                }
            }
        }
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any {
            get {
                // This is a read-only enumeration of the children matched by the default wildcard.
                // Unlike the typed lists, it is fetched again on every read and not cached.
                return base.GetWildCards(Xml.Schema.Linq.WildCard.DefaultWildCard);
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Returns the static dictionary, so all instances share one mapping from child
                // names to CLR types.
                return localElementDictionary;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The name is qualified by the xmldsig namespace and ends in Type, naming the
                // schema type rather than the element.
                return System.Xml.Linq.XName.Get("X509DataType", "http://www.w3.org/2000/09/xmldsig#");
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
                // Returns the MsgHead manager instance, the same one used by the conversion
                // operator and the issuer-serial list.
                return ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance));
            }
        }
        /// <summary>
        /// Perform a deep copy of the object tree.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<X509DataType>(this);
        }
        private static void BuildElementDictionary() {
            // Only X509IssuerSerial maps to a wrapper class. The simple-content children map to
            // byte[] or string to match their XSimpleList properties, and three names share
            // typeof(byte[]).
            localElementDictionary.Add(System.Xml.Linq.XName.Get("X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#"), typeof(X509IssuerSerialType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("X509SKI", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("X509SubjectName", "http://www.w3.org/2000/09/xmldsig#"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("X509CRL", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
        }
        Xml.Schema.Linq.FSM Xml.Schema.Linq.IXMetaData.GetValidationStates() {
            return validationStates;
        }
        /// <summary>
        /// State 1 is the start. Every state in the table has the same six transitions, and each
        /// child kind always leads to one fixed state: X509IssuerSerial to 2, X509SKI to 4,
        /// X509SubjectName to 6, X509Certificate to 8, X509CRL to 10, and another-namespace element
        /// to 12. The current state therefore records only which kind came last.
        /// </summary>
        private static void InitFSM() {
            System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions> transitionTable = new System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions>();
            transitionTable.Add(1, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#"), 2),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509SKI", "http://www.w3.org/2000/09/xmldsig#"), 4),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509SubjectName", "http://www.w3.org/2000/09/xmldsig#"), 6),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#"), 8),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509CRL", "http://www.w3.org/2000/09/xmldsig#"), 10),
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 12)}));
            // States 2 through 12 repeat the start state's transitions, so children may come in
            // any order and any kind may repeat. For example, the sequence SKI, Certificate, SKI
            // walks from state 1 to 4, then 8, then back to 4.
            transitionTable.Add(2, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#"), 2),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509SKI", "http://www.w3.org/2000/09/xmldsig#"), 4),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509SubjectName", "http://www.w3.org/2000/09/xmldsig#"), 6),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#"), 8),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509CRL", "http://www.w3.org/2000/09/xmldsig#"), 10),
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 12)}));
            transitionTable.Add(4, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#"), 2),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509SKI", "http://www.w3.org/2000/09/xmldsig#"), 4),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509SubjectName", "http://www.w3.org/2000/09/xmldsig#"), 6),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#"), 8),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509CRL", "http://www.w3.org/2000/09/xmldsig#"), 10),
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 12)}));
            transitionTable.Add(6, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#"), 2),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509SKI", "http://www.w3.org/2000/09/xmldsig#"), 4),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509SubjectName", "http://www.w3.org/2000/09/xmldsig#"), 6),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#"), 8),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509CRL", "http://www.w3.org/2000/09/xmldsig#"), 10),
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 12)}));
            transitionTable.Add(8, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#"), 2),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509SKI", "http://www.w3.org/2000/09/xmldsig#"), 4),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509SubjectName", "http://www.w3.org/2000/09/xmldsig#"), 6),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#"), 8),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509CRL", "http://www.w3.org/2000/09/xmldsig#"), 10),
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 12)}));
            transitionTable.Add(10, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#"), 2),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509SKI", "http://www.w3.org/2000/09/xmldsig#"), 4),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509SubjectName", "http://www.w3.org/2000/09/xmldsig#"), 6),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#"), 8),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509CRL", "http://www.w3.org/2000/09/xmldsig#"), 10),
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 12)}));
            // State 12 is reached after an element outside the xmldsig namespace, and xmldsig
            // children may still follow it.
            transitionTable.Add(12, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#"), 2),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509SKI", "http://www.w3.org/2000/09/xmldsig#"), 4),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509SubjectName", "http://www.w3.org/2000/09/xmldsig#"), 6),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#"), 8),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("X509CRL", "http://www.w3.org/2000/09/xmldsig#"), 10),
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 12)}));
            // Every state except 1 is accepting. Any non-empty run of the listed children is
            // allowed, while an empty X509Data ends in the non-accepting start state.
            validationStates = new Xml.Schema.Linq.FSM(1, new Xml.Schema.Linq.Set<int>(new int[] {
                            2,
                            4,
                            6,
                            8,
                            10,
                            12}), transitionTable);
        }
    }
}
