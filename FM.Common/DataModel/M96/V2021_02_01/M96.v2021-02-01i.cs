namespace FM.Common.DataModel.M96.V2021_02_01 {
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.Xml;
    using System.Collections.Generic;
    using System.Xml.Linq;
    using Xml.Schema.Linq;
    using System;
    
    
    /// <summary>
    /// There are no comments for M96 in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Mrm", "2013.3.725.100")]
    public class M96 : XTypedElement, IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<M96.ListeelementLocalType> ListeelementField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Explicit conversion from XML
        /// </summary>
        public static explicit operator M96(XElement xe) {
            return FmTypedParsing.FmTypedServices.ToXTypedElement<M96>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static M96() {
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
            BuildElementDictionary();
        }
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public M96() {
        }
        
        /// <summary>
        /// Property accessor for PasientInfo
        /// </summary>
        public PasientInfo PasientInfo {
            get {
                return ((PasientInfo)(this.GetElement(XName.Get("PasientInfo", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"))));
            }
            set {
                this.SetElement(XName.Get("PasientInfo", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value);
            }
        }
        
        /// <summary>
        /// Property accessor for LastResept
        /// </summary>
        public System.Nullable<bool> LastResept {
            get {
                XElement x = this.GetElement(XName.Get("LastResept", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"));
                if ((x == null)) {
                    return default(System.Nullable<bool>);
                }
                return new System.Nullable<bool>(FmTypedParsing.FmTypedServices.ParseValue<bool>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype));
            }
            set {
                this.SetElement(XName.Get("LastResept", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Property accessor for Pasientreservasjon
        /// </summary>
        public System.Nullable<bool> Pasientreservasjon {
            get {
                XElement x = this.GetElement(XName.Get("Pasientreservasjon", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"));
                if ((x == null)) {
                    return default(System.Nullable<bool>);
                }
                return new System.Nullable<bool>(FmTypedParsing.FmTypedServices.ParseValue<bool>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype));
            }
            set {
                this.SetElement(XName.Get("Pasientreservasjon", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Property accessor for StatusSok
        /// </summary>
        public FM.Common.DataModel.Stds.CS StatusSok {
            get {
                return ((FM.Common.DataModel.Stds.CS)(this.GetElement(XName.Get("StatusSok", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"))));
            }
            set {
                this.SetElement(XName.Get("StatusSok", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value);
            }
        }
        
        /// <summary>
        /// List accessor for Listeelement
        /// </summary>
        public IList<M96.ListeelementLocalType> Listeelement {
            get {
                if ((this.ListeelementField == null)) {
                    this.ListeelementField = new XTypedList<M96.ListeelementLocalType>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Listeelement", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"));
                }
                return ListeelementField;
            }
            set {
                if ((value == null)) {
                    this.ListeelementField = null;
                }
                else {
                    if ((this.ListeelementField == null)) {
                        this.ListeelementField = XTypedList<M96.ListeelementLocalType>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Listeelement", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"));
                    }
                    else {
                        FmTypedParsing.FmTypedServices.SetList<M96.ListeelementLocalType>(this.ListeelementField, value);
                    }
                }
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                return XName.Get("M96", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static M96 Load(string xmlFile) {
            return FmTypedParsing.FmTypedServices.Load<M96>(xmlFile);
        }
        
        public static M96 Load(System.IO.TextReader xmlFile) {
            return FmTypedParsing.FmTypedServices.Load<M96>(xmlFile);
        }
        
        public static M96 Parse(string xml) {
            return FmTypedParsing.FmTypedServices.Parse<M96>(xml);
        }
        
        public override XTypedElement Clone() {
            return FmTypedParsing.FmTypedServices.CloneXTypedElement<M96>(this);
        }
        
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("PasientInfo", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(PasientInfo));
            localElementDictionary.Add(XName.Get("LastResept", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(bool));
            localElementDictionary.Add(XName.Get("Pasientreservasjon", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(bool));
            localElementDictionary.Add(XName.Get("StatusSok", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Listeelement", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(M96.ListeelementLocalType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
        
        /// <summary>
        /// There are no comments for ListeelementLocalType in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Mrm", "2013.3.725.100")]
        public class ListeelementLocalType : XTypedElement, IXMetaData {
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private XTypedList<Utlevering> UtleveringField;
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel;
            
            /// <summary>
            /// Explicit conversion from XML
            /// </summary>
            public static explicit operator M96.ListeelementLocalType(XElement xe) {
                return FmTypedParsing.FmTypedServices.ToXTypedElement<M96.ListeelementLocalType>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            }
            
            static ListeelementLocalType() {
                localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
                BuildElementDictionary();
                contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("ReseptId", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")),
                        new NamedContentModelEntity(XName.Get("NavnUtleverer", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")),
                        new NamedContentModelEntity(XName.Get("SendtSLVDato", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")),
                        new NamedContentModelEntity(XName.Get("Status", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")),
                        new NamedContentModelEntity(XName.Get("StatusSoknadSlv", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")),
                        new NamedContentModelEntity(XName.Get("Tilbakekalling", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")),
                        new NamedContentModelEntity(XName.Get("Fornying", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")),
                        new NamedContentModelEntity(XName.Get("Seponering", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")),
                        new NamedContentModelEntity(XName.Get("Utlevering", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"))});
            }
            
            /// <summary>
            /// Default constructor
            /// </summary>
            public ListeelementLocalType() {
            }
            
            /// <summary>
            /// Property accessor for ReseptId
            /// </summary>
            public string ReseptId {
                get {
                    return FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("ReseptId", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
                set {
                    this.SetElement(XName.Get("ReseptId", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }
            
            /// <summary>
            /// Property accessor for NavnUtleverer
            /// </summary>
            public string NavnUtleverer {
                get {
                    return FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("NavnUtleverer", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
                set {
                    this.SetElement(XName.Get("NavnUtleverer", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }
            
            /// <summary>
            /// Property accessor for SendtSLVDato
            /// </summary>
            public System.Nullable<System.DateTime> SendtSLVDato {
                get {
                    XElement x = this.GetElement(XName.Get("SendtSLVDato", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"));
                    if ((x == null)) {
                        return default(System.Nullable<System.DateTime>);
                    }
                    return new System.Nullable<System.DateTime>(FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype));
                }
                set {
                    this.SetElement(XName.Get("SendtSLVDato", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
                }
            }
            
            /// <summary>
            /// Property accessor for Status
            /// </summary>
            public FM.Common.DataModel.Stds.CS Status {
                get {
                    return ((FM.Common.DataModel.Stds.CS)(this.GetElement(XName.Get("Status", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"))));
                }
                set {
                    this.SetElement(XName.Get("Status", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value);
                }
            }
            
            /// <summary>
            /// Property accessor for StatusSoknadSlv
            /// </summary>
            public FM.Common.DataModel.Stds.CS StatusSoknadSlv {
                get {
                    return ((FM.Common.DataModel.Stds.CS)(this.GetElement(XName.Get("StatusSoknadSlv", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"))));
                }
                set {
                    this.SetElement(XName.Get("StatusSoknadSlv", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value);
                }
            }
            
            /// <summary>
            /// Property accessor for Tilbakekalling
            /// </summary>
            public Tilbakekalling Tilbakekalling {
                get {
                    return ((Tilbakekalling)(this.GetElement(XName.Get("Tilbakekalling", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"))));
                }
                set {
                    this.SetElement(XName.Get("Tilbakekalling", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value);
                }
            }
            
            /// <summary>
            /// Property accessor for Fornying
            /// </summary>
            public Fornying Fornying {
                get {
                    return ((Fornying)(this.GetElement(XName.Get("Fornying", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"))));
                }
                set {
                    this.SetElement(XName.Get("Fornying", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value);
                }
            }
            
            /// <summary>
            /// Property accessor for Seponering
            /// </summary>
            public Seponering Seponering {
                get {
                    return ((Seponering)(this.GetElement(XName.Get("Seponering", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"))));
                }
                set {
                    this.SetElement(XName.Get("Seponering", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value);
                }
            }
            
            /// <summary>
            /// List accessor for Utlevering
            /// </summary>
            public IList<Utlevering> Utlevering {
                get {
                    if ((this.UtleveringField == null)) {
                        this.UtleveringField = new XTypedList<Utlevering>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Utlevering", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"));
                    }
                    return UtleveringField;
                }
                set {
                    if ((value == null)) {
                        this.UtleveringField = null;
                    }
                    else {
                        if ((this.UtleveringField == null)) {
                            this.UtleveringField = XTypedList<Utlevering>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Utlevering", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"));
                        }
                        else {
                            FmTypedParsing.FmTypedServices.SetList<Utlevering>(this.UtleveringField, value);
                        }
                    }
                }
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName IXMetaData.SchemaName {
                get {
                    return XName.Get("Listeelement", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01");
                }
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
                get {
                    return Xml.Schema.Linq.SchemaOrigin.Fragment;
                }
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
                get {
                    return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
                }
            }

            public override XTypedElement Clone() {
                return FmTypedParsing.FmTypedServices.CloneXTypedElement<M96.ListeelementLocalType>(this);
            }
            
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("ReseptId", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(string));
                localElementDictionary.Add(XName.Get("NavnUtleverer", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(string));
                localElementDictionary.Add(XName.Get("SendtSLVDato", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(System.DateTime));
                localElementDictionary.Add(XName.Get("Status", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(FM.Common.DataModel.Stds.CS));
                localElementDictionary.Add(XName.Get("StatusSoknadSlv", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(FM.Common.DataModel.Stds.CS));
                localElementDictionary.Add(XName.Get("Tilbakekalling", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(Tilbakekalling));
                localElementDictionary.Add(XName.Get("Fornying", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(Fornying));
                localElementDictionary.Add(XName.Get("Seponering", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(Seponering));
                localElementDictionary.Add(XName.Get("Utlevering", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(Utlevering));
            }
            
            ContentModelEntity IXMetaData.GetContentModel() {
                return ListeelementLocalType.contentModel;
            }
        }
    }
}
