namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    using System.Xml.Schema;
    using System.Xml;
    using System.Xml.Linq;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// An object representation of the XML Schema 'http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13:Pasient'.
    /// </summary>
    public partial class PasientExport : XTypedElement, IXMetaData {
        
        /// <summary>
        /// An object representation of the anonymous complexType at ''.
        /// </summary>
        public partial class LegemiddelgjennomgangLocalType : XTypedElement, IXMetaData {
            
            /// <summary>
            /// An object representation of the anonymous complexType at ''.
            /// </summary>
            public partial class RegistrertLegemiddelgjennomgangLocalType : XTypedElement, IXMetaData {
                
                /// <summary>
                /// Gets or sets the value of the XmlSchemaElement with name 'BrukerId' and type '{http://www.w3.org/2001/XMLSchema}string'.
                /// </summary>
                public string BrukerId {
                    get {
                        return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                    set {
                        this.SetElement(XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                /// Gets or sets the value of the XmlSchemaElement with name 'Kommentar' and type '{http://www.w3.org/2001/XMLSchema}string'.
                /// </summary>
                public string Kommentar {
                    get {
                        return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                    set {
                        this.SetElement(XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                /// Gets or sets the value of the XmlSchemaElement with name 'Kilde' and type CS.
                /// </summary>
                public IList<CS> Kilde {
                    get {
                        if ((this.KildeField == null)) {
                            this.KildeField = new XTypedList<CS>(this, LinqToXsdTypeManager.Instance, XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        return this.KildeField;
                    }
                    set {
                        if ((value == null)) {
                            this.KildeField = null;
                        }
                        else {
                            if ((this.KildeField == null)) {
                                this.KildeField = XTypedList<CS>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            else {
                                XTypedServices.SetList(this.KildeField, value);
                            }
                        }
                    }
                }
                
                /// <summary>
                /// Gets or sets the value of the XmlSchemaElement with name 'M251MessageId' and type '{http://www.w3.org/2001/XMLSchema}string'.
                /// </summary>
                public string M251MessageId {
                    get {
                        return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("M251MessageId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                    set {
                        this.SetElement(XName.Get("M251MessageId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                }
                
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
                    get {
                        return localElementDictionary;
                    }
                }
                
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                XName IXMetaData.SchemaName {
                    get {
                        return XName.Get("RegistrertLegemiddelgjennomgang", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                    }
                }
                
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                SchemaOrigin IXMetaData.TypeOrigin {
                    get {
                        return SchemaOrigin.Partical;
                    }
                }
                
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                ILinqToXsdTypeManager IXMetaData.TypeManager {
                    get {
                        return LinqToXsdTypeManager.Instance;
                    }
                }
                
                #region IXTypedElement Members
                public override XTypedElement Clone() {
                    return XTypedServices.CloneXTypedElement(this);
                }
                #endregion
                
                private static void BuildElementDictionary() {
                    localElementDictionary.Add(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                    localElementDictionary.Add(XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
                    localElementDictionary.Add(XName.Get("M251MessageId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                }
                
                #region IXMetaData Members
                ContentModelEntity IXMetaData.GetContentModel() {
                    return contentModel;
                }
                #endregion
            }
        }
        
        /// <summary>
        /// An object representation of the anonymous complexType at ''.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xml.Schema.Linq", "4.0.0.0")]
        public partial class HelfoSoknaderLocalType : XTypedElement, IXMetaData {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private XTypedList<SoknadLocalType> SoknadField;
            
            /// <summary>
            /// Gets or sets the value of the XmlSchemaElement with name 'Soknad' and type '__ANON_70'.
            /// </summary>
            public IList<SoknadLocalType> Soknad {
                get {
                    if ((this.SoknadField == null)) {
                        this.SoknadField = new XTypedList<SoknadLocalType>(this, LinqToXsdTypeManager.Instance, XName.Get("Soknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    return this.SoknadField;
                }
                set {
                    if ((value == null)) {
                        this.SoknadField = null;
                    }
                    else {
                        if ((this.SoknadField == null)) {
                            this.SoknadField = XTypedList<SoknadLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Soknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        else {
                            XTypedServices.SetList(this.SoknadField, value);
                        }
                    }
                }
            }
            
            public static explicit operator HelfoSoknaderLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<HelfoSoknaderLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    return XName.Get("HelfoSoknader", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin {
                get {
                    return SchemaOrigin.Partical;
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            
            #region IXMetaData Members
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
            #endregion
            
            #region IXTypedElement Members
            public override XTypedElement Clone() {
                return XTypedServices.CloneXTypedElement(this);
            }
            #endregion
            
            static HelfoSoknaderLocalType() {
                BuildElementDictionary();
                contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("Soknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
            }
            
            public HelfoSoknaderLocalType() {
            }
            
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("Soknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(SoknadLocalType));
            }
            
            #region IXMetaData Members
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel;
            
            ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }
            #endregion
            
            /// <summary>
            /// An object representation of the anonymous complexType at ''.
            /// </summary>
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Xml.Schema.Linq", "4.0.0.0")]
            public partial class SoknadLocalType : XTypedElement, IXMetaData {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private XTypedList<SvarLocalType> SvarField;
                
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private static Dictionary<XName, System.Type> localElementDictionary;
                
                public static explicit operator SoknadLocalType(XElement xe) {
                    return XTypedServices.ToXTypedElement<SoknadLocalType>(xe, LinqToXsdTypeManager.Instance);
                }
                
                /// <summary>
                /// Gets or sets the value of the XmlSchemaElement with name 'LegemiddelType' and type '{http://www.w3.org/2001/XMLSchema}string'.
                /// </summary>
                public string LegemiddelType {
                    get {
                        return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("LegemiddelType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                    set {
                        this.SetElement(XName.Get("LegemiddelType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                /// Gets or sets the value of the XmlSchemaElement with name 'LegemiddelId' and type '{http://www.w3.org/2001/XMLSchema}string'.
                /// </summary>
                public string LegemiddelId {
                    get {
                        return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("LegemiddelId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                    set {
                        this.SetElement(XName.Get("LegemiddelId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                /// Gets or sets the value of the XmlSchemaElement with name 'Sendt' and type '{http://www.w3.org/2001/XMLSchema}dateTime'.
                /// </summary>
                public System.DateTime Sendt {
                    get {
                        return XTypedServices.ParseValue<System.DateTime>(this.GetElement(XName.Get("Sendt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
                    }
                    set {
                        this.SetElement(XName.Get("Sendt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
                    }
                }
                
                /// <summary>
                /// Gets or sets the value of the XmlSchemaElement with name 'LegeHpr' and type '{http://www.w3.org/2001/XMLSchema}string'.
                /// </summary>
                public string LegeHpr {
                    get {
                        return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("LegeHpr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                    set {
                        this.SetElement(XName.Get("LegeHpr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                /// Gets or sets the value of the XmlSchemaElement with name 'SokerNavn' and type '{http://www.w3.org/2001/XMLSchema}string'.
                /// </summary>
                public string SokerNavn {
                    get {
                        return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("SokerNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                    set {
                        this.SetElement(XName.Get("SokerNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                /// Gets or sets the value of the XmlSchemaElement with name 'SoknadKladd' and type '{http://www.w3.org/2001/XMLSchema}boolean'.
                /// </summary>
                public System.Nullable<bool> SoknadKladd {
                    get {
                        XElement z = this.GetElement(XName.Get("SoknadKladd", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        if ((z == null)) {
                            return default(System.Nullable<bool>);
                        }
                        else {
                            return new System.Nullable<bool>(XTypedServices.ParseValue<bool>(z, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype));
                        }
                    }
                    set {
                        this.SetElement(XName.Get("SoknadKladd", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
                    }
                }
                
                /// <summary>
                /// Gets or sets the value of the XmlSchemaElement with name 'M2MeldingsId' and type '{http://www.w3.org/2001/XMLSchema}string'.
                /// </summary>
                public string M2MeldingsId {
                    get {
                        return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("M2MeldingsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                    set {
                        this.SetElement(XName.Get("M2MeldingsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                /// Gets or sets the value of the XmlSchemaElement with name 'Svar' and type '__ANON_80'.
                /// </summary>
                public IList<SvarLocalType> Svar {
                    get {
                        if ((this.SvarField == null)) {
                            this.SvarField = new XTypedList<SvarLocalType>(this, LinqToXsdTypeManager.Instance, XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        return this.SvarField;
                    }
                    set {
                        if ((value == null)) {
                            this.SvarField = null;
                        }
                        else {
                            if ((this.SvarField == null)) {
                                this.SvarField = XTypedList<SvarLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            else {
                                XTypedServices.SetList(this.SvarField, value);
                            }
                        }
                    }
                }
                
                /// <summary>
                /// Gets or sets the value of the XmlSchemaElement with name 'RefHjemmel' and type CV.
                /// </summary>
                public CV RefHjemmel {
                    get {
                        return ((CV)(this.GetElement(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                    }
                    set {
                        this.SetElement(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                    }
                }
                
                /// <summary>
                /// Gets or sets the value of the XmlSchemaElement with name 'RefKode' and type CV.
                /// </summary>
                public CV RefKode {
                    get {
                        return ((CV)(this.GetElement(XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                    }
                    set {
                        this.SetElement(XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                    }
                }
                
                /// <summary>
                /// Gets or sets the value of the XmlSchemaElement with name 'Slettet' and type '__ANON_81'.
                /// </summary>
                public SlettetLocalType Slettet {
                    get {
                        return ((SlettetLocalType)(this.GetElement(XName.Get("Slettet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                    }
                    set {
                        this.SetElement(XName.Get("Slettet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                    }
                }
                
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
                    get {
                        return localElementDictionary;
                    }
                }
                
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                XName IXMetaData.SchemaName {
                    get {
                        return XName.Get("Soknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                    }
                }
                
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                SchemaOrigin IXMetaData.TypeOrigin {
                    get {
                        return SchemaOrigin.Partical;
                    }
                }
                
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                ILinqToXsdTypeManager IXMetaData.TypeManager {
                    get {
                        return LinqToXsdTypeManager.Instance;
                    }
                }
                
                #region IXTypedElement Members
                public override XTypedElement Clone() {
                    return XTypedServices.CloneXTypedElement(this);
                }
                #endregion
                
                static SoknadLocalType() {
                    localElementDictionary = new Dictionary<XName, System.Type>();
                    BuildElementDictionary();
                    contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                                new NamedContentModelEntity(XName.Get("LegemiddelType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new NamedContentModelEntity(XName.Get("LegemiddelId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new NamedContentModelEntity(XName.Get("Sendt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new NamedContentModelEntity(XName.Get("LegeHpr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new NamedContentModelEntity(XName.Get("SokerNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new NamedContentModelEntity(XName.Get("SoknadKladd", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new NamedContentModelEntity(XName.Get("M2MeldingsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new NamedContentModelEntity(XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new NamedContentModelEntity(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new NamedContentModelEntity(XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new NamedContentModelEntity(XName.Get("Slettet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
                }
                
                public SoknadLocalType() {
                }
                
                private static void BuildElementDictionary() {
                    localElementDictionary.Add(XName.Get("LegemiddelType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("LegemiddelId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("Sendt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                    localElementDictionary.Add(XName.Get("LegeHpr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("SokerNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("SoknadKladd", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
                    localElementDictionary.Add(XName.Get("M2MeldingsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(SvarLocalType));
                    localElementDictionary.Add(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
                    localElementDictionary.Add(XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
                    localElementDictionary.Add(XName.Get("Slettet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(SlettetLocalType));
                }
                
                #region IXMetaData Members
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private static ContentModelEntity contentModel;
                
                ContentModelEntity IXMetaData.GetContentModel() {
                    return contentModel;
                }
                #endregion
                
                /// <summary>
                /// An object representation of the anonymous complexType at ''.
                /// </summary>
                [System.CodeDom.Compiler.GeneratedCodeAttribute("Xml.Schema.Linq", "4.0.0.0")]
                public partial class SvarLocalType : XTypedElement, IXMetaData {
                    
                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    private static Dictionary<XName, System.Type> localElementDictionary;
                    
                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    private static ContentModelEntity contentModel;
                    
                    public static explicit operator SvarLocalType(XElement xe) {
                        return XTypedServices.ToXTypedElement<SvarLocalType>(xe, LinqToXsdTypeManager.Instance);
                    }
                }
            }
        }
    }
}
#pragma warning restore 1591
