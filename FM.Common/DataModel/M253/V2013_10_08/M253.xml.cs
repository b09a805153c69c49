namespace FM.Common.DataModel.M253.V2013_10_08 {
    using M255 = global::FM.Common.DataModel.M253;
    using M256 = global::FM.Common.DataModel.M253;
    
    
    /// <summary>
    /// The &apos;Legemidler i bruk&apos; structure comprises the Drug and Pharmaceutical items that the patient is taking on the particular day, general instructions for the use of prescribed items, and reservedate for a prescription item. The patient or parent will not receive a recipe message for this structure. This structure provides the basic information required by users of a private information portal allowing Consumers to access the drug data for the legal governance of their own medicines lists. 
    /// </summary>
    public class LegemidlerIBruk : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData, IMessage {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<M256.V2013_10_08.Rolle> RolleField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<M255.V2013_10_08.EnkeltoppforingLIB> EnkeltoppforingLIBField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi> AllergiField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator LegemidlerIBruk(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<LegemidlerIBruk>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary is built before the content model is created; both are static and shared
        /// by every instance.
        /// </summary>
        static LegemidlerIBruk() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Allergi comes from the ki namespace, while the other children are in m253. Both the
            // sequence and the dictionary must keep that namespace, or allergy elements will not
            // be found.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Pakkeinfo", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"))});
        }
        
        /// <summary>
        /// This type was generated from a schema file.
        /// </summary>
        public LegemidlerIBruk() {
        }

        /// <summary>
        /// There are no comments for M256.V2013_10_08.Rolle element in the schema.
        /// </summary>
        public System.Collections.Generic.IList<M256.V2013_10_08.Rolle> Rolle {
            get {
                // The list is created on first read, so the getter never returns null. It is bound
                // to this element, and changes to it edit the child elements directly.
                if ((RolleField == null)) {
                    RolleField = new Xml.Schema.Linq.XTypedList<M256.V2013_10_08.Rolle>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"));
                }
                return RolleField;
            }
            set {
                // Assigning null drops only the cached wrapper. The existing Rolle child elements
                // are not removed here, and the next read wraps them again.
                if ((value == null)) {
                    RolleField = null;
                }
                else {
                    if ((RolleField == null)) {
                        // The first assignment builds a list bound to this element from the given
                        // items. Later assignments replace the contents of the existing list
                        // through SetList.
                        RolleField = Xml.Schema.Linq.XTypedList<M256.V2013_10_08.Rolle>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(RolleField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// There are no comments for M255.V2013_10_08.EnkeltoppforingLIB element in the schema.
        /// </summary>
        public System.Collections.Generic.IList<M255.V2013_10_08.EnkeltoppforingLIB> EnkeltoppforingLIB {
            get {
                if ((EnkeltoppforingLIBField == null)) {
                    EnkeltoppforingLIBField = new Xml.Schema.Linq.XTypedList<M255.V2013_10_08.EnkeltoppforingLIB>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"));
                }
                return EnkeltoppforingLIBField;
            }
            set {
                if ((value == null)) {
                    EnkeltoppforingLIBField = null;
                }
                else {
                    if ((EnkeltoppforingLIBField == null)) {
                        EnkeltoppforingLIBField = Xml.Schema.Linq.XTypedList<M255.V2013_10_08.EnkeltoppforingLIB>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(EnkeltoppforingLIBField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Pakkeinfo element in the schema.
        /// </summary>
        public Pakkeinfo Pakkeinfo {
            get {
                return ((Pakkeinfo)(base.GetElement(System.Xml.Linq.XName.Get("Pakkeinfo", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Pakkeinfo", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// There are no comments for KritiskInformasjon.V2013_04_25.Allergi element in the schema.
        /// </summary>
        public System.Collections.Generic.IList<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi> Allergi {
            get {
                // The ki namespace must match the one in the dictionary, or this list will see no
                // elements.
                if ((AllergiField == null)) {
                    AllergiField = new Xml.Schema.Linq.XTypedList<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"));
                }
                return AllergiField;
            }
            set {
                if ((value == null)) {
                    AllergiField = null;
                }
                else {
                    if ((AllergiField == null)) {
                        AllergiField = Xml.Schema.Linq.XTypedList<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(AllergiField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Merknad element in the schema.
        /// </summary>
        public string Merknad {
            get {
                // Returns null when the Merknad element is absent.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// This attribute is an internal infrastructure and should never be used in the client side code.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// This attribute is an internal infrastructure and should never be used in the client side code.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Lookup of the root type uses this name and namespace; a change here breaks the
                // typed conversion of loaded documents.
                return System.Xml.Linq.XName.Get("LegemidlerIBruk", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08");
            }
        }
        
        /// <summary>
        /// This attribute is an internal infrastructure and should never be used in the client side code.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Document;
            }
        }
        
        /// <summary>
        /// This attribute is an internal infrastructure and should never be used in the client side code.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// There are no comments for Save method in the schema.
        /// </summary>
        /// <param name="xmlFile">Name of an output file that receives the content of the validation object.</param>
        public void Save(string xmlFile) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        /// There are no comments for Save method in the schema.
        /// </summary>
        /// <param name="writer">A System.IO.TextWriter to use. The XML declaration will indicate the encoding of this writer.</param>
        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        /// There are no comments for Save method in the schema.
        /// </summary>
        /// <param name="xmlWriter">A System.Xml.XmlWriter to use.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// There are no comments for Load method in the schema.
        /// </summary>
        /// <param name="xmlFile">The URI specified must resolve to a physical file. Cannot be a null reference (Nothing in Visual Basic).</param>
        /// <returns>A far schema validated object of the type System.Xml.Linq.XElement.</returns>
        public static LegemidlerIBruk Load(string xmlFile) {
            // The typed load goes through FmTypedServices, unlike XRootNamespace, which loads the
            // XDocument itself.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<LegemidlerIBruk>(xmlFile);
        }
        
        /// <summary>
        /// There are no comments for Load method in the schema.
        /// </summary>
        /// <param name="xmlFile">A System.IO.TextReader that will be read for the content of the validation object.</param>
        /// <returns>A far schema validated object of the type System.Xml.Linq.XElement.</returns>
        public static LegemidlerIBruk Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<LegemidlerIBruk>(xmlFile);
        }
        
        /// <summary>
        /// There are no comments for Parse method in the schema.
        /// </summary>
        /// <param name="xml">A System.String that contains XML.</param>
        /// <returns>A far schema validated object of the type System.Xml.Linq.XElement.</returns>
        public static LegemidlerIBruk Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<LegemidlerIBruk>(xml);
        }
        
        /// <summary>
        /// There are no comments for Clone method in the schema.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The copy is taken from the XML, so the Sender property, which lives outside the XML,
            // is not part of it.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<LegemidlerIBruk>(this);
        }
        
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(M256.V2013_10_08.Rolle));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(M255.V2013_10_08.EnkeltoppforingLIB));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Pakkeinfo", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(Pakkeinfo));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi));
            // Merknad is registered as a plain string, matching the string accessors above.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(string));
        }
        
        /// <summary>
        /// This attribute is an internal infrastructure and should never be used in the client side code.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
        
        /// <summary>
        /// Sender is a plain property stored outside the XML. It is never written by Save, and it
        /// is not filled by Load, Parse or the explicit conversion.
        /// </summary>
        public FM.Common.DataModel.MsgHead.V2006_05_24.Sender Sender {
            get;
            set;
        }
    }
}
